using System;
using System.Windows;
using System.Windows.Controls;

namespace SelroLor.Wpf.Fx.Behaviors
{

    /// <summary>
    /// Implements bindable web browser behavior for Body and Source.
    /// </summary>
    public class BindableWebBrowserBehavior
    {
        /// <summary>
        /// Required to make Body HTML bindable in XAML
        /// </summary>
        public static readonly DependencyProperty BodyProperty =
            DependencyProperty.RegisterAttached("Body",
                typeof(string),
                typeof(BindableWebBrowserBehavior),
                new PropertyMetadata(OnBodyChanged));

        /// <summary>
        /// Required to make Body of the web browser bindable in XAML
        /// </summary>
        /// <param name="dependencyObject"></param>
        /// <returns></returns>
        public static string GetBody(DependencyObject dependencyObject)
        {
            return (string)dependencyObject.GetValue(BodyProperty);
        }

        /// <summary>
        /// Required to make Body of the web browser bindable in XAML
        /// </summary>
        /// <param name="dependencyObject"></param>
        /// <param name="body"></param>
        public static void SetBody(DependencyObject dependencyObject, string body)
        {
            dependencyObject.SetValue(BodyProperty, body);
        }

        /// <summary>
        /// The callback runs only when the value changes, so assigning the same HTML again does not
        /// reload the page.
        /// </summary>
        private static void OnBodyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // This is a hard cast: attaching Body to any element other than WebBrowser throws
            // InvalidCastException, whereas Source ignores other elements.
            var webBrowser = (WebBrowser)d;
            // A null body loads a minimal empty document, so clearing the binding blanks the
            // browser.
            webBrowser.NavigateToString((string)e.NewValue ?? "<html/>");
        }

        /// <summary>
        /// Required to make Source of the web browser bindable in XAML
        /// </summary>
        public static readonly DependencyProperty SourceProperty =
            DependencyProperty.RegisterAttached("Source",
                typeof(string),
                typeof(BindableWebBrowserBehavior),
                new PropertyMetadata(OnSourceChanged));

        /// <summary>
        /// Required to make Source of the web browser bindable in XAML
        /// </summary>
        /// <param name="dependencyObject"></param>
        /// <returns></returns>
        public static string GetSource(DependencyObject dependencyObject)
        {
            return (string)dependencyObject.GetValue(SourceProperty);
        }

        /// <summary>
        /// Required to make Source of the web browser bindable in XAML
        /// </summary>
        /// <param name="dependencyObject"></param>
        /// <param name="Source"></param>
        public static void SetSource(DependencyObject dependencyObject, string Source)
        {
            dependencyObject.SetValue(SourceProperty, Source);
        }

        private static void OnSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Elements other than WebBrowser are ignored without error.
            if (!(d is WebBrowser webBrowser)) return;

            Uri uri = null;
            if (e.NewValue is string)
            {
                // Blank or whitespace text clears Source. Other text must be an absolute address,
                // because new Uri throws UriFormatException for relative text inside this
                // callback.
                uri = string.IsNullOrWhiteSpace(e.NewValue as string)
                    ? null
                    : new Uri(e.NewValue as string);
            }
            else if (e.NewValue is Uri newValue)
            {
                uri = newValue;
            }

            webBrowser.Source = uri;
        }
    }
}
