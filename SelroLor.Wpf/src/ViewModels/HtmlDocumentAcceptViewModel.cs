/*
 * Dialog view model that shows an HTML document and records whether the user accepted it.
 * LoadDataAsync takes the text from an HtmlDocumentAcceptInput parameter, and the accept and
 * cancel commands write the same boolean to both the awaitable result and the dialog result.
 */
using System;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.CommandWpf;
using SelroLor.Wpf.Dialogs;
using System.Security;

namespace SelroLor.Wpf.ViewModels
{
	/// <summary>
	///  8.7.2022 - upravený text pre ViewModelName, HtmlDocumentString sa priraďuje v metóde LoadDataAsync
	/// </summary>
	public class HtmlDocumentAcceptViewModel : NavigableDialogViewModel
    {
        #region Private Members

        private string _htmlDocumentString;

        #endregion

        protected override string ViewModelId { get; set; } = "HtmlDocumentAcceptViewModel";

        #region Constructor

        public HtmlDocumentAcceptViewModel()
        {
            Title = "Dokument na podpis";
        }

        #endregion

        #region Properties

        public string HtmlDocumentString
        {
            get => _htmlDocumentString;
            // Set updates the field and raises change notification for the bound view.
            set => Set(ref _htmlDocumentString, value);
        }

        public override async Task LoadDataAsync(object parameter)
        {
            // Any other parameter, including null, leaves the current text unchanged.
            if (!(parameter is HtmlDocumentAcceptInput input)) return;
            HtmlDocumentString = input.HtmlDocumentString;
            // Nothing real is awaited here; this only satisfies the async override.
            await Task.CompletedTask;
        }

        #endregion

        #region Commands

        private RelayCommand _acceptCommand;
        /// <summary>
        /// Created on first access and reused afterwards; the cancel command follows the same
        /// pattern with false.
        /// </summary>
        public RelayCommand AcceptCommand => _acceptCommand ?? (_acceptCommand =
			new RelayCommand(() =>
			{
				((IHasResult)this).Result = true;
				((IDialogViewModel)this).DialogResult = true;
			}));

		private RelayCommand _cancelCommand;
        public RelayCommand CancelCommand => _cancelCommand ?? (_cancelCommand =
			new RelayCommand(() =>
			{
				((IHasResult)this).Result = false;
				((IDialogViewModel)this).DialogResult = false;
			}));

        #endregion
    }
}
