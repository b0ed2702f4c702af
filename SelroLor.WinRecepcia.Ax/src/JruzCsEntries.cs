using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;


namespace SelroLor.WinRecepcia.Ax
{
	/// <summary>
	/// A COM-visible list of code-list entries. IEnumerable lets COM clients iterate it with For
	/// Each.
	/// </summary>
	[ComVisible(true)]
	[Description("Kolekcia záznamov číselníka (JruzCsEntry).")]
	[Guid("2F30795C-F2B1-47A3-B9B3-4D3FE0E8EE02")]
	[ProgId("SpWinRecAxJruzCsEntries")]
	[ClassInterface(ClassInterfaceType.None)]
	public class JruzCsEntries : IAxJruzCsEntries, IEnumerable
	{
		/// <summary>
		/// Can be null only through the internal constructor; members then either return or do
		/// nothing.
		/// </summary>
		private readonly IList<JruzCsEntry> _items;


		/// <summary>
		/// Initializes a new instance of the <see cref="JruzCsEntries"/> class.
		/// </summary>
		public JruzCsEntries() : this(new List<JruzCsEntry>())
		{ }


		/// <summary>
		/// Initializes a new instance of the <see cref="JruzCsEntries"/> class.
		/// </summary>
		internal JruzCsEntries(IList<JruzCsEntry> items) =>
			_items = items;

		#region IAxJruzCsEntries members

        /// <summary>
		/// get count of items.
		/// </summary>
		public int Count
        {
            get
            {
                // -1 marks a missing list, as distinct from an empty one, which gives 0.
                if (_items == null)
                    return -1;

                return _items.Count;
            }
        }


        /// <summary>
        /// Získa zoznam položiek.
        /// </summary>
        public IEnumerator GetEnumerator()
		{
			// Throws if the list is null, unlike Count and the mutators.
			return _items.GetEnumerator();
		}

		#endregion


		/// <summary>
		/// Vráti záznam poisťovne.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public JruzCsEntry this[int index] =>
			_items[index];

		#region IAxJruzCsEntries members

		/// <summary>
		/// Vráti záznam poisťovne.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		JruzCsEntry IAxJruzCsEntries.this[int index] => this[index];

		#endregion


		/// <summary>
		/// Prida enteru do zoznamu.
		/// </summary>
		public void Add(JruzCsEntry aItem)
		{
			// Nulls are rejected so that COM clients never meet null elements while iterating.
			if (aItem == null) throw new ArgumentNullException(nameof(aItem));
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
		public void Remove(JruzCsEntry aItem)
		{
			if (aItem == null) throw new ArgumentNullException(nameof(aItem));
			_items?.Remove(aItem);
		}

		/// <summary>
		/// Odstráni položku špecifikovanú zadaným indexom.
		/// </summary>
		/// <param name="aIndex"></param>
		public void RemoveAt(int aIndex)
		{
			if (_items == null) return;
			// Throws ArgumentException with the parameter name as its message for an index outside
			// 0..Count-1.
			if (aIndex < 0 || aIndex > _items.Count - 1) throw new ArgumentException(nameof(aIndex));

			_items.RemoveAt(aIndex);
		}
	}
}
