/*
 * Binds the ordering details of a CovidForm (diagnosis, requested test, order time, triage and
 * planned operation date) and validates two of them. Setters write through to the model only after
 * EnsureModel succeeds and only on a real change. The indexer checks the diagnosis against two
 * accepted codes and checks the requested test for emptiness and length. When a model is assigned,
 * a blank requested test is first filled with a default test name so the field is not blank when
 * shown.
 */
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Ui.Model;
using SelroLor.Wpf.ViewModels;
namespace SelroLor.EHealth.Ui.ViewModel
{
    public class CovidFormOrderViewModel : CovidFormSectionViewModelBase
    {
        /// <summary>
        /// This is a fixed list of diagnosis codes for selection with no public writer; validation
        /// compares against CovidDiagnose1 and CovidDiagnose2, not against this array.
        /// </summary>
        public string[] OrderDiagnoses { get; private set; } = new string[] { "U07.1", "U07.2" };

        public CovidFormOrderViewModel(CovidForm model)
            : base(model, "Objednanie")
        {
        }

        public string OrderDiagnose
        {
            get { return Model?.OrderDiagnose; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.OrderDiagnose != value)
                {
                    // Trimming keeps typed spaces from failing the exact match in validation; a
                    // null value is stored as null.
                    Model.OrderDiagnose = value?.Trim();
                    RaisePropertyChanged("OrderDiagnose");
                }
            }
        }

        public string RequiredScreening
        {
            get { return Model?.RequiredScreening; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.RequiredScreening != value)
                {
                    Model.RequiredScreening = value;
                    RaisePropertyChanged("RequiredScreening");
                }
            }
        }

        public System.DateTime? OrderedAt
        {
            get { return Model?.OrderedAt; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.OrderedAt != value)
                {
                    Model.OrderedAt = value;
                    RaisePropertyChanged("OrderedAt");
                }
            }
        }

        public Triage? Triage
        {
            get { return Model?.Triage; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.Triage != value)
                {
                    Model.Triage = value;
                    RaisePropertyChanged("Triage");
                }
            }
        }

        public System.DateTime? PlannedOperationDate
        {
            get { return Model?.PlannedOperationDate; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.PlannedOperationDate != value)
                {
                    Model.PlannedOperationDate = value;
                    RaisePropertyChanged("PlannedOperationDate");
                }
            }
        }



        public override string this[string columnName]
        {
            get
            {
                RemoveErrorIfExists(columnName);

                string label;
                string errorMessage = string.Empty;

                switch (columnName)
                {
                    // A value equal to neither CovidDiagnose1 nor CovidDiagnose2 gets the
                    // allowed-values message on top of whatever the emptiness check adds. The
                    // comparison is exact and ordinal, so a value that differs only in letter case
                    // fails.
                    case "OrderDiagnose":
                        label = "Diagnóza";
                        errorMessage += $"\n{ViewModelHelper.CheckTextBoxIsEmpty(OrderDiagnose, label)}";
                        if (OrderDiagnose != CovidDiagnose1 && OrderDiagnose != CovidDiagnose2)
                        {
                            errorMessage += $"\nPole {label} musí byť buď '{CovidDiagnose1}' alebo '{CovidDiagnose2}'";
                        }
                        break;
                    case "RequiredScreening":
                        label = "Požadovaný test";
                        // The requested test is checked for emptiness and against a length of 50;
                        // the default written in SetModel is 20 characters long.
                        errorMessage += $"\n{ViewModelHelper.CheckTextBoxIsEmpty(RequiredScreening, label)}";
                        errorMessage += $"\n{ViewModelHelper.CheckTextBoxLength(RequiredScreening, label, 50)}";
                        break;
                }
                // Each check's output is joined with a leading newline even when the check adds
                // nothing, and the result of AddErrorIfNotEmpty is what the indexer returns; any
                // other column name reaches it as an empty string.
                errorMessage = AddErrorIfNotEmpty(columnName, errorMessage);
                return errorMessage;
            }
        }

        protected override void SetModel(CovidForm value)
        {
            // The default is written directly onto the incoming model before base.SetModel runs,
            // bypassing the RequiredScreening setter, so this class raises no separate
            // notification for it. A null model skips the default and is passed on as is.
            if (value != null && string.IsNullOrWhiteSpace(value.RequiredScreening))
            {
                value.RequiredScreening = "SARS-CoV-2 RNA (PCR)";
            }
            base.SetModel(value);
        }
    }
}
