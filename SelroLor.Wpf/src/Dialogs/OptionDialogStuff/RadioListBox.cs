using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace SelroLor.Wpf.Dialogs.OptionDialogStuff
{
    /// <summary>
    /// ListBox whose items are drawn as radio buttons; checking a radio button selects its item and
    /// selecting an item checks its radio button.
    /// </summary>
    public class RadioListBox : ListBox
    {
        private const string RadioButtonName = "PART_RadioButton";

        public RadioListBox()
        {
            SelectionMode = SelectionMode.Single;
            BorderThickness = new Thickness(0);

            var radioButton = new FrameworkElementFactory(typeof(RadioButton), RadioButtonName);
            radioButton.SetValue(FrameworkElement.MarginProperty, new Thickness(0, 2, 0, 2));
            radioButton.SetValue(ContentControl.ContentProperty, new TemplateBindingExtension(ContentControl.ContentProperty));
            radioButton.SetValue(ContentControl.ContentTemplateProperty, new TemplateBindingExtension(ContentControl.ContentTemplateProperty));
            // DisplayMemberPath reaches the item container as a template selector.
            radioButton.SetValue(ContentControl.ContentTemplateSelectorProperty, new TemplateBindingExtension(ContentControl.ContentTemplateSelectorProperty));
            radioButton.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty,
                                   new Binding(nameof(ListBoxItem.IsSelected))
                                   {
                                       RelativeSource = RelativeSource.TemplatedParent,
                                       Mode = BindingMode.TwoWay,
                                   });

            var itemStyle = new Style(typeof(ListBoxItem));
            itemStyle.Setters.Add(new Setter(Control.TemplateProperty, new ControlTemplate(typeof(ListBoxItem)) { VisualTree = radioButton }));
            ItemContainerStyle = itemStyle;
        }

        /// <summary>
        /// Radio button of the item at <paramref name="index"/>, or null when there is no such item
        /// or its container is not generated yet.
        /// </summary>
        public RadioButton GetRadioButton(int index)
        {
            if (index < 0 || index >= Items.Count)
            {
                return null;
            }

            var container = ItemContainerGenerator.ContainerFromIndex(index) as ListBoxItem;
            if (container == null)
            {
                return null;
            }

            container.ApplyTemplate();
            return container.Template?.FindName(RadioButtonName, container) as RadioButton;
        }
    }
}
