/*
 * WPF code-behind for a window that shows a contact list and the message thread of the selected
 * contact, handing almost every user action to the SpravyVm given to the constructor. The
 * constructor links the window and view model to each other and exposes two named controls.
 * Handlers then read the clicked item from the sender's DataContext (a Sprava or DokumentNahlad)
 * and call view-model methods to mark, copy, download, preview or send. Opening a patient card or
 * handling a request hides the window, does the work, and then either closes it or shows it again
 * with ShowDialog. Scrolling to the top of the messages or the bottom of the contacts asks the
 * view model for more rows, and most handlers swallow exceptions so that a failing step is
 * silently skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using LekarOnlineRest.Extension;
using LekarOnlineRest.Extensions;
using LekarOnlineRest.Model;
using Clipboard = System.Windows.Clipboard;

namespace LekarOnlineRest.Archiv
{
    public partial class Spravy : Window
    {
        /// <summary>
        /// The view model set in the constructor. The view model also receives a reference back to
        /// this window through MojeWindow and SpravyRestXaml.
        /// </summary>
        public SpravyVm Vm;
        /// <summary>
        /// These two fields point at the XAML elements spravyZoznam and txtBoxVyhladaj. They stay
        /// null until the constructor assigns them after InitializeComponent.
        /// </summary>
        public ListBox ListBoxSpravy;
        public TextBox TxtBoxVyhladaj;

        public Spravy(SpravyVm vm)
        {
            // Deferred to SourceInitialized so that it runs once the native window exists, rather
            // than in the constructor before the window is created.
            SourceInitialized += (x, y) => { this.HideMinimizeAndMaximizeButtons(); };
            Vm = vm;
            // DataContext is set before InitializeComponent, so bindings created while the XAML
            // loads already resolve against Vm.
            DataContext = Vm;
            Vm.MojeWindow = this;
            InitializeComponent();
            // MojeWindow is assigned again after InitializeComponent, together with
            // SpravyRestXaml.
            Vm.MojeWindow = this;
            Vm.SpravyRestXaml = this;
            // This is a Preview (tunnelling) event, so the window sees these keys before the
            // focused control does. Ctrl+C therefore copies the marked messages even while a text
            // box has focus.
            PreviewKeyDown += (s, e) =>
            {
                if (e.Key == Key.Escape)
                {
                    Close();
                }

                if (e.Key == Key.C && Keyboard.Modifiers == ModifierKeys.Control)
                {
                    // Null arguments are passed because that handler reads neither sender nor e.
                    menuSpravaKopirujVsetkyOznacene(null, null);
                }
            };
            napisSpravu.Focus();
            // Named elements only exist after InitializeComponent, so these assignments and the
            // Focus call must stay below it.
            ListBoxSpravy = spravyZoznam;
            TxtBoxVyhladaj = txtBoxVyhladaj;

            // Calls the WinForms Cursor.Show when the window opens.
            System.Windows.Forms.Cursor.Show();
        }

        private void TextBox_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            try
            {
                // Keeps the newest (last) message in view when the text box resizes. With an empty
                // list, Items[-1] throws, and the catch turns that into a no-op.
                spravyZoznam.ScrollToCenterOfView(spravyZoznam.Items[spravyZoznam.Items.Count - 1]);
            }
            catch
            {
                // ignored
            }
        }

        #region SpravyManager

        #region ControlSpravyManager

        private void spravyZoznam_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// vyberat na klavesnici hore a dole
        /// </summary>
        private void kontakyZoznam_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Keeps the selected contact visible when the selection moves with the arrow keys.
            kontakyZoznam.ScrollIntoView(kontakyZoznam.SelectedItem);
        }


        /// <summary>
        /// Skryj leve okno
        /// </summary>
        private void TextBlock_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Both side-panel text blocks call the same ZobrazSkryVsetky command with a null
            // argument; this handler and the next differ only by which element raises them.
            Vm.ZobrazSkryVsetky(null);
        }


        /// <summary>
        /// Skryj prave okno
        /// </summary>
        private void TextBlock_PreviewMouseDown_1(object sender, MouseButtonEventArgs e)
        {
            Vm.ZobrazSkryVsetky(null);
        }


        /// <summary>
        /// nastav kurzor na koniec riadku pri focuse
        /// </summary>
        private void napisSpravu_GotFocus(object sender, RoutedEventArgs e)
        {
            // Records focus in the view model; napisSpravu_LostFocus clears the flag again.
            Vm.IsNapisSpravuFocused = true;
            TextBox textBox = (TextBox)sender;
            // Moving the caret to Text.Length places it after the last character, so typing
            // continues at the end of a quick reply or draft.
            textBox.CaretIndex = textBox.Text.Length;
        }

        private void napisSpravu_LostFocus(object sender, RoutedEventArgs e)
        {
            Vm.IsNapisSpravuFocused = false;
        }

        /// <summary>
        /// Each cleanup step has its own try block, so a failure in one does not skip the others.
        /// The order is: abort VlaknoCasovac, stop Casovac, abort again, unmark the selected
        /// contact's messages, and save the contacts.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            try
            {
                Vm.VlaknoCasovac.Abort();
            }
            catch
            {
                // ignored
            }

            try
            {
                Vm.Casovac.Stop();
            }
            catch
            {
                // ignored
            }

            try
            {
                Vm.VlaknoCasovac.Abort();
            }
            catch
            {
                // ignored
            }

            try
            {
                // Same call as when the window is hidden in Window_IsVisibleChanged, so closing
                // leaves the selected contact unmarked in the same way.
                Vm.ZrusOznacenieSpravPreKontakt(Vm.KontakVybrany);
            }
            catch
            {
                // ignored
            }

            try
            {
                // Passes ApiRestParametre.PacientAPoslednaSprava to ZalohujKontakty as the last
                // step of closing.
                Vm.ZalohujKontakty(ApiRestParametre.PacientAPoslednaSprava);
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Called both when the window hides and when it shows again, which includes the
        /// Hide/ShowDialog round trips in the patient-card and request handlers.
        /// </summary>
        private void Window_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (IsVisible == false)
                {
                    Vm.ZrusOznacenieSpravPreKontakt(Vm.KontakVybrany);
                }
                else
                {
                    // Setting KontakVybrany to null and then back to the same contact makes the
                    // setter see two real changes. Whatever the view model does when a contact is
                    // selected runs again on re-show, even though the contact is unchanged.
                    var tmp = Vm.KontakVybrany;
                    Vm.KontakVybrany = null;
                    Vm.KontakVybrany = tmp;
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// nastavi rychlu odpoved
        /// </summary>
        private void TextBlock_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            Vm.NastaveniaRychleOdpovede(null);
        }

        /// <summary>
        /// odoslat rychlu odpoved
        /// </summary>
        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The clicked quick-reply text becomes the draft. Nothing is sent here; sending
            // happens on Ctrl+Enter in the message box.
            Vm.NovaSprava = ((TextBlock)sender).Text;
            Vm.IsNapisSpravuFocused = false;
            // Setting false and then true produces a transition to true even when the flag was
            // already true, so the view model's handling of that flag runs again.
            Vm.IsNapisSpravuFocused = true;
        }

        private void ProgressBarPodrobnosti_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The current ProgressBarText2 decides the action. The first text swaps in
            // ProgressBarTextPodrobnosti, the second closes the window, the third hides the bar,
            // and any other text does nothing. The comparisons ignore case but otherwise need
            // these exact literals.
            if (Vm.ProgressBarText2.Equals("Zobraziť podrobnosti", StringComparison.OrdinalIgnoreCase))
            {
                Vm.ProgressBarText2 = Vm.ProgressBarTextPodrobnosti;
            }
            else if (Vm.ProgressBarText2.Equals("Kliknutím na tento text alebo zatvorením okna môžete zrušiť prebiehajúcu operáciu", StringComparison.OrdinalIgnoreCase))
            {
                Close();
            }
            else if (Vm.ProgressBarText2.Equals("Pokračovať", StringComparison.OrdinalIgnoreCase))
            {
                Vm.ProgressBarVisible = Visibility.Hidden;
            }
        }

        /// <summary>
        /// otvor kartu pacienta
        /// </summary>
        private void Priezvisko_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only a double-click opens the card; a single click (ClickCount 1) returns at once.
            if (e.ClickCount != 2)
            {
                return;
            }
            // A hidden window means a card round trip is already in progress. Returning here keeps
            // a second click from starting another one, and a non-null PacientHost blocks it the
            // same way.
            if (this.Visibility != Visibility.Visible)
            {
                return;
            }
            if (Vm.PacientHost != null)
            {
                return;
            }
            // The window is hidden before OtvorKartu runs. The result -1 shows an error and closes
            // the window. The result 0 shows a not-found message and then carries on like any
            // other result.
            Hide();
            // The PacientHost is built from the selected contact's rodnec, priezvisko, meno, email
            // and id, with empty strings in the second and sixth positions.
            var reason = Vm.SpravyDataProvider.OtvorKartu(new PacientHost(Vm.KontakVybrany.rodnec, "", Vm.KontakVybrany.priezvisko, Vm.KontakVybrany.meno, Vm.KontakVybrany.email, "", Vm.KontakVybrany.id));
            if (reason == -1)
            {
                System.Windows.MessageBox.Show("Pri vyhľadaní pacienta sa vyskytla chyba: " + Vm.KontakVybrany.rodnec, "Pozor",  MessageBoxButton.OK, MessageBoxImage.Hand);
                try
                {
                    Close();
                }
                catch
                {
                    // ignored
                }

                return;
            }

            if (reason == 0)
            {
                System.Windows.MessageBox.Show("Nenašiel sa pacient s rodným číslom: " + Vm.KontakVybrany.rodnec, "Pozor",  MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            try
            {
                // After a lookup that did not fail, ZavriOknoPoNajdeniKarty chooses between
                // closing for good and reopening the window. ShowDialog reopens it modally and
                // blocks this handler until the window closes again.
                if (Vm.ZavriOknoPoNajdeniKarty)
                {
                    Close();
                }
                else
                {
                    ShowDialog();
                }
            }
            catch
            {
                // ignored
            }
        }

            /// <summary>
            /// Handles the request icon on a message. The icon's DataContext is the Sprava, whose
            /// ziadost.typZiadosti is compared in lower case against two fixed request types.
            /// </summary>
            private void Ziadost_MouseDown(object sender, MouseButtonEventArgs e)
            {
                // Naboduj is cleared first, so it is false even when the visibility check below
                // returns early.
                Vm.Naboduj = false;
                Image control = sender as Image;
                var Sprava = control.DataContext as Sprava;
                if (this.Visibility != Visibility.Visible)
                {
                    return;
                }
                Hide();
                if (Sprava.ziadost.typZiadosti.ToLower() == "žiadosť o pandemickú pn")
                {
                    // Only when SpracujZiadost returns true is a fixed confirmation put in
                    // NovaSprava and sent through NovaSpravaPosli. A false result sends nothing.
                    var result = Vm.SpravyDataProvider.SpracujZiadost(Sprava.ziadost);
                    if (result)
                    {
                        Vm.NovaSprava = "Na základe Vašej žiadosti Vám bola vystavená PN.";
                        Vm.NovaSpravaPosli(null);
                    }
                }

                if (Sprava.ziadost.typZiadosti.ToLower() == "žiadosť o potvrdenie o očkovaní")
                {
                    // The second request type only shows an information box, and any other type
                    // does nothing. In every case the window is then reopened modally.
                    System.Windows.MessageBox.Show("Automatické vystavenie žiadosti o očkovaní zatiaľ nie je implementované", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
              

                ShowDialog();
            }


        /// <summary>
        /// otvor kartu pacienta
        /// </summary>
        private void Image_MouseUp_1(object sender, MouseButtonEventArgs e)
        {
            // Same flow as Priezvisko_MouseDown, but it acts on a single mouse-up and checks
            // PacientHost before visibility.
            if (Vm.PacientHost != null)
            {
                return;
            }

            if (this.Visibility != Visibility.Visible)
            {
                return;
            }

            Hide();
            var reason = Vm.SpravyDataProvider.OtvorKartu(new PacientHost(Vm.KontakVybrany.rodnec, "", Vm.KontakVybrany.priezvisko, Vm.KontakVybrany.meno, Vm.KontakVybrany.email, "", Vm.KontakVybrany.id));
            if (reason == -1)
            {
                System.Windows.MessageBox.Show("Pri vyhľadaní pacienta sa vyskytla chyba: " + Vm.KontakVybrany.rodnec, "Pozor", MessageBoxButton.OK, MessageBoxImage.Hand);
                try
                {
                    Close();
                }
                catch
                {
                    // ignored
                }

                return;
            }

            if (reason == 0)
            {
                System.Windows.MessageBox.Show("Nenašiel sa pacient s rodným číslom: " + Vm.KontakVybrany.rodnec, "Pozor", MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            try
            {
                if (Vm.ZavriOknoPoNajdeniKarty)
                {
                    Close();
                }
                else
                {
                    ShowDialog();
                }
            }
            catch
            {
                // ignored
            }
        }

        #endregion ControlSpravyManager

        #region FilesManager
        // ++++++++++++++files

        /// <summary>
        /// zatazenie suboru
        /// </summary>
        private void napisSpravu_PreviewDragOver(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// zatazenie suboru
        /// </summary>
        private void napisSpravu_Drop(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// Requires a double-click. It acts on Vm.ChybaVybrana, the currently selected error, not
        /// on the element's own DataContext.
        /// </summary>
        private void chybaPodrobnosti_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount != 2)
            {
                return;
            }
            Vm.ChybaZobrazPodrobnosti(Vm.ChybaVybrana);
        }

        private void Image_VymazZoZoznamu(object sender, MouseButtonEventArgs e)
        {
            // Removes the selected error (ChybaVybrana), not necessarily the row whose image was
            // clicked.
            Vm.ChybaVymazZoZoznamu(Vm.ChybaVybrana);
        }


        private void prilohaVymaz_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only an Image sender supplies an attachment. For any other sender priloha stays null
            // and nothing is removed.
            DokumentNahlad priloha = null;
            if (sender is Image)
            {
                priloha = (DokumentNahlad)((Image)sender).DataContext;
            }

            if (priloha != null)
            {
                Vm.Prilohy.Remove(priloha);
            }
        }

        private void prilohaZobraz_MouseDown(object sender, MouseButtonEventArgs e)
        {
            DokumentNahlad _priloha = null;
            if (sender is Image)
            {
                _priloha = (DokumentNahlad)((Image)sender).DataContext;
            }
            if (sender is TextBlock)
            {
                _priloha = (DokumentNahlad)((TextBlock)sender).DataContext;
            }

            // Finds the message that owns the attachment by matching Sprava.id with idSprava.
            // FirstOrDefault gives null when that message is not in the loaded list.
            var _sprava = Vm.Spravy.FirstOrDefault(f => f.id == _priloha.idSprava);
            // Ctrl+left-click toggles the mark on the owning message instead of downloading. Any
            // other click downloads the attachment and scrolls the owning message into view.
            if (e.LeftButton == MouseButtonState.Pressed && Keyboard.Modifiers == ModifierKeys.Control)
            {
                if (_sprava != null)
                {
                    _sprava.oznacene = !_sprava.oznacene;
                }
            }
            else
            {
                if (_priloha != null)
                {
                    Vm.StiahniPrilohu(_priloha);
                }

                try
                {
                    spravyZoznam.ScrollIntoView(_sprava);
                }
                catch
                {
                    //ignored
                }
            }
        }


        private void prilohaUloz_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            DokumentNahlad _priloha = null;
            if (sender is Image)
            {
                _priloha = (DokumentNahlad)((Image)sender).DataContext;
            }
            if (sender is TextBlock)
            {
                _priloha = (DokumentNahlad)((TextBlock)sender).DataContext;
            }

            // Right-click counterpart of prilohaZobraz_MouseDown. It calls StiahniAUlozPrilohu
            // instead of StiahniPrilohu and has no Ctrl marking mode.
            var _sprava = Vm.Spravy.FirstOrDefault(f => f.id == _priloha.idSprava);
            if (_priloha != null)
            {
                Vm.StiahniAUlozPrilohu(_priloha);
            }

            try
            {
                spravyZoznam.ScrollIntoView(_sprava);
            }
            catch
            {
                //ignored
            }
        }


        private void Border_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Sprava _spravy = null;
            // The Sprava is read from whichever of the three element types raised the event. A
            // DataContext that does not cast is caught and leaves _spravy null, and the handler
            // then returns.
            try
            {
                if (sender is Border)
                {
                    _spravy = (Sprava)((Border)sender).DataContext;
                }
                if (sender is ListBox)
                {
                    _spravy = (Sprava)((ListBox)sender).DataContext;
                }
                if (sender is Image)
                {
                    _spravy = (Sprava)((Image)sender).DataContext;
                }
            }
            catch (Exception exception)
            {
                // ignored
            }

            if (_spravy == null)
            {
                return;
            }

            try
            {
                // The two toggles are independent. If the middle button and Ctrl+left are both
                // down, the mark flips twice and ends unchanged.
                if (e.MiddleButton == MouseButtonState.Pressed)
                {
                    _spravy.oznacene = !_spravy.oznacene;
                }

                if (e.LeftButton == MouseButtonState.Pressed && Keyboard.Modifiers == ModifierKeys.Control)
                {
                    _spravy.oznacene = !_spravy.oznacene;
                }
            }
            catch
            {
                // ignored
            }
        }

        private void menuSpravaOznac(object sender, RoutedEventArgs e)
        {
            try
            {
                MenuItem control = sender as MenuItem;
                var sprava = control.DataContext as Sprava;
                // Flips the mark on the message whose context menu was opened; its DataContext is
                // that Sprava.
                sprava.oznacene = !sprava.oznacene;
            }
            catch
            {
                // ignored
            }
        }


        private void menuSpravaZrusOznacenieVsetky(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clears the mark on every loaded message, not only on those that are visible.
                foreach (var sprava in Vm.Spravy)
                {
                    sprava.oznacene = false;
                }
            }
            catch
            {
                // ignored
            }
        }


        private void menuSpravaKopiruj(object sender, RoutedEventArgs e)
        {
            try
            {
                MenuItem control = sender as MenuItem;
                var sprava = control.DataContext as Sprava;
                Clipboard.SetText(sprava.obsah);
            }
            catch
            {
                // ignored
            }
        }

        private void menuSpravaKopirujVsetkyOznacene(object sender, RoutedEventArgs e)
        {
            try
            {
                string retazec = "";

                // Marked messages are joined in Vm.Spravy order. Each block has a header, then
                // popisok, then obsah, on separate lines. The separator comes from Iif on the text
                // gathered so far, with the literal two newlines as one of its options.
                foreach (var spr in Vm.Spravy.Where(w => w.oznacene))
                {
                    // Any odoslalPacient value other than true gets the doctor-reply header.
                    if (spr.odoslalPacient == true)
                    {
                        retazec += retazec.Iif("", "", "\n\n") + "Správa pacient\n" + spr.popisok + "\n" + spr.obsah;
                    }
                    else
                    {
                        retazec += retazec.Iif("", "", "\n\n") + "Odpoveď lekár\n" + spr.popisok + "\n" + spr.obsah;
                    }
                }

                Clipboard.SetText(retazec);
            }
            catch
            {
                // ignored
            }
        }

        private void spravyZoznam_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            ScrollViewer scrollViewer = e.OriginalSource as ScrollViewer;
            // Loads older messages only when a vertical scroll lands exactly at offset 0 while the
            // mouse is over the list. For example, scrolling up from 120 to 0 triggers a load, but
            // a horizontal-only change or a scroll made in code without the pointer over the list
            // does not.
            if (e.VerticalChange != 0 && e.VerticalOffset == 0 && scrollViewer.IsMouseOver)
            {
                Vm.NacitajStarsieSpravy(scrollViewer);
            }
        }

        private void zorazitNahlad_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                DokumentNahlad _priloha = null;
                if (sender is TextBlock)
                {
                    _priloha = (DokumentNahlad)((TextBlock)sender).DataContext;
                }

                if (sender is Image)
                {
                    _priloha = (DokumentNahlad)((Image)sender).DataContext;
                }

                // Shows the preview first and then scrolls to the owning message. If the lookup
                // finds nothing, ScrollIntoView gets null and the catch swallows any error.
                Vm.ZobrazitNahlad(_priloha);
                var _sprava = Vm.Spravy.FirstOrDefault(f => f.id == _priloha.idSprava);
                spravyZoznam.ScrollIntoView(_sprava);
            }
            catch
            {
                // ignored
            }
        }

        private void prilohaZobraz_MouseEnter(object sender, MouseEventArgs e)
        {
            try
            {
                ((TextBlock)sender).Foreground = System.Windows.Media.Brushes.Blue;
            }
            catch
            {
                // ignored
            }
        }

        private void prilohaZobraz_MouseLeave(object sender, MouseEventArgs e)
        {
            try
            {
                ((TextBlock)sender).Foreground = System.Windows.Media.Brushes.Black;
            }
            catch
            {
                // ignored
            }
        }

        private void zobrazNahlad_MouseEnter(object sender, MouseEventArgs e)
        {
            try
            {
                ((TextBlock)sender).Foreground = System.Windows.Media.Brushes.Blue;
            }
            catch
            {
                // ignored
            }
        }

        private void zobrazNahlad_MouseLeave(object sender, MouseEventArgs e)
        {
            try
            {
                TextBlock control = sender as TextBlock;
                var _dokumentNahlad = control.DataContext as DokumentNahlad;
                // The text goes Gray when exactly one loaded message has this attachment's
                // idSprava and odoslalPacient true, otherwise LightGray. Attachments on patient
                // messages and on doctor messages therefore return to different shades.
                if (Vm.Spravy.Where(w => w.id == _dokumentNahlad.idSprava && w.odoslalPacient == true).Count() == 1)
                {
                    ((TextBlock)sender).Foreground = System.Windows.Media.Brushes.Gray;
                }
                else
                {
                    ((TextBlock)sender).Foreground = System.Windows.Media.Brushes.LightGray;
                }
            }
            catch
            {
                // ignored
            }
        }

        private void imageNahlad_MouseEnter(object sender, MouseEventArgs e)
        {
            try
            {
                ((Border)sender).BorderThickness = new Thickness(2);
            }
            catch
            {
                // ignored
            }
        }

        private void imageNahlad_MouseLeave(object sender, MouseEventArgs e)
        {
            try
            {
                ((Border)sender).BorderThickness = new Thickness(0);
            }
            catch
            {
                // ignored
            }
        }

        private void imageStiahni_MouseEnter(object sender, MouseEventArgs e)
        {
            // Swaps to the blue download icon while hovered; the MouseLeave handler restores the
            // plain icon. Both images load from application pack resources.
            try
            {
                ((Image)sender).Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/LekarOnline;component/Ico/downloadBlue_26px.png"));
            }
            catch
            {
                // ignored
            }
        }

        private void imageStiahni_MouseLeave(object sender, MouseEventArgs e)
        {
            try
            {
                ((Image)sender).Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/LekarOnline;component/Ico/download_26px.png"));
            }
            catch
            {
                // ignored
            }
        }

        #endregion FilesManager

        #endregion SpravyManager

        private void menuSpravaVsetkyOznaceneDoDeukrzu(object sender, RoutedEventArgs e)
        {
            // The context-menu item calls NabodujAVratDoDekurzu with no argument; the view model
            // decides which messages it uses.
            Vm.NabodujAVratDoDekurzu();
        }

        #region KontaktyManager

        private void kontakyZoznam_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // While a search term is present the list shows filtered results, so paging in more
            // contacts is skipped.
            if (TxtBoxVyhladaj.Text.Trim().Length > 0)
            {
                return;
            }

            ScrollViewer scrollViewer = e.OriginalSource as ScrollViewer;
            // This fires at the bottom of the list: offset plus viewport equals extent. For
            // example, with extent 1000 and viewport 400, reaching offset 600 loads more contacts.
            if (e.VerticalChange != 0 && e.VerticalOffset + e.ViewportHeight == e.ExtentHeight && scrollViewer.IsMouseOver)
            {
                Vm.NacitajStarsieKontaktyVsetky(scrollViewer);
            }
        }

        private void txtBoxVyhladaj_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                TextBox txtBoxVyhladaj = sender as TextBox;
                // The search needs at least 3 non-space characters. With 1 or 2, the current list
                // is left as is, so shortening "nov" to "no" keeps the "nov" results. Clearing the
                // box restores the full source.
                if (txtBoxVyhladaj.Text.Trim().Length >= 3)
                {
                    // NacitajKontaktyVsetky selects the source list to filter: all contacts or
                    // unread ones.
                    if (Vm.NacitajKontaktyVsetky)
                    {
                        // The nested negations simplify to name OR email OR rodnec containing the
                        // term. Both the term and the fields pass through OdstranDiakritiku and
                        // are lower-cased before comparing. Each match builds a new
                        // ObservableCollection, leaving the source collection untouched.
                        Vm.Kontakty = new System.Collections.ObjectModel.ObservableCollection<PacientAPoslednaSprava>(Vm.KontaktyCasovacRefreshVsetky.Where(w => (!((w.priezvisko.OdstranDiakritiku() + " " + w.meno.OdstranDiakritiku()).ToLower().Contains(txtBoxVyhladaj.Text.OdstranDiakritiku().Trim().ToLower()) == false
                                                                                  && w.email.OdstranDiakritiku().ToLower().Contains(txtBoxVyhladaj.Text.OdstranDiakritiku().Trim().ToLower()) == false)
                                                                                 || w.rodnec.OdstranDiakritiku().ToLower().Contains(txtBoxVyhladaj.Text.OdstranDiakritiku().Trim().ToLower()) == true)));
                    }
                    else
                    {
                        Vm.Kontakty = new System.Collections.ObjectModel.ObservableCollection<PacientAPoslednaSprava>(Vm.KontaktyCasovacRefreshNeprecitane.Where(w => (!((w.priezvisko.OdstranDiakritiku() + " " + w.meno.OdstranDiakritiku()).ToLower().Contains(txtBoxVyhladaj.Text.OdstranDiakritiku().Trim().ToLower()) == false
                                                                                 && w.email.OdstranDiakritiku().ToLower().Contains(txtBoxVyhladaj.Text.OdstranDiakritiku().Trim().ToLower()) == false)
                                                                                || w.rodnec.OdstranDiakritiku().ToLower().Contains(txtBoxVyhladaj.Text.OdstranDiakritiku().Trim().ToLower()) == true)));
                    }
                }
                else
                {
                    if (txtBoxVyhladaj.Text.Trim().Length == 0)
                    {
                        if (Vm.NacitajKontaktyVsetky)
                        {
                            // Clearing the search assigns the source collection itself, not a
                            // copy, so later changes to it show up directly in the list.
                            Vm.Kontakty = Vm.KontaktyCasovacRefreshVsetky;
                        }
                        else
                        {
                            Vm.Kontakty = Vm.KontaktyCasovacRefreshNeprecitane;
                        }
                    }
                }
            }
            catch
            {
                // ignored
            }
        }

        private void imgZmazVyhladavanie_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Setting the text to empty raises TextChanged, which restores the unfiltered contact
            // list.
            txtBoxVyhladaj.Text = "";
        }

        private void btnVsetkyKontakty_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Right-clicking the all-contacts button calls NacitajNanovoKontaktyZPortalu to reload
            // the contacts.
            Vm.NacitajNanovoKontaktyZPortalu();
        }

        #endregion KontaktyManager


        private void napisSpravu_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Only Ctrl+Enter sends; a plain Enter is left to the text box. The text is copied
            // straight from the box, so the send uses what is typed even if the binding has not
            // yet pushed it into NovaSprava.
            if (e.Key == Key.Enter && Keyboard.Modifiers == ModifierKeys.Control)
            {
                Vm.NovaSprava = ((TextBox)sender).Text;
                Vm.NovaSpravaPosli(null);
            }
        }
    }
}
