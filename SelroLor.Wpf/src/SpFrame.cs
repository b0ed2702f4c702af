/*
 * A Frame that works out again after each content change whether its back button should show, and
 * exposes the result as a bindable dependency property.
 */
namespace SelroLor.Wpf
{
    using SelroLor.Wpf.Navigation;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Navigation;

    public class SpFrame : Frame
    {
        public static readonly DependencyProperty BackButtonVisibilityProperty = DependencyProperty.Register(
          nameof(BackButtonVisibility),
          typeof(Visibility), typeof(SpFrame),
          new PropertyMetadata(Visibility.Visible));

        public Visibility BackButtonVisibility
        {
            get => (Visibility)GetValue(BackButtonVisibilityProperty);
            set => SetValue(BackButtonVisibilityProperty, value);
        }

        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);

            // Visible only if the journal can go back, both old and new content exist, the new
            // content is not a PageFunctionBase, and an INavigable page does not refuse; content
            // without INavigable counts as allowing. Example: the first navigation has null old
            // content, so the button collapses.
            BackButtonVisibility =
              (CanGoBack &&
              oldContent != null &&
              newContent != null &&
              !(newContent is PageFunctionBase) &&
              ((newContent as INavigable)?.CanGoBack ?? true)) ?
              Visibility.Visible :
              Visibility.Collapsed
              ;
        }
    }
}
