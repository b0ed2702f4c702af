using System.Windows.Controls;

namespace SelroLor.Wpf.ActionPointStuff.View
{
    /// <summary>
    /// Interaction logic for ActionCenterView.xaml
    /// </summary>
    public partial class ActionCenterView : UserControl
    {
        public ActionCenterView()
        {
            InitializeComponent();
        }
    }
}
