/*
 * Code-behind for the login view; it only loads the XAML layout.
 */
namespace SelroLor.WinRecepcia.View
{
    public partial class LoginView
    {
        public LoginView()
        {
            InitializeComponent();
        }
    }
}
