using SelroLor.Utils.Extensions;
using SelroLor.Wpf.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using SelroLor.Wpf;

namespace SelroLor.EHealth.Ui.ViewModel
{
    /// <summary>
    /// base view-model for folder-like sections,
    /// which serve mostly as virtual folders for several sub-sections view-models
    /// but they may have their own view-model and commands
    /// </summary>
    public abstract class FolderSectionViewModel : SectionViewModelBase, IHasItems
    {
        /// <summary>
        /// current sub-section view model
        /// </summary>
        private ISectionViewModel _currentSection;

        /// <summary>
        /// folder group of commands, to be placed into _commands command group/collection as whole - we need to use same instance
        /// </summary>
        private FastObservableCollection<CommandViewModel> _folderCommands;

        /// <summary>
        /// all sub-section view-models for this section navigation
        /// </summary>
        private ObservableCollection<ISectionViewModel> _sections;

        #region ViewModel properties

        public override FastObservableCollection<CommandViewModel> Commands
        {
            get
            {
                // The same instance is cleared and refilled on every read rather than replaced, so
                // a view bound to the collection keeps its reference and sees the new contents.
                if (_commands != null)
                    _commands.Clear();
                else
                    _commands = [];

                // add our folder commands, if any
                foreach (var command in FolderCommands)
                    _commands.Add(command);

                // add sub-section commands, if necessary
                if (CurrentSection != null)
                    foreach (var command in CurrentSection.Commands)
                        _commands.Add(command);

                return _commands;
            }
        }

        /// <summary>
        /// current sub-section view model
        /// </summary>
        public ISectionViewModel CurrentSection
        {
            get => _currentSection;
            // Fire-and-forget: the setter returns before the old section is asked or left, and any
            // failure is only logged inside the method.
            set => SetCurrentSectionAsync(value);
        }

        /// <summary>
        /// set current UI section = subsection of this section
        /// </summary>
        protected virtual async Task SetCurrentSectionAsync(ISectionViewModel value)
        {
            Logger?.Trace("SetCurrentSectionAsync BEGIN");

            try
            {
                // leaving previous sub-section?
                if (_currentSection != null)
                {
                    // check if passing current section is possible
                    var canClose = await _currentSection.CanCloseAsync();
                    // A refusal keeps the current section and re-announces it, so a bound
                    // selector returns to the current section.
                    if (!canClose)
                    {
                        RaisePropertyChanged(nameof(CurrentSection));
                        return;
                    }

                    // leave current section with possible finalization
                    await _currentSection.OnLeaveAsync();
                }

                // Commands is rebuilt from the current sub-section, so it is re-announced only
                // when the section actually changed.
                if (Set(nameof(CurrentSection), ref _currentSection, value, false))
                    RaisePropertyChanged(nameof(Commands));

                // start new section
                await _currentSection.OnArriveAsync(null);
            }
            catch (Exception ex)
            {
                // Errors from CanCloseAsync, OnLeaveAsync or OnArriveAsync end up here, so
                // switching never throws to the caller.
                Logger?.Error(ex, "SetCurrentSectionAsync");
            }

            Logger?.Trace("SetCurrentSectionAsync END");
        }

        /// <summary>
        /// folder group of commands, to be placed into _commands command group/collection as whole - we need to use same instance
        /// </summary>
        protected FastObservableCollection<CommandViewModel> FolderCommands => _folderCommands ??= [];

        /// <summary>
        /// all sub-section view-models for this section navigation
        /// </summary>
        public ObservableCollection<ISectionViewModel> Sections
        {
            // Created lazily so Add and Remove work before any collection is assigned; Count and
            // IsBusy read the field and treat null as empty or not busy.
            get => _sections ??= new FastObservableCollection<ISectionViewModel>();
            set => Set(ref _sections, value);
        }

        /// <summary>
        /// sum of all item counts - try cast sub-section view-model to IHasItems and use its count, if it fails, use 0 for that sub-section
        /// </summary>
        public int Count => _sections?.Sum(x => x is IHasItems hasItems ? hasItems.Count : 0) ?? 0;

        /// <summary>
        /// shortcut for Count > 0
        /// </summary>
        public virtual bool HasItems => Count != 0;

        /// <summary>
        /// shortcut for sum of all IsBusy
        /// </summary>
        public override bool IsBusy
        {
            // True if any sub-section implementing IHasProgress reports busy; this folder's own
            // busy flags are not part of the result.
            get => _sections != null && _sections.Any(x => x is IHasProgress hasProgress && hasProgress.IsBusy);
            // Assignments are ignored so a binding cannot override the value derived from the
            // sub-sections.
            set { } // read only
        }

        #endregion ViewModel properties

        #region methods

        /// <summary>
        /// create example sub-section view-models by SectionsBase
        /// </summary>
        protected abstract void CreateSections();

        /// <summary>
        /// set view-model for navigation from one to another (or several) section
        /// </summary>
        public SectionViewModelBase AddSection(SectionViewModelBase section)
        {
            // Subscribing lets sub-section changes to Commands, Count, HasItems and IsBusy bubble
            // up as this folder's own notifications.
            section.PropertyChanged += SectionVm_PropertyChanged;
            Sections.Add(section);
            return section;
        }

        /// <summary>
        /// remove view-model for navigation from one to another (or several) section
        /// </summary>
        private void RemoveSection(ISectionViewModel section)
        {
            // Only SectionViewModelBase instances were subscribed in AddSection, so only they are
            // unsubscribed.
            if (section is SectionViewModelBase baseSection)
                baseSection.PropertyChanged -= SectionVm_PropertyChanged;
            Sections.Remove(section);
        }

        /// <summary>
        /// remove all view-model for navigation from one to another (or several) section
        /// </summary>
        public void RemoveAllSections()
        {
            // A copy is iterated because RemoveSection changes Sections while the loop runs.
            foreach (var section in Sections.ToList())
                RemoveSection(section);
        }

        /// <summary>
        /// load real sub-section view-models
        /// with given parameters from viewmodel
        /// </summary>
        public override async Task LoadDataAsync(object parameter)
        {
            // call sub-section view-models one by one
            foreach (var item in Sections)
                await item.LoadDataAsync(parameter);

            //... with first found sub-section as selected current
            if (CurrentSection == null)
                if (Sections != null && (Sections.Count != 0))
                    CurrentSection = Sections[0];
        }

        /// <summary>
        /// change of property in sub section view model
        /// </summary>
        private void SectionVm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(Commands):
                case nameof(CurrentSection):
                case nameof(HasItems):
                case nameof(SectionViewModelBase.IsBusy):
                case nameof(Count):
                    // The same property name is raised on the folder, so, for example, a
                    // sub-section's Count change tells the UI to re-read the folder's total.
                    RaisePropertyChanged(e.PropertyName);
                    break;
            }
        }

        #endregion methods
    }
}
