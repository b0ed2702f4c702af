/*
 * View model for one blood pressure record (KrvnyTlak) among the objective findings of the patient
 * summary. Each property reads from the wrapped model and writes back into it, raising a change
 * notification only when the value differs. Pressure and pulse values live in Mnozstvo quantity
 * objects that the setters create on first write. Each new quantity gets whatever
 * DefaultPressureUnit or DefaultPulseUnit holds at that moment. The three measurement lists are
 * plain settable properties for the owning code to fill, and the IDataErrorInfo indexer checks
 * only the observation date.
 */
using NLog;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Ui.Data;
using SelroLor.Wpf.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    /// <summary>
    /// ViewModel položky „Krvný tlak“ v sumári „Výsledky vyšetrení Objektívne nálezy“.
    /// </summary>
    public class VysledkyVysetreniObjektivneNalezyItemViewModel : ItemViewModelBase<KrvnyTlak>, IDataErrorInfo
    {
        #region Public Properties

        /// <summary>
        /// Príznak, či daná položka zoznamu sa môže editovať.
        /// </summary>
        public override bool IsEditable => false;

        /// <summary>
        /// Nadpis položky.
        /// </summary>
        public override string Title => "Krvný tlak";

        #region Údaje o prvku v JRUZ-e (ID, atď.)

        /// <summary>
        /// Extern ID prvku v JRUZ-e.
        /// </summary>
        public JruzExtId ExtId => Model?.Id ?? default(JruzExtId);

        /// <summary>
        /// Stav záznamu v JRUZ-e.
        /// </summary>
        public StavZaznamu RecordState => Model?.StavZaznamu ?? StavZaznamu.Platny;

        /// <summary>
        /// Zmena stavu záznamu v JRUZ-e.
        /// </summary>
        public ZmenaStavuZaznamu RecordStateChange => Model?.ZmenaStavuZaznamu;

        #endregion Údaje o prvku v JRUZ-e (ID, atď.)

        #region Vlastnosti modelu

        /// <summary>
        /// Vlastnosť modelu: OkolnostiMerania:JruzCodingSchemeEntry
        /// </summary>
        public JruzCodingSchemeEntry? MeasurementCondition
        {
            // Unlike the blood group item, these coding entries are stored exactly as given, null
            // included, with no default substitution.
            get => Model?.OkolnostiMerania;
            set
            {
                // Each setter returns without a change when EnsureModelExists reports false.
                if (!EnsureModelExists())
                    return;

                if (value != Model?.OkolnostiMerania)
                {
                    Model.OkolnostiMerania = value;

                    RaisePropertyChanged(nameof(MeasurementCondition));
                }
            }
        }

        /// <summary>
        /// Vlastnosť modelu: MetodaMerania:JruzCodingSchemeEntry
        /// </summary>
        public JruzCodingSchemeEntry? MeasurementMethod
        {
            get => Model?.MetodaMerania;
            set
            {
                if (!EnsureModelExists())
                    return;

                if (value != Model?.MetodaMerania)
                {
                    Model.MetodaMerania = value;

                    RaisePropertyChanged(nameof(MeasurementMethod));
                }
            }
        }

        /// <summary>
        /// Vlastnosť modelu: MiestoMerania:JruzCodingSchemeEntry
        /// </summary>
        public JruzCodingSchemeEntry? MeasurementPlace
        {
            get => Model?.MiestoMerania;
            set
            {
                if (!EnsureModelExists())
                    return;

                if (value != Model?.MiestoMerania)
                {
                    Model.MiestoMerania = value;

                    RaisePropertyChanged(nameof(MeasurementPlace));
                }
            }
        }

        /// <summary>
        /// Vlastnosť modelu: SystolickyTlak:double
        /// </summary>
        public double SystolicPressure
        {
            // A missing quantity or missing value reads as 0.
            get => Model?.SystolickyTlak?.Hodnota ?? 0;
            set
            {
                if (!EnsureModelExists())
                    return;

                // The quantity is created on first write with the default pressure unit. For
                // example, setting 120 on a record without SystolickyTlak first creates a Mnozstvo
                // with Jednotka = DefaultPressureUnit, then stores 120. Writing 0 also creates the
                // quantity.
                if (Model.SystolickyTlak == null)
                {
                    Model.SystolickyTlak = new Mnozstvo()
                    {
                        Jednotka = DefaultPressureUnit
                    };
                }

                // Notification is raised only when the stored value actually changes.
                if (Model.SystolickyTlak.Hodnota != value)
                {
                    Model.SystolickyTlak.Hodnota = value;
                    RaisePropertyChanged(nameof(SystolicPressure));
                }
            }
        }

        /// <summary>
        /// Vlastnosť modelu: DiastolickyTlak:double
        /// </summary>
        public double DiastolicPressure
        {
            get => Model?.DiastolickyTlak?.Hodnota ?? 0;
            set
            {
                if (!EnsureModelExists())
                    return;

                // Same lazy creation as the systolic value, stamped with the pressure unit.
                if (Model.DiastolickyTlak == null)
                {
                    Model.DiastolickyTlak = new Mnozstvo()
                    {
                        Jednotka = DefaultPressureUnit
                    };
                }

                if (Model.DiastolickyTlak.Hodnota != value)
                {
                    Model.DiastolickyTlak.Hodnota = value;
                    RaisePropertyChanged(nameof(DiastolicPressure));
                }
            }
        }

        /// <summary>
        /// Vlastnosť modelu: StrednyArterialnyTlak:double
        /// </summary>
        public double MediumArterialPressure
        {
            get => Model?.StrednyArterialnyTlak?.Hodnota ?? 0;
            set
            {
                if (!EnsureModelExists())
                    return;

                // Mean arterial pressure follows the same pattern and also uses the pressure unit.
                if (Model.StrednyArterialnyTlak == null)
                {
                    Model.StrednyArterialnyTlak = new Mnozstvo()
                    {
                        Jednotka = DefaultPressureUnit
                    };
                }

                if (Model.StrednyArterialnyTlak.Hodnota != value)
                {
                    Model.StrednyArterialnyTlak.Hodnota = value;
                    RaisePropertyChanged(nameof(MediumArterialPressure));
                }
            }
        }

        /// <summary>
        /// Vlastnosť modelu: Pulz:double
        /// </summary>
        public double Pulse
        {
            get => Model?.Pulz?.Hodnota ?? 0;
            set
            {
                if (!EnsureModelExists())
                    return;

                if (Model.Pulz == null)
                {
                    // Pulse is the one quantity that takes DefaultPulseUnit instead of the
                    // pressure unit.
                    Model.Pulz = new Mnozstvo()
                    {
                        Jednotka = DefaultPulseUnit
                    };
                }

                if (Model.Pulz.Hodnota != value)
                {
                    Model.Pulz.Hodnota = value;
                    RaisePropertyChanged(nameof(Pulse));
                }
            }
        }

        /// <summary>
        /// Vlastnosť modelu: Poznamka:string
        /// </summary>
        public string Note
        {
            // Returns null without a model; the setter writes only when the text differs.
            get => Model?.Poznamka;
            set
            {
                if (!EnsureModelExists())
                    return;

                if (Model.Poznamka != value)
                {
                    Model.Poznamka = value;

                    RaisePropertyChanged(nameof(Note));
                }
            }
        }

        /// <summary>
        /// Vlastnosť modelu: DatumMerania:DateTime
        /// </summary>
        public DateTime? ObservationDate
        {
            // The measurement date passes through the required-value getter, as in the other
            // result items.
            get => RequiredDateTimeGetter(Model?.DatumMerania);
            set
            {
                if (!EnsureModelExists())
                    return;

                if (value != Model.DatumMerania)
                {
                    // A cleared date is stored as DateTime.MinValue, the default that
                    // GetValueOrDefault returns for DateTime.
                    Model.DatumMerania = value.GetValueOrDefault();

                    RaisePropertyChanged(nameof(ObservationDate));
                }
            }
        }

        #endregion

        #region Helper Vlastnosti

        /// <summary>
        /// These units are read only when a setter has to create a missing quantity. Changing them
        /// later does not relabel quantities that already exist. The internal setter limits
        /// assignment to code in this assembly.
        /// </summary>
        public JruzCodingSchemeEntry DefaultPressureUnit { get; internal set; }
        public JruzCodingSchemeEntry DefaultPulseUnit { get; internal set; }

        #endregion

        #region Datové zdroje

        /// <summary>
        /// Okolnosti merania
        /// </summary>
        public ObservableCollection<JruzCodingSchemeEntry> MeasurementConditions { get; set; }

        /// <summary>
        /// Metóda merania
        /// </summary>
        public ObservableCollection<JruzCodingSchemeEntry> MeasurementMethods { get; set; }

        /// <summary>
        /// Miesto merania
        /// </summary>
        public ObservableCollection<JruzCodingSchemeEntry> MeasurementPlaces { get; set; }

        #endregion

        #endregion

        #region Constructors and Initialization

        public VysledkyVysetreniObjektivneNalezyItemViewModel(KrvnyTlak model) : base(model)
        {
            // noop
        }
        #endregion

        #region Validation

        /// <summary>
        /// Validácia
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string this[string name]
        {
            get
            {
                // Only ObservationDate is validated; pressures, pulse and the measurement entries
                // always report no error.
                string result = string.Empty;

                switch (name)
                {
                    case nameof(ObservationDate):
                        result = ViewModelHelper.CheckDate(ObservationDate, "Dátum");
                        break;

                }

                return result;
            }
        }

        /// <summary>
        /// No object-level error is reported; validation is per property only.
        /// </summary>
        public string Error => string.Empty;

        #endregion
    }
}
