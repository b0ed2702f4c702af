using SelroLor.WinRecepcia.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;


namespace SelroLor.WinRecepcia.Ax
{
	[ComVisible(true)]
	[Description("Kolekcia používateľov.")]
	[Guid("E3AE217D-5D2D-48F3-97D0-29CB23D72FF6")]
	[ProgId("SpWinRecAxUsers")]
	[ClassInterface(ClassInterfaceType.None)]
	public class Users : IAxUsers
	{
		/// <summary>
		/// Held by reference, so changes through this wrapper change the caller's list.
		/// </summary>
		private IList<User> _items;


		/// <summary>
		/// Initializes a new instance of the <see cref="Users"/> class.
		/// </summary>
		internal Users(IList<User> items) =>
			_items = items;

		#region IAxUsers members

        /// <summary>
		/// get count of items.
		/// </summary>
		public int Count
		{
			get
			{
				if (_items == null)
					return -1;

				return _items.Count;
			}
		}
		/// <summary>
		/// Získa zoznam položiek.
		/// </summary>
		[DispId(0)]
		public IEnumerable Items
        {
            get
            {
                // Returns the underlying list itself, so COM clients iterate the live collection.
                return _items;
            }
        }
		#endregion

		/// <summary>
		/// Prida enteru do zoznamu.
		/// </summary>
		public void Add(User aItem)
		{
			if (aItem is null) throw new ArgumentNullException(nameof(aItem));
			_items?.Add(aItem);
		}
		/// <summary>
		/// Vyprazdni zoznam entier.
		/// </summary>
		public void Clear()
		{
			_items?.Clear();
		}


		/// <summary>
		/// Odstrani zo zoznamu entiru entiru zadanu v parametri.
		/// </summary>
		public void Remove(User aItem)
		{
			if (aItem is null) throw new ArgumentNullException(nameof(aItem));
			_items?.Remove(aItem);
		}

		/// <summary>
		/// Odstráni položku špecifikovanú zadaným indexom.
		/// </summary>
		/// <param name="aIndex"></param>
		public void RemoveAt(Int32 aIndex)
		{
			if (_items == null) return;
			// An index outside 0..Count-1 throws ArgumentException with the parameter name as its
			// message.
			if (aIndex < 0 || aIndex > _items.Count - 1) throw new ArgumentException(nameof(aIndex));

			_items.RemoveAt(aIndex);
		}
	}
}
