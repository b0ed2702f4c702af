/*
 * Binds the permanent address of a CovidForm to the view. Each of the five string properties reads
 * through to the model; each setter calls EnsureModel, ignores unchanged values, writes the model
 * and raises a change notice. The indexer validates one column at a time by length, with a lower
 * bound of 1 on every field, so all five are required. The quarantine address, by contrast,
 * accepts empty input in the same fields. These are the CovidForm fields that the quarantine
 * section's permanent-address command copies from.
 */
#region Usings

using System.Collections.ObjectModel;
using SelroLor.EHealth.Ui.Model;
using SelroLor.Wpf.ViewModels;
using GalaSoft.MvvmLight.Command;

#endregion

namespace SelroLor.EHealth.Ui.ViewModel
{
    public class CovidFormPermanentAddressViewModel : CovidFormSectionViewModelBase
    {
        #region Constructors

        public CovidFormPermanentAddressViewModel(CovidForm model) : base(model, "Trvalé bydlisko")
        {
        }


        #endregion

        /// <summary>
        /// Nothing in this class fills the collection; it stays null until assigned from outside.
        /// </summary>
        public ObservableCollection<Country> Countries { get; set; }

        public string PermanentAddressCountry
        {
            get => Model?.PermanentAddressCountry;
            set
            {
                // Without a model the setter does nothing and raises no notification; the same
                // guard opens every setter here.
                if (!EnsureModel())
                    return;

                if (Model.PermanentAddressCountry == value)
                    return;

                Model.PermanentAddressCountry = value;

                RaisePropertyChanged(nameof(PermanentAddressCountry));
            }
        }

        public string PermanentAddressCity
        {
            get => Model?.PermanentAddressCity;
            set
            {
                if (!EnsureModel())
                    return;

                if (Model.PermanentAddressCity == value)
                    return;

                Model.PermanentAddressCity = value;

                RaisePropertyChanged(nameof(PermanentAddressCity));
            }
        }

        public string PermanentAddressStreetName
        {
            get => Model?.PermanentAddressStreetName;
            set
            {
                if (!EnsureModel())
                    return;

                if (Model.PermanentAddressStreetName == value)
                    return;

                Model.PermanentAddressStreetName = value;

                RaisePropertyChanged(nameof(PermanentAddressStreetName));
            }
        }

        public string PermanentAddressStreetNumber
        {
            get => Model?.PermanentAddressStreetNumber;
            set
            {
                if (!EnsureModel())
                    return;

                if (Model.PermanentAddressStreetNumber == value)
                    return;
                
                Model.PermanentAddressStreetNumber = value;

                RaisePropertyChanged(nameof(PermanentAddressStreetNumber));
            }
        }

        public string PermanentAddressZipCode
        {
            get => Model?.PermanentAddressZipCode;
            set
            {
                if (!EnsureModel())
                    return;

                if (Model.PermanentAddressZipCode == value)
                    return;

                Model.PermanentAddressZipCode = value;

                RaisePropertyChanged(nameof(PermanentAddressZipCode));
            }
        }

        /// <summary>
        /// Returns the message for one column; names outside the switch get no checks. The column's
        /// earlier entry is removed before checking and the new text is handed to
        /// AddErrorIfNotEmpty afterwards, so both calls must stay around the switch.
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
                    case nameof(PermanentAddressCountry): // 2
                        texbox = "Trvalý pobyt - Krajina";
                        // The country is limited to 2 characters and must not be empty. Each
                        // message is prefixed with a newline so several results can stack.
                        errors += $"\n{ViewModelHelper.CheckTextBoxLength(PermanentAddressCountry, texbox, 2, 1)}";
                        break;
                    case nameof(PermanentAddressCity): // 150
                        texbox = "Trvalý pobyt - Obec";
                        errors += $"\n{ViewModelHelper.CheckTextBoxLength(PermanentAddressCity, texbox, 150, 1)}";
                        break;
                    case nameof(PermanentAddressStreetName): // 150
                        texbox = "Trvalý pobyt - Ulica";
                        errors += $"\n{ViewModelHelper.CheckTextBoxLength(PermanentAddressStreetName, texbox, 150, 1)}";
                        break;
                    case nameof(PermanentAddressStreetNumber): // 150
                        texbox = "Trvalý pobyt - Číslo popisné";
                        // The street number uses the same 150-character upper bound as the street
                        // name.
                        errors += $"\n{ViewModelHelper.CheckTextBoxLength(PermanentAddressStreetNumber, texbox, 150, 1)}";
                        break;
                    case nameof(PermanentAddressZipCode): // 7
                        texbox = "Trvalý pobyt - PSČ";
                        // The postal code allows up to 7 characters; only its length is checked,
                        // not the characters used.
                        errors += $"\n{ViewModelHelper.CheckTextBoxLength(PermanentAddressZipCode, texbox, 7, 1)}";
                        break;
                }

                errors = AddErrorIfNotEmpty(columnName, errors);

                return errors;
            }
        }
    }
}
