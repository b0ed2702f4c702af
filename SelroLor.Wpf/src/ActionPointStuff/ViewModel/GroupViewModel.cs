/*
 * View model for a group heading of toasts, holding plain display settings and a command that
 * reports a click. Running the command first sends a message to hide the view identified by
 * ActionCenterId, then a message carrying that id and the launch arguments.
 */
using System;
using System.Windows.Media;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

using SelroLor.Wpf.ActionPointStuff.Model.Toasts;

namespace SelroLor.Wpf.ActionPointStuff.ViewModel
{
  public class GroupViewModel : ViewModelBase
  {
    #region Fields
    private RelayCommand<GroupViewModel> _runActionCommand;
    #endregion

    #region GroupItemViewModel

    #region ActionCenterId
    /// <summary>
    /// Readable anywhere but settable only within this assembly; RunAction tags both messages with
    /// it.
    /// </summary>
    public string ActionCenterId { get; internal set; }
    #endregion

    #region CollectionId
    public string CollectionId { get; set; }
    #endregion

    #region LaunchArgs
    public string LaunchArgs { get; set; }
    #endregion

    #region Title
    public string Title { get; set; }
    #endregion

    #region HorizontalRuleVisible
    public bool HorizontalRuleVisible { get; set; }
    #endregion

    #region FirstItemHasHero
    public bool FirstItemHasHero { get; set; } = false;
    #endregion

    #region Image
    public string Image { get; set; }
    #endregion

    #region ImageBackgroundBrush
    /// <summary>
    /// Fully transparent by default, with alpha 0.
    /// </summary>
    public Brush ImageBackgroundBrush { get; set; } = new SolidColorBrush(Color.FromArgb(0, 0, 0, 0));
    #endregion

    /// <summary>
    /// Always returns false, whatever ImageBackgroundBrush holds.
    /// </summary>
    public bool ShowImageBackground => false;
    #endregion

    #region Object
    /// <summary>
    /// Two instances are equal when their exact runtime types match and their Titles are equal, so
    /// a subclass instance never equals a base instance. Two null Titles also compare equal.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj == null || GetType() != obj.GetType())
      {
        return false;
      }

      var gvm = (GroupViewModel)obj;
      return Title == gvm.Title;
    }


    public override int GetHashCode() => base.GetHashCode();
    #endregion

    #region Commands
    /// <summary>
    /// Created on first access and then cached, so every binding gets the same instance.
    /// </summary>
    public RelayCommand<GroupViewModel> RunActionCommand => _runActionCommand ??
                                                                             (_runActionCommand =
                                                                                new RelayCommand<GroupViewModel>(
                                                                                  RunAction, CanRunAction));
    private bool CanRunAction(GroupViewModel groupItemViewModel)
    {
      return groupItemViewModel != null;
    }
    private void RunAction(GroupViewModel groupItemViewModel)
    {
      // The hide message is sent before the click message. The id comes from this instance, but
      // LaunchArgs comes from the parameter.
      ChangeViewVisibilityMessage.Send(ActionCenterId, false);
      ActionClickedMessage.Send(ActionCenterId, groupItemViewModel.LaunchArgs);
    }
    #endregion
  }
}
