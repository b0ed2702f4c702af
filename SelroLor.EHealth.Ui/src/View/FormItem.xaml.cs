using System;
using System.Windows;
using System.Windows.Controls;

namespace SelroLor.EHealth.Ui.View
{
	/// <summary>
	/// Interaction logic for FormItem.xaml
	/// </summary>
	public partial class FormItem : UserControl
	{
		/// <summary>
		/// A labelled form field with optional helper and error text.
		/// </summary>
		public FormItem()
		{
			InitializeComponent();
			// The template binds to the properties below through its templated parent, so the
			// FormItem keeps its inherited data context for outside bindings and its content.
		}

		/// <summary>
		/// Width of the label column, so that several fields can line up their labels.
		/// </summary>
		public static readonly DependencyProperty LabelColumnWidthProperty =
			DependencyProperty.Register("LabelColumnWidth", typeof(GridLength), typeof(FormItem));

		public GridLength LabelColumnWidth
		{
			get { return (GridLength)GetValue(LabelColumnWidthProperty); }
			set { SetValue(LabelColumnWidthProperty, value); }
		}

		/// <summary>
		/// Error message for the field.
		/// </summary>
		public static readonly DependencyProperty ErrorTextProperty =
			DependencyProperty.Register("ErrorText", typeof(String), typeof(FormItem));

		public string ErrorText
		{
			get { return (string)GetValue(ErrorTextProperty); }
			set { SetValue(ErrorTextProperty, value); }
		}

		/// <summary>
		/// Hint text for the field.
		/// </summary>
		public static readonly DependencyProperty HelperTextProperty =
			DependencyProperty.Register("HelperText", typeof(String), typeof(FormItem));

		public string HelperText
		{
			get { return (string)GetValue(HelperTextProperty); }
			set { SetValue(HelperTextProperty, value); }
		}

		/// <summary>
		/// Caption text of the field.
		/// </summary>
		public static readonly DependencyProperty LabelProperty =
			DependencyProperty.Register("Label", typeof(String), typeof(FormItem));

		public string Label
		{
			get { return (string)GetValue(LabelProperty); }
			set { SetValue(LabelProperty, value); }
		}
	}
}
