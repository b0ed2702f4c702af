using System.Windows.Controls;

namespace SelroLor.Wpf.ActionPointStuff.View
{
    /// <summary>
    /// Interaction logic for GroupTitleView.xaml
    /// </summary>
    public partial class GroupTitleView : UserControl
    {
        /// <summary>
        /// User control with its own XAML and no extra logic here.
        /// </summary>
        public GroupTitleView()
        {
            InitializeComponent();
        }
    }
}
