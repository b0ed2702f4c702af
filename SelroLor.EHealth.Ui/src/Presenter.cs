/*
 * Opens e-Health pickers, dialogs and windows for a host application. The constructor puts a
 * shared database, service and dialog service into the global SimpleIoc container, but only those
 * not already registered. It records which ones it added, so Deinit removes only those. Most Show
 * and Choose methods build a view model and hand it, with an optional parameter, to the dialog
 * service resolved from the container. The obsolete overloads instead wrap the view model in
 * MainWindowViewModel and show it against an owner handle or window.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Ui.Data;
using SelroLor.Wpf.Dialogs;
using SelroLor.EHealth.Ui.ViewModel;
using SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar;
using SelroLor.EHealth.Ui.ViewModels.BirthGrant;
using SelroLor.EHealth.Ui.ViewModels.SickNote;
using SelroLor.Utils;
using SelroLor.Wpf;
using SelroLor.Wpf.Fx;

namespace SelroLor.EHealth.Ui
{
    /// <summary>
    /// Trieda umožňujúca otvoriť všetky potrebné formuláre ako (Show alebo ShowDialog).
    /// </summary>
    public class Presenter : LibClassBase
    {
        /// <summary>
        /// Each flag is true only when this instance performed that registration. Deinit then
        /// leaves registrations made by the host or by another Presenter in place.
        /// </summary>
        private readonly bool _isDialogServiceRegistrar = false;
        private readonly bool _isEHealthDatabaseRegistrar = false;
        private readonly bool _isEHealthServiceRegistrar = false;

        /// <summary>
        /// The first Presenter to register wins. A later Presenter built with a different client
        /// keeps its own Client property, but the container still serves the database and service
        /// built around the earlier client.
        /// </summary>
        public Presenter(EHealthClient client)
            : base()
        {
            // Kept for ShowBirthGrant, which passes it to its view model.
            Client = client;

            if (!SimpleIoc.Default.IsRegistered<IEHealthDatabase>())
            {
                // The instance is created once, here, and the factory lambda captures it, so every
                // resolution returns this same object.
                var database = new EHealthDatabase(client);
                SimpleIoc.Default.Register<IEHealthDatabase>(() => database);

                _isEHealthDatabaseRegistrar = true;
            }

            if (!SimpleIoc.Default.IsRegistered<EHealthService>())
            {
                var service = new EHealthService(client);
                SimpleIoc.Default.Register(() => service);

                _isEHealthServiceRegistrar = true;
            }            

            if (!SimpleIoc.Default.IsRegistered<IDialogService>())
            {
                // Registered by type only, so the container creates the DialogService itself when
                // it is first resolved.
                SimpleIoc.Default.Register<IDialogService, DialogService>();
                _isDialogServiceRegistrar = true;
            }
        }

        public EHealthClient Client { get; }

        /// <summary>
        /// Resolved from the container on every access rather than cached. Calls therefore follow
        /// whatever is registered at that moment, including after Deinit has removed it.
        /// </summary>
        public IDialogService DialogService => SimpleIoc.Default.GetInstance<IDialogService>();

        /// <summary>
        /// Ak odstránime posledný <see cref="Presenter"/>, je potrebné zavolať túto metódu.
        /// Odregistruje statické (globálne) objekty, ktoré zaregistroval tento <see cref="Presenter"/>.
        /// </summary>
        public void Deinit()
        {
            if (_isEHealthDatabaseRegistrar)
            {
                SimpleIoc.Default.Unregister<IEHealthDatabase>();
            }

            if (_isEHealthServiceRegistrar)
            {
                SimpleIoc.Default.Unregister<EHealthService>();
            }

            if (_isDialogServiceRegistrar)
            {
                SimpleIoc.Default.Unregister<IDialogService>();
            }
        }

        public JruzCodingSchemeEntry? ChooseAlergen()
        {
            // Each Choose method passes a fixed scheme identifier string, a title, the extra
            // columns to show and case- and diacritic-insensitive search. The cast yields null
            // whenever the dialog result is not a JruzCodingSchemeEntry.
            return DialogService.ShowDialog(new JruzCodingSchemeListSectionViewModel(
                "1.3.158.00165387.100.10.158",
                "Alergény",
                null,
                AdditionalVisibleFields.None,
                SearchOptions.IgnoreCase | SearchOptions.IgnoreDiacritics,
                null))
                as JruzCodingSchemeEntry?;
        }

        public JruzCodingSchemeEntry? ChooseAtc()
        {
            return DialogService.ShowDialog(new JruzCodingSchemeListSectionViewModel(
                "1.3.158.00165387.100.10.83",
                "ATC",
                null,
                AdditionalVisibleFields.None,
                SearchOptions.IgnoreCase | SearchOptions.IgnoreDiacritics,
                null))
                as JruzCodingSchemeEntry?;
        }

        public JruzCodingSchemeEntry? ChooseBodyPart()
        {
            // Unlike the allergen and ATC pickers, this list also shows each entry's description.
            return DialogService.ShowDialog(new JruzCodingSchemeListSectionViewModel(
                "1.3.158.00165387.100.10.115",
                "Anatomické miesta",
                null,
                AdditionalVisibleFields.Description,
                SearchOptions.IgnoreCase | SearchOptions.IgnoreDiacritics,
                null))
                as JruzCodingSchemeEntry?;
        }

        public JruzCodingSchemeEntry? ChooseMedicalHelper()
        {
            return DialogService.ShowDialog(new JruzCodingSchemeListSectionViewModel( //Volanie  ShowDialog v DialogService.cs
                "1.3.158.00165387.100.10.126",
                "Zdravotnícke pomôcky a implantáty",
                null,
                AdditionalVisibleFields.None,
                SearchOptions.IgnoreCase | SearchOptions.IgnoreDiacritics,
                null))
                as JruzCodingSchemeEntry?;
        }
        
        public JruzCodingSchemeEntry? ChooseDisplayExamModality()
        {
            // This list shows both abbreviation and description columns.
            return DialogService.ShowDialog(new JruzCodingSchemeListSectionViewModel(
                "1.3.158.00165387.100.10.256",
                "Modalita zobrazovacieho vyšetrenia",
                null,
                AdditionalVisibleFields.Abbreviation | AdditionalVisibleFields.Description,
                SearchOptions.IgnoreCase | SearchOptions.IgnoreDiacritics,
                null))
                as JruzCodingSchemeEntry?;
        }

        /// <summary>
        /// A null predicate is passed straight to the view model. A dialog result that is not a
        /// bool becomes false.
        /// </summary>
        public bool ShowAboutBox(Func<Assembly, bool> assembliesFilterPredicate = null) =>
            DialogService.ShowDialog(
                new AboutBoxViewModel(assembliesFilterPredicate), 
                null) as bool? ?? default;

        /// <summary>
        /// The form parameters go to the dialog call as its parameter, not into the view model
        /// constructor.
        /// </summary>
        public bool ShowCovidForm(CovidFormParams formParams) =>
            DialogService.ShowDialog(
                new CovidFormViewModel(), formParams) as bool? ?? default;

        /// <summary>
        /// Deprecated
        /// </summary>
        [Obsolete("Treba prejsť na volanie s parametrom PatientSummaryInput.")]
        public bool ShowPacientskySumar(string patientBirthNumber, bool isOwnPatient)
        {
            // Forwards to the owner-handle overload with a handle of 0.
            return ShowPacientskySumar(patientBirthNumber, isOwnPatient, (long)0);
        }

        /// <summary>
        /// Deprecated.
        /// </summary>
        [Obsolete("Treba prejsť na volanie s parametrom PatientSummaryInput.")]
        public bool ShowPacientskySumar(string patientBirthNumber, bool isOwnPatient, long ownerHwnd)
        {
            // The result is read with .Value rather than defaulted as in the PatientSummaryInput
            // overload.
            return new MainWindowViewModel(
                    new PacientskySumarViewModel(patientBirthNumber, isOwnPatient))
                .ShowVmDialog(ownerHwnd).Value;
        }

        /// <summary>
        /// Deprecated.
        /// </summary>
        [Obsolete("Treba prejsť na volanie s parametrom PatientSummaryInput.")]
        public bool ShowPacientskySumar(string patientBirthNumber, bool isOwnPatient, Window ownerWindow)
        {
            return new MainWindowViewModel(
                    new PacientskySumarViewModel(patientBirthNumber, isOwnPatient))
                .ShowVmDialog(ownerWindow).Value;
        }

        /// <summary>
        /// A null result becomes false through GetValueOrDefault. A non-null result that is not a
        /// bool makes the explicit cast throw InvalidCastException.
        /// </summary>
        public bool ShowPacientskySumar(PatientSummaryInput input) =>
            ((bool?)DialogService.ShowDialog(new PacientskySumarViewModel(input), 
                null)).GetValueOrDefault();

        /// <summary>
        /// Builds the same view model as ShowPacientskySumar(PatientSummaryInput) but returns the
        /// raw dialog result without converting it to bool.
        /// </summary>
        public object? ShowVaccination(PatientSummaryInput input) =>
            DialogService.ShowDialog(new PacientskySumarViewModel(input), 
                null);

        /// <summary>
        /// Returns the dialog's result (false when it gives none).
        /// </summary>
        public bool ShowRequestsManager(EHealthClient eHealthClient)
        {
            // Uses the client passed in, not this Presenter's Client.
            return DialogService.ShowDialog(
                new RequestsManagerViewModel(eHealthClient), 
                null) as bool? ?? false;
        }

        /// <summary>
        /// Deprecated
        /// </summary>
        [Obsolete("Pravdepodobne nikde nepoužité, ak niekto používa, ozvite sa.\nTreba použiť ShowRequestsManager(EHealthClient).")]
        public bool ShowRequestsManager(EHealthClient eHealthClient, long ownerHwnd)
        {
            return new MainWindowViewModel(
                    new RequestsManagerViewModel(eHealthClient))
                .ShowVmDialog(ownerHwnd).Value;
        }

        /// <summary>
        /// Deprecated
        /// </summary>
        [Obsolete("Pravdepodobne nikde nepoužité, ak niekto používa, ozvite sa.\nTreba použiť ShowRequestsManager(EHealthClient).")]
        public bool ShowRequestsManager(EHealthClient eHealthClient, Window ownerWindow)
        {
            return new MainWindowViewModel(
                new RequestsManagerViewModel(eHealthClient))
                .ShowVmDialog(ownerWindow).Value;
        }

        public object? ShowSearchExams(
            ExamsSearchResultInput input, 
            string patientBirthNumber, 
            bool isOwnPatient)
        {
            // Patient identity goes into the view model constructor, while the search input
            // travels as the dialog parameter.
            var vm = new ExamsSearchResultListSectionViewModel(
                patientBirthNumber, 
                isOwnPatient);

            var res = DialogService.ShowDialog(vm, input);
            return res;
        }

        /// <summary>
        /// Vyhľadáva v e-Health zoznam certifikátov o očkovaní.
        /// </summary>
        public object? ShowSearchCovidVaccinationCertificates(
            VaccinationCertificatesSearchResultInput input)
        {
            // The view model takes no constructor arguments; all search input reaches it through
            // the dialog parameter.
            var vm = new VaccinationCertificatesSearchResultListSectionViewModel();

            var res = DialogService.ShowDialog(vm, input);
            return res;
        }

        public object? ShowSickNoteList(SickNoteListInput input)
        {
            // The same input object goes both into the view model constructor and into the dialog
            // call as its parameter.
            var vm = new SickNoteListVm(input);

            var res = DialogService.ShowDialog(vm, input);
            return res;
        }

        public object? ShowBirthGrant(BirthGrantInput input)
        {
            // Uses this Presenter's Client and only the birth number from the input. The whole
            // input still goes to the dialog as its parameter.
            var vm = new BirthGrantEditGetterVm(Client, input.PatientBirthNumber);

            var res = DialogService.ShowDialog(vm, input);
            return res;
        }
    }
}
