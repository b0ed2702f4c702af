/*
 * Dialog view model that edits exam-restriction search criteria. Most bindable properties take
 * their initial value from Model through PropertyHelper and write through to Model when one
 * exists. ExamRestrictionSearchType lives only in the view model. On confirm, LeaveAsync copies
 * the values into Model and sets Result to it; on cancel Result becomes null. Copy and GetClone
 * produce independent copies. IDataErrorInfo validation requires at least one exam type, tracked
 * in Errors and HasErrors.
 */
using System;

using SelroLor.Wpf.ViewModels;
using SelroLor.Wpf.Dialogs;

using SelroLor.EHealth.Api;
using SelroLor.EHealth.Bl.BirthGrant;
using SelroLor.EHealth.Bl.ExamRestriction;
using Csla;
using Nito.Mvvm.CalculatedProperties;
using System.ComponentModel;
using System.Collections.Generic;

namespace SelroLor.EHealth.Ui.ViewModels.ExamRestriction
{
    public class ExamRestrictionSearchCriteriaVm : NavigableDialogDetailViewModel<ExamRestrictionSearchCriteria>, IDataErrorInfo
    {
        /// <summary>
        /// Maps a property name to its message. The indexer removes an entry before re-adding it,
        /// so each name has at most one entry.
        /// </summary>
        private IDictionary<string, string> Errors { get; set; } = new Dictionary<string, string>();
        
        public ExamRestrictionSearchCriteriaVm(ExamRestrictionSearchCriteria model) : base(model, false)
        {
        }
        public bool DisplayExam
        {
            // The model value is the helper's initial value; after the first Set the helper's
            // stored value is returned.
            get => this.PropertyHelper.Get(this.Model?.ShallIncludeDisplayExam ?? false);
            set
            {
                // Without a model the setter does nothing, and the helper value is left unchanged
                // too.
                if (!this.EnsureModelExists()) return;
                this.Model.ShallIncludeDisplayExam = value;
                this.PropertyHelper.Set(value);
            }
        }

        public ExamRestrictionSearchType ExamRestrictionSearchType
        {
            // Defaults to AllForCurrentPatient and reaches Model.SearchType only in LeaveAsync.
            get => this.PropertyHelper.Get(ExamRestrictionSearchType.AllForCurrentPatient);
            set => this.PropertyHelper.Set(value);
        }

        /// <summary>
        /// Recomputed whenever any of the three flags changes, and checked by the indexer's
        /// validation.
        /// </summary>
        public bool IsAnyExamTypeToSearch => this.PropertyHelper.Calculated(() => this.LeavingReport || this.SpecializedExam || this.DisplayExam);

        public bool LeavingReport
        {
            get => this.PropertyHelper.Get(this.Model?.ShallIncludeLeavingReport ?? false);
            set
            {
                if (!this.EnsureModelExists()) return;
                this.Model.ShallIncludeLeavingReport = value;
                this.PropertyHelper.Set(value);
            }
        }

        public bool SpecializedExam
        {
            get => this.PropertyHelper.Get(this.Model?.ShallIncludeSpecializedExam ?? false);
            set
            {
                if (!this.EnsureModelExists()) return;
                this.Model.ShallIncludeSpecializedExam = value;
                this.PropertyHelper.Set(value);
            }
        }

        
        /// <summary>
        /// True once LeaveAsync has stored a confirmed Model as Result.
        /// </summary>
        public bool IsAnyResult => this.PropertyHelper.Calculated(() => this.Result != null);

        public int PagingIndex
        {
            // Defaults to index 1 and page size 15 when Model or Paging is null. The setters need
            // a non-null Paging whenever Model exists.
            get => this.PropertyHelper.Get(this.Model?.Paging?.Index ?? 1);
            set
            {
                if (!this.EnsureModelExists()) return;
                this.Model.Paging.Index = value;
                this.PropertyHelper.Set(value);
            }
        }

        public int PagingSize
        {
            get => this.PropertyHelper.Get(this.Model?.Paging?.VelkostStranky ?? 15);
            set
            {
                if (!this.EnsureModelExists()) return;
                this.Model.Paging.VelkostStranky = value;
                this.PropertyHelper.Set(value);
            }
        }
        public DateTime? RestrictionDate
        {
            get => this.PropertyHelper.Get(this.Model?.RestrictionDate);
            set
            {
                if (!this.EnsureModelExists()) return;
                this.Model.RestrictionDate = value;
                this.PropertyHelper.Set(value);
            }
        }

        public  string RestrictionExtIdValue 
        {
            get => this.PropertyHelper.Get(this.Model?.ExtIdValue);
            set
            {
                if (!this.EnsureModelExists()) return;
                this.Model.ExtIdValue = value;
                this.PropertyHelper.Set(value);
            }
        }

        public string PatientJruzIdValue
        {
            get => this.PropertyHelper.Get(this.Model?.PatientJruzIdValue ?? null);
            set
            {
                if (!this.EnsureModelExists()) return;
                this.Model.PatientJruzIdValue = value;
                this.PropertyHelper.Set(value);
            }
        }
        
        public string SortingField 
        {
            // Like paging, the sorting setters require Sorting to be non-null when Model exists.
            get => this.PropertyHelper.Get(this.Model?.Sorting?.Pole);
            set
            {
                if (!this.EnsureModelExists()) return;
                this.Model.Sorting.Pole = value;
                this.PropertyHelper.Set(value);
            }
        }

        public string SortingType  
        {
            get => this.PropertyHelper.Get(this.Model?.Sorting?.Typ);
            set
            {
                if (!this.EnsureModelExists()) return;
                this.Model.Sorting.Typ = value;
                this.PropertyHelper.Set(value);
            }
        }

        private bool EnsureModelExists() => this.Model != null;
        protected override bool CanExecuteSaveCommand()
        {
            return base.CanExecuteSaveCommand();
        }

        /// <summary>
        /// Always false, regardless of edits.
        /// </summary>
        public override bool IsModified => false;
        protected override string ViewModelId => nameof(ExamRestrictionSearchCriteriaVm);

        protected override System.Threading.Tasks.Task LeaveAsync(bool dialogResult)
        {
            if (dialogResult)
            {
                // Writes the current view-model values into Model, including SearchType, which has
                // no write-through setter. Paging, sorting and PatientJruzIdValue are not copied
                // here and keep whatever their setters wrote.
                this.Model.RestrictionDate = this.RestrictionDate;
                this.Model.ExtIdValue = this.RestrictionExtIdValue;
                this.Model.SearchType = this.ExamRestrictionSearchType;
                this.Model.ShallIncludeDisplayExam = this.DisplayExam;
                this.Model.ShallIncludeLeavingReport = this.LeavingReport;
                this.Model.ShallIncludeSpecializedExam = this.SpecializedExam;
                this.Result = this.Model;
            }
            else
            {
                this.Result = null;
            }
            return base.LeaveAsync(dialogResult);
        }
        /// <summary>
        /// Copies all criteria. Paging and Sorting get new instances, so the clone does not share
        /// them with the source. Both must be non-null on the source.
        /// </summary>
        protected override void Copy(ExamRestrictionSearchCriteria source, ExamRestrictionSearchCriteria target)
        {
            if (source == null || target == null) return;
            target.RestrictionDate = source.RestrictionDate;
            target.ExamExtId = source.ExamExtId;
            target.ExtIdValue = source.ExtIdValue;
            target.PatientJruzIdValue = source.PatientJruzIdValue;
            target.SearchType = source.SearchType;
            target.ShallIncludeDisplayExam = source.ShallIncludeDisplayExam;
            target.ShallIncludeLeavingReport = source.ShallIncludeLeavingReport;
            target.ShallIncludeSpecializedExam = source.ShallIncludeSpecializedExam;
            // The constructor values 1 and 15 are overwritten at once by the source's index and
            // page size.
            target.Paging = new Strankovanie(1, 15) { Index = source.Paging.Index, VelkostStranky = source.Paging.VelkostStranky };
            target.Sorting = new Triedenie(source.Sorting.Pole, source.Sorting.Typ);
        }

        /// <summary>
        /// Builds a fresh criteria object and fills it through Copy.
        /// </summary>
        protected override ExamRestrictionSearchCriteria GetClone(ExamRestrictionSearchCriteria source)
        {
            var result = new ExamRestrictionSearchCriteria();
            this.Copy(source, result);
            return result;
        }

        /// <summary>
        /// No object-level error; errors are reported per property through the indexer.
        /// </summary>
        string IDataErrorInfo.Error { get => string.Empty; }
        public bool HasErrors 
        { 
            // Errors.Count serves only as the initial value. Afterwards AddError and RemoveError
            // keep the flag in step.
            get => PropertyHelper.Get(Errors.Count != 0); 
            set => PropertyHelper.Set(value); 
        }

        /// <summary>
        /// Binding calls this per property name: it clears any stale entry, recomputes, and records
        /// a non-empty message. Only IsAnyExamTypeToSearch is validated. For example, with all
        /// three flags unchecked it returns the message and HasErrors becomes true; any other name
        /// returns an empty string.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                if (Errors.ContainsKey(columnName))
                    RemoveError(columnName);

                var result = string.Empty;
                switch (columnName)
                {
                    case nameof(IsAnyExamTypeToSearch):
                        result = !IsAnyExamTypeToSearch ? "Musí byť zaškrtnutý aspoň jeden typ vyšetrenia." : string.Empty; break;
                }

                // Trim makes a whitespace-only message count as no error.
                result = result.Trim();
                if (!string.IsNullOrWhiteSpace(result))
                    AddError(columnName, result);

                return result;
            }
        }

        private void RemoveError(string columnName)
        {
            Errors.Remove(columnName);
            HasErrors = Errors.Count != 0;
        }

        private void AddError(string columnName, string result)
        {
            // Dictionary.Add throws on a duplicate key, which the indexer avoids by removing
            // first.
            Errors.Add(columnName, result);
            HasErrors = Errors.Count != 0;
        }
    }
} // SelroLor.EHealth.Ui.ViewModels.ExamRestriction
