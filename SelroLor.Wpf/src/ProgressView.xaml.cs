/*
 * A WPF user control for showing progress: it registers five dependency properties (an
 * indeterminate flag, a message, and a minimum, maximum and current value), each wrapped by a
 * plain CLR property that only calls GetValue or SetValue.
 */
namespace SelroLor.Wpf
{
    using System.Windows;
    using System.Windows.Controls;

    public partial class ProgressView : UserControl
    {
        /// <summary>
        /// Defaults are false here, 100.0 for Maximum, an empty string for Message and 0.0 for
        /// Minimum and Value, so a fresh control reads as 0 of a 0..100 range.
        /// </summary>
        public static readonly DependencyProperty IsIndeterminateProperty = DependencyProperty.Register("IsIndeterminate",
            typeof(bool), typeof(ProgressView), new PropertyMetadata(false));

        /// <summary>
        /// The metadata registers no coercion or validation, so a Value outside Minimum..Maximum is
        /// stored as given.
        /// </summary>
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum",
            typeof(double), typeof(ProgressView), new PropertyMetadata(100.0));

        public static readonly DependencyProperty MessageProperty = DependencyProperty.Register("Message",
            typeof(string), typeof(ProgressView), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum",
            typeof(double), typeof(ProgressView), new PropertyMetadata(0.0));

        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value",
            typeof(double), typeof(ProgressView), new PropertyMetadata(0.0));

        public ProgressView()
        { this.InitializeComponent(); }

        /// <summary>
        /// Bindings and styles set the registered property directly and bypass this wrapper, so
        /// logic added to these setters would not run for them.
        /// </summary>
        public bool IsIndeterminate
        {
            get => (bool)this.GetValue(IsIndeterminateProperty);
            set => this.SetValue(IsIndeterminateProperty, value);
        }

        public double Maximum
        {
            get => (double)this.GetValue(MaximumProperty);
            set => this.SetValue(MaximumProperty, value);
        }

        public string Message
        {
            get => (string)this.GetValue(MessageProperty);
            set => this.SetValue(MessageProperty, value);
        }

        public double Minimum
        {
            get => (double)this.GetValue(MinimumProperty);
            set => this.SetValue(MinimumProperty, value);
        }

        public double Value
        {
            get => (double)this.GetValue(ValueProperty);
            set => this.SetValue(ValueProperty, value);
        }
    }
}
