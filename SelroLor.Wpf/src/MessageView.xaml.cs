/*
 * Displays a single IMessage as a colored banner that stays hidden while no message is set.
 * Setting Message, MessageTypeTarget or any of the twelve brush properties runs
 * ShowOrHideAndColorize. That method picks background and foreground brushes by message type and
 * target, fills the read-only ShallShowFull and Title values, and shows the control. Brushes come
 * in pairs per type: with a Foreground target the type color goes on the text over a white panel,
 * and with a Background target it fills the panel under black text. Clearing Message hides the
 * control again, and the copy command puts a labeled text form of the message on the clipboard.
 */
using SelroLor.Utils;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace SelroLor.Wpf
{
	public partial class MessageView : UserControl
	{
		public MessageView()
		{
			this.InitializeComponent();
			// Starts hidden, so nothing shows until a non-null Message reaches the change
			// callback.
			this.Visibility = Visibility.Hidden;
		}

		public bool IsCloseButtonVisible { get { return (bool)GetValue(IsCloseButtonVisibleProperty); } set { SetValue(IsCloseButtonVisibleProperty, value); } }
		public bool IsCopyButtonVisible { get { return (bool)GetValue(IsCopyButtonVisibleProperty); } set { SetValue(IsCopyButtonVisibleProperty, value); } }

		
		public IMessage Message { get { return (IMessage)GetValue(MessageProperty); } set { SetValue(MessageProperty, value); } }
		public MessageTypeTarget MessageTypeTarget { get { return (MessageTypeTarget)GetValue(MessageTypeTargetProperty); } set { SetValue(MessageTypeTargetProperty, value); } }
		public bool ShallShowExpanded { get { return (bool)GetValue(ShallShowExpandedProperty); } set { SetValue(ShallShowExpandedProperty, value); } }
		/// <summary>
		/// Read-only to callers; only ShowOrHideAndColorize writes it, through the private key.
		/// </summary>
		public bool ShallShowFull { get { return (bool)GetValue(ShallShowFullPropertyKey.DependencyProperty); } }
		/// <summary>
		/// Null when the message has nothing beyond its plain text, otherwise the message title or
		/// the per-type fallback.
		/// </summary>
		public string Title { get { return (string)GetValue(TitlePropertyKey.DependencyProperty); } }

		/// <summary>
		/// Brushes used when MessageTypeTarget is Background: by default the type color fills the
		/// panel and the text stays black.
		/// </summary>
		public System.Windows.Media.Brush ErrorBackgroundTargetBackground { get { return (System.Windows.Media.Brush)GetValue(ErrorBackgroundTargetBackgroundProperty); } set { SetValue(ErrorBackgroundTargetBackgroundProperty, value); } }
		public System.Windows.Media.Brush ErrorForegroundTargetBackground { get { return (System.Windows.Media.Brush)GetValue(ErrorForegroundTargetBackgroundProperty); } set { SetValue(ErrorForegroundTargetBackgroundProperty, value); } }
		public System.Windows.Media.Brush InfoBackgroundTargetBackground { get { return (System.Windows.Media.Brush)GetValue(InfoBackgroundTargetBackgroundProperty); } set { SetValue(InfoBackgroundTargetBackgroundProperty, value); } }
		public System.Windows.Media.Brush InfoForegroundTargetBackground { get { return (System.Windows.Media.Brush)GetValue(InfoForegroundTargetBackgroundProperty); } set { SetValue(InfoForegroundTargetBackgroundProperty, value); } }
		public System.Windows.Media.Brush WarningBackgroundTargetBackground { get { return (System.Windows.Media.Brush)GetValue(WarningBackgroundTargetBackgroundProperty); } set { SetValue(WarningBackgroundTargetBackgroundProperty, value); } }
		public System.Windows.Media.Brush WarningForegroundTargetBackground { get { return (System.Windows.Media.Brush)GetValue(WarningForegroundTargetBackgroundProperty); } set { SetValue(WarningForegroundTargetBackgroundProperty, value); } }

		/// <summary>
		/// Brushes used when MessageTypeTarget is Foreground: by default the panel is white and the
		/// text takes the type color.
		/// </summary>
		public System.Windows.Media.Brush ErrorBackgroundTargetForeground { get { return (System.Windows.Media.Brush)GetValue(ErrorBackgroundTargetForegroundProperty); } set { SetValue(ErrorBackgroundTargetForegroundProperty, value); } }
		public System.Windows.Media.Brush ErrorForegroundTargetForeground { get { return (System.Windows.Media.Brush)GetValue(ErrorForegroundTargetForegroundProperty); } set { SetValue(ErrorForegroundTargetForegroundProperty, value); } }
		public System.Windows.Media.Brush InfoBackgroundTargetForeground { get { return (System.Windows.Media.Brush)GetValue(InfoBackgroundTargetForegroundProperty); } set { SetValue(InfoBackgroundTargetForegroundProperty, value); } }
		public System.Windows.Media.Brush InfoForegroundTargetForeground { get { return (System.Windows.Media.Brush)GetValue(InfoForegroundTargetForegroundProperty); } set { SetValue(InfoForegroundTargetForegroundProperty, value); } }
		public System.Windows.Media.Brush WarningBackgroundTargetForeground { get { return (System.Windows.Media.Brush)GetValue(WarningBackgroundTargetForegroundProperty); } set { SetValue(WarningBackgroundTargetForegroundProperty, value); } }
		public System.Windows.Media.Brush WarningForegroundTargetForeground { get { return (System.Windows.Media.Brush)GetValue(WarningForegroundTargetForegroundProperty); } set { SetValue(WarningForegroundTargetForegroundProperty, value); } }

		private static readonly Brush BackgroundDefault = Brushes.White;
		private static readonly Brush ForegroundDefault = Brushes.Black;

		/// <summary>
		/// Error has two distinct reds, Tomato for the fill and Red for the text, while Info and
		/// Warning reuse a single brush in both roles.
		/// </summary>
		private static readonly Brush ErrorBrushTargetBackgroundDefault = Brushes.Tomato;
		private static readonly Brush ErrorBrushTargetForegroundDefault = Brushes.Red;
		private static readonly Brush InfoBrushDefault = Brushes.LightSkyBlue;
		private static readonly Brush WarningBrushDefault = Brushes.Gold;

		/// <summary>
		/// Both buttons default to visible.
		/// </summary>
		public static readonly DependencyProperty IsCloseButtonVisibleProperty = DependencyProperty.Register("IsCloseButtonVisible", typeof(bool), typeof(MessageView), new PropertyMetadata(true));
		public static readonly DependencyProperty IsCopyButtonVisibleProperty = DependencyProperty.Register("IsCopyButtonVisible", typeof(bool), typeof(MessageView), new PropertyMetadata(true));
		/// <summary>
		/// No default value is given, so Message starts null and the control starts hidden; the
		/// callback runs only when the value actually changes.
		/// </summary>
		public static readonly DependencyProperty MessageProperty = DependencyProperty.Register("Message", typeof(IMessage), typeof(MessageView), new PropertyMetadata(OnMessageChanged));
		/// <summary>
		/// Defaults to Foreground, so an unconfigured control colors the text rather than the
		/// panel.
		/// </summary>
		public static readonly DependencyProperty MessageTypeTargetProperty = DependencyProperty.Register("MessageTypeTarget", typeof(MessageTypeTarget), typeof(MessageView), new PropertyMetadata(MessageTypeTarget.Foreground, OnMessageTypeTargetChanged));
		public static readonly DependencyProperty ShallShowExpandedProperty = DependencyProperty.Register("ShallShowExpanded", typeof(bool), typeof(MessageView), new PropertyMetadata(true));
		/// <summary>
		/// These start at true and null, and are recomputed for each non-null message.
		/// </summary>
		private static readonly DependencyPropertyKey ShallShowFullPropertyKey = DependencyProperty.RegisterReadOnly("ShallShowFull", typeof(bool), typeof(MessageView), new PropertyMetadata(true));
		private static readonly DependencyPropertyKey TitlePropertyKey = DependencyProperty.RegisterReadOnly("Title", typeof(string), typeof(MessageView), new PropertyMetadata(null));

		/// <summary>
		/// Every brush property shares the target callback, so restyling any brush immediately
		/// recolors the message already on display.
		/// </summary>
		public static readonly DependencyProperty ErrorBackgroundTargetBackgroundProperty = DependencyProperty.Register("ErrorBackgroundTargetBackground", typeof(System.Windows.Media.Brush), typeof(MessageView), new PropertyMetadata(ErrorBrushTargetBackgroundDefault, OnMessageTypeTargetChanged));
		public static readonly DependencyProperty ErrorForegroundTargetBackgroundProperty = DependencyProperty.Register("ErrorForegroundTargetBackground", typeof(System.Windows.Media.Brush), typeof(MessageView), new PropertyMetadata(ForegroundDefault, OnMessageTypeTargetChanged));
		public static readonly DependencyProperty InfoBackgroundTargetBackgroundProperty = DependencyProperty.Register("InfoBackgroundTargetBackground", typeof(System.Windows.Media.Brush), typeof(MessageView), new PropertyMetadata(InfoBrushDefault, OnMessageTypeTargetChanged));
		public static readonly DependencyProperty InfoForegroundTargetBackgroundProperty = DependencyProperty.Register("InfoForegroundTargetBackground", typeof(System.Windows.Media.Brush), typeof(MessageView), new PropertyMetadata(ForegroundDefault, OnMessageTypeTargetChanged));
		public static readonly DependencyProperty WarningBackgroundTargetBackgroundProperty = DependencyProperty.Register("WarningBackgroundTargetBackground", typeof(System.Windows.Media.Brush), typeof(MessageView), new PropertyMetadata(WarningBrushDefault, OnMessageTypeTargetChanged));
		public static readonly DependencyProperty WarningForegroundTargetBackgroundProperty = DependencyProperty.Register("WarningForegroundTargetBackground", typeof(System.Windows.Media.Brush), typeof(MessageView), new PropertyMetadata(ForegroundDefault, OnMessageTypeTargetChanged));

		public static readonly DependencyProperty ErrorBackgroundTargetForegroundProperty = DependencyProperty.Register("ErrorBackgroundTargetForeground", typeof(System.Windows.Media.Brush), typeof(MessageView), new PropertyMetadata(BackgroundDefault, OnMessageTypeTargetChanged));
		public static readonly DependencyProperty ErrorForegroundTargetForegroundProperty = DependencyProperty.Register("ErrorForegroundTargetForeground", typeof(System.Windows.Media.Brush), typeof(MessageView), new PropertyMetadata(ErrorBrushTargetForegroundDefault, OnMessageTypeTargetChanged));
		public static readonly DependencyProperty InfoBackgroundTargetForegroundProperty = DependencyProperty.Register("InfoBackgroundTargetForeground", typeof(System.Windows.Media.Brush), typeof(MessageView), new PropertyMetadata(BackgroundDefault, OnMessageTypeTargetChanged));
		public static readonly DependencyProperty InfoForegroundTargetForegroundProperty = DependencyProperty.Register("InfoForegroundTargetForeground", typeof(System.Windows.Media.Brush), typeof(MessageView), new PropertyMetadata(InfoBrushDefault, OnMessageTypeTargetChanged));
		public static readonly DependencyProperty WarningBackgroundTargetForegroundProperty = DependencyProperty.Register("WarningBackgroundTargetForeground", typeof(System.Windows.Media.Brush), typeof(MessageView), new PropertyMetadata(BackgroundDefault, OnMessageTypeTargetChanged));
		public static readonly DependencyProperty WarningForegroundTargetForegroundProperty = DependencyProperty.Register("WarningForegroundTargetForeground", typeof(System.Windows.Media.Brush), typeof(MessageView), new PropertyMetadata(WarningBrushDefault, OnMessageTypeTargetChanged));
		
		/// <summary>
		/// Re-applies the colors using the current Message; if that is null, this only hides the
		/// control again.
		/// </summary>
		private static void OnMessageTypeTargetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var uc = d as MessageView;
			ShowOrHideAndColorize(uc, uc.Message);
		}

		private static void OnMessageChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// Takes the message from the event arguments, which at this point match Message.
			ShowOrHideAndColorize(d as MessageView, e.NewValue as IMessage);
		}

		/// <summary>
		/// Selects brushes in a three-way switch on message type, then derives ShallShowFull and
		/// Title from the message text fields. A null message only sets Visibility and leaves the
		/// previous brushes and Title in place.
		/// </summary>
		private static void ShowOrHideAndColorize(MessageView uc, IMessage newValue)
		{
			if (newValue != null)
			{
				// This is the per-type fallback title, used only when the message's own Title is
				// blank.
				var Title = string.Empty;
				switch (newValue.Type)
				{
					case MessageType.Warning:
						uc.Background = uc.MessageTypeTarget == MessageTypeTarget.Foreground ? uc.WarningBackgroundTargetForeground : uc.WarningBackgroundTargetBackground;
						uc.Foreground = uc.MessageTypeTarget == MessageTypeTarget.Foreground ? uc.WarningForegroundTargetForeground : uc.WarningForegroundTargetBackground;
						Title = "Upozornenie";
						break;
					case MessageType.Error:
						uc.Background = uc.MessageTypeTarget == MessageTypeTarget.Foreground ? uc.ErrorBackgroundTargetForeground : uc.ErrorBackgroundTargetBackground;
						uc.Foreground = uc.MessageTypeTarget == MessageTypeTarget.Foreground ? uc.ErrorForegroundTargetForeground : uc.ErrorForegroundTargetBackground;
						Title = "Chyba";
						break;
					case MessageType.Info:
					// Info and any unlisted type share this branch, so an unknown type is styled
					// as Info.
					default:
						uc.Background = uc.MessageTypeTarget == MessageTypeTarget.Foreground ? uc.InfoBackgroundTargetForeground : uc.InfoBackgroundTargetBackground;
						uc.Foreground = uc.MessageTypeTarget == MessageTypeTarget.Foreground ? uc.InfoForegroundTargetForeground : uc.InfoForegroundTargetBackground;
						Title = "Informácia";
						break;
				}
				// The full form is shown when Title or Description has non-blank text, or when
				// Code does. Example: a blank Title, a Description of only spaces and a Code of
				// "E1" give false, then true, so the result is true. If all three are blank, only
				// the plain message remains and the result is false.
				uc.SetValue(ShallShowFullPropertyKey, !(string.IsNullOrWhiteSpace(newValue.Title) && string.IsNullOrWhiteSpace(newValue.Description)) || !string.IsNullOrWhiteSpace(newValue.Code));
				// This reads ShallShowFull, so it must come after the previous SetValue. If the
				// message Title is blank, the result falls back to the type title; in the short
				// form the result is null.
				uc.SetValue(TitlePropertyKey, uc.ShallShowFull ? (string.IsNullOrWhiteSpace(newValue.Title) ? Title : newValue.Title) : null);
				uc.Visibility = Visibility.Visible;
			}
			else
			{
				// Hidden keeps the control's layout space, whereas Collapsed would release it.
				uc.Visibility = Visibility.Hidden;
			}
		}

		private void CopyCommandExecuted(object target, ExecutedRoutedEventArgs e)
		{
			// Matches CopyCommandCanExecute, which also requires a message, in case the handler
			// runs anyway.
			if (Message == null) return;
			// Builds five labeled lines joined by a newline: type, code, title, message and
			// description; a null field is rendered as empty text after its label.
			var text = $"Typ: {Message.Type}" + "\n" + $"Kód: {Message.Code}" + "\n" + $"Nadpis: {Message.Title}" + "\n" + $"Správa: {Message.Message}" + "\n" + $"Popis: {Message.Description}";
			try
			{
				// Passing true asks the clipboard to keep the text after the application exits.
				System.Windows.Clipboard.SetDataObject(text, true);
			}
			catch (Exception ex)
			{
				// Any clipboard failure is only written to debug output, so a failed copy does
				// nothing visible.
				System.Diagnostics.Debug.WriteLine("MessageView.CopyCommandExecuted(): " + ex.Message);
			}
		}

		/// <summary>
		/// Clearing the notice hides the control.
		/// </summary>
		private void CloseButton_Click(object sender, RoutedEventArgs e)
		{
			// Setting Message to null goes through OnMessageChanged with a null value, which takes
			// the hidden branch.
			Message = null;
		}

		private void CopyCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			// Disables copying whenever no message is set, for example right after the close
			// button clears it.
			e.CanExecute = Message != null;
		}

	}
}
