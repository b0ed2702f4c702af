/*
 * Code-behind for a ToggleButton subclass; its constructor only loads the control's XAML markup
 * through InitializeComponent.
 */
using System.Windows.Controls.Primitives;

namespace SelroLor.Wpf.ActionPointStuff.View
{
    /// <summary>
    /// Interaction logic for AccessibleToggleButton.xaml
    /// </summary>
    public partial class AccessibleToggleButton : ToggleButton
    {
        public AccessibleToggleButton()
        {
            InitializeComponent();
        }
    }
}
