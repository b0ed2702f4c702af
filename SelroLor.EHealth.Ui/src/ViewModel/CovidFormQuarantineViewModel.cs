/*
 * Binds the quarantine details of a CovidForm: type, start and end dates, quarantine address with
 * coordinates, household size and contagion concerns. Every property reads through to the model
 * and writes back only after EnsureModel succeeds and the value has changed, then raises a change
 * notice. Two lazily created commands fill the quarantine address from the permanent or temporary
 * address fields of the same model, going through these setters. The indexer validates only the
 * address strings and the coordinates; the other properties get no checks.
 */
#region Usings

using System;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Ui.Model;
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight.Command;
using SelroLor.Wpf.ViewModels;

#endregion

namespace SelroLor.EHealth.Ui.ViewModel
{
    public class CovidFormQuarantineViewModel : CovidFormSectionViewModelBase
    {
        #region Constructors

        public CovidFormQuarantineViewModel(CovidForm model) : base(model, "Karanténa")
        {
        }


        #endregion

        /// <summary>
        /// Nothing in this class fills the collection; it stays null until assigned from outside.
        /// </summary>
        public ObservableCollection<Country> Countries { get; set; }

        #region Quarantine
        public QuarantineType? QuarantineType
        {
            // With no model this reads as null, so bound controls show no selection.
            get => Model?.QuarantineType;
            set
            {
                // Without a model the setter ignores the value and raises nothing; every setter in
                // this class starts with the same guard.
                if (!EnsureModel())
                    return;

                if (Model.QuarantineType == value)
                    return;

                Model.QuarantineType = value;

                RaisePropertyChanged(nameof(QuarantineType));
            }
        }

        public DateTime? QuarantineStart
        {
            get => Model?.QuarantineStart;
            set
            {
                if (!EnsureModel())
                    return;

                if (Model.QuarantineStart == value)
                    return;

                Model.QuarantineStart = value;

                RaisePropertyChanged(nameof(QuarantineStart));
            }
        }

        public DateTime? QuarantineEnd
        {
            get => Model?.QuarantineEnd;
            set
            {
                if (!EnsureModel())
                    return;

                if (Model.QuarantineEnd == value)
                    return;

                Model.QuarantineEnd = value;

                RaisePropertyChanged(nameof(QuarantineEnd));
            }
        }

        public string QuarantineAddressCountry
        {
            get => Model?.QuarantineAddressCountry;
            set
            {
                if (!EnsureModel())
                    return;

                if (Model.QuarantineAddressCountry == value)
                    return;

                Model.QuarantineAddressCountry = value;

                RaisePropertyChanged(nameof(QuarantineAddressCountry));
            }
        }

        public string QuarantineAddressCity
        {
            get => Model?.QuarantineAddressCity;
            set
            {
                if (!EnsureModel())
                    return;

                if (Model.QuarantineAddressCity == value)
                    return;

                Model.QuarantineAddressCity = value;

                RaisePropertyChanged(nameof(QuarantineAddressCity));
            }
        }

        public string QuarantineAddressZipCode
        {
            get => Model?.QuarantineAddressZipCode;
            set
            {
                if (!EnsureModel())
                    return;

                if (Model.QuarantineAddressZipCode == value)
                    return;

                Model.QuarantineAddressZipCode = value;

                RaisePropertyChanged(nameof(QuarantineAddressZipCode));
            }
        }

        public string QuarantineAddressStreetName
        {
            get => Model?.QuarantineAddressStreetName;
            set
            {
                if (!EnsureModel())
                    return;

                if (Model.QuarantineAddressStreetName == value)
                    return;

                Model.QuarantineAddressStreetName = value;

                RaisePropertyChanged(nameof(QuarantineAddressStreetName));
            }
        }

        public string QuarantineAddressStreetNumber
        {
            get => Model?.QuarantineAddressStreetNumber;
            set
            {
                if (!EnsureModel())
                    return;

                if (Model.QuarantineAddressStreetNumber == value)
                    return;

                Model.QuarantineAddressStreetNumber = value;

                RaisePropertyChanged(nameof(QuarantineAddressStreetNumber));
            }
        }

        /// <summary>
        /// Coordinates are nullable decimals; the indexer validates them through their string form.
        /// </summary>
        public decimal? QuarantineAddressLongitude
        {
            get => Model?.QuarantineAddressLongitude;
            set
            {
                if (!EnsureModel())
                    return;

                if (Model.QuarantineAddressLongitude == value)
                    return;

                Model.QuarantineAddressLongitude = value;

                RaisePropertyChanged(nameof(QuarantineAddressLongitude));
            }
        }

        public decimal? QuarantineAddressLatitude
        {
            get => Model?.QuarantineAddressLatitude;
            set
            {
                if (!EnsureModel())
                    return;

                if (Model.QuarantineAddressLatitude == value)
                    return;

                Model.QuarantineAddressLatitude = value;

                RaisePropertyChanged(nameof(QuarantineAddressLatitude));
            }
        }

        /// <summary>
        /// The household counts are nullable, so an unfilled field stays empty instead of reading
        /// as zero.
        /// </summary>
        public int? HouseHoldPersonsCount
        {
            get => Model?.HouseHoldPersonsCount;
            set
            {
                if (!EnsureModel())
                    return;

                if (Model.HouseHoldPersonsCount == value)
                    return;

                Model.HouseHoldPersonsCount = value;

                RaisePropertyChanged(nameof(HouseHoldPersonsCount));
            }
        }

        public int? HouseHoldRoomsNumber
        {
            get => Model?.HouseHoldRoomsNumber;
            set
            {
                if (!EnsureModel())
                    return;

                if (Model.HouseHoldRoomsNumber == value)
                    return;

                Model.HouseHoldRoomsNumber = value;

                RaisePropertyChanged(nameof(HouseHoldRoomsNumber));
            }
        }

        /// <summary>
        /// Free text with no case in the indexer, so no length or content check is applied here.
        /// </summary>
        public string ContagionConcernReasons
        {
            get => Model?.ContagionConcernReasons;
            set
            {
                if (!EnsureModel())
                    return;

                if (Model.ContagionConcernReasons == value)
                    return;

                Model.ContagionConcernReasons = value;

                RaisePropertyChanged(nameof(ContagionConcernReasons));
            }
        }
        #endregion

        #region PatientAddress
        /// <summary>
        /// Created on first access and cached, so bindings always get the same command instance.
        /// </summary>
        private RelayCommand _setPermanentAddressCommand;
        /// <summary>
        /// Copies the five permanent address fields into the quarantine address through this view
        /// model's own setters, so each changed field raises its own notification and unchanged
        /// ones are skipped. The command can run only while IsEditableNow is true. Latitude and
        /// longitude keep their previous values.
        /// </summary>
        public RelayCommand SetPermanentAddressCommand { get => _setPermanentAddressCommand ?? (_setPermanentAddressCommand = new RelayCommand(() =>
        {
            QuarantineAddressCity = Model.PermanentAddressCity;
            QuarantineAddressCountry = Model.PermanentAddressCountry;
            QuarantineAddressStreetName = Model.PermanentAddressStreetName;
            QuarantineAddressStreetNumber = Model.PermanentAddressStreetNumber;
            QuarantineAddressZipCode = Model.PermanentAddressZipCode;
        }, () => IsEditableNow)); }

        private RelayCommand _setTemporaryAddressCommand;
        /// <summary>
        /// Works like the permanent-address command but copies the temporary address fields. Both
        /// commands write the same five properties, so the one run last determines the quarantine
        /// address.
        /// </summary>
        public RelayCommand SetTemporaryAddressCommand { get => _setTemporaryAddressCommand ?? (_setTemporaryAddressCommand = new RelayCommand(() =>
        {
            QuarantineAddressCity = Model.TemporaryAddressCity;
            QuarantineAddressCountry = Model.TemporaryAddressCountry;
            QuarantineAddressStreetName = Model.TemporaryAddressStreetName;
            QuarantineAddressStreetNumber = Model.TemporaryAddressStreetNumber;
            QuarantineAddressZipCode = Model.TemporaryAddressZipCode;
        }, () => IsEditableNow)); }

        #endregion

        /// <summary>
        /// Validates one column and returns its message. The earlier entry for the column is
        /// removed first and the new text is given to AddErrorIfNotEmpty at the end.
        /// </summary>
        public override string this[string columnName]
        {
            get
            {
                RemoveErrorIfExists(columnName);

                var texbox = string.Empty;
                var errors = string.Empty;

                switch (columnName)
                {
                    case nameof(QuarantineAddressCountry): // 2
                        texbox = "Karanténa - Krajina";
                        // Every quarantine address field has a lower bound of 0, so unlike the
                        // permanent address it may be left empty. Only the upper limits apply,
                        // here 2 characters for the country.
                        errors += $"\n{ViewModelHelper.CheckTextBoxLength(QuarantineAddressCountry, texbox, 2, 0)}";
                        break;
                    case nameof(QuarantineAddressCity): // 150
                        texbox = "Karanténa - Obec";
                        errors += $"\n{ViewModelHelper.CheckTextBoxLength(QuarantineAddressCity, texbox, 150, 0)}";
                        break;
                    case nameof(QuarantineAddressZipCode): // 7
                        texbox = "Karanténa - PSČ";
                        errors += $"\n{ViewModelHelper.CheckTextBoxLength(QuarantineAddressZipCode, texbox, 7, 0)}";
                        break;
                    case nameof(QuarantineAddressStreetName): // 150
                        texbox = "Karanténa - Ulica";
                        errors += $"\n{ViewModelHelper.CheckTextBoxLength(QuarantineAddressStreetName, texbox, 150, 0)}";
                        break;
                    case nameof(QuarantineAddressStreetNumber): // 150
                        texbox = "Karanténa - Číslo popisné";
                        errors += $"\n{ViewModelHelper.CheckTextBoxLength(QuarantineAddressStreetNumber, texbox, 150, 0)}";
                        break;
                    case nameof(QuarantineAddressLongitude):
                        texbox = "Karanténa - Zemepisná dĺžka";
                        // Coordinates go through the base-class CheckDecimalNumber in string form,
                        // with 10 and 8 for longitude. A null coordinate is passed as null, and
                        // the result is appended without a newline prefix.
                        errors += CheckDecimalNumber(QuarantineAddressLongitude?.ToString(), texbox, 10, 8);
                        break;
                    case nameof(QuarantineAddressLatitude):
                        texbox = "Karanténa - Zemepisná šírka";
                        // Latitude is checked with 11 and 8 instead of longitude's 10 and 8.
                        errors += CheckDecimalNumber(QuarantineAddressLatitude?.ToString(), texbox, 11, 8);
                        break;
                }

                errors = AddErrorIfNotEmpty(columnName, errors);

                return errors;
            }
        }
    }
}
