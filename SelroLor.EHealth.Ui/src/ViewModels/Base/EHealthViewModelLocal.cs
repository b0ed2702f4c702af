/*
 * Adds nothing to EHealthViewModel: its constructor only forwards the client and patient birth
 * number to the base.
 */
using System.Runtime.CompilerServices;

using Csla;

using SelroLor.Wpf;
using SelroLor.Wpf.Dialogs;
using SelroLor.Wpf.ViewModels;
using SelroLor.CslaNet;
using SelroLor.CslaNet.ViewModels;
using SelroLor.EHealth.Bl;


namespace SelroLor.EHealth.Ui.ViewModels.Base
{
    public class EHealthViewModelLocal<T> : EHealthViewModel<T>
    {
        public EHealthViewModelLocal(EHealthClient client, string patientBirthNumber)
            : base(client, patientBirthNumber)
        {
        }
    } // EHealthViewModelLocal
} // SelroLor.EHealth.Ui.ViewModels.Base
