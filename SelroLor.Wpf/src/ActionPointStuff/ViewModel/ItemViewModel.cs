/*
 * Wraps a ToastNotificationBasic for display. Most text, time and image properties are read
 * through from the current Toast and return null while it is null. Assigning Toast raises change
 * notifications for those derived properties, so bindings refresh together, while the other
 * settable properties raise none. RunActionCommand hands the toast to an ActionClicked callback
 * supplied by the owner.
 */
using System;
using System.Windows.Media;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

using SelroLor.Wpf.ActionPointStuff.Model.Toasts;

namespace SelroLor.Wpf.ActionPointStuff.ViewModel
{
  public class ItemViewModel : ViewModelBase
  {
    #region Fields
    private ToastNotificationBasic _toast;
    private RelayCommand<ItemViewModel> _runActionCommand;
    #endregion

    #region ToastNotificationViewModel

    #region Toast
    public ToastNotificationBasic Toast
    {
      get => _toast;
      set
      {
        _toast = value;

        // CollectionItem is notified here too, although it is a separate property that the toast
        // does not change. ViewModelTypeName, HeroGroup and the brushes are not notified.
        RaisePropertyChanged(nameof(Attribution));
        RaisePropertyChanged(nameof(CollectionItem));
        RaisePropertyChanged(nameof(Content));
        RaisePropertyChanged(nameof(DisplayTime));
        RaisePropertyChanged(nameof(ExpirationTime));
        RaisePropertyChanged(nameof(Group));
        RaisePropertyChanged(nameof(HeroImageUri));
        RaisePropertyChanged(nameof(HeroImage));
        RaisePropertyChanged(nameof(Image));
        RaisePropertyChanged(nameof(PersonableImageVisible));
        RaisePropertyChanged(nameof(Launch));
        RaisePropertyChanged(nameof(Tag));
        RaisePropertyChanged(nameof(Title));
      }
    }
    #endregion

    /// <summary>
    /// With no toast or a blank attribution, this is just the display time, or an empty string when
    /// that is also null. Otherwise it is the time followed by " • Mail" when Attribution is
    /// "Mail". The time uses DateTime's default, culture-dependent format.
    /// </summary>
    public string Attribution => string.IsNullOrWhiteSpace(Toast?.Attribution)
      ? DisplayTime.ToString()
      : DisplayTime + " • " + Toast.Attribution;

    public GroupViewModel CollectionItem { get; set; }
    public string Content => Toast?.Description;
    public DateTime? DisplayTime => Toast?.DisplayTime;
    public DateTime? ExpirationTime => Toast?.ExpirationTime;
    public string Group => Toast?.Group;
    public string Launch => Toast?.Launch;
    public string Tag => Toast?.Tag;
    public string Title => Toast?.Title;

    /// <summary>
    /// Name of the view model type the toast is shown with, taken from the toast when the item is
    /// created.
    /// </summary>
    public string ViewModelTypeName { get; set; }
    #endregion

    #region ContentItem++
    public Action<ToastNotificationBasic> ActionClicked { get; set; }

    #region ImageBackgroundBrush
    public Brush ImageBackgroundBrush { get; set; } 
    #endregion

    #region StandardImageVisible
    public bool StandardImageVisible { get; set; }

    #region PersonableImageVisible
    /// <summary>
    /// True when the toast's Image path is not null, empty or whitespace; false when there is no
    /// toast.
    /// </summary>
    public bool PersonableImageVisible => !string.IsNullOrWhiteSpace(Image);
    #endregion
    #endregion

    #region Image
    public string Image => Toast?.Image;
    #endregion

    #region HeroGroup
    public object HeroGroup { get; set; }
    #endregion

    #region HeroImage
    /// <summary>
    /// The LocalPath of the hero image Uri, or null when either the toast or its Uri is null.
    /// </summary>
    public string HeroImage => HeroImageUri?.LocalPath;
    #endregion

    #region HeroImageUri
    public Uri HeroImageUri => Toast?.HeroImageUri;
    #endregion

    #region RunActionCommand
    public RelayCommand<ItemViewModel> RunActionCommand => _runActionCommand ??
                                                          (_runActionCommand = new RelayCommand<ItemViewModel>(RunAction, CanRunAction));
    /// <summary>
    /// Requires a non-null parameter whose own Toast and ActionClicked are both set.
    /// </summary>
    private bool CanRunAction(ItemViewModel itemViewModel) => itemViewModel?.Toast != null && itemViewModel?.ActionClicked != null;

    /// <summary>
    /// Invokes this instance's ActionClicked with the parameter's Toast.
    /// </summary>
    private void RunAction(ItemViewModel itemViewModel)
    {
      if (itemViewModel != null)
      {
        ActionClicked?.Invoke(itemViewModel.Toast);
      }
    }
    #endregion

    #region TitleForegroundBrush
    /// <summary>
    /// Opaque black by default.
    /// </summary>
    public Brush TitleForegroundBrush { get; set; } = new SolidColorBrush(Color.FromArgb(255, 0, 0, 0));
    #endregion

    #region SubgroupHorizontalRuleVisible
    public bool SubgroupRuleVisible { get; set; } = false;
    #endregion
    #endregion
  }
}
