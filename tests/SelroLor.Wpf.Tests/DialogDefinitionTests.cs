/*
 * Tests the plain logic behind the message, option and input dialogs without opening any window.
 * Message-box flags or a button set go through private static methods of WpfStatics, reached by
 * reflection, and come back as a line-based button definition. ParseButtons splits that definition
 * the way the message dialog reads it. Option and input view models are built from their own
 * definition strings, driven through SelectCommand or CancelCommand, and then read through Result.
 * The input test listens on the shared default Messenger for the closing message and unregisters
 * in a finally block, so no handler for this instance outlives the test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GalaSoft.MvvmLight.Messaging;
using SelroLor.Wpf.Ax;
using SelroLor.Wpf.Dialogs;
using SelroLor.Wpf.Dialogs.InputDialogStuff;
using SelroLor.Wpf.Dialogs.MessageDialogStuff;
using SelroLor.Wpf.Dialogs.OptionDialogStuff;
using Xunit;

namespace SelroLor.Wpf.Tests
{
    /// <summary>
    /// The plain logic behind the VB-style message boxes, the option picker and the input dialog
    /// (jobs 2 and 3); the windows themselves are WPF and are not shown here.
    /// </summary>
    public class DialogDefinitionTests
    {
        /// <summary>
        /// Looks up a non-public static method of WpfStatics by name and casts what it returns,
        /// unboxing value types such as int. If the name or the binding flags match nothing,
        /// GetMethod returns null and the Invoke call throws NullReferenceException. If the name is
        /// overloaded, GetMethod throws AmbiguousMatchException.
        /// </summary>
        private static T CallWpfStatics<T>(string method, params object[] args)
        {
            var info = typeof(WpfStatics).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static);
            return (T)info.Invoke(null, args);
        }

        /// <summary>
        /// One button per non-empty line, as MessageDialogViewModel reads a definition (that view
        /// model itself holds a WPF MessageBoxImage and does not load without WPF).
        /// </summary>
        private static IList<MessageDialogButtonViewModel> ParseButtons(string definition)
        {
            // RemoveEmptyEntries drops blank lines before Select numbers them, so Index counts
            // only the lines that remain. In the test below, the empty line disappears and the NO
            // line gets index 2, not 3.
            return definition.Split(new[] { CustomMessageDialog.ButtonsSeparator }, StringSplitOptions.RemoveEmptyEntries)
                             .Select((line, index) => new MessageDialogButtonViewModel(line, index, null))
                             .ToList();
        }

        /// <summary>
        /// The flags add up to 3 + 32 + 256 = 291. The test expects the three-button set to come
        /// from the 3 and default index 1 from the 256, while the 32 changes neither.
        /// </summary>
        [Fact]
        public void MsgBoxFlagsBecomeButtonsWhoseValuesAreTheVbResults()
        {
            // vbYesNoCancel + vbQuestion + vbDefaultButton2
            const int flags = 3 + 32 + 256;

            var buttons = ParseButtons(CallWpfStatics<string>("ExtractButtonsDefinition", flags));

            Assert.Equal(new[] { "Áno", "Nie", "Zrušiť" }, buttons.Select(b => b.Caption));
            Assert.Equal(new[] { Vb6MsgBoxResult.Yes, Vb6MsgBoxResult.No, Vb6MsgBoxResult.Cancel },
                         buttons.Select(b => (Vb6MsgBoxResult)int.Parse(b.Value)).ToArray());
            // IsDefault is read from the definition text and marks the first button here, while
            // the index that vbDefaultButton2 asks for comes from a separate call.
            Assert.True(buttons[0].IsDefault);
            Assert.True(buttons[2].IsCancel);
            Assert.Equal(1, CallWpfStatics<int>("ExtractMessageBoxDefaultIndex", flags));
        }

        /// <summary>
        /// Each row gives a button set, a requested default result, the value strings of its
        /// buttons in order, and the expected default index. In the last row, Yes is not in
        /// RetryCancel, so the index falls back to 0.
        /// </summary>
        [Theory]
        [InlineData(Vb6MsgBoxButton.OkOnly, Vb6MsgBoxResult.Ok, new[] { "1" }, 0)]
        [InlineData(Vb6MsgBoxButton.OkCancel, Vb6MsgBoxResult.Cancel, new[] { "1", "2" }, 1)]
        [InlineData(Vb6MsgBoxButton.AbortRetryIgnore, Vb6MsgBoxResult.Ignore, new[] { "3", "4", "5" }, 2)]
        [InlineData(Vb6MsgBoxButton.YesNo, Vb6MsgBoxResult.No, new[] { "6", "7" }, 1)]
        [InlineData(Vb6MsgBoxButton.RetryCancel, Vb6MsgBoxResult.Yes, new[] { "4", "2" }, 0)]
        public void ShowMessageButtonSetsAndDefaultResultPickTheDefaultButton(Vb6MsgBoxButton set, Vb6MsgBoxResult defaultResult, string[] values, int defaultIndex)
        {
            var buttons = ParseButtons(CallWpfStatics<string>("GetVb6MsgBoxButtonsDefinition", set));

            Assert.Equal(values, buttons.Select(b => b.Value));
            // A default that is not in the set falls back to the first button.
            Assert.Equal(defaultIndex, CallWpfStatics<int>("GetDefaultIndex", set, defaultResult));
        }

        [Fact]
        public void UnknownButtonCodesFallBackToOkAndMalformedLinesStayButtons()
        {
            // The test expects code 7 to be unknown, so it gives a single OK button that is both
            // default and cancel.
            var buttons = ParseButtons(CallWpfStatics<string>("ExtractButtonsDefinition", 7));
            var ok = Assert.Single(buttons);
            Assert.True(ok.IsDefault && ok.IsCancel);

            // Lines are split at semicolons. The line broken has none, yet it still becomes a
            // button, with an error caption and a null Value. The trailing :x on cancel does not
            // stop IsCancel from being recognised.
            var parsed = ParseButtons("YES;_Áno;default\n\nbroken\nNO;_Nie;cancel:x");
            Assert.Equal(3, parsed.Count);
            Assert.StartsWith("[Chyba]", parsed[1].Caption);
            Assert.Null(parsed[1].Value);
            Assert.Equal(2, parsed[2].Index);
            Assert.True(parsed[2].IsCancel);
        }

        [Fact]
        public void OptionDefinitionLinesBecomeOptionsAndTheResultCarriesThePickedOne()
        {
            // Each line is value@caption, and the blank line is skipped. The empty third argument
            // leads to the standard title asserted below, and 1 preselects the second option.
            var vm = new OptionDialogViewModel("docasne@dočasne\nperuser@trvalo\n\ntrvale@vypnúť", "desc", "", 1);

            Assert.Equal("Výber nasledujúcej akcie", vm.Title);
            Assert.Equal(new[] { "docasne", "peruser", "trvale" }, vm.Options.Select(o => o.Value));
            // Before OK nothing counts as chosen.
            Assert.Same(OptionDialog.NotSelectedOrCanceledResult, vm.Result);

            // SelectCommand takes the option selected at that moment, here index 1 from the
            // constructor, so Result carries its value, caption and index.
            vm.SelectCommand.Execute(null);

            Assert.Equal(("peruser", "trvalo", 1), (vm.Result.Value, vm.Result.Caption, vm.Result.Index));
        }

        [Fact]
        public void OptionDialogIgnoresOutOfRangeDefaultsAndCancelGivesTheNotSelectedResult()
        {
            // A default index of 5 is past the two options, so the selection starts at 0 instead.
            var vm = new OptionDialogViewModel("a@A\nb@B", null, "Vyber", 5);
            Assert.Equal(0, vm.SelectedIndex);
            vm.SelectedIndex = 1;

            // Cancel discards the selection of index 1 made just above and leaves the shared
            // not-selected result.
            vm.CancelCommand.Execute(null);

            Assert.Same(OptionDialog.NotSelectedOrCanceledResult, vm.Result);
            Assert.Equal(-1, vm.Result.Index);
            // A definition made only of whitespace yields no options, and Result is the same
            // shared instance.
            Assert.Same(OptionDialog.NotSelectedOrCanceledResult, new OptionDialogViewModel("  ", null, null, 0).Result);
            // A line with two @ signs still becomes an option, whose caption starts with an error
            // text.
            Assert.StartsWith("Zle zadana", new OptionDialogViewModel("a@b@c", null, null, 0).Options[0].Caption);
        }

        [Fact]
        public void InputDefinitionBuildsFieldsAndOkReturnsTheirValuesByName()
        {
            // Each line defines one field. Its first part is the name, and the semicolon options
            // follow. The option len sets MaxLength and req sets IsRequired. The option type:enum
            // makes a combo box whose key:label pairs become Items, and def sets its starting
            // value. The bare line heslo is expected to give a password text box.
            var vm = new InputDialogViewModel("Dôvod;len:250;req\nFarba;type:enum;def:M;R:Červená;M:Modrá\nheslo", "Zadajte dôvod.", "Storno");
            var closed = new List<DialogResultMessage>();
            // Messages are filtered by Source, so closings of other dialogs on the shared default
            // messenger are ignored.
            Messenger.Default.Register<DialogResultMessage>(this, m => { if (m.Source == vm) closed.Add(m); });
            try
            {
                var reason = Assert.IsType<TextBoxInputViewModel>(vm.Inputs[0]);
                Assert.True(reason.IsRequired);
                Assert.Equal(250, reason.MaxLength);
                Assert.Equal("txt", reason.Type);
                var color = Assert.IsType<ComboBoxInputViewModel>(vm.Inputs[1]);
                Assert.Equal("enum", color.Type);
                Assert.Equal(new[] { Tuple.Create("R", "Červená"), Tuple.Create("M", "Modrá") }, color.Items);
                Assert.True(((TextBoxInputViewModel)vm.Inputs[2]).IsPassword);

                reason.Value = "omyl";
                // Select fills Result keyed by field name. The combo box reports its default key
                // M, and the untouched password field reports null. One DialogResultMessage with
                // DialogResult true is published.
                vm.SelectCommand.Execute(null);

                Assert.Equal(new Dictionary<string, object> { ["Dôvod"] = "omyl", ["Farba"] = "M", ["heslo"] = null }, vm.Result);
                Assert.True(Assert.Single(closed).DialogResult);
            }
            finally
            {
                Messenger.Default.Unregister(this);
            }
        }

        [Fact]
        public void ATextFieldDefinedWithoutANameStillBuildsTheDialog()
        {
            // The first line starts with options, so no name is taken from it: Name stays null,
            // yet len and def still apply, and the type falls back to txt.
            var vm = new InputDialogViewModel("len:10;def:x\nPoznámka", "Zadajte údaje.", "Údaje");

            var field = Assert.IsType<TextBoxInputViewModel>(vm.Inputs[0]);
            Assert.Null(field.Name);
            Assert.Equal(("txt", 10, "x"), (field.Type, field.MaxLength, field.Value as string));
            Assert.Equal("Poznámka", vm.Inputs[1].Name);
        }
    }
}
