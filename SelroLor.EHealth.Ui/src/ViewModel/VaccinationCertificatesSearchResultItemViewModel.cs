/*
 * View model for one COVID certificate in a result list. Model holds the certificate metadata.
 * DownloadCommand fetches the encrypted document through EHealthService and stores it in
 * EncryptedDocument, and SaveDocumentCommand writes the decrypted form of those bytes to a PDF
 * chosen by the user, so a save has content only after a download. Both steps record failures in
 * EhError instead of rethrowing, and the item is read-only: it never reports being editable or
 * modified.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using ServiceStack;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Modules.SmartCard;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Ui.Data;
using SelroLor.Utils;
using SelroLor.Wpf.Navigation;
using SelroLor.Wpf.ViewModels;
using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;

namespace SelroLor.EHealth.Ui.ViewModel
{
    public class VaccinationCertificatesSearchResultItemViewModel : DetailSectionViewModel<CovidCertifikatMetadata>, IListItemViewModel<CovidCertifikatMetadata>, INavigable
    {
        #region Private fields

        private RelayCommand _downloadCommand;

        private RelayCommand _saveDocumentCommand;

        #endregion

        #region Constructors

        public VaccinationCertificatesSearchResultItemViewModel() :
            base()
        {
        }

        public VaccinationCertificatesSearchResultItemViewModel(CovidCertifikatMetadata model) :
            base(model)
        {
        }

        #endregion

        #region Public properties

        public byte[] EncryptedDocument
        {
            get => PropertyHelper.Get<byte[]>();
            set => PropertyHelper.Set(value);
        }

        public byte[] DecryptedDocument
        {
            // Null until a download has filled EncryptedDocument; otherwise the bytes go through
            // CryptoController's health-professional decryption, the form that SaveDocumentAsync
            // writes out.
            get => PropertyHelper.Calculated(() => EncryptedDocument == null ? null : CryptoController.Instance.DecryptDataForHealthProfessional(EncryptedDocument));
        }

        public RelayCommand DownloadCommand
        {
            // Created on first access and cached; the returned Task is discarded, which is
            // workable because DownloadAsync catches its own exceptions.
            get => _downloadCommand ?? (_downloadCommand = new(() => DownloadAsync()));
        }

        public RelayCommand SaveDocumentCommand
        {
            get => _saveDocumentCommand ?? (_saveDocumentCommand = new(() => SaveDocumentAsync()));
        }

        #region Error

        public IMessage EhError
        {
            get => PropertyHelper.Get<IMessage>();
            set => PropertyHelper.Set(value);
        }

        /// <summary>
        /// Backing state for selection in the result list.
        /// </summary>
        public bool IsSelected
        {
            get => PropertyHelper.Get<bool>();
            set => PropertyHelper.Set(value);
        }

        #endregion

        public override bool IsEditable
        {
            get => false;
            set
            { }
        }

        public override bool IsModified
        {
            get => false;
        }

        /// <summary>
        /// Both are used only to build the suggested file name in SaveDocumentAsync; null values
        /// leave empty segments there.
        /// </summary>
        public string PatientBirthNumber { get; internal set; }

        public string PatientFullName { get; internal set; }

        /// <summary>
        /// Sent as IdPacienta in the download request, so it must be set before DownloadAsync runs.
        /// </summary>
        public JruzEntity PatientJruz
        {
            get => PropertyHelper.Get<JruzEntity>();
            set => PropertyHelper.Set(value);
        }

        #region NewTitle

        public override string NewTitle
        {
            get
            {
                string predmetCertifikatu;
                // A null Model also reaches the default branch, so the title still reads as a
                // certificate about an unknown event.
                switch (Model?.TypCertifikatu)
                {
                    case TypCertifikatu.Ockovanie:
                        predmetCertifikatu = "očkovaní na COVID-19";
                        break;
                    case TypCertifikatu.PrekonaneOchorenie:
                        predmetCertifikatu = "prekonanom ochorení COVID-19";
                        break;
                    case TypCertifikatu.TestCovid:
                        predmetCertifikatu = "teste na COVID-19";
                        break;
                    default:
                        predmetCertifikatu = "neznámej udalosti";
                        break;
                }

                return $"Certifikát o {predmetCertifikatu}";
            }

            protected set
            { }
        }

        #endregion

        #region NotNewTitle

        /// <summary>
        /// Mirrors NewTitle, so a saved and an unsaved item show the same title; the setter is
        /// ignored.
        /// </summary>
        public override string NotNewTitle
        {
            get => NewTitle;
            protected set
            { }
        }

        #endregion

        #endregion

        #region Internal methods

        internal async Task DownloadAsync()
        {
            Logger?.Trace("DownloadAsync BEGIN");
            IsBusy = true;
            // Clears any earlier error so that a successful retry leaves no stale message.
            EhError = null;
            Message = "Sťahujem certifikát...";
            try
            {
                var searchCriteria = new DajCovidCertifikatVstup()
                {
                    IdCertifikatu = Model.IdCertifikatu,
                    IdPacienta = PatientJruz,
                    TypCertifikatu = Model.TypCertifikatu
                };

                // Returns the encrypted certificate bytes for the identifier, patient and
                // certificate type taken from Model and PatientJruz.
                var encryptedDocument = await Service.DajCovidCertifikatAsync(searchCriteria);

                Message = "Načítam certifikát...";

                // Assigned last, so EncryptedDocument changes only when the service call has
                // succeeded.
                EncryptedDocument = encryptedDocument;
            }
            catch (EhException ex)
            {
                EhError = ex.EhError;
                Logger?.Error(ex, "DownloadAsync");
            }
            catch (Exception ex)
            {
                EhError = new ErrorMessage(ex.Message, "Chyba pri načítaní certifikátu.");
                Logger?.Error(ex, "DownloadAsync");
            }
            finally
            {
                // Runs on success and failure alike, so the busy flag and progress text never
                // remain set.
                IsBusy = false;
                Message = null;
            }
            Logger?.Trace("DownloadAsync END");
        }

        internal async Task SaveDocumentAsync()
        {
            // The sortable "s" format contains colons, for example 10:15:30, which become 10;15;30
            // on the next line because colons are not valid in Windows file names.
            var dateTime = Model.DatumCasVytvorenia.ToString("s", CultureInfo.InvariantCulture);
            var filename = $"{dateTime}_{PatientFullName?.Trim()}_{PatientBirthNumber?.Trim()}_{Model.TypCertifikatu}_{Model.IdCertifikatu}";
            // Slashes are removed so that no part of the name is read as a folder.
            filename = filename.Replace(":", ";").Replace("/", "");

            try
            {
                filename = DialogService.ShowSaveAs(filename, ".pdf", null, "Dokumenty PDF | *.pdf", true, true, true, "Uložiť PDF", true);
                // A null or blank result from the dialog skips writing.
                if (!string.IsNullOrWhiteSpace(filename))
                {
                    // FileMode.Create replaces any existing file at that path.
                    using (var fs = new FileStream(filename, FileMode.Create))
                    {
                        await fs.WriteAsync(DecryptedDocument);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures from the dialog, the file or decryption end up here; unlike
                // DownloadAsync, nothing is logged.
                EhError = new ErrorMessage("Nepodarilo sa uložiť dokument.", "Uloženie certifikátu", ex.Message);
            }
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Resolved from the default SimpleIoc container on each access, so the service must be
        /// registered before a download.
        /// </summary>
        private static EHealthService Service => SimpleIoc.Default.GetInstance<EHealthService>();

        #endregion

        #region Override methods

        protected override void Copy(CovidCertifikatMetadata source, CovidCertifikatMetadata target)
        {
            // If either side is null nothing is copied; otherwise ServiceStack's PopulateWith
            // copies matching members from source onto target.
            if (target == null || source == null)
            {
                return;
            }

            target.PopulateWith(source);
        }

        protected override CovidCertifikatMetadata GetClone(CovidCertifikatMetadata source)
        {
            // A null source therefore yields an empty new instance rather than null.
            CovidCertifikatMetadata clone = new CovidCertifikatMetadata();
            Copy(source, clone);
            return clone;
        }

        #endregion

        #region INavigable members

        bool INavigable.CanGoBack => true;

        public bool HasCustomNavigationUi => false;

        INavigationService INavigable.NavigationService
        {
            get;
            set;
        }

        /// <summary>
        /// Leaving this item is never blocked, and the navigation hooks below do nothing.
        /// </summary>
        Task<bool> INavigable.CanNavigateFrom(object parameter)
        {
            return Task.FromResult(true);
        }

        void INavigable.NavigatedFrom(object parameter)
        { }

        Task INavigable.NavigatedToAsync(object parameter)
        {
            return Task.CompletedTask;
        }

        #endregion

        /// <summary>
        /// Exposes the base Model through the list-item interface, so this type can be used
        /// wherever list items are expected.
        /// </summary>
        CovidCertifikatMetadata IListItemViewModel<CovidCertifikatMetadata>.Model => Model;
    }
}
