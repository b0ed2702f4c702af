/*
 * Describes one entry of an enum choice list: Value is the underlying value, DisplayValue what a
 * UI shows for it, and Text a string that falls back to those two. XAML element content goes into
 * DisplayValue, and conversions go through EnumItemTypeConverter.
 */
using System.Xml.Serialization;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Markup;
using SelroLor.Wpf.Fx.Mvvm;
using System.Windows;
using System.ComponentModel;
using CoreGraphics = System.Drawing;

namespace SelroLor.Wpf.Fx.Enums {
    [System.Serializable]
    [ContentProperty("DisplayValue")]
    [TypeConverter(typeof(EnumItemTypeConverter))]
    public class EnumItem {

        [Localizability(LocalizationCategory.None, Modifiability = Modifiability.Unmodifiable, Readability = Readability.Readable)]
        public object Value { get; set; }

        [Localizability(LocalizationCategory.None)]
        public object DisplayValue { get; set; }

        #region Text

        string m_text;

        [Localizability(LocalizationCategory.Text)]
        public string Text {
            // Fallback order is explicit text, then DisplayValue.ToString(), then
            // Value.ToString(), else null; with Value set to an enum member Red and nothing else
            // set, Text returns "Red".
            get {
                if (m_text != null)
                    return m_text;

                if (DisplayValue != null)
                    return DisplayValue.ToString();

                return (Value != null ? Value.ToString() : null);
            }
            set {
                m_text = value;
            }
        }

        /// <summary>
        /// True only after Text was given a non-null value; assigning null restores the fallback.
        /// </summary>
        public bool HasText {
            get {
                return m_text != null;
            }
        }

        public override string ToString() {
            return Text;
        }

        #endregion

    }

    public class EnumItemList<TEnum>
        : EnumItemList {

        public EnumItemList()
            : base(typeof(TEnum)) {
        }

        public EnumItemList(EnumItemsOrder order)
            : base(typeof(TEnum))
        {
            this.SortBy = order;
        }

        public EnumItemList(System.Collections.Generic.IEnumerable<EnumItem> items)
            : base(typeof(TEnum), items) {
        }

        public void SetItem(TEnum value, object displayValue,string itemText) {
            Add(new EnumItem { Value = value, DisplayValue = displayValue, Text = itemText });
        }

        /// <summary>
        /// Leaves Text unset, so the item's text falls back to displayValue and then to value.
        /// </summary>
        public void SetItem(TEnum value, object displayValue) {
            Add(new EnumItem { Value = value, DisplayValue = displayValue });
        }

    }
}
