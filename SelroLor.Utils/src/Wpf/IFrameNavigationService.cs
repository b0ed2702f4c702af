/*
 * Extends the MvvmLight INavigationService with a history flag and the current navigation
 * parameter.
 */
using GalaSoft.MvvmLight.Views;

namespace SelroLor.Utils.Wpf
{
    public interface IFrameNavigationService : INavigationService
    {
        bool HasHistory { get;}

        object Parameter { get; }
    }
}
