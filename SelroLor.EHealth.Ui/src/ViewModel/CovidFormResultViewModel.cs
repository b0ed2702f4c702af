/*
 * Shows and stores a patient's COVID-19 exam results for one form section. The get-results command
 * asks the EHealth service for results using the form's personal number and id, fills Results, and
 * compares the returned COVID-19-PASS with the parent form's pass. Only when the passes match are
 * the results handed to DataProvider and the parent flagged as having received results; a mismatch
 * or a failure is reported through EhMessage instead. After the query, GetResultsAndSaveFlag saves
 * the parent form by itself if the form is registered, modified and not canceled. IsBusy and
 * Message drive the progress display and block per-row saving while a query runs.
 */
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using Nito.Mvvm.CalculatedProperties;
using NLog;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Data;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Ui.Data;
using SelroLor.EHealth.Ui.Model;
using SelroLor.Utils;
using SelroLor.Utils.Extensions;
using SelroLor.Wpf.Dialogs;
using SelroLor.Wpf.ViewModels;
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows;
using SelroLor.Wpf;

namespace SelroLor.EHealth.Ui.ViewModel
{
    public class CovidFormResultViewModel : CovidFormSectionViewModelBase, IHasProgress
    {
        /// <summary>
        /// Static, so every instance shares it; it stays null until CreateLogger assigns it, and
        /// every log call uses ?. so logging is skipped while it is null.
        /// </summary>
        protected static Logger Logger { get; set; }

        private void CreateLogger()
        {
            try
            {
                Logger = LogManager.GetCurrentClassLogger();
            }
            catch (Exception e)
            {
                Debug.WriteLine($"{nameof(CovidFormResultViewModel)}.{nameof(CreateLogger)}(): Chyba pri vytvarani loggera.");
            }
        }

        public CovidFormResultViewModel(CovidForm model, CovidFormViewModel parentVm)
            : base(model, "Výsledok")
        {
            ParentVm = parentVm;
        }

        /// <summary>
        /// Must be set before results are queried or saved, since both paths call it without a null
        /// check.
        /// </summary>
        public ICovidFormDataProvider DataProvider { get; internal set; }

        /// <summary>
        /// Resolved from the SimpleIoc container on every access, so an IDialogService must be
        /// registered there before any warning is shown.
        /// </summary>
        protected IDialogService DialogService => SimpleIoc.Default.GetInstance<IDialogService>();

        /// <summary>
        /// Always empty, so data-error validation reports no errors for any field of this section.
        /// </summary>
        public override string this[string columnName] => string.Empty;

        /// <summary>
        /// Wraps the pass from the last response; it is null while no response is loaded, for
        /// example right after QueryAndSaveExamResults clears it.
        /// </summary>
        public string CovidResultPass => PropertyHelper.Calculated(() => CovidResultResponse?.Covid19Pass);

        public DajVysledokVysetreniaCovid19Vystup CovidResultResponse
        {
            get => PropertyHelper.Get<DajVysledokVysetreniaCovid19Vystup>();
            set => PropertyHelper.Set(value);
        }

        /// <summary>
        /// True only for a registered form with a loaded response whose pass differs from the
        /// parent's: form pass A with response pass B gives true, and an unregistered form always
        /// gives false.
        /// </summary>
        public bool IsFormCovid19PassDifferent => PropertyHelper.Calculated(() => ParentVm.IsRegistered && CovidResultResponse != null && CovidResultPass != ParentVm.Covid19Pass);

        public CovidFormViewModel ParentVm { get; }
        public FastObservableCollection<Covid19Result> ResultsHistory
        {
            get => PropertyHelper.Get<FastObservableCollection<Covid19Result>>(new FastObservableCollection<Covid19Result>());
            set => PropertyHelper.Set(value);
        }

        public FastObservableCollection<Covid19Result> Results
        {
            // Starts as an empty collection; QueryAndSaveExamResults clears and refills this same
            // instance rather than replacing it, so bindings keep the same list.
            get => PropertyHelper.Get<FastObservableCollection<Covid19Result>>(new FastObservableCollection<Covid19Result>());
            set => PropertyHelper.Set(value);
        }
        public bool HasItems => PropertyHelper.Calculated(() => Results != null && Results.Count != 0);

        /// <summary>
        /// Holds the outcome to show the user: null after a query whose pass matches, otherwise an
        /// error or warning built in QueryAndSaveExamResults.
        /// </summary>
        public IMessage EhMessage
        {
            get => PropertyHelper.Get<IMessage>();
            set => PropertyHelper.Set(value);
        }
        private RelayCommand _getExamResultsCommand;
        public RelayCommand GetExamResultsCommand => _getExamResultsCommand ?? (_getExamResultsCommand = new RelayCommand(
            ExecuteGetExamResultsCommand,
            CanExecuteGetExamResultsCommand));

        /// <summary>
        /// Enabled for registered or new forms; the parent's state is read again on every
        /// CanExecute check.
        /// </summary>
        private bool CanExecuteGetExamResultsCommand()
        {
            return ParentVm.IsRegistered || ParentVm.IsNew;
        }

        /// <summary>
        /// async void fits RelayCommand's Action; GetResultsAndSaveFlag catches exceptions from
        /// both the query and the save, so they do not escape from here.
        /// </summary>
        private async void ExecuteGetExamResultsCommand()
        {
            await GetResultsAndSaveFlag();
        }
        private RelayCommand<Covid19Result> _saveResultCommand;
        public RelayCommand<Covid19Result> SaveResultCommand => _saveResultCommand ?? (_saveResultCommand = new RelayCommand<Covid19Result>(
            ExecuteSaveResultCommand,
            CanExecuteSaveResultCommand));

        /// <summary>
        /// Disabled while a query is running and for an empty row.
        /// </summary>
        private bool CanExecuteSaveResultCommand(Covid19Result result)
        {
            return !IsBusy && result != null;
        }

        /// <summary>
        /// Saves one result row under the pass of the currently loaded response; a false return and
        /// an exception show the same warning title, and the exception case adds its message after
        /// a line break.
        /// </summary>
        private void ExecuteSaveResultCommand(Covid19Result result)
        {
            Logger?.Trace("ExecuteSaveResultCommand BEGIN");
            try
            {
                var res = DataProvider.SaveResult(CovidResultResponse.Covid19Pass,result);
                if (!res)
                {
                    DialogService.ShowWarning("Výsledok sa nepodarilo uložiť.",
                        "Chyba pri ukladaní výsledku",
                        MessageBoxButton.OK, MessageBoxResult.No);
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "ExecuteSaveResultCommand");
                DialogService.ShowWarning("Výsledok sa nepodarilo uložiť.\n" +ex.Message,
                    "Chyba pri ukladaní výsledku",
                    MessageBoxButton.OK, MessageBoxResult.No);
            }
            Logger?.Trace("ExecuteSaveResultCommand END");
        }

        /// <summary>
        /// Runs the query first so that any change it makes to the parent, such as
        /// HasReceivedResults, is in place before the automatic save check. Errors from either step
        /// are only logged, because the query already turns its own failures into EhMessage.
        /// </summary>
        public async Task GetResultsAndSaveFlag()
        {
            Logger?.Trace("GetResultsAndSaveFlag BEGIN");
            try
            {
                await QueryAndSaveExamResults();
                if (ParentVm.IsModified && ParentVm.IsRegistered && !ParentVm.IsCanceled)
                {
                    //Automaticke ulozenie, ak je prihlaska ulozena a pri tom bola modifikovana. 
                    await ParentVm.SaveOnlyAsync();
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "GetResultsAndSaveFlag");
            }
            Logger?.Trace("GetResultsAndSaveFlag END");
        }
       
        /// <summary>
        /// Also resolved from SimpleIoc on each access, so the EHealthService registration must
        /// exist before a query runs.
        /// </summary>
        private EHealthService Services => SimpleIoc.Default.GetInstance<EHealthService>();
        #region IHasProgress implementation

        public bool IsBusy
        {
            get => PropertyHelper.Get<bool>();
            set => PropertyHelper.Set(value);
        }

        public string Message
        {
            get => PropertyHelper.Get<string>();
            set => PropertyHelper.Set(value);
        }

        //Zatial nepoužité.
        public bool IsIndeterminate { get => true; set { } }
        public double MaxValue { get; set; }
        public double MinValue { get; set; }
        public double Value { get; set; }

        #endregion

        /// <summary>
        /// Order matters: the old message and response are cleared before the call so nothing stale
        /// stays visible if it fails, while Results is cleared only after the response arrives, so
        /// the previous rows stay on screen during the wait.
        /// </summary>
        private async Task QueryAndSaveExamResults()
        {
            Logger?.Trace("QueryAndSaveExamResults BEGIN");
            //Vyčistenie predchádzajúceho výsledku sťahovania.
            EhMessage = null;
            CovidResultResponse = null;

            // Raising IsBusy disables SaveResultCommand until the finally block lowers it again,
            // on success or failure.
            IsBusy = true;
            try
            {
                Message = "Načítavam " + (ParentVm.IsRegistered ? string.Empty : "predchádzajúce ") + "výsledky vyšetrenia...";

                // Blank or whitespace identifiers are sent as null rather than as empty text.
                var input = new DajVysledokVysetreniaCovid19Vstup
                {
                    PersonalNumber = string.IsNullOrWhiteSpace(Model?.PersonalNumber) ? null : Model.PersonalNumber,
                    PersonalId = string.IsNullOrWhiteSpace(Model?.PersonalId) ? null : Model.PersonalId,
                };

                CovidResultResponse = await Services.GetCovidFormResultsAsync(input);
                Results.Clear(); //Vyčistiť predchádzajúce zobrazenie..
                if (CovidResultResponse == null)
                {
                    EhMessage = new ErrorMessage("Prázdna odpoveď.", "Chyba pri získavaní výsledkov z NZIS");
                }
                else
                {
                    //Ak sa nezhoduju => odpoveď nepatrí k pacientovi z formulára!
                    //Sem sa uživateľ môže dostať práve pri vyhľadávaní štatistík podľa RČ-čka, ale rod pacienta je odlišný...
                    //PRED UKLADANIM UPOZORNIM uživateľa už v nižšie dopočítanom EhMessage.
                    var codesMatch = CovidResultResponse.Covid19Pass == ParentVm.Covid19Pass;
                    // For an unregistered form a mismatch is only a warning asking the user to
                    // compare passes; for a registered form it is an error that quotes both
                    // passes.
                    if (!codesMatch)
                    {
                        if (!ParentVm.IsRegistered)
                        {
                            EhMessage = new WarningMessage("Výsledky boli načítané na pacientove rodné číslo, porovnajte jeho COVID-19-PASS s nižšie uvedeným.",
                            "Skontrolujte COVID-19-PASS pacienta.",
                            null);
                        }
                        else
                        {
                            EhMessage = new ErrorMessage("Vyzerá to, že odpoveď získaná z NZIS nepatrí pacientovi z tejto žiadosti.\n" +
                                "Pacientovi bol pridelený COVID-19-PASS: " + ParentVm.Covid19Pass + ".\n" +
                                "Odpoveď prišla pre COVID-19-PASS: " + CovidResultResponse.Covid19Pass + ".",
                                "COVID-19-PASS odpovede nepatrí k tomuto pacientovi!",
                                null);
                           
                        }
                    }

                    // Rows are shown even when the passes differ, but only a match stores them
                    // through DataProvider and sets HasReceivedResults, which becomes true only
                    // for a registered, not-canceled form.
                    if (CovidResultResponse.Results != null && CovidResultResponse.Results.Count != 0)
                    {
                        Results.AddRange(CovidResultResponse.Results);
                        //V prípade, že COVID-19-PASS sedí, výsledky by mali byť pre zhodný COVID-19-PASS;
                        //Niekedy prídu aj výsledky testov s dátumom súvzťaženým s izolované chorobou, ktoré sa týkala
                        //staršieho neplatného covid19 passu...Tie sa aj tu zobrazia.
                        if (codesMatch)
                        {
                            DataProvider.SaveResults(CovidResultResponse.Covid19Pass, CovidResultResponse.Results);
                            ParentVm.HasReceivedResults = !ParentVm.IsCanceled && ParentVm.IsRegistered;
                        }

                    }
                }
            }
            catch (EhException ex)
            {
                // EhException already carries a message ready for display; any other exception is
                // wrapped in a generic error that carries its own text.
                EhMessage = ex.EhError;
                Logger?.Error(ex, "QueryAndSaveExamResults");
            }
            catch (Exception ex)
            {
                EhMessage = new ErrorMessage(ex.Message, "Chyba pri získavaní výsledkov z NZIS");
                Logger?.Error(ex, "QueryAndSaveExamResults");
            }
            finally
            {
                // Runs on every path, so the progress text and IsBusy are always reset.
                Message = string.Empty;
                IsBusy = false;
                Logger?.Trace("QueryAndSaveExamResults END");
            }
        }
    }
}
