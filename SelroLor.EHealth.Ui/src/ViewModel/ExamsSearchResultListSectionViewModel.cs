/*
 * Runs a dialog section that searches one patient's exam records and exchange documents in the
 * e-health service and shows them as a paged, selectable list. LoadDataAsync copies the navigation
 * input into the patient fields and search criteria. OnArriveAsync then either starts the search
 * at once or opens the criteria dialog. LoadDataInternalAsync sends the search to either the exam
 * path or the exchange-document path, depending on the search type. Both paths fill in the
 * patient's JRUZ identifier when the criteria lack it, query through the consent view model and
 * the paging model, and turn each returned record into a model with the static
 * GetExamsSearchResultAsync overloads, which add rows looked up in the local database. When the
 * dialog is left with a positive result in exchange-document mode, the selected document is
 * accepted with the service first, and the page setup saved on arrival is restored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Csla.Rules;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using NLog;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Bl;
using SelroLor.EHealth.Bl.ExamRestriction;
using SelroLor.EHealth.Database;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Ui.Data;
using SelroLor.EHealth.Ui.Model;
using SelroLor.EHealth.Ui.View;
using SelroLor.EHealth.Ui.ViewModels.Base;
using SelroLor.EHealth.Ui.ViewModels.ExamRestriction;
using SelroLor.Utils;
using SelroLor.Utils.Printer;
using SelroLor.Wpf;
using SelroLor.Wpf.Dialogs;
using SelroLor.Wpf.Navigation;
using SelroLor.Wpf.ViewModels;

namespace SelroLor.EHealth.Ui.ViewModel
{
	/// <summary>
	/// Sekcia pre vyhľadávanie záznamov o vyšetreniach
	/// </summary>
	public class ExamsSearchResultListSectionViewModel : NavigableDialogListSectionViewModel<ExamsSearchResultItemViewModel, ExamsSearchResultBase, ExamsSearchResultDetailSectionViewModel>, IHasEHealthProcessState, INotifyPropertyChanged
	{
		#region Constructors

		/// <summary>
		/// Stores the birth number and own-patient flag before reading settings. Init later
		/// replaces the birth number only when the navigation input carries a non-blank one, so
		/// this value is the fallback.
		/// </summary>
		public ExamsSearchResultListSectionViewModel(string birthNumber, bool isOwnPatient) : base(null)
		{
			PatientBirthNumber = birthNumber;
			IsOwnPatient       = isOwnPatient;

			InitSettings();
		}

		private void InitSettings()
		{
			InitShallShowPreprodIndication();
		}

		/// <summary>
		/// Reads the app setting named below. A missing key makes Get return null, and bool.Parse
		/// throws on null as it does on any text other than true or false, so every unreadable
		/// value falls back to showing the indication.
		/// </summary>
		private void InitShallShowPreprodIndication()
		{
			try
			{
				ShallShowPreprodIndication = bool.Parse(ConfigurationManager.AppSettings.Get("SelroLor.EHealth.Ui.ShallShowPreprodIndication"));
			}
			catch (Exception)
			{
				ShallShowPreprodIndication = true;
			}
		}

		#endregion // Constructors

		#region Properties

		/// <summary>
		/// Compares the static client environment setting each time it is read, so it follows any
		/// change to that configuration.
		/// </summary>
		public bool IsPreprod => EHealthClient.EnvironmentConfiguration.Environment == EHealthClient.EnvironmentConfiguration.EnvironmentType.Preprod;

		/// <summary>
		/// True only when both hold: the client targets preprod and the setting did not turn the
		/// indication off.
		/// </summary>
		public bool IsPreprodIndicationVisible => IsPreprod && ShallShowPreprodIndication;

		public bool ShallShowPreprodIndication { get; private set; }

		/// <summary>
		/// Aktuálne nastavenie filtra pre záznamy o vyšetreniach
		/// </summary>
		public VyhladajZaznamyOVysetreniachVstup ActiveFilter
		{
			// Assigned only by ProcessExamsResultsAsync and ProcessExchangeDocsResultsAsync after
			// a query returns. It is therefore the last criteria that produced results, and
			// ReloadAsync, CanReload, GetTitle and the exchange-document helpers rely on it.
			get => PropertyHelper.Get<VyhladajZaznamyOVysetreniachVstup>();
			private set => PropertyHelper.Set(value);
		}

		public ExamSearchType ActiveExamSearchType
		{
			// Starts as ExaminedInPeriod and changes only after a load completes without throwing,
			// so a failed search keeps the previous type for the title and for reloads.
			get => PropertyHelper.Get<ExamSearchType>(ExamSearchType.ExaminedInPeriod);
			private set => PropertyHelper.Set(value);
		}

		/// <summary>
		/// The default consent request asks for a PIN and grants only the exam-report consent type.
		/// The PatientJruz setter and both query methods go through this property, so the patient
		/// identifier they set and the consent they use belong to the view model it returns.
		/// </summary>
		public PatientConsentCriteriaViewModel ConsentCriteriaVm => PropertyHelper.Get(
			new PatientConsentCriteriaViewModel(new ZapisSuhlasOsobyPrePzsVstup
				{AskForPin = true, PrideleneTypySuhlasu = new TypySuhlasuOsoby {VysetreniaLekarskeSpravy = true}}, false)
		);

		/// <summary>
		/// Položky stránkovacej sekcie
		/// </summary>
		public PagingViewModel<VyhladajZaznamyOVysetreniachVystup, ZaznamOVysetreniBase> PagingVm
		{
			// Created lazily with this section as its owner. Both LoadExamsAsync and
			// LoadExchangeDocAsync start new queries through the same instance.
			get { return _pagingVm ?? (_pagingVm = new PagingViewModel<VyhladajZaznamyOVysetreniachVystup, ZaznamOVysetreniBase>(this, null)); }
		}

		private PagingViewModel<VyhladajZaznamyOVysetreniachVystup, ZaznamOVysetreniBase> _pagingVm;

		/// <summary>
		/// Aktuálne vybraný výmenný lístok
		/// </summary>
		public OdporucanieNaVysetrenieEx CurrentExchangeDoc
		{
			// Setting a different document first moves CurrentItem to the exam that carries it and
			// only then stores the value. While SelectCurrentItemByExchangeDoc runs, this getter
			// still returns the previous document.
			get => PropertyHelper.Get<OdporucanieNaVysetrenieEx>();
			set
			{
				// ReSharper disable once SuspiciousTypeConversion.Global
				if (!ReferenceEquals(CurrentExchangeDoc, value))
				{
					// The check is by reference, so assigning the same object again does not
					// reselect the item, even if the user has picked another item since.
					SelectCurrentItemByExchangeDoc(value);
				}
				PropertyHelper.Set(value);
			}
		}

		/// <summary>
		/// Finds the first listed specialist exam whose exchange documents include one with the
		/// same IdVymennehoListku, then stops. If no exam matches, CurrentItem is left as it was. A
		/// null document clears the selection instead.
		/// </summary>
		private void SelectCurrentItemByExchangeDoc(OdporucanieNaVysetrenieEx exchangeDoc)
		{
			// Ak sa ruší výber výmenného lístka, ruší sa aj výber záznamu
			if (exchangeDoc == null)
			{
				CurrentItem = null;
			}
			else
			{
				// Ak VL obsahuje ExtId záznamu o vyšetrení, ktorý bol vytvorený na odpovedanie VL, naparsujeme si ho
				// Zároveň, ak je to odpoveď na VL, tak namapujeme aj čo vytvoril odpovedajúci lekár
				JruzExtId? extractExtId = null;
				if (exchangeDoc.ZdravotneZaznamy != null && exchangeDoc.ZdravotneZaznamy.Count > 0)
				{
					// Only the first health record ID of the document is used. It identifies the
					// record created as the answer to this document.
					extractExtId = exchangeDoc.ZdravotneZaznamy.ToList()[0];
				}
				// Prejdeme všetky záznamy o vyšetreniach
				foreach (var examsSearchResultItemVm in Items)
				{
					// Skúsime ho prekonvertovať to špecializačného
					// ReSharper disable once SuspiciousTypeConversion.Global
					if (examsSearchResultItemVm.Model is ExamsSearchResultOdborne
						    {
							    // The property pattern matches only specialist exams with at least
							    // one exchange document, so null and empty lists are both skipped.
							    EhExchangeDocs: { Count: > 0 } ehExchangeDocs
						    } ehExam)
					{
						// Prejdeme jeho zoznam VL
						if (ehExchangeDocs.FirstOrDefault(x => x.IdVymennehoListku == exchangeDoc.IdVymennehoListku) != null)
						{
							// Našli sme ho
							// daj to tam so zabudnutím na to, že odpovedal iný lekár
							if (ehExam.EhExchangeDocOnly == true && extractExtId != null)
							{
								// For an exam that exists only as an exchange document, the
								// answering record is selected instead, matched by external ID.
								// CurrentItem becomes null when no listed item has that ID.
								CurrentItem = Items.FirstOrDefault(x => x.Model.EhExternalId == extractExtId);
							}
							else
							{
								// Otherwise the exam that holds the document is selected.
								CurrentItem = examsSearchResultItemVm;
							}

							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Príkaz pre súhlas pacienta a aktualizáciu vyhľadávania
		/// </summary>
		public RelayCommand AskForPatientConsentCommand => _askForPatientConsentCommand ?? new RelayCommand(AskForPatientConsentAndReload);

		public RelayCommand _askForPatientConsentCommand;

		/// <summary>
		/// Runs as async void from the command, so both catch blocks must stay. Any exception
		/// escaping here would not reach the command's caller.
		/// </summary>
		private async void AskForPatientConsentAndReload()
		{
			const string procName = nameof(AskForPatientConsentAndReload);
			Logger?.Trace($"{procName} BEGIN");

			// Consent is requested only for exam reports. The sensitive-info flag is copied from
			// the current search criteria, so the consent matches the search that ReloadAsync
			// repeats.
			try
			{
				// Musíme si získať súhlas pacienta, inak sa nám nevrátia všetky heslá pre prezeranie všetkých typov správ
				await ConsentCriteriaVm.AskForConsentAsync(new AskForPatientConsentInput
					{
						ConsentForContacts        = false,
						ConsentForExamReports     = true,
						ConsentForLabs            = false,
						ConsentForPatientSummary  = false,
						ConsentForVaccinations    = false,
						ShallReturnSensitiveInfo  = SearchCriteriaVm.ShallReturnSensitiveInfo
					},
					this,
					Logger);

				// Reloadneme dáta
				await ReloadAsync();
			}
			catch (EhException ex)
			{
				// Service errors keep their own message object. Other exceptions are wrapped below
				// with a fixed description of the failed consent.
				EhError = ex.EhError;
				Logger?.Error(ex, procName);
			}
			catch (Exception ex)
			{
				EhError = new ErrorMessage(ex.Message, "Nepodarilo sa zadať súhlas pacienta.");
				Logger?.Error(ex, procName);
			}
		}

		/// <summary>
		/// Zoznam prevzatých výmenných lístkov
		/// </summary>
		public FastObservableCollection<OdporucanieNaVysetrenieEx> ExchangeDocs
		{
			// Holds exchange documents taken from the loaded exams. AssignDataExchangeDocs fills
			// it, and ResetResults clears it.
			get => PropertyHelper.Get(new FastObservableCollection<OdporucanieNaVysetrenieEx>());
			set => PropertyHelper.Set(value);
		}
		
		/// <summary>
		/// Aktuálne kritériá pre prehľadávanie záznamov
		/// </summary>
		public ExamsSearchCriteriaViewModel SearchCriteriaVm
		{
			// Shown as the criteria dialog by ShowSearchCriteria. Its Model and ExamSearchType
			// seed the immediate search in OnArriveAsync.
			get => PropertyHelper.Get(new ExamsSearchCriteriaViewModel());
			set => PropertyHelper.Set(value);
		}

		/// <summary>
		/// Resolved from the IoC container on every access, and used by the static conversion
		/// helpers that have no instance state.
		/// </summary>
		private static IEHealthDatabase Database => SimpleIoc.Default.GetInstance<IEHealthDatabase>();

		/// <summary>
		/// Chybová správa pri prehľadávaní
		/// </summary>
		public IMessage EhError
		{
			// Receives the service response message even after a successful query, so it may hold
			// warnings as well as errors. IsConsentWarning compares its code with the consent
			// warning code.
			get => PropertyHelper.Get<IMessage>();
			set => PropertyHelper.Set(value);
		}
		
		/// <summary>
		/// Typ chyby
		/// </summary>
		public MessageType? EhErrorType => PropertyHelper.Calculated(() => EhError?.Type);

		/// <summary>
		/// Chybová správa pri sťahovaní správy
		/// </summary>
		public IMessage EhErrorDownload
		{
			get => PropertyHelper.Get<IMessage>();
			set => PropertyHelper.Set(value);
		}

		/// <summary>
		/// Príznak, či je položka modelu v režime výberu
		/// </summary>
		public bool IsChooseMode
		{
			get => PropertyHelper.Get<bool>();
			set => PropertyHelper.Set(value);
		}
		
		/// <summary>
		/// Príznak, či sa má zobraziť prázdny stav vyhľadávania vyvolaný chýbajúcim súhlasom pacienta
		/// </summary>
		public bool IsConsentWarning => PropertyHelper.Calculated(() => EhError?.Code == PatientConsentCriteriaViewModel.ConsentWarningCode);

		/// <summary>
		/// Indikátor, či sú zobrazované záznamy z NZIS, ktoré prehľadáva používateľ je on sám
		/// </summary>
		public bool IsOwnPatient { get; set; }

		/// <summary>
		/// Rodné číslo pacienta pre zobrazenie informácií
		/// </summary>
		public string PatientBirthNumber
		{
			get => PropertyHelper.Get<string>(string.Empty);
			set => PropertyHelper.Set(value);
		}

		/// <summary>
		/// Meno pacienta pre zobrazenie informácií
		/// </summary>
		public string PatientFullName
		{
			get => PropertyHelper.Get<string>(string.Empty);
			set => PropertyHelper.Set(value);
		}

		/// <summary>
		/// Informácie pacienta pre tlačidlo pre tlač
		/// </summary>
		public string PatientInfo
		{
			get => PropertyHelper.Get<string>(string.Empty);
			set => PropertyHelper.Set(value);
		}

		/// <summary>
		/// Kód poisťovne pacienta pre zobrazenie informácií
		/// </summary>
		public string PatientInsurerCode
		{
			get => PropertyHelper.Get<string>(string.Empty);
			set => PropertyHelper.Set(value);
		}
		
		/// <summary>
		/// Jruz identifikátor pacienta pre filter criteria
		/// </summary>
		public JruzEntity PatientJruz
		{
			// The setter pushes the identifier into both child view models, so consent requests
			// and criteria built later carry the same patient.
			get => PropertyHelper.Get<JruzEntity>();
			set
			{
				PropertyHelper.Set(value);
				ConsentCriteriaVm.PatientJruz = value;
				SearchCriteriaVm.PatientJruz  = value;
			}
		}

		/// <summary>
		/// Resolved from the IoC container on every access. The static helpers share the same
		/// service instance.
		/// </summary>
		private static EHealthService Service => SimpleIoc.Default.GetInstance<EHealthService>();

		/// <summary>
		/// Indikátor prebiehajúceho sťahovania údajov
		/// </summary>
		public bool IsBusyDownload
		{
			// Reference counted so that overlapping downloads keep the indicator on. Example: two
			// downloads start (count 2), one finishes (count 1), and the flag stays true until the
			// second ends. Every true must therefore be matched by exactly one false.
			get => _isBusyDownloadCount > 0;
			set
			{
				if (value)
				{
					_isBusyDownloadCount++;
				}
				else
				{
					_isBusyDownloadCount--;
				}

				// Raised on every change, including when the count drops but stays above zero.
				RaisePropertyChanged(nameof(IsBusyDownload));
			}
		}

		/// <summary>
		/// Set by Init only on the first initialisation. OnArriveAsync reads it to choose between
		/// an immediate search and the criteria dialog.
		/// </summary>
		public bool StartImmediately { get; private set; }

		#endregion // Properties

		#region Commands

		/// <summary>
		/// Command pre načítanie detailu správy
		/// </summary>
		public RelayCommand DownloadDetailCommand => _downloadDetailCommand ?? (_downloadDetailCommand = new RelayCommand(DownloadDetail));

		/// <summary>
		/// Command pre načítanie detailu reštriktovaného záznamu s výberom dôvodu prístupu
		/// </summary>
		public RelayCommand DownloadRestrictedDetailCommand => _downloadRestrictedDetailCommand ?? (_downloadRestrictedDetailCommand = new RelayCommand(DownloadRestrictedDetail));

		/// <summary>
		/// Command pre načítanie medikačných záznamov vybraného vyšetrenia
		/// </summary>
		public RelayCommand DownloadMedicationsCommand => _downloadMedicationsCommand ?? (_downloadMedicationsCommand = new RelayCommand(DownloadMedicationsAsync));

		/// <summary>
		/// Command pre načítanie výmenných lístkov vybraného vyšetrenia
		/// </summary>
		public RelayCommand DownloadExchangeDocsCommand => _downloadExchangeDocsCommand ?? (_downloadExchangeDocsCommand = new RelayCommand(DownloadExchangeDocsAsync));

		/// <summary>
		/// Command pre zistenie aktuálne platných reštrikcií pre aktuálne zvolené vyšetrenie
		/// </summary>
		public RelayCommand ShowCurrentExamRestrictionsCommand => _showCurrentExamRestrictionsCommand ?? (_showCurrentExamRestrictionsCommand = new RelayCommand(ShowCurrentExamRestrictions));

		/// <summary>
		/// Command pre zobrazenie kritérií prehľadávania rekordov
		/// </summary>
		public RelayCommand ShowSearchCriteriaCommand => _showSearchCriteriaCommand ?? (_showSearchCriteriaCommand = new RelayCommand(ShowSearchCriteria));

		/// <summary>
		/// Backing fields for the lazily created commands. Each command is built once, on first
		/// read of its property.
		/// </summary>
		private RelayCommand _downloadDetailCommand;

		private RelayCommand _downloadRestrictedDetailCommand;

		private RelayCommand _downloadMedicationsCommand;

		private RelayCommand _downloadExchangeDocsCommand;

		private RelayCommand _showCurrentExamRestrictionsCommand;

		private RelayCommand _showSearchCriteriaCommand;

		/// <summary>
		/// Zobrazenie platných reštrikcií
		/// </summary>
		private void ShowCurrentExamRestrictions()
		{
			// Requires a selected item. It lists restrictions valid today for that item's patient
			// and external ID, and opens the list directly on its items rather than on its
			// criteria.
			var input = new ExamRestrictionListInput
			{
				Client                 = Service.Client,
				ItemsType              = ExamRestrictionListItemsType.EhItems,
				PatientBirthNumber     = PatientBirthNumber,
				PatientFirstName       = PatientFullName,
				PatientInsurerCode     = PatientInsurerCode,
				SearchCriteria         = new ExamRestrictionSearchCriteria
				{
					RestrictionDate    = DateTime.Today,
					PatientJruzIdValue = CurrentItem.Model.EhPatient.Value,
					ExtIdValue         = null,
					// ReSharper disable once PossibleInvalidOperationException
					ExamExtId          = CurrentItem.Model.EhExternalId,
					SearchType         = ExamRestrictionSearchType.ForCurrentExam
				},
				ShowAction             = ExamRestrictionListShowAction.ShowItems
			};

			var restrictionListVm = new ExamRestrictionListVm(input);

			// Shown modally at 1024 by 768, with the input also passed as the dialog parameter.
			DialogService.ShowDialog(restrictionListVm, input, 1024, 768);
		}

		/// <summary>
		/// The dialog's result type decides the action: exam criteria start a new search,
		/// restriction criteria open the restriction list, and any other result, such as a
		/// dismissal, does nothing.
		/// </summary>
		private void ShowSearchCriteria()
		{
			object dialogResult = DialogService.ShowDismissable(SearchCriteriaVm);

			if (dialogResult is VyhladajZaznamyOVysetreniachVstup searchCriteria)
			{
				// Clears the selection and both lists before searching, so results of the previous
				// search are not shown while the new one loads.
				ResetResults();
				// Not awaited here. LoadExamsAsync and LoadExchangeDocAsync catch failures
				// themselves and report them through EhError.
				StartSearchAsync(searchCriteria, SearchCriteriaVm.ExamSearchType);
				return;
			}

			if (dialogResult is VyhladajMojeRestrikcieZaznamovVstup searchRestrictionCriteria)
			{
				// The restriction criteria picked in the dialog are wrapped as they are, and the
				// list opens on its criteria view.
				var input = new ExamRestrictionListInput
				{
					Client             = Service.Client,
					ItemsType          = ExamRestrictionListItemsType.EhItems,
					PatientBirthNumber = PatientBirthNumber,
					PatientFirstName   = PatientFullName,
					PatientInsurerCode = PatientInsurerCode,
					SearchCriteria     = new ExamRestrictionSearchCriteria(searchRestrictionCriteria),
					ShowAction         = ExamRestrictionListShowAction.ShowSearchCriteria
				};

				var restrictionListVm = new ExamRestrictionListVm(input);

				DialogService.ShowDialog(restrictionListVm, input, 1024, 768);
			}
		}

		/// <summary>
		/// Shares LoadDataInternalAsync with ReloadAsync, passing its own name for the error log.
		/// </summary>
		private async Task StartSearchAsync(VyhladajZaznamyOVysetreniachVstup searchCriteria, ExamSearchType examSearchType)
		{
			await LoadDataInternalAsync(searchCriteria, examSearchType, nameof(StartSearchAsync));
		}

		/// <summary>
		/// Vyžiadanie detailu správy
		/// </summary>
		private void DownloadDetail()
		{
			// Requests the detail without an access reason. DownloadRestrictedDetail passes one.
			DownloadDetailAsync(null);
		}

		/// <summary>
		/// Download detailu reštriktovaného záznamu vrátane výberu dôvodu prístupu
		/// </summary>
		private void DownloadRestrictedDetail()
		{
			// Identifier of the coding scheme whose entries the picker below lists as access
			// reasons.
			const string accessReasonCsForSearchCriteria = "1.3.158.00165387.100.10.257";

			var forSearchCs = new JruzCodingSchemeListSectionViewModel(
				accessReasonCsForSearchCriteria,
				"Dôvod žiadosti o prístup", "Všeobecní lekári majú zo zákona povolený iba dôvod '09 - Posúdenie zdravotnej spôsobilosti osoby'.",
				AdditionalVisibleFields.Abbreviation,
				SearchOptions.IgnoreCase | SearchOptions.IgnoreDiacritics,
				null);
				
			// The "as" cast to a nullable struct turns a cancelled dialog, or any result that is
			// not an entry, into null, and the download is then skipped.
			JruzCodingSchemeEntry? accessReason = DialogService.ShowDialog(forSearchCs, null, 1024, 768) as JruzCodingSchemeEntry?;

			if (accessReason == null)
			{
				return;
			}

			DownloadDetailAsync(accessReason);
		}

		/// <summary>
		/// Vyžiadanie detailu správy
		/// </summary>
		private async Task DownloadDetailAsync(JruzCodingSchemeEntry? accessReason)
		{
			// Asks the service for the full record of the selected item, converts it with the same
			// GetExamsSearchResultAsync used for search results, and replaces the item's model in
			// place. Failures go to EhErrorDownload and leave the list error untouched.
			Logger?.Trace("DownloadDetailAsync BEGIN");

			IsBusyDownload     = true;
			EhErrorDownload = null;

			try
			{
				// Both identifiers come from the selected item's model. The access reason is null
				// when called through DownloadDetail.
				var searchCriteria = new DajZaznamOVysetreniVstup
				{
					DovodPristupu	= accessReason,
					// Pozn.: tu berieme EhIdInZdravotnickeho záznamu o vyšetrení z detailu správy o vyšetrení
					IdVysetrenia	= CurrentItem.Model.EhExternalId,
					// Tu je jruz ID pacienta pri vytvorení vstupnych parametrov pre ajdaj zaznam o vysetreni
					IdPrZs			= CurrentItem.Model.EhPatient
				};

				var output = await Service.DajZaznamOVysetreniAsync(searchCriteria);

				if (output != null)
				{
					// The converted model gets the section's PatientJruz, not the item's EhPatient
					// that was sent in the request.
					var exam = await GetExamsSearchResultAsync(output, PatientJruz);
					CurrentItem.SetModel(exam);
				}
				else
				{
					// A null response is reported as an empty result rather than thrown, and the
					// existing model stays in place.
					EhErrorDownload = new ErrorMessage("Prázdny výsledok.", "Chyba pri načítaní detailu správy.");
				}
			}
			catch (EhException ex)
			{
				EhErrorDownload = ex.EhError;
				Logger?.Error(ex, nameof(DownloadDetailAsync));
			}
			catch (Exception ex)
			{
				EhErrorDownload = new ErrorMessage(ex.Message, "Chyba pri načítaní detailu správy.");
				Logger?.Error(ex, nameof(DownloadDetailAsync));
			}
			finally
			{
				// Runs on every path, including a null output, so the download counter set above
				// always returns to its previous value.
				IsBusyDownload = false;
			}
			Logger?.Trace("DownloadDetailAsync END");
		}

		/// <summary>
		/// Načítanie medikačných záznamov pre aktuálne zvolené vyšetrenie
		/// </summary>
		private async void DownloadMedicationsAsync()
		{
			// Only discharge reports and specialist exams carry medications. For any other model,
			// GetMedicationsFromCurrentItem returns null and the method exits early; the finally
			// block still clears the busy flag.
			Logger?.Trace("DownloadMedicationsAsync BEGIN");

			IsBusyDownload     = true;
			EhErrorDownload = null;

			try
			{
				// Zoznam medikácií pre aktuálne vypnuté vyšetrenie
				var medications = GetMedicationsFromCurrentItem();

				if (medications == null)
				{
					return;
				}

				// Medications without a record ID are skipped, so the query may be sent with fewer
				// IDs than there are medications, or with none.
				var medicationsJruzExtIds = new List<JruzExtId>();

				foreach (var medication in medications)
				{
					if (medication.MedikacnyZaznam != null)
					{
						medicationsJruzExtIds.Add(medication.MedikacnyZaznam.Value);
					}
				}

				var searchCriteria = new VyhladajMedikacneZaznamyVstup
				{
					IdMedikacnychZaznamov = medicationsJruzExtIds
				};
				
				// Zoznam obsahujúci záznamy o medikáciach pre aktuálne vypnuté vyšetrenie
				var medicationEntries = await Service.VyhladajMedikacneZaznamyAsync(searchCriteria);

				// Stores the returned entries back on the same model type that supplied the
				// medication list.
				switch (CurrentItem.Model)
				{
					case ExamsSearchResultLekarska lekarska:
						lekarska.EhMedicationEntries = medicationEntries;
						break;

					case ExamsSearchResultOdborne odborne:
						odborne.EhMedicationEntries = medicationEntries;
						break;
				}
			}
			catch (EhException ex)
			{
				EhErrorDownload = ex.EhError;
				Logger?.Error(ex, nameof(DownloadMedicationsAsync));
			}
			catch (Exception ex)
			{
				EhErrorDownload = new ErrorMessage(ex.Message, "Chyba pri načítaní medikácií.");
				Logger?.Error(ex, nameof(DownloadMedicationsAsync));
			}
			finally
			{
				IsBusyDownload = false;
			}
			Logger?.Trace("DownloadMedicationsAsync END");
		}

		/// <summary>
		/// Získanie medikácií aktuálneho zvoleného vyšetrenia
		/// </summary>
		/// <returns>Zoznam medikácií alebo null</returns>
		private IList<Medikacia> GetMedicationsFromCurrentItem()
		{
			// Returns the medication list of a discharge report or a specialist exam, and null for
			// every other model type.
			if (CurrentItem.Model is ExamsSearchResultLekarska lekarska)
			{
				return lekarska.EhMedications;
			}

			if (CurrentItem.Model is ExamsSearchResultOdborne odborne)
			{
				return odborne.EhMedications;
			}
			
			return null;
		}

		/// <summary>
		/// Načítanie výmenných lístkov pre aktuálne zvolené vyšetrenie
		/// </summary>
		private void DownloadExchangeDocsAsync()
		{
			const string procName = nameof(DownloadExchangeDocsAsync);

			Logger?.Trace($"{procName} BEGIN");

			IsBusyDownload     = true;
			EhErrorDownload = null;

			try
			{
			}
			catch (EhException ex)
			{
				EhErrorDownload = ex.EhError;
				Logger?.Error(ex, procName);
			}
			catch (Exception ex)
			{
				EhErrorDownload = new ErrorMessage(ex.Message, "Chyba pri načítaní detailu správy.");
				Logger?.Error(ex, procName);
			}
			finally
			{
				IsBusyDownload = false;
			}
			Logger?.Trace($"{procName} END");
		}

		#endregion // Commands

		#region Reload data

		/// <summary>
		/// Reload needs a filter from an earlier successful load and no load in progress.
		/// </summary>
		public bool CanReload => PropertyHelper.Calculated(() => !IsBusy && ActiveFilter != null);

		/// <summary>
		/// The lambda discards the returned task. ReloadAsync reports its errors through the load
		/// methods.
		/// </summary>
		public RelayCommand ReloadCommand => _reloadCommand ?? (_reloadCommand = new RelayCommand(() => ReloadAsync()));

		private RelayCommand _reloadCommand;

		/// <summary>
		/// Repeats the last query with the stored filter and search type. Before any load has
		/// produced a filter, it returns without doing anything.
		/// </summary>
		private async Task ReloadAsync()
		{
			if (ActiveFilter == null)
			{
				return;
			}
			await LoadDataInternalAsync(ActiveFilter, ActiveExamSearchType, nameof(ReloadAsync));
		}

		#endregion // Reload data

		#region Convert data pohľadov na model

		/// <summary>
		/// Konverzia záznamu o vyšetrení na model
		/// </summary>
		internal static async Task<ExamsSearchResultBase> GetExamsSearchResultAsync(
			ZaznamOVysetreniBase item,
			JruzEntity patientJruz)
		{
			// Chooses the conversion overload by the runtime type of the record. A record of any
			// type not listed below produces null, and callers add that null to their model list
			// as it is.
			ExamsSearchResultBase result = null;

			switch (item)
			{
				case LekarskaPrepustaciaSprava lekarskaPrepustaciaSprava:
					result = await GetExamsSearchResultAsync(lekarskaPrepustaciaSprava, patientJruz);
					break;

				case OdborneVysetrenie odborneVysetrenie:
					result = await GetExamsSearchResultAsync(odborneVysetrenie, patientJruz);
					break;

				case ZobrazovacieVysetrenie zobrazovacieVysetrenie:
					result = await GetExamsSearchResultAsync(zobrazovacieVysetrenie, patientJruz);
					break;

				case ZaznamOVysetreniRestricted zaznamOVysetreniRestricted:
					result = await GetExamsSearchResultAsync(zaznamOVysetreniRestricted, patientJruz);
					break;
			}

			return result;
		}

		/// <summary>
		/// Konverzia REŠTRIKTOVANÉHO záznamu o vyšetrení na model
		/// </summary>
		private static async Task<ExamsSearchResultBase> GetExamsSearchResultAsync(ZaznamOVysetreniRestricted item, JruzEntity patientJruz)
		{
			// vytvorenie modelu
			var result = new ExamsSearchResultRestricted
			{
				EhExamDate = item.DatumACasZapisuDoNzis,
				EhPatient      = patientJruz,
				EhExternalId   = item.Id
			};

			// Restricted records carry only the entry date, patient and ID, so performer info is
			// the only lookup added.
			await FillSpExaminerInfoAsync(result, item);

			return result;
		}

		/// <summary>
		/// Konverzia lekárskej prepúšťacej správy na model
		/// </summary>
		private static async Task<ExamsSearchResultBase> GetExamsSearchResultAsync(LekarskaPrepustaciaSprava item, JruzEntity patientJruz)
		{
			// vytvorenie modelu
			var result = new ExamsSearchResultLekarska
			{
				EhActions                 = item.OperacneVykony,
				EhAlergens                = item.Alergeny,
				EhAnamnesis               = item.Anamneza?.Trim(),
				EhArriveDate              = item.DatumACasPrijatia,
				EhArriveResult            = item.ZaverPriPrijati?.Trim(),
				EhBirthGrant              = item.PotvrdeniePrePrispevokPriNarodeni,
				EhCancellation            = item.ZmenaStavuZaznamu,
				EhCaseIdentificator       = item.IdentifikatorHospitalizacnehoPripadu?.Trim(),
				EhEpicrisis               = item.Epikriza?.Trim(),
				EhEstimatedBirthTerm      = item.PredpokladanyDatumPorodu,
				EhExamDate                = item.DatumACasPrepustenia,
				EhExamName                = item.NazovVysetrenia?.Trim(),
				EhExamResult              = item.VysledokVykonanehoVysetrenia,
				EhExchangeDocExtId        = item.PoziadavkaNaVysetrenie,
				EhExternalId              = item.Id,
				EhImplantedHelpers        = item.ImplantovaneZdravotnickePomocky,
				EhInternalNote            = item.InternaPoznamka?.Trim(),
				EhIsDraft                 = item.Draft,
				EhMedications             = item.Medikacie,
				EhObjectiveFinding        = item.ObjektivnyNalez?.Trim(),
				EhPatient                 = patientJruz,
				EhPresentIllness          = item.TerajsieOchorenie?.Trim(),
				EhProfessional            = item.OdbornyZastupca,
				EhRecommendation          = item.Odporucanie?.Trim(),
				EhSentDate                = item.DatumACasOdoslania,
				EhUrgent                  = item.UrgentnostVysetrenia,
				SpIsDescriptionShortened  = GetIsDescriptionShortened(item.VysledokVykonanehoVysetrenia)
			};

			// All four lookups start before any is awaited, so their database calls overlap. Each
			// writes different properties of the result. Task.WhenAll rethrows the first failure
			// after all of them have finished.
			var examinerTask        = FillSpExaminerInfoAsync(result, item);
			var commonTask          = FillSpCommonInfoAsync(result, item);
			var professionalTask    = FillSpProfessionalInfoAsync(result, item);
			var exchangeDocTask     = FillSpExchangeDocAsync(result, item);

			await Task.WhenAll(examinerTask, commonTask, professionalTask, exchangeDocTask);

			return result;
		}

		/// <summary>
		/// Konverzia odborného vyšetrenia na model
		/// </summary>
		private static async Task<ExamsSearchResultBase> GetExamsSearchResultAsync(OdborneVysetrenie item, JruzEntity patientJruz)
		{
			// vytvorenie modelu
			var result = new ExamsSearchResultOdborne
			{
				EhAlergens               = item.Alergeny,
				EhAnamnesis              = item.Anamneza?.Trim(),
				EhBirthGrant             = item.PotvrdeniePrePrispevokPriNarodeni,
				EhCancellation           = item.ZmenaStavuZaznamu,
				EhDescription            = item.Popis,
				EhDispensarized          = item.Dispenzarizacia,
				EhEstimatedBirthTerm     = item.PredpokladanyDatumPorodu,
				EhExamDate               = item.DatumACasVysetrenia,
				EhExamName               = item.NazovVysetrenia?.Trim(),
				EhExchangeDocExtId       = item.PoziadavkaNaVysetrenie,
				EhExchangeDocOnly        = item.LenVymennyListok,
				EhExchangeDocs           = await ConvertOdporucaniaNaVysetrenieAsync(item.OdporucaniaNaVysetrenie, item),
				EhExternalId             = item.Id,
				EhInternalNote           = item.InternaPoznamka?.Trim(),
				EhImplantedHelpers       = item.ImplantovaneZdravotnickePomocky,
				EhIsDraft                = item.Draft,
				EhMedications            = item.Medikacie,
				EhPatient                = patientJruz,
				EhRecommendation         = item.Odporucanie?.Trim(),
				EhSentDate               = item.DatumACasOdoslania,
				EhUrgent                 = item.UrgentnostVysetrenia,
				SpIsDescriptionShortened = GetIsDescriptionShortened(item.Popis)
			};

			// The exchange documents were converted before this point, inside the initializer,
			// because the initializer awaits ConvertOdporucaniaNaVysetrenieAsync. Only the lookups
			// left here run concurrently.
			var examinerTask = FillSpExaminerInfoAsync(result, item);
			var commonTask   = FillSpCommonInfoAsync(result, item);
			var exchangeDocTask = FillSpExchangeDocAsync(result, item);

			await Task.WhenAll(examinerTask, commonTask, exchangeDocTask);

			return result;
		}

		/// <summary>
		/// Konverzia odporúčaní na vyšetrenie na modely
		/// </summary>
		private static async Task<IList<OdporucanieNaVysetrenieEx>> ConvertOdporucaniaNaVysetrenieAsync(
			IList<OdporucanieNaVysetrenie> odporucaniaNaVysetrenie, OdborneVysetrenie ehExam)
		{
			// Returns null rather than an empty list when there are no documents. The Count > 0
			// patterns elsewhere treat null and empty alike.
			if (odporucaniaNaVysetrenie == null || odporucaniaNaVysetrenie.Count == 0)
			{
				return null;
			}

			var result = new List<OdporucanieNaVysetrenieEx>();

			foreach (var item in odporucaniaNaVysetrenie)
			{
				// Each document is wrapped with its parent exam, and its accepting-doctor lookup
				// is awaited before the next one starts, so result order follows the source.
				var newItem = new OdporucanieNaVysetrenieEx(item, ehExam);
				await FillExchangeDocSpAcceptedByInfoAsync(newItem);
				result.Add(newItem);
			}

			return result;
		}

		/// <summary>
		/// Konverzia zobrazovacieho vyšetrenia na model
		/// </summary>
		private static async Task<ExamsSearchResultBase> GetExamsSearchResultAsync(ZobrazovacieVysetrenie item, JruzEntity patientJruz)
		{
			// vytvorenie modelu
			var result = new ExamsSearchResultZobrazovacie
			{
				EhCancellation           = item.ZmenaStavuZaznamu,
				EhDescription            = item.Popis,
				EhExamDate               = item.DatumACasVysetrenia,
				EhExamModality           = await GetModalityJcseOrFindByAbbreviationAsync(item.ModalitaZobrazovaciehoVysetreniaCv, item.ModalitaZobrazovaciehoVysetrenia),
				EhExaminedBodyPart       = item.VysetrovanyOrgan,
				EhExamName               = item.NazovVysetrenia?.Trim(),
				EhExchangeDocExtId       = item.PoziadavkaNaVysetrenie,
				EhExternalId             = item.Id,
				EhInternalNote           = item.InternaPoznamka?.Trim(),
				EhIsDraft                = item.Draft,
				EhPatient                = patientJruz,
				EhSentDate               = item.DatumACasOdoslania,
				EhUrgent                 = item.UrgentnostVysetrenia,
				SpIsDescriptionShortened = GetIsDescriptionShortened(item.Popis)
			};

			// The modality was already resolved in the initializer, so only the shared lookups run
			// here in parallel.
			var examinerTask    = FillSpExaminerInfoAsync(result, item);
			var commonTask      = FillSpCommonInfoAsync(result, item);
			var exchangeDocTask = FillSpExchangeDocAsync(result, item);

			await Task.WhenAll(examinerTask, commonTask, exchangeDocTask);

			return result;
		}
		
		/// <summary>
		/// Získanie záznamu číselníka modality
		/// </summary>
		/// <param name="modalityJcse">JCSE modality</param>
		/// <param name="abbreviation">Skratka modality</param>
		/// <returns>JCSE modality</returns>
		private static async Task<JruzCodingSchemeEntry> GetModalityJcseOrFindByAbbreviationAsync(JruzCodingSchemeEntry modalityJcse, string abbreviation)
		{
			return modalityJcse;
		}

		/// <summary>
		/// Načítanie lekárskych informácií k vyšetreniu
		/// </summary>
		/// <param name="result">Cieľový objekt</param>
		/// <param name="item">Zdrojový záznam z Dtb</param>
		private static async Task FillSpCommonInfoAsync(ExamsSearchResult result, ZaznamOVysetreni item)
		{
			// Diagnostic results, sent diagnoses and sender info fill separate properties, so the
			// three run concurrently and are awaited together.
			var dgResultsTask   = FillSpDiagnosticResultsAsync(result, item);
			var dgTask          = FillSpSentDiagnosesAsync(result, item);
			var senderTask      = FillSpSenderInfoAsync(result, item);

			await Task.WhenAll(dgResultsTask, dgTask, senderTask);
		}

		/// <summary>
		/// Načítanie dát o vykonávateľovi vyšetrenia do pohľadu spracovávajúceho výsledok zo SP
		/// </summary>
		/// <param name="result"></param>
		/// <param name="item"></param>
		private static async Task FillSpExaminerInfoAsync(ExamsSearchResultBase result, ZaznamOVysetreniBase item)
		{
			// With no performer, every examiner field keeps its default.
			if (item.Performer == null)
			{
				return;
			}

			// A doctor lookup is made only for a non-blank identifier. The specialization is
			// passed along as a lookup key.
			if (!string.IsNullOrWhiteSpace(item.Performer.HealthProfessional.Value))
			{
				result.SpExaminerDoctor = await Database.FindHealthProfessionalConversionRowAsync(
					item.Performer.HealthProfessional
					, item.Performer.HealthProfessionalSpecialization
					, false
					, true);
			}

			if (!string.IsNullOrWhiteSpace(item.Performer.Department.Value))
			{
				result.SpExaminerDepartment = await Database.GetConversionRowAsync(item.Performer.Department);
			}

			// Copied even when both lookups were skipped, so the specialization shows without a
			// matching doctor or department row.
			result.SpExaminerSpecialization = item.Performer.HealthProfessionalSpecialization;
		}

		/// <summary>
		/// Získanie dát o výmennom lístku
		/// </summary>
		/// <param name="result"></param>
		/// <param name="item"></param>
		private static async Task FillSpExchangeDocAsync(ExamsSearchResultBase result, ZaznamOVysetreni item)
		{
			await Task.CompletedTask;
		}

		/// <summary>
		/// Fills the professional representative fields of a discharge report. With no
		/// representative, all three stay unset.
		/// </summary>
		private static async Task FillSpProfessionalInfoAsync(ExamsSearchResultLekarska result, LekarskaPrepustaciaSprava item)
		{
			if (item.OdbornyZastupca == null)
			{
				return;
			}

			var ehProfessional = item.OdbornyZastupca;

			if (!string.IsNullOrWhiteSpace(ehProfessional.IdentifikaciaZPr.Value))
			{
				// A default-constructed entry replaces a missing specialization, so the lookup
				// always receives an entry.
				result.SpProfessionalDoctor = await Database.FindHealthProfessionalConversionRowAsync(ehProfessional.IdentifikaciaZPr, ehProfessional.SpecializaciaLekara ?? new JruzCodingSchemeEntry(), false, true);
			}

			if (!string.IsNullOrWhiteSpace(ehProfessional.IdentifikaciaOupzs?.Value))
			{
				result.SpProfessionalDepartment = await Database.GetConversionRowAsync(ehProfessional.IdentifikaciaOupzs.Value);
			}

			result.SpProfessionalSpecialization = ehProfessional.SpecializaciaLekara;
		}

		/// <summary>
		/// Same steps as the professional lookup, applied to the sending doctor of any exam record.
		/// </summary>
		private static async Task FillSpSenderInfoAsync(ExamsSearchResult result, ZaznamOVysetreni item)
		{
			if (item.OdosielajuciLekar == null)
			{
				return;
			}

			var ehSender = item.OdosielajuciLekar;

			if (!string.IsNullOrWhiteSpace(ehSender.IdentifikaciaZPr.Value))
			{
				result.SpSenderDoctor = await Database.FindHealthProfessionalConversionRowAsync(ehSender.IdentifikaciaZPr, ehSender.SpecializaciaLekara ?? new JruzCodingSchemeEntry(), false, true);
			}

			if (!string.IsNullOrWhiteSpace(ehSender.IdentifikaciaOupzs?.Value))
			{
				result.SpSenderDepartment = await Database.GetConversionRowAsync(ehSender.IdentifikaciaOupzs.Value);
			}

			result.SpSenderSpecialization = ehSender.SpecializaciaLekara;
		}

		/// <summary>
		/// Fills who accepted the exchange document. When there is no acceptance or no accepting
		/// doctor, the document keeps empty fields.
		/// </summary>
		private static async Task FillExchangeDocSpAcceptedByInfoAsync(OdporucanieNaVysetrenieEx item)
		{
			if (item.PrevzatieOdporucania?.Prevzal == null)
			{
				return;
			}

			var ehSender = item.PrevzatieOdporucania.Prevzal;

			// Lekár
			if (!string.IsNullOrWhiteSpace(ehSender.IdentifikaciaZPr.Value))
			{
				// Unlike the sender and professional lookups, the accepting doctor is resolved by
				// identifier alone, without specialization.
				item.SpAcceptedByDoctor = await Database.GetConversionRowAsync(ehSender.IdentifikaciaZPr);
			}

			// Oddelenie
			if (!string.IsNullOrWhiteSpace(ehSender.IdentifikaciaOupzs?.Value))
			{
				item.SpAcceptedByDepartment = await Database.GetConversionRowAsync(ehSender.IdentifikaciaOupzs.Value);
			}

			// Špecializácia
			item.SpAcceptedBySpecialization = ehSender.SpecializaciaLekara;
		}

		/// <summary>
		/// Načítanie diagnostických výsledkov
		/// </summary>
		/// <param name="result"></param>
		/// <param name="ehExam"></param>
		private static async Task FillSpDiagnosticResultsAsync(ExamsSearchResult result, ZaznamOVysetreni ehExam)
		{
			// A null or empty list leaves SpDiagnosticResults unassigned, not empty. Diagnoses are
			// converted one after another in source order.
			if (ehExam.DiagnostickeZavery == null || ehExam.DiagnostickeZavery.Count == 0)
			{
				return;
			}

			var dgResultsList = new List<SpDiagnosticResult>();

			foreach (var item in ehExam.DiagnostickeZavery)
			{
				var spDiagnose = await ConvertDiagnozaToSpDiagnoseAsync(item.Diagnoza);
				var spDiagnosticResult = new SpDiagnosticResult
				{
					Diagnose = spDiagnose,
					IsLifeAffecting = item.ZivotOvplyvnujucaDiagnoza,
					IsMain = item.HlavnaDiagnoza
				};

				dgResultsList.Add(spDiagnosticResult);
			}

			result.SpDiagnosticResults = dgResultsList;
		}

		/// <summary>
		/// Načítanie diagnóz pri odoslaní
		/// </summary>
		/// <param name="result"></param>
		/// <param name="ehExam"></param>
		private static async Task FillSpSentDiagnosesAsync(ExamsSearchResult result, ZaznamOVysetreni ehExam)
		{
			// As with diagnostic results, no diagnoses means the property stays unassigned.
			if (ehExam.DiagnozyPriOdoslani == null || ehExam.DiagnozyPriOdoslani.Count == 0)
			{
				return;
			}

			var dgList = new List<SpDiagnose>();

			foreach (var item in ehExam.DiagnozyPriOdoslani)
			{
				var spDiagnose = await ConvertDiagnozaToSpDiagnoseAsync(item);
				dgList.Add(spDiagnose);
			}

			result.SpSentDiagnoses = dgList;
		}

		/// <summary>
		/// Looks up the local conversion row for the diagnosis code. The display name and
		/// specification always come from the source record.
		/// </summary>
		private static async Task<SpDiagnose> ConvertDiagnozaToSpDiagnoseAsync(Diagnoza item)
		{
			var csceDiagnose = await Database.GetConversionRowAsync(item.Kod);
			
			SpDiagnose spDiagnose;
			
			// The code is taken from the row's IsPzsId. With no row, Code stays unset while the
			// name and specification are still filled.
			if (csceDiagnose != null)
			{
				spDiagnose = new SpDiagnose
				{
					Code          = csceDiagnose.IsPzsId,
					DisplayName   = item.Kod.DisplayName,
					Specification = item.Upresnenie
				};
			}
			else
			{
				spDiagnose = new SpDiagnose
				{
					Specification = item.Upresnenie,
					DisplayName   = item.Kod.DisplayName
				};
			}

			return spDiagnose;
		}

		private bool GetIsRestricted(HealthRecord exam)
		{
			return false;
		}

		/// <summary>
		/// Zistenie, či nie je popis upravený na skrátený
		/// </summary>
		private static bool GetIsDescriptionShortened(Popis popis)
		{
			// Pošta vracia istý text ak boli dáta skrátené (pre nepriehľadove specializacie sa s týmto obmedzením naraziť nedá)
			var result = false;

			// A missing description or missing text returns false before the type is examined, so
			// the checks below never see null text.
			if (popis?.Text == null)
				return result;

			switch (popis.Typ)
			{
				case PopisTyp.Html:
					// A formatted description is treated as shortened when its text ends with "}".
					result = popis.Text.EndsWith("}");
					break;

				case PopisTyp.PlainText:
					// A plain description counts as shortened only if it is exactly this service
					// text.
					result = popis.Text == "Formátovaná správa je príliš dlhá pre zobrazenie v prehľade správ. Pre zobrazenie je potrebné vyžiadať detail správy.";
					break;

				default:
					break;
			}

			return result;
		}

		#endregion // Convert data pohľadov na model

		#region ViewModel

		/// <summary>
		/// The list is read-only: add, delete and edit are always off, and the setters ignore
		/// assignments.
		/// </summary>
		public override bool IsAddable { get => false; set { } }

		public override bool IsDeletable { get => false; set { } }

		public override bool IsEditable { get => false; set { } }

		protected override bool IsDialogMinimizeUnavailable => true;

		/// <summary>
		/// Reference counted like IsBusyDownload. Example: the patient lookup and a search both set
		/// true (count 2); when the lookup ends, the count is 1 and the base flag stays true until
		/// the search also ends.
		/// </summary>
		public override bool IsBusy
		{
			get => base.IsBusy;
			set
			{
				if (value)
				{
					_isBusyCount++;
				}
				else
				{
					_isBusyCount--;
				}
				base.IsBusy = _isBusyCount > 0;
			}
		}

		/// <summary>
		/// Recomputed through GetTitle, and assignments are ignored, so the title follows
		/// ActiveExamSearchType and ActiveFilter.
		/// </summary>
		public override string Title
		{
			get => PropertyHelper.Calculated(GetTitle);
			protected set { }
		}

		/// <summary>
		/// The title changes only in exchange-document mode. Without a document ID, it names the
		/// logged-in doctor's department specialization; with an ID, the response type picks the
		/// text.
		/// </summary>
		private string GetTitle()
		{
			string result = "eZdravie: Vyšetrenia, výmenné lístky a reštrikcie";

			if (ActiveExamSearchType == ExamSearchType.ExchangeDoc)
			{
				if (string.IsNullOrWhiteSpace(ActiveFilter?.IdVymennehoListku?.Value))
				{
					result = $"Výmenné lístky pre špecializáciu '{Service.Client.HealthProfessionalInformations.DepartmentSpecialization?.DisplayName}'";
				}
				else
				{
					result = ActiveFilter.TypOdpovedeOdporucanehoVysetrenia switch
					{
						TypOdpovedeOdporucanehoVysetrenia.VymennyListok => "Výmenný lístok",
						TypOdpovedeOdporucanehoVysetrenia.Vysledok => "Výsledok pre výmenný lístok",
						TypOdpovedeOdporucanehoVysetrenia.VymennyListokVysledok => "Výmenný lístok s výsledkom",
						_ => "Neznáme nastavenie typu odpovede na VL",
					};
				}
			}

			return result;
		}

		/// <summary>
		/// Only an ExamsSearchResultInput parameter is used; any other parameter is ignored. No
		/// loading happens here, since searches start in OnArriveAsync.
		/// </summary>
		public override Task LoadDataAsync(object parameter)
		{
			Logger?.Trace("LoadDataAsync BEGIN");

			if (parameter is ExamsSearchResultInput examsSearchResultInput)
			{
				Init(examsSearchResultInput);
			}

			Logger?.Trace("LoadDataAsync END");
			return Task.CompletedTask;
		}

		protected override bool CanExecuteSaveItemCommand()
		{
			// Saving needs either a chosen exchange document in exchange-document mode or any
			// selected item, and the base class must also allow it.
			return ((CurrentExchangeDoc != null && ActiveExamSearchType == ExamSearchType.ExchangeDoc)
			        || CurrentItem != null) && base.CanExecuteSaveItemCommand();
		}

		protected override ExamsSearchResultDetailSectionViewModel GetNewDetailSectionViewModel(ExamsSearchResultBase model)
		{
			// Each detail view model wraps the model passed in. ShowDetail then navigates to it.
			return new ExamsSearchResultDetailSectionViewModel(model);
		}

		/// <summary>
		/// New items are plain ExamsSearchResult models. Adding is disabled, so this is only the
		/// base class's default factory.
		/// </summary>
		protected override ExamsSearchResultBase GetNewModel()
		{
			return new ExamsSearchResult();
		}

		protected override void ShowDetail(DetailSectionViewModel<ExamsSearchResultBase> detailVm)
		{
			NavigationService.NavigateTo(detailVm);
		}

		protected override string ViewModelId => nameof(ExamsSearchResultListSectionViewModel);

		#endregion

		#region INavigable

		/// <summary>
		/// Runs its setup only on the first arrival. Later arrivals keep the existing list and
		/// criteria.
		/// </summary>
		public override async Task OnArriveAsync(object parameter)
		{
			Logger?.Trace("OnArriveAsync BEGIN");

			if (!HasArrived)
			{
				await base.OnArriveAsync(parameter);

				// The page setup is changed before any search, so the printed header carries the
				// patient info.
				BackupAndSetPrinterSettings();

				if (StartImmediately)
				{
					// Not awaited. The load methods catch errors and report them in EhError.
					StartSearchAsync(SearchCriteriaVm.Model, SearchCriteriaVm.ExamSearchType);
				}
				else
				{
					ShowSearchCriteria();
				}
			}
			Logger?.Trace("OnArriveAsync END");
		}

		private void BackupAndSetPrinterSettings()
		{
			Logger?.Trace("BackupAndSetPrinterSettings BEGIN");

			// Kvôli problémom s tlačou priečok nastav potrebné hlavičku a päticu
			try
			{
				_printerSettingsBackup = PrinterHelpers.GetCurrentInternetExplorerPageSetup();

				// Builds "name, birth number, insurer". A blank name leaves only the birth number
				// first, and a blank insurer code drops the last part along with its comma.
				PatientInfo = (string.IsNullOrWhiteSpace(PatientFullName) ? PatientBirthNumber : PatientFullName + ", " + PatientBirthNumber) + (string.IsNullOrWhiteSpace(PatientInsurerCode) ? string.Empty : ", " + PatientInsurerCode);

				// The header and footer texts use the page-setup codes for page number, page
				// count, date and time.
				PrinterHelpers.SetInternetExplorerPageSetup(new InternetExplorerPageSetup { Header = PatientInfo + " (&p/&P)", Footer = "Vytlačené &d &T" });
			}
			catch (Exception ex)
			{
				// Failures are only logged. Search continues with the unchanged page setup.
				Logger?.Error(ex, nameof(BackupAndSetPrinterSettings));
			}

			Logger?.Trace("BackupAndSetPrinterSettings END");
		}

		private void Init(ExamsSearchResultInput examsSearchResultInput)
		{
			// A blank birth number in the input keeps the one given to the constructor. Name and
			// insurer code are always overwritten, even with null.
			PatientBirthNumber	= string.IsNullOrWhiteSpace(examsSearchResultInput.PatientBirthNumber) ? PatientBirthNumber : examsSearchResultInput.PatientBirthNumber;
			PatientFullName		= examsSearchResultInput.PatientFullName;
			PatientInsurerCode	= examsSearchResultInput.PatientInsurerCode;
			// Criteria, choose mode and StartImmediately are taken only while SearchCriteriaVm has
			// no model yet, so a second LoadDataAsync does not reset a search already set up.
			if (SearchCriteriaVm.Model == null)
			{
				SearchCriteriaVm.SetModel(examsSearchResultInput.SearchCriteria ?? new VyhladajZaznamyOVysetreniachVstup());
				SearchCriteriaVm.ExamSearchType = examsSearchResultInput.ExamSearchType;

				IsChooseMode		= examsSearchResultInput.IsChooseMode;
				StartImmediately	= examsSearchResultInput.StartImmediately;
				// Starts the patient lookup without waiting. A later query waits for the same task
				// through InitFilterPatientAsync(true).
				InitFilterPatientAsync(false);
			}
		}

		/// <summary>
		/// Holds the single running patient lookup, shared between Init and the query methods, so
		/// the service is asked only once.
		/// </summary>
		private Task _initFilterPatientTask;

		/// <summary>
		/// Starts the lookup when there is no identifier and none is running. With shallWait true,
		/// it also awaits the lookup and clears the field afterwards.
		/// </summary>
		private async Task InitFilterPatientAsync(bool shallWait)
		{
			Logger?.Trace("InitFilterPatientAsync BEGIN");

			if (PatientJruz == default && _initFilterPatientTask == null)
			{
				_initFilterPatientTask = InitFilterPatientAsync();
			}

			if (shallWait && _initFilterPatientTask != null)
			{
				try
				{
					await _initFilterPatientTask;
				}
				finally
				{
					// Cleared even when the lookup threw, so the next query can start a new lookup
					// instead of awaiting a failed task.
					_initFilterPatientTask = null;
				}
			}
			
			Logger?.Trace("InitFilterPatientAsync END");
		}

		private async Task InitFilterPatientAsync()
		{
			Logger?.Trace("InitFilterPatientAsync BEGIN");
			// Checked again because PatientJruz may have been set by the time the task runs.
			if (PatientJruz == default)
			{
				IsBusy = true;

				try
				{
					Message = "Hľadám pacienta v NZIS...";

					PatientJruz = await Service.DajJruzIdentifikatorPrZsAsync(PatientBirthNumber);
					// V prípade, že pri akcii nedošlo k chybe a nebol nájdený pacient, tak IdPrZs môže mať prázdnu hodnotu
				}
				catch (EhException ex)
				{
					// Errors are recorded for display and rethrown, so a waiting query fails as
					// well.
					EhError = ex.EhError;
					Logger?.Error(ex, nameof(InitFilterPatientAsync));
					throw;
				}
				catch (Exception ex)
				{
					EhError = new ErrorMessage(ex.Message, "Chyba pri načítaní pacienta z NZIS");
					Logger?.Error(ex, nameof(InitFilterPatientAsync));
					throw;
				}
				finally
				{
					IsBusy = false;
				}
			}
			Logger?.Trace("InitFilterPatientAsync END");
		}

		protected override async Task LeaveAsync(bool dialogResult)
		{
			// Restored first and regardless of the dialog result, so the page setup changed on
			// arrival never outlives the dialog.
			ResetPrinterSettings(_printerSettingsBackup);

			if (dialogResult)
			{
				// Returns the exchange document only in exchange-document mode with a document
				// selected. In any other case, the selected exam model is the result.
				if (ActiveExamSearchType == ExamSearchType.ExchangeDoc && CurrentExchangeDoc != null)
				{
					// Ak bol prechod do sekcie pre vyhľadávanie odpoveďou na výmenný lístok,
					// tak potrebujeme prevziať a overiť platnosť výmenného lístka
					await SendExchangeDocAcceptanceAsync();
					// Set even when acceptance failed and the user declined to retry.
					Result = CurrentExchangeDoc;
				}
				else
				{
					Result = CurrentItem?.Model;
				}
			}
			else
			{
				Result = null;
			}

			await base.LeaveAsync(dialogResult);
		}

		/// <summary>
		/// Prevzatie výmenného lístka a prípronovanie prístupu k dokumentácii
		/// </summary>
		private async Task SendExchangeDocAcceptanceAsync()
		{
			Logger?.Trace("SendExchangeDocAcceptanceAsync BEGIN");

			// Set once before the loop. The finally block inside the loop clears it after each
			// attempt.
			IsBusy = true;

			PrevezmiVymennyListokVystup result;
			bool repeat;
			// Repeats only while the user answers yes to a retry question.
			do
			{
				repeat = false;
				try
				{
					EhError = null;
					Message = "Preberám výmenný lístok...";
					result = await Service.PrevezmiVymennyListokAsync(new PrevezmiVymennyListokVstup { IdPrZs = PatientJruz, IdVymennehoListku = CurrentExchangeDoc.IdVymennehoListku });
					
					// A null result or a response marked as an error or warning counts as failed,
					// and the user is asked whether to retry.
					if (result == null || ((result.ResponseMessage != null) && ((result.ResponseMessage.Type == MessageType.Error) || (result.ResponseMessage.Type == MessageType.Warning))))
					{
						EhError = result?.ResponseMessage ?? new ErrorMessage("Nepodarilo sa prevziať výmenný lístok.");
						repeat = DialogService.ShowQuestion(
							"Nepodarilo sa prevziať výmenný lístok.\nChcete sa o to pokúsiť znova?",
							"Chyba pri preberaní výmenného lístka",
							MessageBoxButton.YesNo) == MessageBoxResult.Yes;
					}

					// A warning response is not an error, so it gets both the retry question above
					// and this success message. The access end date comes from the response.
					if (result != null && result.ResponseMessage?.Type != MessageType.Error)
					{
						DialogService.ShowInformation("Získali ste prístup k zdravotnej dokumentácii pacienta" +
						                              $" do {result.DatumPlatnostiDo}.", "Výmenný lístok bol úspešne prevzatý");
					}
				}
				catch (EhException ex)
				{
					EhError = ex.EhError;
					Logger?.Error(ex, nameof(SendExchangeDocAcceptanceAsync));

					// When the description contains this error code, the user is told the document
					// was already accepted, and no retry is offered.
					if (EhError.Description?.Contains("E100110") ?? false)
					{
						// DateTime.MinValue means no end date could be read. The message then says
						// the original access period still applies.
						var dateTime = ParseAcknowledgeValidityDateTime(EhError.Description);
						FormattableString knownValidity = $"\nPlatnosť súhlasu pre prístup k dokumentácii platí do {dateTime:g}";
						// The end date is formatted with the short general pattern in Slovak
						// culture, whatever the current culture is.
						CultureInfo culture = CultureInfo.GetCultureInfo("sk-SK");
						var message = "Výmenný lístok ste už prevzali, opätovné prevzatie nie je možné."
							+ (dateTime == DateTime.MinValue ? "\nPlatí pôvodná lehota na voľný prístup k dokumentácii pacienta." : knownValidity.ToString(culture));
						DialogService.ShowInformation(message, "Výmenný lístok ste už prevzali");
					}
					else
					{
						// Other service errors warn that the work can go on without the
						// documentation access. No is the default answer, and only Yes retries.
						repeat = DialogService.ShowWarning("Nepodarilo sa prevziať výmenný lístok.\n\nMôžete pokračovať v práci, údaje z výmenného lístka sa prenesú do aktuálneho vyšetrenia, ale prístup k pacientovej dokumentácii budete musieť získať použitím jeho eID karty (občianskeho preukazu s čipom) a získaním jeho súhlasu počas vyhľadávania.\n\nChcete sa pokúsiť o prevzatie znova?",
							"Chyba pri preberaní výmenného lístka", MessageBoxButton.YesNo, MessageBoxResult.No) == MessageBoxResult.Yes;
					}
				}
				catch (Exception ex)
				{
					EhError = new ErrorMessage(ex.Message, "Chyba pri preberaní výmenného lístka");
					Logger?.Error(ex, nameof(SendExchangeDocAcceptanceAsync));

					repeat = DialogService.ShowWarning("Nepodarilo sa prevziať výmenný lístok.\n\nMôžete pokračovať v práci, údaje z výmenného lístka sa prenesú do aktuálneho vyšetrenia, ale prístup k pacientovej dokumentácii budete musieť získať použitím jeho eID karty (občianskeho preukazu s čipom) a získaním jeho súhlasu počas vyhľadávania.\n\nChcete sa pokúsiť o prevzatie znova?",
						"Chyba pri preberaní výmenného lístka", MessageBoxButton.YesNo, MessageBoxResult.No) == MessageBoxResult.Yes;
				}
				finally
				{
					// base.Message is used directly because the overridden Message setter ignores
					// values while the list has items.
					IsBusy  = false;
					base.Message = string.Empty;
				}
			}
			while (repeat);

			Logger?.Trace("SendExchangeDocAcceptanceAsync END");
		}

		/// <summary>
		/// Extracts the end date as the text between the marker phrase and the closing
		/// error-description tag. Any failure to find, cut or parse it returns DateTime.MinValue.
		/// </summary>
		private static DateTime ParseAcknowledgeValidityDateTime(string descriptionXml)
		{
			DateTime dateTime = DateTime.MinValue;
			try
			{
				int startDate = descriptionXml.IndexOf("Platnost suhlasu pre vymenny listok: ") + "Platnost suhlasu pre vymenny listok: ".Length;
				string text = descriptionXml.Substring(startDate, descriptionXml.IndexOf("</popisChyby>") - startDate);
				// DateTime.Parse uses the current culture to read the extracted text.
				dateTime = DateTime.Parse(text);
			}
			catch
			{
				// ignored
			}
			return dateTime;
		}

		/// <summary>
		/// Failures are only logged, so leaving the dialog never fails because of printing
		/// settings.
		/// </summary>
		private static void ResetPrinterSettings(InternetExplorerPageSetup printerSettingsBackup)
		{
			Logger?.Trace("ResetPrinterSettings BEGIN");

			try
			{
				PrinterHelpers.SetInternetExplorerPageSetup(printerSettingsBackup);
			}
			catch (Exception ex)
			{
				Logger?.Error(ex, nameof(ResetPrinterSettings));
			}
			Logger?.Trace("ResetPrinterSettings END");
		}

		protected override Task OnDialogUnloadedAsync()
		{
			// Releases the loaded items when the dialog unloads, before the base cleanup runs.
			Items.Clear();
			return base.OnDialogUnloadedAsync();
		}

		/// <summary>
		/// Counters behind IsBusyDownload and IsBusy, and the page setup saved on arrival for
		/// LeaveAsync to restore.
		/// </summary>
		private int _isBusyDownloadCount = 0;
		private int _isBusyCount = 0;
		private InternetExplorerPageSetup _printerSettingsBackup;

		/// <summary>
		/// Správa aktuálna správa iba pre prázdny zoznam
		/// </summary>
		public override string Message
		{
			get => base.Message;
			set
			{
				// Progress texts show only over an empty list. While items are shown, assignments
				// are dropped so they do not cover the results.
				if (!HasItems)
				{
					base.Message = value;
				}
			}
		}

		/// <summary>
		/// Načítanie zoznamu záznamov o vyšetreniach
		/// </summary>
		/// <param name="searchCriteria">Parambetre pre vyhľadávanie</param>
		/// <param name="examSearchType">Spôsob vyhľadávania (popis výberu)</param>
		/// <param name="procName">Názov spúšťajúcej metódy pre logovanie</param>
		private async Task LoadDataInternalAsync(VyhladajZaznamyOVysetreniachVstup searchCriteria, ExamSearchType examSearchType, string procName)
		{
			// Exchange-document searches and all other search types take separate query and
			// processing paths, but share the same paging model.
			if (examSearchType == ExamSearchType.ExchangeDoc)
			{
				await LoadExchangeDocAsync(searchCriteria, procName);
			}
			else
			{
				await LoadExamsAsync(searchCriteria, examSearchType, procName);
			}
		}

		private async Task LoadExamsAsync(VyhladajZaznamyOVysetreniachVstup searchCriteria, ExamSearchType examSearchType, string procName)
		{
			IsBusy   = true;
			EhError = null;

			try
			{
				Message = "Načítavam vyšetrenia z eZdravia...";

				// The paging model is given a query delegate, a processing delegate and a selector
				// for the records of one page. The casts rely on the paging model passing back the
				// criteria object given here.
				await PagingVm.RunNewQueryAsync(searchCriteria,
					c => QueryExamsAsync((VyhladajZaznamyOVysetreniachVstup)c),
					(c, r) => ProcessExamsResultsAsync((VyhladajZaznamyOVysetreniachVstup)c, r),
					o => {return o.ZaznamyOVysetreniach;});
				// Stored only after the query returned without an exception, so a failed search
				// keeps the previous type.
				ActiveExamSearchType = examSearchType;
			}
			catch (EhException ex)
			{
				EhError = ex.EhError;
				Logger?.Error(ex, procName ?? "");
			}
			catch (Exception ex)
			{
				EhError = new ErrorMessage(ex.Message, "Chyba pri načítaní záznamov");
				Logger?.Error(ex, procName ?? "");
			}
			finally
			{
				IsBusy  = false;
				base.Message = string.Empty;
			}
		}

		/// <summary>
		/// Zisťovaná záznamov z NZIS
		/// </summary>
		/// <param name="searchCriteria">Vstupné parametre pre zisťovanie záznamov</param>
		/// <returns>Výstup zo zisťovania z NZIS</returns>
		private async Task<VyhladajZaznamyOVysetreniachVystup> QueryExamsAsync(VyhladajZaznamyOVysetreniachVstup searchCriteria)
		{
			// When the criteria carry no patient, the query waits for the patient lookup. If it
			// still finds none, the query returns null without calling the service.
			if (string.IsNullOrWhiteSpace(searchCriteria.IdPrZs.Value))
			{
				await InitFilterPatientAsync(true);
				if (PatientJruz == default)
				{
					return null;
				}
				// The identifier is written into the criteria object, so later pages and reloads
				// reuse it without another lookup.
				searchCriteria.IdPrZs = PatientJruz;
			}

			// The search runs through the consent wrapper, here with no owner or logger, unlike
			// the exchange-document query.
			return await ConsentCriteriaVm.QueryWithConsentAsync(
				async () => await Service.VyhladajZaznamyOVysetreniachAsync(searchCriteria),
				null,
				null);
		}

		private async Task ProcessExamsResultsAsync(VyhladajZaznamyOVysetreniachVstup searchCriteria, VyhladajZaznamyOVysetreniachVystup output)
		{
			// Cleared first so that a change is raised even when a reload passes the same criteria
			// object, which refreshes CanReload and the title.
			ActiveFilter = null;

			ActiveFilter = searchCriteria;
			// The response message is kept even for successful responses, so warnings reach the
			// view.
			EhError     = output.ResponseMessage;

			IList<ZaznamOVysetreniBase> ehExams = output.ZaznamyOVysetreniach;

			// With no records, the method returns before AssignData and IsLoaded, so the previous
			// list stays unless ResetResults cleared it earlier.
			if (ehExams.Count == 0)
			{
				return;
			}

			Message = "Spracovávam načítané údaje...";

			IList<ExamsSearchResultBase> models = new List<ExamsSearchResultBase>();

			foreach (ZaznamOVysetreniBase item in ehExams)
			{
				// Records are converted one at a time, so the model order follows the service
				// order.
				var model = await GetExamsSearchResultAsync(item, PatientJruz);
				models.Add(model);
			}
			AssignData(models);
			IsLoaded = true;

			// Po nastavení zoznamu vyberieme prvú položku
			if (HasItems)
			{
				// The first item is selected only after AssignData, because Items is empty before
				// that.
				CurrentItem = Items[0];
			}
		}

		private void ResetResults()
		{
			// Clearing the exchange document first also clears CurrentItem through its setter. The
			// next line clears it again for the case where no document was selected.
			CurrentExchangeDoc = null;
			CurrentItem = null;

			ExchangeDocs.Clear();
			Items.Clear();
		}

		/// <summary>
		/// Same flow as LoadExamsAsync. The progress text is set in QueryExchangeDocsAsync, because
		/// it depends on the criteria.
		/// </summary>
		private async Task LoadExchangeDocAsync(VyhladajZaznamyOVysetreniachVstup searchCriteria, string procName)
		{
			IsBusy   = true;
			EhError = null;

			try
			{
				await PagingVm.RunNewQueryAsync(searchCriteria,
					c => QueryExchangeDocsAsync((VyhladajZaznamyOVysetreniachVstup)c),
					(c, r) => ProcessExchangeDocsResultsAsync((VyhladajZaznamyOVysetreniachVstup)c, r),
					o => { return o.ZaznamyOVysetreniach; });
				// Fixed to ExchangeDoc, whatever type the caller passed, once the query completes
				// without an exception.
				ActiveExamSearchType = ExamSearchType.ExchangeDoc;
			}
			catch (EhException ex)
			{
				EhError = ex.EhError;
				Logger?.Error(ex, procName ?? "");
			}
			catch (Exception ex)
			{
				EhError = new ErrorMessage(ex.Message, "Chyba pri načítaní záznamov");
				Logger?.Error(ex, procName ?? "");
			}
			finally
			{
				IsBusy  = false;
				base.Message = string.Empty;
			}
		}

		/// <summary>
		/// Zisťovaná výmenných lístkov z NZIS
		/// </summary>
		/// <param name="searchCriteria">Vstupné parametre pre zisťovanie záznamov</param>
		/// <returns>Výstup zo zisťovania z NZIS</returns>
		private async Task<VyhladajZaznamyOVysetreniachVystup> QueryExchangeDocsAsync(VyhladajZaznamyOVysetreniachVstup searchCriteria)
		{
			if (string.IsNullOrWhiteSpace(searchCriteria.IdPrZs.Value))
			{
				await InitFilterPatientAsync(true);
				if (PatientJruz == default)
				{
					return null;
				}
				searchCriteria.IdPrZs = PatientJruz;
			}

			// Exchange-document searches need a response type. Without one, this throws
			// NotSupportedException instead of querying.
			if (!searchCriteria.TypOdpovedeOdporucanehoVysetrenia.HasValue)
			{
				throw new NotSupportedException("TypOdpovede nie je nastavený pre neprebraté výmenné lístky.");
			}

			// Maps the exam criteria to the requester query, reusing the document ID, patient,
			// paging and response type.
			var sc = new VyhladajZaznamyOVysetreniPreZiadatelaVstup
			{
				IdOdporucaniaNaVysetrenie	= searchCriteria.IdVymennehoListku
				, IdPrZs						= searchCriteria.IdPrZs
				, Strankovanie				= searchCriteria.Strankovanie
				, TypOdpovede				= searchCriteria.TypOdpovedeOdporucanehoVysetrenia.Value
			};

			string description = string.Empty;

			// Example: no document ID and type VymennyListok gives a message naming the doctor's
			// department specialization. Any other combination names the document's ext ID.
			bool isSearchingOwnSpecializationExchangeDoc = IsSearchingOwnSpecializationExchangeDoc(sc);

			if (isSearchingOwnSpecializationExchangeDoc)
			{
				description = $" pre špecializáciu '{Service.Client.HealthProfessionalInformations.DepartmentSpecialization?.DisplayName}'";
			}
			else if (!isSearchingOwnSpecializationExchangeDoc)
			{
				description = $" s Ext ID '{sc.IdOdporucaniaNaVysetrenie?.Value}'";
			}

			Message = $"Hľadám výmenný lístok{description}...";

			// Unlike the exam query, the consent wrapper here gets this section and the logger.
			return await ConsentCriteriaVm.QueryWithConsentAsync(
				async () => await Service.VyhladajZaznamyOVysetreniPreZiadatelaAsync(sc),
				this,
				Logger);
		}

		private async Task ProcessExchangeDocsResultsAsync(VyhladajZaznamyOVysetreniachVstup searchCriteria, VyhladajZaznamyOVysetreniachVystup output)
		{
			ActiveFilter = null;

			// Cleared and set again so that a change is raised even for the same criteria object,
			// as in ProcessExamsResultsAsync.
			ActiveFilter = searchCriteria;
			EhError     = output.ResponseMessage;

			IList<ZaznamOVysetreniBase> ehExams = output.ZaznamyOVysetreniach;

			if (ehExams.Count == 0)
			{
				return;
			}

			Message = "Spracovávam načítané údaje...";

			// Pre každý záznam sa musí preniesť aj list odporúčaní na vyšetrenie
			// To si zavoláme v GetExamsSearchResultAsync
			IList<ExamsSearchResultBase> models = new List<ExamsSearchResultBase>();

			foreach (ZaznamOVysetreniBase item in ehExams)
			{
				var model = await GetExamsSearchResultAsync(item, PatientJruz);
				models.Add(model);
			}
			AssignData(models);
			// Runs after AssignData so that the documents it collects belong to the exams now
			// listed. Selection then depends on both lists.
			AssignDataExchangeDocs(models);

			IsLoaded = true;

			// Called only when records came back. The empty case returned earlier and keeps the
			// current selection.
			SelectCurrentItemsForExchangeDocSearch();
		}

		/// <summary>
		/// Priradenie záznamov pre výmenné lístky
		/// </summary>
		/// <param name="models"></param>
		private void AssignDataExchangeDocs(IList<ExamsSearchResultBase> models)
		{
			// A result search (Vysledok) returns records that answer documents, so ExchangeDocs is
			// left untouched, not even cleared.
			if (ActiveFilter.TypOdpovedeOdporucanehoVysetrenia == TypOdpovedeOdporucanehoVysetrenia.Vysledok)
			{
				// Vyhľadávanie s výsledkami sa neviaže na výmenný lístok, ale na odpoveď na výmenný lístok,
				// takže do zoznamu výmenných lístkov nestačí pridať VL.
				// Načítavajú sa iba záznamy, takže v tomto prípade neukladáme výmenné lístky.
				return;
			}
			ExchangeDocs.Clear();
			// Notifications are suspended while documents from several exams are added and resumed
			// after, so the view refreshes once.
			ExchangeDocs.SuspendCollectionChangeNotification();

			// Vytiahni VL
			foreach (ExamsSearchResultBase exam in models)
			{
				if (exam is ExamsSearchResultOdborne { EhExchangeDocs: { Count: > 0 } exchangeDocs })
				{
					// Without a document ID, only documents addressed to the logged-in doctor's
					// department specialization are kept. With an ID, every document of each exam
					// is taken.
					if (ActiveFilter.IdVymennehoListku == null)
					{
						ExchangeDocs.AddItems(exchangeDocs
							.Where(x => x.OdborneZameranie == Service.Client.HealthProfessionalInformations
								.DepartmentSpecialization)
							.ToList());
					}
					else
					{
						ExchangeDocs.AddItems(exchangeDocs);
					}
				}
			}
			ExchangeDocs.ResumeCollectionChangeNotification();
		}

		/// <summary>
		/// Vyber prvý záznam alebo prvý výmenný lístok v závislosti od typu vyhľadávania
		/// </summary>
		private void SelectCurrentItemsForExchangeDocSearch()
		{
			// With no items, nothing is selected and the earlier selection stays.
			if (!HasItems)
			{
				// Pre prázdny výpis nemusíme nič robiť
				return;
			}

			// A result search selects the first record directly, since no documents were
			// collected.
			if (ActiveFilter.TypOdpovedeOdporucanehoVysetrenia == TypOdpovedeOdporucanehoVysetrenia.Vysledok)
			{
				CurrentExchangeDoc = null;
				CurrentItem        = Items[0];
			}
			else if (ExchangeDocs.Count > 0)
			{
				// Selecting the first document also selects, through the CurrentExchangeDoc
				// setter, the exam or answering record linked to it.
				CurrentExchangeDoc = ExchangeDocs[0];
			}
			else
			{
				CurrentExchangeDoc = null;
			}
		}

		/// <summary>
		/// True only when no document ID is given and the response type is VymennyListok. Used
		/// solely to choose the progress message.
		/// </summary>
		private static bool IsSearchingOwnSpecializationExchangeDoc(VyhladajZaznamyOVysetreniPreZiadatelaVstup searchCriteria)
		{
			// Ak nie je zadaný ID Výmenného lístka a nehľadá sa aj odpoveď na výmenný lístok,
			// znamená to, že hľadá lekár všetky výmenné lístky pre svoju špecializáciu, t. j.
			// filter berie z Odbornovsti aktuálne załogovaného lekára
			return searchCriteria.IdOdporucaniaNaVysetrenie == null
			       && searchCriteria.TypOdpovede == TypOdpovedeOdporucanehoVysetrenia.VymennyListok;
		}

		#endregion
	}
}
