using System;
using System.Collections.Generic;

namespace SelroLor.Utils.Extensions
{
	public static class ListExtensions
	{
		/// <summary>
		/// Adds a range of items to given list.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="list"></param>
		/// <param name="items"></param>
		public static void AddRange<T>(this IList<T> list, IEnumerable<T> items)
		{
			if (list == null)
				throw new ArgumentNullException(nameof(list));

			if (items == null)
				throw new ArgumentNullException(nameof(items));

			// List<T> gets its own bulk AddRange, while other IList<T> implementations add items
			// one at a time.
			if (list is List<T> li)
			{
				li.AddRange(items);
				return;
			}

			foreach (var t in items)
			{
				list.Add(t);
			}
		}

		/// <summary>Adds a range of non-null items to given list.</summary>
		/// <returns>True if items enumerable was not null, false otherwise</returns>
		/// <typeparam name="T"></typeparam>
		/// <param name="list"></param>
		/// <param name="items"></param>
		public static bool TryAddRange<T>(this IList<T> list, IEnumerable<T> items)
		{
			if (list == null)
			{
				list = new List<T>();
			}

			// A null items sequence returns false before anything is added, while an empty
			// sequence returns true.
			if (items == null)
				return false;

			if (list is List<T> li)
			{
				li.AddRange(items);
				return true;
			}

			foreach (var item in items)
			{
				list.Add(item);
			}

			return true;
		}

		public static bool TryAdd<T>(this IList<T> list, T item)
		{
			if (list == null)
			{
				list = new List<T>();
			}

			// Null items are skipped and reported with false, and for value types item is never
			// null.
			if (item == null) return false;
			list.Add(item);
			return true;
		}
	}
}
