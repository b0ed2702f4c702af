/*
 * WPF UserControl code-behind that, besides loading its XAML, tracks a column position and span
 * chosen from the control's current width.
 */
namespace SelroLor.EHealth.Ui.View.Ezko.PacientskySumar
{
    using System.Windows;
    using System.Windows.Controls;
    using ViewModel.Ezko.PacientskySumar;

    /// <summary>
    /// Interaction logic for OsobnaAnamnezaOckovaciZaznamReakciaEditorView.xaml
    /// </summary>
    public partial class OsobnaAnamnezaOckovaciZaznamReakciaEditorView : UserControl
    {
        #region Constructors

        /// <summary>
        /// Plain auto-properties, written only by the constructor and the size handler in this
        /// class.
        /// </summary>
        public int ValueRow { get; set; }
        public int ValueColumn { get; set; }
        public int ValueColumnSpan { get; set; }

        public OsobnaAnamnezaOckovaciZaznamReakciaEditorView()
        {
            InitializeComponent();
            // Wide-layout defaults: column 2, span 1, the same values the else branch below sets.
            ValueColumn = 2;
            ValueColumnSpan = 1;
        }

        #endregion

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Height-only changes leave the values as they were.
            if(e.WidthChanged)
            {
                // For example, a width of 250 gives column 0 and span 3, while a width of 300 or
                // more gives column 2 and span 1.
                if(e.NewSize.Width < 300)
                {
                    ValueColumn = 0;
                    ValueColumnSpan = 3;
                }
                else
                {
                    ValueColumn = 2;
                    ValueColumnSpan = 1;
                }
            }
        }
    }
}
