// Stand-in for the MahApps.Metro window, written for this project: a plain WPF window that the
// code's main window derives from (the code only tells it apart from other windows by type).
using System.Windows;

namespace MahApps.Metro.Controls
{
    /// <summary>A window of the application's own chrome; here a plain <see cref="Window"/>.</summary>
    public class MetroWindow : Window
    {
    }
}
