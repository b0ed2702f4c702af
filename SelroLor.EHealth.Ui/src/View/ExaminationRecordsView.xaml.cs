/*
 * Code-behind for a user control whose constructor only loads its XAML layout, with no further
 * logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.View
{
    /// <summary>
    /// Interaction logic for ExaminationRecordsView.xaml
    /// </summary>
    public partial class ExaminationRecordsView : UserControl
    {
        public ExaminationRecordsView()
        {
            InitializeComponent();
        }
    }
}
