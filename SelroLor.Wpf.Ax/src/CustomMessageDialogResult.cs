/*
 * Exposes the WPF dialog result type to COM clients through a subclass that adds no state of its
 * own. It implements IAxCustomMessageDialogResult explicitly, and each interface property reads
 * and writes the inherited base property. Because ClassInterfaceType.None is set, COM callers
 * reach these members only through that interface.
 */
namespace SelroLor.Wpf.Ax
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ProgId("SpWpfAxCustomMessageDialogResult")]
    [System.Runtime.InteropServices.Guid("D2A8BF18-B418-41E4-9C2D-5B7171260EBE")]
    public class CustomMessageDialogResult : SelroLor.Wpf.Dialogs.CustomMessageDialogResult, IAxCustomMessageDialogResult
    {
        /// <summary>
        /// Passes all four values straight to the base constructor; WpfStatics builds instances
        /// this way from a library dialog result.
        /// </summary>
        public CustomMessageDialogResult(string value, string caption, int index, bool noMoreValue) : base(value, caption, index, noMoreValue)
        {
        }

        string IAxCustomMessageDialogResult.Caption
        {
            get => base.Caption;
            set => base.Caption = value;
        }

        int IAxCustomMessageDialogResult.Index
        {
            get => base.Index;
            set => base.Index = value;
        }

        bool IAxCustomMessageDialogResult.NoMoreValue
        {
            get => base.NoMoreValue;
            set => base.NoMoreValue = value;
        }

        string IAxCustomMessageDialogResult.Value
        {
            get => base.Value;
            set => base.Value = value;
        }
    }
}
