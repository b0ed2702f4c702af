/*
 * Exposes the patient part of a CovidForm to data binding. Each property reads through to the
 * shared Model, and each setter first calls EnsureModel, skips unchanged values, writes the model
 * and signals the change. The three identification numbers instead go through PropertyHelper, and
 * PatientHasAnyValidIdentification combines them by running the indexer on each one. The string
 * indexer checks one column at a time, building a newline-separated message from length, pattern
 * and presence checks. It then registers that message through the base-class error helpers.
 */
#region Usings

using System;
using System.Collections.ObjectModel;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Ui.Model;
using SelroLor.Wpf.ViewModels;

#endregion

namespace SelroLor.EHealth.Ui.ViewModel
{
    public class CovidFormPatientViewModel : CovidFormSectionViewModelBase
    {
        #region Private Fields
        /// <summary>
        /// Holds the birth date shown while the model has none: either there is no model yet, or
        /// its date is DateTime.MinValue. The DateOfBirth getter falls back to this field in both
        /// cases.
        /// </summary>
        private DateTime? _dateOfBirth;
        #endregion

        #region Constructors

        public CovidFormPatientViewModel(CovidForm model) : base(model, "Pacient")
        {
        }


        #endregion

        public ObservableCollection<Country> Countries { get; set; }

        public string Surname
        {
            get => Model?.Surname;
            set
            {
                // When EnsureModel returns false the setter does nothing, so the value is dropped
                // and no change is signalled. Every setter below uses the same guard.
                if (!EnsureModel())
                    return;
                
                // Returning early on an equal value keeps bindings from receiving a change notice
                // when nothing changed.
                if (Model.Surname == value)
                    return;

                Model.Surname = value;

                RaisePropertyChanged(nameof(Surname));
            }
        }

        public string GivenNames
        {
            get => Model?.GivenNames;
            set
            {
                if (!EnsureModel())
                    return;

                if (Model.GivenNames == value)
                    return;

                Model.GivenNames = value;

                RaisePropertyChanged(nameof(GivenNames));
            }
        }

        public string Nationality
        {
            get => Model?.Nationality;
            set
            {
                if (!EnsureModel())
                    return;

                if (Model.Nationality == value)
                    return;

                Model.Nationality = value;

                RaisePropertyChanged(nameof(Nationality));
            }
        }

        public Sex Sex
        {
            // With no model, Sex reads as X (unspecified), because a non-nullable enum cannot show an
            // empty value.
            get => Model?.Sex ?? Sex.X;
            set
            {
                if (!EnsureModel())
                    return;

                if (Model.Sex == value)
                    return;

                Model.Sex = value;

                RaisePropertyChanged(nameof(Sex));
            }
        }

        public DateTime? DateOfBirth
        {
            // A model date of DateTime.MinValue is read as unset. Example: setting a date d stores
            // d both here and in the model, and the model value is returned. Setting null stores
            // null here and default in the model; default(DateTime) equals DateTime.MinValue, so
            // the getter returns null again.
            get => Model == null || Model.DateOfBirth == DateTime.MinValue ? _dateOfBirth : Model.DateOfBirth;
            set
            {
                if (!EnsureModel())
                    return;

                var birthDate = Model.DateOfBirth;
                if (birthDate==value)
                    return;

                // An explicit DateTime.MinValue is kept here as null, so the getter's fallback
                // never shows it.
                _dateOfBirth = value == DateTime.MinValue ? null : value;
                // A null date is written to the model as default, which the getter then treats as
                // unset.
                Model.DateOfBirth = value ?? default;

                RaisePropertyChanged(nameof(DateOfBirth));
            }
        }

        /// <summary>
        /// True when at least one of the three identification numbers is filled in and also passes
        /// its own indexer check; a whitespace-only indexer result counts as passing. Calling the
        /// indexer here also reruns the error bookkeeping for those three columns. Example: a
        /// PersonalNumber of "12345" fails the 9-to-10-digit pattern, but an
        /// IdentificationCardNumber of "AB123456" passes, so the result is true.
        /// </summary>
        public bool PatientHasAnyValidIdentification =>
            PropertyHelper.Calculated(() =>
            {
                var personalNumberValid = !string.IsNullOrWhiteSpace(PersonalNumber) &&
                                          string.IsNullOrWhiteSpace(this[nameof(PersonalNumber)]);
                var personalIdValid = !string.IsNullOrWhiteSpace(PersonalId) &&
                                      string.IsNullOrWhiteSpace(this[nameof(PersonalId)]);
                var identificationCardNumberValid = !string.IsNullOrWhiteSpace(IdentificationCardNumber) &&
                                                    string.IsNullOrWhiteSpace(this[nameof(IdentificationCardNumber)]);
                return personalNumberValid || identificationCardNumberValid || personalIdValid;
            });

        public string PersonalNumber
        {
            get => PropertyHelper.Get(Model?.PersonalNumber);
            set
            {
                if (!EnsureModel())
                    return;

                // Unlike the other setters, the three identification setters pass the value to
                // PropertyHelper.Set on every call, even when it matches the model. They call no
                // RaisePropertyChanged themselves, and they write the model only when the value
                // differs.
                PropertyHelper.Set(value);

                if (Model.PersonalNumber != value)
                {
                    Model.PersonalNumber = value;
                }
            }
        }

        public string PersonalId
        {
            get => PropertyHelper.Get(Model?.PersonalId);
            set
            {
                if (!EnsureModel())
                    return;

                PropertyHelper.Set(value);

                if (Model.PersonalId != value)
                {
                    Model.PersonalId = value;
                }
                    
            }
        }

        public string IdentificationCardNumber
        {
            get => PropertyHelper.Get(Model?.IdentificationCardNumber);
            set
            {
                if (!EnsureModel())
                    return;

                PropertyHelper.Set(value);

                if (Model.IdentificationCardNumber != value)
                {
                    Model.IdentificationCardNumber = value;
                }


            }
        }

        public string SurnameAtBirth
        {
            get => Model?.SurnameAtBirth;
            set
            {
                if (!EnsureModel())
                    return;

                if (Model.SurnameAtBirth == value)
                    return;

                Model.SurnameAtBirth = value;

                RaisePropertyChanged(nameof(SurnameAtBirth));
            }
        }

        public HealthInsuranceCompany? HealthInsuranceCompany
        {
            get => Model?.HealthInsuranceCompany;
            set
            {
                if (!EnsureModel())
                    return;

                if (Model.HealthInsuranceCompany == value)
                    return;

                Model.HealthInsuranceCompany = value;

                RaisePropertyChanged(nameof(HealthInsuranceCompany));
            }
        }

        public string Phone
        {
            get => Model?.Phone;
            set
            {
                if (!EnsureModel())
                    return;

                if (Model.Phone == value)
                    return;

                Model.Phone = value;

                RaisePropertyChanged(nameof(Phone));
            }
        }

        public string Email
        {
            get => Model?.Email;
            set
            {
                if (!EnsureModel())
                    return;

                if (Model.Email == value)
                    return;

                Model.Email = value;

                RaisePropertyChanged(nameof(Email));
            }
        }

        /// <summary>
        /// Validates one bound column by name and returns its message text; names not listed in the
        /// switch get no checks. The column's entry is removed first and the result is handed to
        /// AddErrorIfNotEmpty at the end, so keep both calls around the switch when adding cases.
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
                    case nameof(Surname):  // 50
                        texbox = "Pacient - Priezvisko";
                        // Each check result is prefixed with a newline so several messages for one
                        // field stack on separate lines. The numbers are the upper and lower
                        // length bounds, here 50 and 1, which makes the surname required.
                        errors += $"\n{ViewModelHelper.CheckTextBoxLength(Surname, texbox, 50, 1)}";
                        break;
                    case nameof(GivenNames): // 150
                        texbox = "Pacient - Meno";
                        errors += $"\n{ViewModelHelper.CheckTextBoxLength(GivenNames, texbox, 150, 1)}";
                        break;
                    case nameof(Nationality): // 3
                        texbox = "Pacient - Národnosť";
                        errors += $"\n{ViewModelHelper.CheckTextBoxLength(Nationality, texbox, 3, 3)}";
                        // Besides the exact length of three, the pattern admits only three ASCII
                        // letters: "ABC" passes, while "AB" or "AB1" fails.
                        errors += $"\n{ViewModelHelper.CheckTextBoxRegex(Nationality, texbox, $"^[a-zA-Z]{{3}}$", $"Pole '{texbox}' musí byť v tvare AAA.")}";
                        break;
                    case nameof(DateOfBirth):
                        texbox = "Pacient - Dátum narodenia";
                        // Only presence is checked. A date held in _dateOfBirth counts, because
                        // the check goes through the DateOfBirth getter.
                        errors += !DateOfBirth.HasValue ? $"\nPole '{texbox}' musí byť zadané." : string.Empty;
                        break;
                    case nameof(PatientHasAnyValidIdentification):
                        // This case enforces that at least one identification number is given. The
                        // individual number cases below skip all checks when their field is blank,
                        // so an empty number is never an error on its own.
                        errors += PatientHasAnyValidIdentification ? string.Empty : "Musí byť zadaný aspoň jeden údaj: Rodné číslo, Číslo OP, Osobné číslo cudzinca.";
                        break;
                    case nameof(PersonalNumber): // 10 9-10
                        if (!string.IsNullOrWhiteSpace(PersonalNumber))
                        {
                            texbox = "Pacient - Rodné číslo";
                            errors += $"\n{ViewModelHelper.CheckTextBoxLength(PersonalNumber, texbox, 10, 9)}";
                            // Only digits are allowed, nine or ten of them: "123456789" passes,
                            // while "123456/789" fails because of the slash.
                            errors += $"\n{ViewModelHelper.CheckTextBoxRegex(PersonalNumber, texbox, "^[0-9]{9,10}$", $"Pole '{texbox}' musí mať 9 alebo 10 číslic.")}";
                        }
                        break;
                    case nameof(IdentificationCardNumber): // 10 8, AA99999999, 2 + 6-8
                        if (!string.IsNullOrWhiteSpace(IdentificationCardNumber))
                        {
                            texbox = "Pacient - Číslo OP";
                            errors += $"\n{ViewModelHelper.CheckTextBoxLength(IdentificationCardNumber, texbox, 10, 8)}";
                            // Two letters followed by six to eight digits give 8 to 10 characters,
                            // matching the length bounds: "AB123456" passes, "AB12345" fails.
                            errors += $"\n{ViewModelHelper.CheckTextBoxRegex(IdentificationCardNumber, texbox, "^[a-zA-Z]{2}[0-9]{6,8}$", $"Pole '{texbox}' musí byť v tvare AA99999999.")}";
                        }
                        break;
                    case nameof(PersonalId): // 50
                        if (!string.IsNullOrWhiteSpace(PersonalId))
                        {
                            texbox = "Pacient - Osobné číslo cudzinca";
                            // A lower bound of 0 means only the 50-character upper limit applies.
                            errors += $"\n{ViewModelHelper.CheckTextBoxLength(PersonalId, texbox, 50, 0)}";
                        }
                        break;
                    case nameof(SurnameAtBirth): // 50
                        texbox = "Pacient - Rodné priezvisko";
                        errors = $"\n{ViewModelHelper.CheckTextBoxLength(SurnameAtBirth, texbox, 50, 0)}";
                        break;
                    case nameof(Phone): // 14
                        texbox = "Pacient - Telefónne číslo";
                        // Phone is required through CheckTextBoxIsEmpty and limited to 14
                        // characters. It is then passed to CheckEHealthCovidPhone, whose result is
                        // appended without a newline prefix.
                        errors += $"\n{ViewModelHelper.CheckTextBoxIsEmpty(Phone, texbox)}";
                        errors += $"\n{ViewModelHelper.CheckTextBoxLength(Phone, texbox, 14, 0)}";
                        errors += CheckEHealthCovidPhone(Phone, texbox);
                        break;
                    case nameof(Email): // 150
                        texbox = "Pacient - E-mail";
                        errors += $"\n{ViewModelHelper.CheckTextBoxLength(Email, texbox, 150, 0)}";
                        // Email has a lower bound of 0, so an empty address passes the length
                        // check; CheckEHealthEmail's result is appended as it is.
                        errors += CheckEHealthEmail(Email, texbox);
                        break;
                    case nameof(HealthInsuranceCompany):
                        texbox = "Pacient - Poisťovňa";
                        // The enum is turned into text for the emptiness check, and a null company
                        // passes null to that check.
                        errors += $"\n{ViewModelHelper.CheckTextBoxIsEmpty(HealthInsuranceCompany?.ToString(), texbox)}";
                        break;
                }

                errors = AddErrorIfNotEmpty(columnName, errors);

                return errors;
            }
        }
    }
}
