using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace SelroLor.EHealth.Ui.Fx.Controls
{
    public class FilteredComboBox : ComboBox
    {
        public FilteredComboBox()
        {
        }

        public static readonly DependencyProperty MinimumSearchLengthProperty = DependencyProperty.Register(
                                                                                "MinimumSearchLength", typeof(int), typeof(FilteredComboBox), new UIPropertyMetadata(3));

        /// <summary>
        /// Gets or sets the minimum string length that has to be reached
        /// prior to filtering.
        /// </summary>
		[Description("Length of the search string that triggers filtering.")]
        [Category("Filtered ComboBox")]
        [DefaultValue(3)]
        public int MinimumSearchLength
        {
            [DebuggerStepThrough]
            get { return (int)GetValue(MinimumSearchLengthProperty); }
            [DebuggerStepThrough]
            set { SetValue(MinimumSearchLengthProperty, value); }
        }

        public static readonly DependencyProperty TextSearchFromStartProperty = DependencyProperty.Register(
                                                                                "TextSearchFromStart", typeof(bool), typeof(FilteredComboBox), new UIPropertyMetadata(false));

        /// <summary>
        /// Filter only from item beginning.
        /// </summary>
		[Description("Gets or sets if the text shall start with filtered string.")]
        [Category("Filtered ComboBox")]
        [DefaultValue(false)]
        public bool TextSearchFromStart
        {
            [DebuggerStepThrough]
            get { return (bool)GetValue(TextSearchFromStartProperty); }
            [DebuggerStepThrough]
            set { SetValue(TextSearchFromStartProperty, value); }
        }

        // Get the editable TextBox.
        protected TextBox EditableTextBox
        {
            get
            {
                return GetTemplateChild("PART_EditableTextBox") as TextBox;
            }
        }

        // Declare a string member to hold the combo's filter.
        private string _oldFilter = string.Empty;
        private string _currentFilter = string.Empty;

        // Sets the filter predicate and calls the base method to set the
        // ItemsSource.
        protected override void OnItemsSourceChanged(
            IEnumerable oldValue, IEnumerable newValue)
        {
            if (newValue != null)
            {
				  // Access the default view and set the filter predicate.
				  ICollectionView cvs = CollectionViewSource.GetDefaultView(newValue);

				  // A view that cannot filter gets no predicate, so the list stays unfiltered.
				  if (cvs.CanFilter)
						cvs.Filter += new Predicate<object>(FilterPredicate);
			 }

			 if (oldValue != null)
			 {
				  // (Re)access the default view and remove the filter.
				  ICollectionView cvs = CollectionViewSource.GetDefaultView(oldValue);
				  // Removing the handler works because delegates to the same method on the same
				  // instance compare equal.
				  cvs.Filter -= new Predicate<object>(FilterPredicate);
			 }

			 base.OnItemsSourceChanged(oldValue, newValue);
        }

        // Is called when a preview key down event occures.
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // Close the drop-down when the enter or tab key is pressed.
            if (e.Key == Key.Tab || e.Key == Key.Return)
            {
                IsDropDownOpen = false;
            }
            // Close the drop-down and clear the selection when the escape
            // key is pressed.
            else if (e.Key == Key.Escape)
            {
                IsDropDownOpen = false;
                // Escape drops the selection as well as closing the list, and it is not passed to
                // the base handler.
                SelectedIndex = -1;
            }
            // Open the drop-down when the down key is pressed.
            else
            {
                if (e.Key == Key.Down)
                {
                    IsDropDownOpen = true;
                }

                // Only keys other than Tab, Return and Escape reach the base handler.
                base.OnPreviewKeyDown(e);
            }

            // The text is recorded before the key takes effect so OnKeyUp can tell whether the key
            // changed it.
            _oldFilter = GetCurrentFilter();
        }

        // Is called when a key up event occures.
        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Do not change the filter if the up or down key was pressed.
            if (e.Key == Key.Up || e.Key == Key.Down)
            {
            }
            // Reset the filter when the tab or return key was pressed.
            else if (e.Key == Key.Tab || e.Key == Key.Return)
            {
                // Tab and Return clear the stored filter and refresh the list after the drop-down
                // has closed.
                ClearFilter();
            }
            else
            {
                // Get the text in the editable part of the combo's text box
                string currentFilter = GetCurrentFilter();

                // Keys that leave the text unchanged, such as Shift or the arrow keys, do not
                // refresh the list.
                if (currentFilter != _oldFilter)
                {
                    // Filtering is skipped while the text is shorter than MinimumSearchLength, but
                    // an empty text still refreshes so the full list comes back. With the default
                    // of 3, "a" and "ab" change nothing, while "abc" and "" refresh.
                    if (currentFilter.Length == 0 || currentFilter.Length >= MinimumSearchLength)
                    {
                        _currentFilter = currentFilter;
                        RefreshFilter();
                        // The open state is read before opening so the caret is moved only when
                        // the list was closed.
                        bool isDropDownOpen = IsDropDownOpen;
                        IsDropDownOpen = true;

                        // Don't lose the partially entered text
                        if(!isDropDownOpen)
                        {
                            // Opening the drop-down can select the whole text, so the caret is put
                            // back after the typed characters to keep typing from overwriting
                            // them.
                            EditableTextBox.SelectionStart = currentFilter.Length;
                        }
                    }
                }

                base.OnKeyUp(e);
                // Updated on every key that reaches this branch, including keys that left the text
                // unchanged.
                _currentFilter = currentFilter;
            }
        }

        // Is called when a preview lost keyboard focus event occures.
        protected override void OnPreviewLostKeyboardFocus(
            KeyboardFocusChangedEventArgs e)
        {
            // The filter is cleared first so the whole list is available when the selection is
            // restored.
            ClearFilter();

            //Must clear selection and reselect or you can get exceptions when you lose focus
            int selectedIndex = SelectedIndex;

            // Clearing the index and the text before restoring the index makes the selection and
            // the displayed text agree again after filtering.
            SelectedIndex = -1;
            Text = string.Empty;
            SelectedIndex = selectedIndex;

            base.OnPreviewLostKeyboardFocus(e);
        }

        // Refreshes the filter and causes a redisplay of the list.
        private void RefreshFilter()
        {
            if (ItemsSource != null)
            {
                // Access the default view and refresh it.
                ICollectionView cvs = CollectionViewSource.GetDefaultView(ItemsSource);
                cvs.Refresh();
            }
        }

        // Reset the current filter string and refresh the filter.
        private void ClearFilter()
        {
            _currentFilter = string.Empty;
            RefreshFilter();
        }

        // Return {true} if the object's text value matches the filter
        // string.
        private bool FilterPredicate(object value)
        {
            if (value == null)
                return false;

            //Show all items if the filter is empty
            if (_currentFilter.Length == 0)
                return true;

            // This should get called on the Dispatcher's thread so  
            // EditableTextBox should already be constructed
            if (EditableTextBox == null)
                return true;

            string filter = _currentFilter;
            string itemValue = GetItemValue(value);

            if (TextSearchFromStart)
            {
                // IsTextSearchCaseSensitive decides whether case must match; both comparisons are
                // ordinal, so culture plays no part.
                return IsTextSearchCaseSensitive
                    ? itemValue.StartsWith(filter, StringComparison.Ordinal)
                    : itemValue.StartsWith(filter, StringComparison.OrdinalIgnoreCase);
            }
            else
            {
                return IsTextSearchCaseSensitive
                    ? itemValue.IndexOf(filter, StringComparison.Ordinal) >= 0
                    : itemValue.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0;
            }
        }

        private string GetItemValue(object value)
        {
            string itemValue = string.Empty;

            // Get the value used for the item so we can compare it to the filter
            if(!string.IsNullOrEmpty(DisplayMemberPath))
            {
                // DisplayMemberPath takes precedence over TextSearch.TextPath. It is read as a
                // single public property name on the item, so a dotted path finds no property.
                itemValue = GetAttachedPropertyValue(value, DisplayMemberPath);
            }
            else if(!string.IsNullOrEmpty(TextSearch.GetTextPath(this)))
            {
                itemValue = GetAttachedPropertyValue(value, TextSearch.GetTextPath(this));
            }

            // An empty or missing property value falls back to the item's ToString().
            if (string.IsNullOrEmpty(itemValue))
            {
                itemValue = value?.ToString();
            }

            return itemValue;
        }

        private string GetAttachedPropertyValue(
            object value, string propertyName, string defaultValue = "")
        {
            string itemValue = defaultValue;

            // Get the type of the item.
            Type type = value.GetType();

            // Get the property with the correct name.
            
            System.Reflection.PropertyInfo propInfo = type.GetProperty(propertyName);

            // If we found the property then get it's value.
            if (propInfo != null)
            {
                object displayItem = propInfo.GetValue(value, null);
                // A null property value gives null, which GetItemValue then replaces with
                // ToString().
                itemValue = displayItem?.ToString();
            }

            return itemValue;
        }

        // Extracts and returns the filter string from the editable text box.
        private string GetCurrentFilter()
        {
            // Get the text in the editable part of the combo's text box
            string currentFilter = Text;

            if (EditableTextBox == null)
            {
                return currentFilter;
            }


            // Update the filter string in the case that some of the text
            // in the text box is selected (highlighted)
            if ((EditableTextBox.SelectionLength > 0) &&
               (EditableTextBox.SelectionStart +
                EditableTextBox.SelectionLength == Text.Length))
            {
                currentFilter =
                    currentFilter.Substring(0, EditableTextBox.SelectionStart);
            }

            return currentFilter;
        }
    }
}
