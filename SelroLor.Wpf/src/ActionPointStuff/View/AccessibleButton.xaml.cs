using System.Windows.Controls;

namespace SelroLor.Wpf.ActionPointStuff.View
{
    /// <summary>
    /// Interaction logic for AccessibleButton.xaml
    /// </summary>
    public partial class AccessibleButton : Button
    {
        /// <summary>
        /// Button subclass with its own XAML and no extra logic here.
        /// </summary>
        public AccessibleButton()
        {
            InitializeComponent();
        }
    }
}
