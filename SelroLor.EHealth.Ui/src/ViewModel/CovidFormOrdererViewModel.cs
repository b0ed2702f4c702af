/*
 * Binds the fields for the ordering physician and the ordering care provider of a CovidForm and
 * validates them through the indexer. Each property reads from the model, reads null when there is
 * none, and writes through only after EnsureModel succeeds and the value actually changes.
 * Validation runs per column: the indexer clears that column's earlier error, concatenates
 * newline-prefixed messages from ViewModelHelper checks or from the base phone and e-mail checks,
 * and passes the text to AddErrorIfNotEmpty. Values are stored exactly as typed, so leading or
 * trailing spaces count in the length and pattern checks.
 */
using SelroLor.EHealth.Ui.Model;
using SelroLor.Wpf.ViewModels;
namespace SelroLor.EHealth.Ui.ViewModel
{
    public class CovidFormOrdererViewModel : CovidFormSectionViewModelBase
    {
        /// <summary>
        /// Only passes the model and the section title to the base; all values stay on the
        /// CovidForm.
        /// </summary>
        public CovidFormOrdererViewModel(CovidForm model)
            : base(model, "Objednávateľ vyšetrenia")
        {
        }

        /// <summary>
        /// The code is stored untrimmed, so a value typed with a trailing space fails the anchored
        /// nine-character pattern in the indexer.
        /// </summary>
        public string OrderingHealthProfessionalCode
        {
            get { return Model?.OrderingHealthProfessionalCode; }
            set
            {
                // When no model is available, the assignment is discarded and no notification is
                // raised; every setter in this class uses the same guard.
                if (!EnsureModel()) return;

                // Comparing before writing means that assigning the same text again raises no
                // second notification.
                if (Model.OrderingHealthProfessionalCode != value)
                {
                    Model.OrderingHealthProfessionalCode = value;
                    RaisePropertyChanged("OrderingHealthProfessionalCode");
                }
            }
        }

        public string OrderingHealthProfessionalGivenName
        {
            get { return Model?.OrderingHealthProfessionalGivenName; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.OrderingHealthProfessionalGivenName != value)
                {
                    Model.OrderingHealthProfessionalGivenName = value;
                    RaisePropertyChanged("OrderingHealthProfessionalGivenName");
                }
            }
        }

        public string OrderingHealthProfessionalSurname
        {
            get { return Model?.OrderingHealthProfessionalSurname; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.OrderingHealthProfessionalSurname != value)
                {
                    Model.OrderingHealthProfessionalSurname = value;
                    RaisePropertyChanged("OrderingHealthProfessionalSurname");
                }
            }
        }

        /// <summary>
        /// The phone format rules are not in this class; the indexer delegates them to the base
        /// method CheckEHealthCovidPhone.
        /// </summary>
        public string OrderingHealthProfessionalPhone
        {
            get { return Model?.OrderingHealthProfessionalPhone; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.OrderingHealthProfessionalPhone != value)
                {
                    Model.OrderingHealthProfessionalPhone = value;
                    RaisePropertyChanged("OrderingHealthProfessionalPhone");
                }
            }
        }

        /// <summary>
        /// As with the phone, the format of the e-mail is checked by the base method
        /// CheckEHealthEmail, not here.
        /// </summary>
        public string OrderingHealthProfessionalEmail
        {
            get { return Model?.OrderingHealthProfessionalEmail; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.OrderingHealthProfessionalEmail != value)
                {
                    Model.OrderingHealthProfessionalEmail = value;
                    RaisePropertyChanged("OrderingHealthProfessionalEmail");
                }
            }
        }

        public string OrderingHealthProfessionalAddress
        {
            get { return Model?.OrderingHealthProfessionalAddress; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.OrderingHealthProfessionalAddress != value)
                {
                    Model.OrderingHealthProfessionalAddress = value;
                    RaisePropertyChanged("OrderingHealthProfessionalAddress");
                }
            }
        }

        public string OrderingCareProviderCode
        {
            get { return Model?.OrderingCareProviderCode; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.OrderingCareProviderCode != value)
                {
                    Model.OrderingCareProviderCode = value;
                    RaisePropertyChanged("OrderingCareProviderCode");
                }
            }
        }

        public string OrderingCareProviderSpeciality
        {
            get { return Model?.OrderingCareProviderSpeciality; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.OrderingCareProviderSpeciality != value)
                {
                    Model.OrderingCareProviderSpeciality = value;
                    RaisePropertyChanged("OrderingCareProviderSpeciality");
                }
            }
        }

        public string OrderingCareProviderName
        {
            get { return Model?.OrderingCareProviderName; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.OrderingCareProviderName != value)
                {
                    Model.OrderingCareProviderName = value;
                    RaisePropertyChanged("OrderingCareProviderName");
                }
            }
        }

        /// <summary>
        /// The indexer runs no emptiness check for this field, only the length and pattern checks.
        /// </summary>
        public string OrderingCareProviderCin
        {
            get { return Model?.OrderingCareProviderCin; }
            set
            {
                if (!EnsureModel()) return;

                if (Model.OrderingCareProviderCin != value)
                {
                    Model.OrderingCareProviderCin = value;
                    RaisePropertyChanged("OrderingCareProviderCin");
                }
            }
        }



        public override string this[string columnName]
        {
            get
            {
                // Clearing first lets each lookup build its message from the current value alone.
                RemoveErrorIfExists(columnName);

                string label;
                string errorMessage = string.Empty;

                switch (columnName)
                {
                    // The pattern is one letter followed by eight digits, nine characters in all,
                    // which matches the 9 and 9 length bounds. For example, 'A12345678' passes,
                    // while 'A1234567' (eight characters) and '123456789' (no leading letter) fail
                    // the pattern.
                    case "OrderingHealthProfessionalCode":
                        label = "Lekár - Kód";
                        errorMessage += $"\n{ViewModelHelper.CheckTextBoxIsEmpty(OrderingHealthProfessionalCode, label)}";
                        errorMessage += $"\n{ViewModelHelper.CheckTextBoxLength(OrderingHealthProfessionalCode, label, 9, 9)}";
                        errorMessage += $"\n{ViewModelHelper.CheckTextBoxRegex(OrderingHealthProfessionalCode, label, "^[a-zA-Z]{1}[0-9]{8}$", $"Pole '{label}' musí byť v tvare A99999999.")}";
                        break;
                    case "OrderingHealthProfessionalGivenName":
                        label = "Lekár - Meno";
                        errorMessage += $"\n{ViewModelHelper.CheckTextBoxIsEmpty(OrderingHealthProfessionalGivenName, label)}";
                        errorMessage += $"\n{ViewModelHelper.CheckTextBoxLength(OrderingHealthProfessionalGivenName, label, 150)}";
                        break;
                    case "OrderingHealthProfessionalSurname":
                        label = "Lekár - Priezvisko";
                        errorMessage += $"\n{ViewModelHelper.CheckTextBoxIsEmpty(OrderingHealthProfessionalSurname, label)}";
                        errorMessage += $"\n{ViewModelHelper.CheckTextBoxLength(OrderingHealthProfessionalSurname, label, 50)}";
                        break;
                    // Emptiness is checked here, and the format rule lives in the base. The base
                    // result is appended without an added newline, so any separator has to come
                    // from that method.
                    case "OrderingHealthProfessionalPhone":
                        label = "Lekár - Telefón";
                        errorMessage += $"\n{ViewModelHelper.CheckTextBoxIsEmpty(OrderingHealthProfessionalPhone, label)}";
                        errorMessage += CheckEHealthCovidPhone(OrderingHealthProfessionalPhone, label);
                        break;
                    // The e-mail check is appended the same way as the phone check, with no
                    // newline added here.
                    case "OrderingHealthProfessionalEmail":
                        label = "Lekár - E-mail";
                        errorMessage += $"\n{ViewModelHelper.CheckTextBoxIsEmpty(OrderingHealthProfessionalEmail, label)}";
                        errorMessage += CheckEHealthEmail(OrderingHealthProfessionalEmail, label);
                        break;
                    case "OrderingHealthProfessionalAddress":
                        label = "Lekár - Adresa";
                        errorMessage += $"\n{ViewModelHelper.CheckTextBoxIsEmpty(OrderingHealthProfessionalAddress, label)}";
                        errorMessage += $"\n{ViewModelHelper.CheckTextBoxLength(OrderingHealthProfessionalAddress, label, 250)}";
                        break;
                    // Same shape as the physician code but longer: one letter and then eleven
                    // digits, twelve characters in all, such as 'A12345678901'.
                    case "OrderingCareProviderCode":
                        label = "Poskytovateľ ZS - Kód";
                        errorMessage += $"\n{ViewModelHelper.CheckTextBoxIsEmpty(OrderingCareProviderCode, label)}";
                        errorMessage += $"\n{ViewModelHelper.CheckTextBoxLength(OrderingCareProviderCode, label, 12, 12)}";
                        errorMessage += $"\n{ViewModelHelper.CheckTextBoxRegex(OrderingCareProviderCode, label, "^[a-zA-Z]{1}[0-9]{11}$", $"Pole '{label}' musí byť v tvare A99999999999.")}";
                        break;
                    // No emptiness check runs for the speciality, only a length check with bounds
                    // 3 and 3 and a pattern of exactly three digits. '123' passes, and '12A' fails
                    // the pattern.
                    case "OrderingCareProviderSpeciality":
                        label = "Poskytovateľ ZS - Kód špecializácie";
                        errorMessage += $"\n{ViewModelHelper.CheckTextBoxLength(OrderingCareProviderSpeciality, label, 3, 3)}";
                        errorMessage += $"\n{ViewModelHelper.CheckTextBoxRegex(OrderingCareProviderSpeciality, label, "^[0-9]{3}$", $"Pole '{label}' musí byť v tvare 999.")}";
                        break;
                    case "OrderingCareProviderName":
                        label = "Poskytovateľ ZS - Názov";
                        errorMessage += $"\n{ViewModelHelper.CheckTextBoxIsEmpty(OrderingCareProviderName, label)}";
                        errorMessage += $"\n{ViewModelHelper.CheckTextBoxLength(OrderingCareProviderName, label, 150)}";
                        break;
                    // The length bounds 10 and 6 match the pattern's range of six to ten digits.
                    // '123456' and '1234567890' pass the pattern, while '12345' and '12345678901'
                    // fail it. As with the speciality, no emptiness check is run.
                    case "OrderingCareProviderCin":
                        label = "Poskytovateľ ZS - IČO";
                        errorMessage += $"\n{ViewModelHelper.CheckTextBoxLength(OrderingCareProviderCin, label, 10, 6)}";
                        errorMessage += $"\n{ViewModelHelper.CheckTextBoxRegex(OrderingCareProviderCin, label, "^[0-9]{6,10}$", $"Pole '{label}' musí byť v tvare 9999999999.")}";
                        break;
                }
                // For any column named in the switch, the combined text starts with at least one
                // newline. What counts as empty is left to AddErrorIfNotEmpty, and column names
                // not in the switch reach it as an empty string.
                errorMessage = AddErrorIfNotEmpty(columnName, errorMessage);
                return errorMessage;
            }
        }
    }
}
