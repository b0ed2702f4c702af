/*
 * An empty Behavior for Window that adds no logic of its own.
 */
using System.Windows;
using System.Windows.Interactivity;

namespace SelroLor.EHealth.Ui
{
    public sealed class ComSystemWindowsInteractivityFixBehavior : Behavior<Window>
    {
    }
}
