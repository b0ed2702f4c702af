/*
 * Declares the COM view of a custom message dialog result: the pressed button's value, caption and
 * index, plus the NoMoreValue flag.
 */
using System.Runtime.InteropServices;

namespace SelroLor.Wpf.Ax
{
    [ComVisible(true)]
    [Guid("17E47BAB-6650-4102-B455-A9F6ED5A0333")]
    public interface IAxCustomMessageDialogResult
    {
        string Caption { get; set; }

        int Index { get; set; }

        bool NoMoreValue { get; set; }

        string Value { get; set; }
    }
}
