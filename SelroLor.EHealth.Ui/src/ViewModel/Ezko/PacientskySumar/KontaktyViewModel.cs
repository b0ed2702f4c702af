/*
 * Groups four contact sections built from one contact-data result: PatientVm, ContactPersonVms,
 * PreferredHealthProVms and PatientAdvancedVm. The constructor stores the model, creates the
 * sections, hands them the data and makes PatientVm current. LoadDataAsync then has each section
 * run AssignDataAsync, one after another. PatientJruz is pushed down to three of the sections.
 */
using System.Threading.Tasks;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Params;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    public class KontaktyViewModel
        : FolderSectionViewModel
    {
        #region CRUTCH

        private KontaktyKontaktneOsobyViewModel ContactPersonVms { get; set; }
        private KontaktyPrijimatelZsViewModel PatientAdvancedVm { get; set; }
        private KontaktyPacientViewModel PatientVm { get; set; }

        private KontaktyPreferovaniZdravotnickiPracovniciViewModel PreferredHealthProVms
        {
            get;
            set;
        }

        #endregion CRUTCH
        public KontaktyViewModel(
            DajPacientskySumarKontaktneUdajeVystup model
            , bool isOwnPatient
            )
        {
            // The model is stored first so that CreateSections can build the sections from it.
            Model = model;

            IsOwnPatient = isOwnPatient;

            // Sections are built from Model. That is null if the constructor received null.
            CreateSections();

            // SetData returns early on null, so with a null model the sections keep the null they
            // were built with.
            SetData(model);

            CurrentSection = PatientVm;
        }
        public override string Title => "Kontakty";

        public override Task LoadDataAsync(object parameter) => TransformToViewDataAsync();

        public void SetData(DajPacientskySumarKontaktneUdajeVystup model)
        {
            // A null result is ignored, which keeps the previous Model and the data already in the
            // sections.
            if (model == null)
                return;

            Model = model;

            PatientVm.SetData(model);
            ContactPersonVms.SetData(model);
            PreferredHealthProVms.SetData(model);

            PatientAdvancedVm.SetData(model);
        }

        private async Task TransformToViewDataAsync()
        {
            if (Model != null)
            {
                // The sections are awaited one at a time in this order. An exception stops the
                // remaining sections from being assigned.
                await PatientVm.AssignDataAsync();
                await ContactPersonVms.AssignDataAsync();
                await PreferredHealthProVms.AssignDataAsync();
                await PatientAdvancedVm.AssignDataAsync();
            }
        }

        protected override void CreateSections()
        {
            // Each section is created and added only while its property is null, so a repeated
            // call adds no duplicates.
            if (PatientVm == null)
                AddSection(PatientVm = new KontaktyPacientViewModel(Model));
            if (ContactPersonVms == null)
                AddSection(ContactPersonVms = new KontaktyKontaktneOsobyViewModel(Model));
            if (PreferredHealthProVms == null)
                AddSection(PreferredHealthProVms = new KontaktyPreferovaniZdravotnickiPracovniciViewModel(Model));
            if (PatientAdvancedVm == null)
                AddSection(PatientAdvancedVm = new KontaktyPrijimatelZsViewModel(Model));
        }

        #region OverrideBaseClass

        /// <summary>
        /// Returns a completed task without touching the sections. Their code lists load only
        /// through LoadDataAsync.
        /// </summary>
        public override Task OnArriveAsync(object parameter)
        {
            return Task.CompletedTask;
        }

        #endregion OverrideBaseClass

        public JruzEntity PatientJruz
        {
            get => PropertyHelper.Get(Model?.IdPrZs ?? default(JruzEntity));
            set
            {
                // PatientAdvancedVm is not given the value. Only the other three sections receive
                // it.
                PropertyHelper.Set(value);
                PatientVm.PatientJruz = value;
                ContactPersonVms.PatientJruz = value;
                PreferredHealthProVms.PatientJruz = value;
            }
        }

        public bool IsOwnPatient
        {
            get => PropertyHelper.Get(false);
            set => PropertyHelper.Set(value);
        }

        public DajPacientskySumarKontaktneUdajeVystup Model { get; private set; }
    }
}
