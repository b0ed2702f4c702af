/*
 * Base for the form's section view models. Each one wraps a CovidForm model, a title and an Errors
 * dictionary, and stores its own bindable values through a Nito PropertyHelper that reports
 * changes via MvvmLight's PropertyChangedHandler. Subclasses implement the IDataErrorInfo indexer:
 * they clear a column's old entry with RemoveErrorIfExists before recording a new one with
 * AddErrorIfNotEmpty, and both keep HasErrors in step with Errors. The static validators return
 * text prefixed with a line break, which AddErrorIfNotEmpty trims away when no check found a
 * problem.
 */
using Nito.Mvvm.CalculatedProperties;
using SelroLor.EHealth.Ui.Model;
using SelroLor.Wpf.ViewModels;
using System;
using System.ComponentModel;

namespace SelroLor.EHealth.Ui.ViewModel
{
    public abstract class CovidFormSectionViewModelBase : 
        GalaSoft.MvvmLight.ViewModelBase, IDataErrorInfo
    {
        public static string CovidDiagnose1 = "U07.1";
        public static string CovidDiagnose2 = "U07.2";

        /// <summary>
        /// Accepts a simple address or, through the ^$ branch, empty input.
        /// </summary>
        private const string EHealthEmailRegexPattern = @"^[a-zA-Z0-9._-]+@[a-zA-Z0-9.-]+\.[a-zA-Z]{2,4}$|^$";
        /// <summary>
        /// Needs a + with 1 to 3 digits and then exactly nine digits that do not start with one of
        /// the listed prefixes; +421903123456 passes with 421 as the prefix digits.
        /// </summary>
        private const string EHealthCovidPhoneRegexPattern = @"^(\+\d{1,3})(?!900|97|98|890|85|80|82)\d{3}\d{3}\d{3}$";

        public abstract string this[string columnName] { get; }

        protected System.Collections.Generic.IDictionary<string, string> Errors { get; set; } = new System.Collections.Generic.Dictionary<string, string>();

        public CovidFormSectionViewModelBase(CovidForm model, string title)
        {
            // Created first, because the Model and Title setters below already go through it.
            PropertyHelper = new PropertyHelper(RaisePropertyChanged);
            Model = model;
            Title = title;
        }

        public string Error => string.Empty;
        public bool HasErrors
        {
            // Errors.Count only supplies the starting value; after that the stored flag is
            // whatever AddErrorIfNotEmpty or RemoveErrorIfExists last set.
            get { return PropertyHelper.Get<bool>(Errors.Count != 0); }
            set { PropertyHelper.Set(value); }
        }

        public bool IsEditableNow
        {
            get { return PropertyHelper.Get<bool>(true); }
            set { PropertyHelper.Set(value); }
        }
        public CovidForm Model
        {
            get { return PropertyHelper.Get<CovidForm>(); }
            set { SetModel(value); }
        }

        protected virtual void SetModel(CovidForm value)
        {
            PropertyHelper.Set(value, propertyName: nameof(Model));
        }

        public string Title
        {
            get { return PropertyHelper.Get<string>(); }
            set { PropertyHelper.Set(value); }
        }

        /// <summary>
        /// Trims before testing, so a result made only of the validators' line breaks counts as no
        /// error. Dictionary.Add throws on a repeated key, so the column's earlier entry must be
        /// removed first.
        /// </summary>
        protected string AddErrorIfNotEmpty(string columnName, string result)
        {
            result = result.Trim();
            if (!string.IsNullOrWhiteSpace(result))
            {
                Errors.Add(columnName, result);
                HasErrors = Errors.Count != 0;
            }
            return result;
        }

        protected void RemoveErrorIfExists(string columnName)
        {
            if (Errors.ContainsKey(columnName))
            {
                Errors.Remove(columnName);
                HasErrors = Errors.Count != 0;
            }
        }

        protected bool EnsureModel()
        {
            return Model != null;
        }
        protected PropertyHelper PropertyHelper { get; set; }
        void RaisePropertyChanged(PropertyChangedEventArgs args)
        {
            PropertyChangedHandler?.Invoke(this, args);
        }
        // Validators
        protected static string CheckEHealthEmail(string value, string displayName)
        {
           return "\n" + ViewModelHelper.CheckTextBoxRegex(value, displayName, EHealthEmailRegexPattern,
                $"Pole '{displayName}' nie je v tvare požadovanom systémom eZdravie.");
        }
        protected static string CheckEHealthCovidPhone(string value, string displayName)
        {
            return "\n" + ViewModelHelper.CheckTextBoxRegex(value, displayName, EHealthCovidPhoneRegexPattern,
                   $"Pole '{displayName}' musí byť presne v tvare +421903123456 alebo +421334561245");
        }
        /// <summary>
        /// Blank optional values return at once. Otherwise the limit for whole-part digits is
        /// wholeLength minus decimalLength: wholeLength 5 with decimalLength 2 allows an optional
        /// sign, 1–3 digits, the current culture's decimal separator and 1–2 digits, and the
        /// message shows 999.99.
        /// </summary>
        protected static string CheckDecimalNumber(string value, string displayName, int wholeLength, int decimalLength, bool isRequired = false)
        {
            string result = string.Empty;
            if (isRequired)
            {
                result += "\n" + ViewModelHelper.CheckTextBoxIsEmpty(value, displayName);
            }
            if (string.IsNullOrWhiteSpace(value) && !isRequired)
            {
                return result;
            }
            var wholeNumberLength = wholeLength - decimalLength;
            return "\n" + ViewModelHelper.CheckTextBoxRegex(value, displayName,
                $"^(\\+|-)?(\\d{{1,{wholeNumberLength}}})\\{System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator}(\\d{{1,{decimalLength}}})$",
                $"Pole '{displayName}' musí byť v tvare {new string('9', wholeNumberLength)}.{new string('9', decimalLength)}.", true);
        }
    }
}
