using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SelroLor.Wpf.Fx.Enums {
    /// <summary>
    /// Items describing the values of one enum type. With SortBy other than Custom, each added
    /// item is placed in order of its Value, DisplayValue or Text; Custom keeps the order of adding.
    /// </summary>
    public class EnumItemList
        : Collection<EnumItem> {

        public EnumItemList(Type enumType) {
            EnumType = enumType;
        }

        public EnumItemList(Type enumType, IEnumerable<EnumItem> items)
            : this(enumType) {
            if (items != null)
                foreach (var item in items)
                    Add(item);
        }

        public Type EnumType { get; }

        public EnumItemsOrder SortBy { get; set; }

        protected override void InsertItem(int index, EnumItem item) {
            if (SortBy != EnumItemsOrder.Custom && index == Count) {
                // Placed after the last item that does not sort after it, so equal keys keep their order of adding.
                while (index > 0 && Compare(this[index - 1], item) > 0)
                    index--;
            }
            base.InsertItem(index, item);
        }

        private int Compare(EnumItem x, EnumItem y) {
            switch (SortBy) {
                case EnumItemsOrder.Value:
                    return Comparer<object>.Default.Compare(x.Value, y.Value);
                case EnumItemsOrder.DisplayValue:
                    return string.Compare(x.DisplayValue?.ToString(), y.DisplayValue?.ToString(), StringComparison.CurrentCulture);
                case EnumItemsOrder.Text:
                    return string.Compare(x.Text, y.Text, StringComparison.CurrentCulture);
                default:
                    return 0;
            }
        }
    }
}
