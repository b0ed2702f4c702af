/*
 * Code-behind for a WPF messaging window that lists contacts, their messages and attachments, and
 * passes user input to the view model given to the constructor. Most handlers read the clicked
 * element's DataContext as a Sprava or DokumentNahlad. They then toggle its oznacene flag and call
 * Vm.UpdateCanSaveMessages, or call a view-model action and scroll the message list to the related
 * message. Opening a patient card or handling a request hides the window, does the work, then
 * either shows it again modally or closes it. Most handlers swallow exceptions in empty catch
 * blocks, so a failure leaves the UI as it was.
 */
using LekarOnlineRest.Extension;
using LekarOnlineRest.Extensions;
using LekarOnlineRest.Model;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace LekarOnlineRest
{
    public partial class Spravy
    {
        /// <summary>
        /// View model used by every handler; assigned once in the constructor and also set as the
        /// window's DataContext.
        /// </summary>
        public SpravyVm Vm;
        /// <summary>
        /// Exposes the XAML list spravyZoznam to code outside this class; it can only be assigned
        /// after InitializeComponent has created the named element.
        /// </summary>
        public ListBox ListBoxSpravy;
        public TextBox TxtBoxVyhladaj;


        public Spravy(SpravyVm vm)
        {
            // Subscribed to SourceInitialized so the button-hiding extension runs once the
            // window's native handle exists, not during construction.
            this.SourceInitialized += ((x, y) => this.HideMinimizeAndMaximizeButtons());

            Vm = vm;
            this.DataContext = Vm;
            // The back-reference is assigned before InitializeComponent, so view-model code that
            // runs while the XAML loads already finds this window; it is assigned again right
            // after.
            Vm.MojeWindow = this;
            this.InitializeComponent();
            Vm.MojeWindow = this;
            Vm.SpravyRestXaml = this;
            // Handled on the window's preview event, so these keys are caught before the focused
            // child control sees them. Escape closes the window. Ctrl+C, with Ctrl as the only
            // modifier, copies all marked messages; the nulls are passed because that handler
            // ignores its arguments.
            this.PreviewKeyDown += (s, e) =>
            {
                if (e.Key == Key.Escape) { this.Close(); }
                if (e.Key == Key.C && Keyboard.Modifiers == ModifierKeys.Control) menuSpravaKopirujVsetkyOznacene(null, null);
            };
            napisSpravu.Focus();
            ListBoxSpravy = spravyZoznam;
            this.TxtBoxVyhladaj = txtBoxVyhladaj;
            System.Windows.Forms.Cursor.Show();
        }

        private void TextBox_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            //ak sa zmeni text vyskoci hned na koniec
            try
            {
                // Jumps to the last message whenever the size changes; with an empty list,
                // Items[-1] throws and the catch ignores it.
                spravyZoznam.ScrollToCenterOfView(spravyZoznam.Items[spravyZoznam.Items.Count - 1]);
            }
            catch { }
        }
        private void spravyZoznam_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Vm.UpdateCanSaveMessages();
        }
        private void kontakyZoznam_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Switching contacts discards the unsent draft and pending attachments, so they are
            // not sent to the newly selected contact.
            Vm.NovaSprava = string.Empty;
            Vm.Prilohy.Clear();
            ScrollIntoViewSafe(kontakyZoznam, kontakyZoznam.SelectedItem);
        }
        private void TextBlock_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            Vm.ZobrazSkryVsetky(null);
        }
        private void TextBlock_PreviewMouseDown_1(object sender, MouseButtonEventArgs e)
        {
            Vm.ZobrazSkryVsetky(null);
        }
        private void napisSpravu_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            Vm.IsNapisSpravuFocused = true;
            TextBox txtbox = (TextBox)sender;
            // Puts the caret after any existing draft text so typing continues at the end.
            txtbox.CaretIndex = txtbox.Text.Length;
        }
        private void napisSpravu_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {            
            Vm.IsNapisSpravuFocused = false;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // Each cleanup step has its own try, so one failure does not skip the rest. The timer
            // thread and timer are stopped before the selected contact's marks are cleared and the
            // contacts are backed up.
            try { Vm.VlaknoCasovac.Abort(); } catch { }
            try { Vm.Casovac.Stop(); } catch { }
            try { Vm.VlaknoCasovac.Abort(); } catch { }
            try { Vm.ZrusOznacenieSpravPreKontakt(Vm.KontakVybrany); } catch { }
            try { Vm.ZalohujKontakty(ApiRestParametre.PacientAPoslednaSprava); } catch { }
        }
        private void Window_IsVisibleChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (this.IsVisible == false)
                {
                    Vm.ZrusOznacenieSpravPreKontakt(Vm.KontakVybrany);
                }
                else
                {
                    // Assigning null and then the same contact makes the setter see two changes,
                    // so any change logic in it runs again for that contact when the window
                    // becomes visible.
                    var vybranyKontakt = Vm.KontakVybrany;
                    Vm.KontakVybrany = null;
                    Vm.KontakVybrany = vybranyKontakt;
                }
            }
            catch { }
        }

        private void TextBlock_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            Vm.NastaveniaRychleOdpovede(null);
        }
        private void ProgressBarPodrobnosti_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The link text decides the action, compared case-insensitively. "Zobraziť
            // podrobnosti" swaps in the detail text. The cancel hint closes the window, which
            // cancels the running operation as that text states. "Pokračovať" hides the progress
            // bar. Any other text does nothing.
            if (Vm.ProgressBarText2.Equals("Zobraziť podrobnosti", StringComparison.OrdinalIgnoreCase))
            {
                Vm.ProgressBarText2 = Vm.ProgressBarTextPodrobnosti;
            }
            else if (Vm.ProgressBarText2.Equals("Kliknutím na tento text alebo zatvorením okna môžete zrušiť prebiehajúcu operáciu", StringComparison.OrdinalIgnoreCase))
            {
                this.Close();
            }
            else if (Vm.ProgressBarText2.Equals("Pokračovať", StringComparison.OrdinalIgnoreCase))
            {
                Vm.ProgressBarVisible = Visibility.Hidden;
            }
         }
        private void Priezvisko_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Acts only on a double-click, only while the window is visible, and only when no
            // PacientHost is already set.
            if (e.ClickCount != 2) return;
            if (this.Visibility != Visibility.Visible) return;
            if (Vm.PacientHost != null) return;
            // Hide is needed because ShowDialog below throws on a window that is still visible;
            // hiding lets the window be reopened modally after the card is handled.
            Hide();

            // OtvorKartu receives a PacientHost built from the selected contact, with empty
            // strings in the second and sixth positions. A result of -1 means an error and 0 means
            // no patient was found; any other value continues silently.
            int vysledok = Vm.SpravyDataProvider.OtvorKartu(new PacientHost(Vm.KontakVybrany.rodnec, "", Vm.KontakVybrany.priezvisko, Vm.KontakVybrany.meno, Vm.KontakVybrany.email, "", Vm.KontakVybrany.id));

            if (vysledok == -1)
            {
                MessageBox.Show("Pri vyhľadaní pacienta sa vyskytla chyba: " + Vm.KontakVybrany.rodnec, "Pozor", MessageBoxButton.OK, MessageBoxImage.Hand);
                try
                {
                    this.Close();
                    // On error the window is closed and the method returns; if Close throws,
                    // execution falls through to the final close-or-reopen step.
                    return;
                }
                catch { }
            }
            else if (vysledok == 0)
            {
                MessageBox.Show("Nenašiel sa pacient s rodným číslom: " + Vm.KontakVybrany.rodnec, "Pozor", MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            try
            {
                // ZavriOknoPoNajdeniKarty chooses between closing the window and reopening it
                // modally, which blocks here until the dialog closes.
                if (Vm.ZavriOknoPoNajdeniKarty) this.Close();
                else this.ShowDialog();
            }
            catch { }
        }
        private void Ziadost_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var spravaclick = GetSprava(sender);
            SpracujZiadost(spravaclick);
        }
        private void SpracujZiadost(Sprava _sprava)
        {
            // Naboduj is cleared even when the window is not visible and the method returns early.
            Vm.Naboduj = false;
            if (this.Visibility != Visibility.Visible) return;
            Hide();
            // The request type is lower-cased and compared with fixed texts, so a type that
            // differs only in letter case still matches. For a pandemic PN request, a canned reply
            // is sent only if SpracujZiadost reports success.
            if (_sprava.ziadost.typZiadosti.ToLower() == "žiadosť o pandemickú pn" )
            {
                var isOK = Vm.SpravyDataProvider.SpracujZiadost(_sprava.ziadost);
                if (isOK)
                {
                    Vm.NovaSprava = "Na základe Vašej žiadosti Vám bola vystavená PN.";
                    Vm.NovaSpravaPosli(null);
                }
            }
            if (_sprava.ziadost.typZiadosti.ToLower() == "žiadosť o potvrdenie o očkovaní")
            {
                MessageBox.Show("Automatické vystavenie žiadosti o očkovaní zatiaľ nie je implementované", "", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            // The window is reopened modally whatever the request type, including types matching
            // neither branch.
            this.ShowDialog();
        }

        private void Image_MouseUp_1(object sender, MouseButtonEventArgs e)
        {
            // Same flow as Priezvisko_MouseDown, but a single click is enough and the PacientHost
            // check comes before the visibility check.
            if (Vm.PacientHost != null) return;
            if (this.Visibility != Visibility.Visible) return;
            Hide();
            int vysledok = Vm.SpravyDataProvider.OtvorKartu(new PacientHost(Vm.KontakVybrany.rodnec, "", Vm.KontakVybrany.priezvisko, Vm.KontakVybrany.meno, Vm.KontakVybrany.email, "", Vm.KontakVybrany.id));
            
            if (vysledok == -1)
            {
                MessageBox.Show("Pri vyhľadaní pacienta sa vyskytla chyba: " + Vm.KontakVybrany.rodnec, "Pozor", MessageBoxButton.OK, MessageBoxImage.Hand);
                try
                {
                    this.Close();
                    return;
                }
                catch { }
            }
            else if (vysledok == 0)
            {
                MessageBox.Show("Nenašiel sa pacient s rodným číslom: " + Vm.KontakVybrany.rodnec, "Pozor", MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            try
            {
                if (Vm.ZavriOknoPoNajdeniKarty) this.Close();
                else this.ShowDialog();
            }
            catch { }
        }
        private void napisSpravu_PreviewDragOver(object sender, DragEventArgs e)
        {
        }
        private void napisSpravu_Drop(object sender, DragEventArgs e)
        {
        }
        private void chybaPodrobnosti_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only a double-click opens the details of the selected error.
            if (e.ClickCount != 2) return;
            Vm.ChybaZobrazPodrobnosti(Vm.ChybaVybrana);
        }

        private void prilohaZobraz_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var priloha = GetDokumentNahlad(sender);
            Sprava sprava = GetSpravaSPrilohou(priloha);

            // A left click with Ctrl as the only modifier, while mouse-only marking is off,
            // toggles the mark of the message that owns the attachment instead of opening the
            // attachment.
            if (e.LeftButton == MouseButtonState.Pressed && !Vm.JeOznacovanieLenMysou &&
               Keyboard.Modifiers == ModifierKeys.Control)
            {
                if (sprava != null) sprava.oznacene = !sprava.oznacene;
                Vm.UpdateCanSaveMessages();
            }
            else
            {
                if (priloha != null)
                {
                    // Otherwise the attachment is downloaded and opened, and the list scrolls to
                    // its message.
                    Vm.StiahniAOtvorPrilohu(priloha);
                }
                ScrollIntoViewSafe(spravyZoznam, sprava);
            }
        }

        private void prilohaUloz_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            var priloha = GetDokumentNahlad(sender);
            if (priloha != null)
            {
                Vm.StiahniAUlozPrilohu(priloha);
            }


            // Scrolling runs even when there is no attachment; the message is then null, and any
            // exception from ScrollIntoView is swallowed in ScrollIntoViewSafe.
            Sprava sprava = GetSpravaSPrilohou(priloha);
            ScrollIntoViewSafe(spravyZoznam, sprava);
        }
        private void Border_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var sprava = GetSprava(sender);
            if (sprava != null)
            {
                try
                {
                    // The middle button always toggles the mark. The left button toggles it only
                    // in mouse-only mode or with Ctrl held. If both qualify in one event, the two
                    // toggles cancel out and the mark is unchanged.
                    if (e.MiddleButton == MouseButtonState.Pressed)
                    {
                        sprava.oznacene = !sprava.oznacene;
                    }
                    if (e.LeftButton == MouseButtonState.Pressed &&
                    (Vm.JeOznacovanieLenMysou || (Keyboard.Modifiers == ModifierKeys.Control)))
                    {
                        sprava.oznacene = !sprava.oznacene;
                    }

                    Vm.UpdateCanSaveMessages();
                }
                catch
                {
                }
            }
        }
        private void menuSpravaOznac(object sender, RoutedEventArgs e)
        {
            try
            {
                var sprava = GetSprava(sender);
                // Toggles the mark of the message behind the menu item; a missing message throws
                // and the catch ignores it.
                sprava.oznacene = !sprava.oznacene;
                Vm.UpdateCanSaveMessages();
            }
            catch { }
        }
        private void menuSpravaZrusOznacenieVsetky(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clears marks on every loaded message in Vm.Spravy, not only on those currently
                // visible.
                foreach (var sprava in Vm.Spravy)
                {
                    sprava.oznacene = false;
                }
                Vm.UpdateCanSaveMessages();
            }
            catch { }
        }

        private void menuSpravaKopiruj(object sender, RoutedEventArgs e)
        {
            try
            {
                var sprava = GetSprava(sender);
                // Copies only the message body, without its popisok header.
                System.Windows.Clipboard.SetText(sprava.obsah);
            }
            catch{ }
        }
        private void menuSpravaKopirujVsetkyOznacene(object sender, RoutedEventArgs e)
        {
            try
            {
                string txt = "";
                // Blocks follow the order of Vm.Spravy. Each block is a role line chosen by
                // odoslalPacient, then popisok, then obsah. txt.Iif picks the separator placed
                // before a block from the text built so far. With no marked messages, an empty
                // string is put on the clipboard.
                foreach (var sprava in Vm.Spravy.Where(w => w.oznacene == true))
                {
                    if (sprava.odoslalPacient)
                    {
                        txt = txt + (txt.Iif("", "", "\n\n") + "Správa pacient\n" + sprava.popisok + "\n" + sprava.obsah);
                    }
                    else
                    {
                        txt = txt + (txt.Iif("", "", "\n\n") + "Odpoveď lekár\n" + sprava.popisok + "\n" + sprava.obsah);
                    }
                }
                System.Windows.Clipboard.SetText(txt);
            }
            catch { }
        }
        private void spravyZoznam_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            var scrollViewer = e.OriginalSource as ScrollViewer;
            if (scrollViewer is null)
            {
                return;
            }

            // Shows the jump-to-end button while the viewport's bottom is above ScrollableHeight.
            // For example, offset 100 plus height 300 is 400, which is below 500, so the button is
            // visible; at offset 250 it is 550, so the button is collapsed.
            if (scrollViewer.ContentVerticalOffset + scrollViewer.ActualHeight < scrollViewer.ScrollableHeight)
            {
                ScrollToEndButton.Visibility = Visibility.Visible;
            }
            else
            {
                ScrollToEndButton.Visibility = Visibility.Collapsed;
            }

            // Requiring an actual vertical change and the mouse over the list keeps scrolls that
            // do not come from the user at the top from triggering a load.
            if (e.VerticalChange != 0 && e.VerticalOffset == 0 && scrollViewer.IsMouseOver == true)
            {
                //ak sa scrolla vyššie, odchytí sa to, že vykonal sa scrolling a stiahnu sa starši
                Vm.NacitajStarsieSpravy(scrollViewer);
            }
        }
        private void imageNahlad_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            try
            {
                // A sender that is not a Border gives null, and the assignment then throws into
                // the empty catch.
                var sen = (sender as System.Windows.Controls.Border);
                sen.BorderBrush = System.Windows.Media.Brushes.Black;
            }
            catch { }
        }
        private void imageNahlad_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            try
            {
                var sen = (sender as System.Windows.Controls.Border);
                sen.BorderBrush = System.Windows.Media.Brushes.Transparent;
            }
            catch { }
        }
        private void menuSpravaVsetkyOznaceneDoDeukrzu(object sender, RoutedEventArgs e)
        {
            // Passing true is what makes NabodujAVratDoDekurzuPodlaPodmienok act on the marked
            // messages when this menu item is used.
            Vm.NabodujAVratDoDekurzuPodlaPodmienok(true);
        }
        private void kontakyZoznam_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Paging is off while search text is present, because the list then shows a filtered
            // subset rather than the full loaded set.
            if (TxtBoxVyhladaj.Text.Trim().Length > 0) return; //hladam
            var scrollViewer = e.OriginalSource as ScrollViewer;

            // Loads more contacts only when the viewport bottom exactly reaches the extent. For
            // example, offset 700 plus viewport 300 equals extent 1000.
            if (e.VerticalChange != 0 && e.VerticalOffset + e.ViewportHeight == e.ExtentHeight && scrollViewer.IsMouseOver == true)
            {
                Vm.NacitajStarsieKontaktyVsetky(scrollViewer);
            }
        }
        private void txtBoxVyhladaj_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                var txtBoxVyhladaj = sender as TextBox;
                // Three or more trimmed characters filter the list, one or two leave it unchanged,
                // and an empty box restores it. Matching is a case-insensitive,
                // diacritics-stripped substring test on "priezvisko meno", email or rodnec. For
                // example, "ová" matches a surname ending in "ova".
                if (txtBoxVyhladaj.Text.Trim().Length >= 3)
                {
                    // NacitajKontaktyVsetky selects the source: all contacts, or only those with
                    // unread messages.
                    if (Vm.NacitajKontaktyVsetky)
                    {
                        // Filtering builds a new collection, so the source collection stays intact
                        // for the next search or for the restore below.
                        Vm.Kontakty = new System.Collections.ObjectModel.ObservableCollection<PacientAPoslednaSprava>(
                                        Vm.KontaktyCasovacRefreshVsetky
                                        .Where(w => ((w.priezvisko.OdstranDiakritiku() + " "
                                            + w.meno.OdstranDiakritiku()).ToLower().Contains(txtBoxVyhladaj.Text.OdstranDiakritiku().Trim().ToLower())
                                            || w.email.OdstranDiakritiku().ToLower().Contains(txtBoxVyhladaj.Text.OdstranDiakritiku().Trim().ToLower()))
                                        || w.rodnec.OdstranDiakritiku().ToLower().Contains(txtBoxVyhladaj.Text.OdstranDiakritiku().Trim().ToLower())
                                        ));
                    }
                    else //neprecitane
                    {
                        Vm.Kontakty = new System.Collections.ObjectModel.ObservableCollection<PacientAPoslednaSprava>(
                                        Vm.KontaktyCasovacRefreshNeprecitane
                                        .Where(w => ((w.priezvisko.OdstranDiakritiku() + " "
                                            + w.meno.OdstranDiakritiku()).ToLower().Contains(txtBoxVyhladaj.Text.OdstranDiakritiku().Trim().ToLower())
                                            || w.email.OdstranDiakritiku().ToLower().Contains(txtBoxVyhladaj.Text.OdstranDiakritiku().Trim().ToLower()))
                                        || w.rodnec.OdstranDiakritiku().ToLower().Contains(txtBoxVyhladaj.Text.OdstranDiakritiku().Trim().ToLower())
                                        ));
                    }
                }
                else
                {
                    if (txtBoxVyhladaj.Text.Trim().Length == 0)
                    {
                        if (Vm.NacitajKontaktyVsetky)
                        {
                            // Restoring assigns the source collection itself, not a copy.
                            Vm.Kontakty = Vm.KontaktyCasovacRefreshVsetky;
                        }
                        else
                        {
                            Vm.Kontakty = Vm.KontaktyCasovacRefreshNeprecitane;
                        }
                    }
                }
            }
            catch { }
        }

        private void napisSpravu_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Enter sends the message, with Ctrl as the only modifier. The text is copied
            // straight from the box so the send uses exactly what is typed at that moment.
            if (e.Key == Key.Return && Keyboard.Modifiers == ModifierKeys.Control)
            {
                Vm.NovaSprava = (sender as TextBox).Text;
                Vm.NovaSpravaPosli(null);
            }
        }
        private void RychlaOdpovedButton_Click(object sender, RoutedEventArgs e)
        {
            // Content?.ToString passes null as the new draft when the button has no content.
            NastavRychluOdpoved((sender as System.Windows.Controls.Button).Content?.ToString());
        }
        private void NastavRychluOdpoved(string text)
        {
            Vm.NovaSprava = text;
            // Setting false and then true makes IsNapisSpravuFocused change value even if it was
            // already true, so the focus setter reacts again after the draft is replaced.
            Vm.IsNapisSpravuFocused = false;
            Vm.IsNapisSpravuFocused = true;
            // The quick-reply panel closes after a pick unless MajuBytRychleOdpovedeOtvorene
            // requires it to stay open.
            if (!Vm.MajuBytRychleOdpovedeOtvorene) { Vm.SuRychleOdpovedeOtvorene = false; }
        }
        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            Vm.NacitajNanovoKontaktyZPortalu();
        }
        private void RemoveAttachmentButton_Click(object sender, RoutedEventArgs e)
        {
            var priloha = GetDokumentNahlad(sender);
            if (priloha != null)
            {
                // Removes only the pending attachment from the unsent message.
                Vm.Prilohy.Remove(priloha);
            }
        }
        private void ScrollToEndButton_Click(object sender, RoutedEventArgs e)
        {
            Vm.SkokNaPoslednuSpravu();
        }
        private void ClearSearchButton_Click(object sender, RoutedEventArgs e)
        {
            // Clearing the box raises TextChanged with empty text, which restores the unfiltered
            // contact list.
            txtBoxVyhladaj.Text = "";
        }
        private void SaveAttachmentButton_Click(object sender, RoutedEventArgs e)
        {
            var priloha = GetDokumentNahlad(sender);
            SaveAttachmentAndHandleScroll(priloha);
        }

        private void DownloadAttachmentButton_Click(object sender, RoutedEventArgs e)
        {
            var priloha = GetDokumentNahlad(sender);
            DownloadAttachmentAndHandleScroll(priloha);
        }

        #region Helpers

        private void DownloadAttachmentAndHandleScroll(DokumentNahlad attachment)
        {
            if (attachment == null)
            {
                return;
            }

            //stiahnutie a zobrazenie prilohy
            Vm.ZobrazitNahlad(attachment);

            //scrolovanie na spravu, ktorej je priloha
            Sprava sprava = GetSpravaSPrilohou(attachment);
            // Scrolls to the message that owns the attachment after the preview is shown.
            ScrollIntoViewSafe(spravyZoznam, sprava);
        }

        private void SaveAttachmentAndHandleScroll(DokumentNahlad attachment)
        {
            if (attachment == null)
            {
                return;
            }

            //vyber cestu a uloz prilohu
            Vm.StiahniAUlozPrilohu(attachment);

            Sprava sprava = GetSpravaSPrilohou(attachment);
            // Scrolls to the owning message after the save completes.
            ScrollIntoViewSafe(spravyZoznam, sprava);
        }


        private void ClearErrorButton_Click(object sender, RoutedEventArgs e)
        {
            // Removes the selected error from the error list.
            Vm.ChybaVymazZoZoznamu(Vm.ChybaVybrana);
        }

        private void SpracujZiadostButton_Click(object sender, RoutedEventArgs e)
        {
            // Uses the button's DataContext as the message. A sender that is not a Button, or a
            // context that is not a Sprava, gives null.
            var spravaclick = (sender as Button).DataContext as Sprava;
            SpracujZiadost(spravaclick);
        }

        private void MoreOptionsButton_Click(object sender, RoutedEventArgs e)
        {
            // Find the root grid of the item and open its context menu
            FrameworkElement currentElement = sender as FrameworkElement;
            do
            {
                // Climbs the logical Parent chain one step at a time.
                currentElement = currentElement.Parent as FrameworkElement;

                // The first Grid with no parent is treated as the item's root. The search stops
                // there even when that Grid has no context menu. The menu opens anchored at the
                // clicked button.
                if (currentElement is Grid && currentElement.Parent == null)
                {
                    if (currentElement.ContextMenu != null)
                    {
                        currentElement.ContextMenu.PlacementTarget = sender as UIElement;
                        currentElement.ContextMenu.IsOpen = true;
                    }
                    break;
                }
            }
            while (currentElement != null);
        }

        // Safe methods: handle nulls safely
        private static DokumentNahlad GetDokumentNahlad(object sender)
        {
            var element = sender as FrameworkElement;
            if (element == null)
            {
                return null;
            }

            // Returns null when the element's DataContext is not an attachment preview.
            return element.DataContext as DokumentNahlad;
        }

        private static Sprava GetSprava(object sender)
        {
            var element = sender as FrameworkElement;
            if (element == null)
            {
                return null;
            }

            // Returns null when the DataContext is not a message.
            return element.DataContext as Sprava;
        }

        private Sprava GetSpravaSPrilohou(DokumentNahlad priloha)
        {
            if (priloha == null)
            {
                return null;
            }
            // Finds the owning message by matching id with the attachment's idSprava. It returns
            // the first match, or null when that message is not among the loaded messages.
            return Vm.Spravy.FirstOrDefault(f => f.id == priloha.idSprava);
        }

        private void ScrollIntoViewSafe(System.Windows.Controls.ListBox listBox, object objectOfItemToScrollTo)
        {
            try
            {
                // Any exception from scrolling, for example when the item is null, is swallowed so
                // that no caller can fail here.
                listBox?.ScrollIntoView(objectOfItemToScrollTo);
            }
            catch { }
        }
        #endregion
    }
}
