using GalaSoft.MvvmLight.CommandWpf;
using Nito.Mvvm.CalculatedProperties;
using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace SelroLor.Wpf.ViewModels
{
    /// <summary>
    /// Base for a detail form that edits Model in place and keeps a separate OriginalModel copy, so
    /// Cancel can restore the record and a successful Save can refresh the restore point.
    /// </summary>
    public abstract class DetailSectionViewModel<TModel> : SectionViewModelBase
    {
        private RelayCommand _editCommand;
        private RelayCommand _saveCommand;
        private RelayCommand _cancelCommand;

        /// <summary>
        /// Gettter vráti True, ak bol formulár Modifikovaný.
        /// </summary>
        public abstract bool IsModified { get; }

        /// <summary>
        /// Metóda, ktorá má vynútiť kópiu objektu.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        protected abstract void Copy(TModel source, TModel target);

        /// <summary>
        /// Metóda, ktorá vytvorí kópiu objektu a vráti ho.
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        protected abstract TModel GetClone(TModel source);

        /// <summary>
        /// Public constructor.
        /// </summary>
        public DetailSectionViewModel() { }

        /// <summary>
        /// Public constructor.
        /// </summary>
        /// <param name="model"></param>
        /// <param name="isNew"></param>
        public DetailSectionViewModel(TModel model, bool isNew = false)
            : this()
        {
            SetModel(model);
            IsNew = isNew;
        }

        /// <summary>
        /// Nastaví model pre ViewModel.
        /// </summary>
        /// <param name="model"></param>
        public virtual void SetModel(TModel model)
        {
            // The clone must be taken before Model is assigned and must be a separate instance; if
            // OriginalModel shared the reference, Cancel would copy the edited values onto
            // themselves and restore nothing.
            OriginalModel = GetClone(model);
            Model = model;
        }

        /// <summary>
        /// Gets or sets the IsEditable value.
        /// </summary>
        public virtual bool IsEditable { get => PropertyHelper.Get(defaultValue: true); set => PropertyHelper.Set(value); }

        /// <summary>
        /// Gets or sets the IsEditableNow value.
        /// </summary>
        public virtual bool IsEditableNow { get => PropertyHelper.Get(defaultValue: false); set => PropertyHelper.Set(value); }

        /// <summary>
        /// Gets or sets the IsNew value.
        /// </summary>
        public bool IsNew { get => PropertyHelper.Get(defaultValue: false); set => PropertyHelper.Set(value); }

        /// <summary>
        /// Vráti, či je formulár v momentálnom nastavení len na čítanie.
        /// Formulár je automaticky len na čítanie, ak je IsEditable = false alebo IsEditableNow = false.
        /// V ostatných prípadoch nie.
        /// </summary>
        public bool IsReadOnly { get => PropertyHelper.Calculated(() => !IsEditable || !IsEditableNow); }

        /// <summary>
        /// Model ktorý sa edituje na formulári. 
        /// Poznámka: Originál sa uchováva v properte OriginalModel
        /// </summary>
        public TModel Model { get => PropertyHelper.Get<TModel>(); protected set => PropertyHelper.Set(value); }

        /// <summary>
        /// Ak je True, tak po úspešnom uložení, sa formulár neskôr prepne do režimu "Len na čítanie".
        /// </summary>
        public virtual bool ShallBeReadOnlyAfterSuccessfulSave { get => PropertyHelper.Get(defaultValue: false); set => PropertyHelper.Set(value); }

        /// <summary>
        /// Texy, ktorý sa má zobraziť, ak model je Nový oproti nato ako kde NIE je Nový.
        /// </summary>
        public virtual string NewTitle { get => PropertyHelper.Get(defaultValue: "New " + GetType().ToString()); protected set => PropertyHelper.Set(value); }
        /// <summary>
        /// Both titles default to the runtime type name, so a derived class that sets neither shows
        /// the full type name as the title.
        /// </summary>
        public virtual string NotNewTitle { get => PropertyHelper.Get(defaultValue: GetType().ToString()); protected set => PropertyHelper.Set(value); }

        /// <summary>
        /// Overridnutá property <see cref="SectionViewModelBase.Title"/>
        /// </summary>
        public override string Title { get => PropertyHelper.Get<string>(defaultValue: IsNew ? NewTitle : NotNewTitle); protected set => PropertyHelper.Set(value); }

        /// <summary>
        /// Načíata dáta pre formulár. 
        /// To je len pre potomkov, pretože samotný tento View Model vždy nastaví 
        /// stav IsLoaded -> true.
        /// </summary>        
        public override Task LoadDataAsync(object parameter)
        {
            // The base has nothing to load and only marks the section loaded; derived classes that
            // load data should set IsLoaded themselves once their data is ready.
            IsLoaded = true;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Originál modelu. 
        /// Originál sa vždy vytvorí pri zavolaní metódy SetModel a prípade Saveov.
        /// </summary>
        protected TModel OriginalModel { get => PropertyHelper.Get<TModel>(); set => PropertyHelper.Set(value); }

        /// <summary>
        /// Delegat pre event OnCancelAsyncEvent.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void OnCancelAsyncHandler(DetailSectionViewModel<TModel> sender, EventArgs e);

        /// <summary>
        /// Nastáva při stlačení Cancel po Cancel operácií.
        /// </summary>
        public event OnCancelAsyncHandler OnCancelAsyncEvent;


        /// <summary>
        /// Delegat pre event AfterFailedCancelAsyncEvent.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void AfterFailedCancelAsyncHandler(DetailSectionViewModel<TModel> sender, EventArgs e);

        /// <summary>
        /// Nastáva po neúspešnom pokuse o Cancel.
        /// </summary>
        public event AfterFailedCancelAsyncHandler AfterFailedCancelAsyncEvent;


        /// <summary>
        /// Delegát pre event AfterSuccessfulCancelAsyncEvent.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void AfterSuccessfulCancelAsyncHandler(DetailSectionViewModel<TModel> sender, EventArgs e);

        /// <summary>
        /// Nastáva po úspešnej zrušzní editácie.
        /// </summary>
        public event AfterSuccessfulCancelAsyncHandler AfterSuccessfulCancelAsyncEvent;

        /// <summary>
        /// Delegát pre event BeforeDeleteAsyncEvent.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void BeforeDeleteAsyncHandler(DetailSectionViewModel<TModel> sender, CancelEventArgs e);

        /// <summary>
        /// Nastáva pred vymazaním.
        /// Ak sa nastaví e.Cancel = true, tak sa všetky nasledujúce akcie zastavia.
        /// </summary>
        public event BeforeDeleteAsyncHandler BeforeDeleteAsyncEvent;

        /// <summary>
        /// Delegát pre even BeforeSaveAsyncEvent.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void BeforeSaveAsyncHandler(DetailSectionViewModel<TModel> sender, CancelEventArgs e);

        /// <summary>
        /// Nastáva pred uložením.
        /// Ak sa nastaví e.Cancel = TRUE, tak sa všetky nasledujúce akcie zastavia.
        /// </summary>
        public event BeforeSaveAsyncHandler BeforeSaveAsyncEvent;

        /// <summary>
        /// Delegát pre event OnSaveAsyncEvent/
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void OnSaveAsyncHandler(DetailSectionViewModel<TModel> sender, EventArgs e);

        /// <summary>
        /// Nastáva, ak táto zavolá metódu OnSaveAsync, ktorá uloží entity do DB.
        /// </summary>
        public event OnSaveAsyncHandler OnSaveAsyncEvent;

        /// <summary>
        /// Delegát pre event AfterSuccessfulSaveAsyncEvent.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void AfterSuccessfulSaveAsyncHandler(DetailSectionViewModel<TModel> sender, AfterSuccessfulSaveEventArgs e);

        /// <summary>
        /// Nastáva po uložení entiity. To znamená po tom, ako sa uloží záznam.
        /// </summary>
        public event AfterSuccessfulSaveAsyncHandler AfterSuccessfulSaveAsyncEvent;

        /// <summary>
        /// Delegát pre event AfterFailedSaveAsyncEvent.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">prázdne EventArgs</param>
        public delegate void AfterFailedSaveAsyncHandler(DetailSectionViewModel<TModel> sender, EventArgs e);

        /// <summary>
        /// Nastáva, ak sa neznačí zápis do DB.
        /// </summary>
        public event AfterFailedSaveAsyncHandler AfterFailedSaveAsyncEvent;

        /// <summary>
        /// Metóda, ktorá je zavolaná v metóde <see cref="CancelAsync"/>, ak sa používateľ rozhodol zrušiť
        /// editovanýe data.
        /// </summary>
        /// <returns></returns>
        protected virtual Task<bool> OnCancelAsync()
        {
            // Handlers run before the copy-back, so they still see the edited values in Model;
            // after Copy, Model holds the original values again.
            OnCancelAsyncEvent?.Invoke(sender: this, e: new EventArgs());

            // Nakopírujeme data naspäť do modelu.
            Copy(source: OriginalModel, target: Model);
            // The base cancel never fails, so AfterFailedCancelAsync is reached only when an
            // override returns false.
            return Task.FromResult(true);
        }

        /// <summary>
        /// Metóda, ktorá je zavolaná pred vymazaním.
        /// </summary>
        /// <returns></returns>
        protected virtual Task<bool> BeforeDeleteAsync()
        {
            // Handlers are called one at a time, not through a single multicast Invoke, so the
            // first handler that sets Cancel stops the rest from running.
            if (BeforeDeleteAsyncEvent != null)
            {
                CancelEventArgs args = new CancelEventArgs();
                foreach (BeforeDeleteAsyncHandler handler in BeforeDeleteAsyncEvent.GetInvocationList())
                {
                    // DynamicInvoke wraps any exception a handler throws in a
                    // TargetInvocationException, which then propagates to the caller.
                    handler.DynamicInvoke(this, args);
                    if (args.Cancel)
                    {
                        break;
                    }
                }

                // With handlers present, the result is true only when none of the handlers that
                // ran set Cancel.
                return Task.FromResult(!args.Cancel);
            }
            else
            {
                return Task.FromResult(true);
            }
        }

        /// <summary>
        /// Metóda, ktorá je zavolaná v metóde <see cref="SaveAsync"/>.
        /// Metódu BeforeSaveAsync je možné výmožné prepísať, aby v prípade potreby nedovolila uloženiu.
        /// </summary>
        /// <returns></returns>
        protected virtual Task<bool> BeforeSaveAsync()
        {
            if (BeforeSaveAsyncEvent != null)
            {
                CancelEventArgs args = new CancelEventArgs();
                // Same veto loop as BeforeDeleteAsync: all handlers share one CancelEventArgs, and
                // the first one that sets Cancel ends the loop, so the rest are skipped.
                foreach (BeforeSaveAsyncHandler handler in BeforeSaveAsyncEvent.GetInvocationList())
                {
                    handler.DynamicInvoke(this, args);
                    if (args.Cancel)
                    {
                        break;
                    }
                }

                return Task.FromResult(!args.Cancel);
            }
            else
            {
                return Task.FromResult(true);
            }
        }

        /// <summary>
        /// Metóda, ktorá je zavolaná v metóde <see cref="SaveAsync"/>, ak je metóda <see cref="BeforeSaveAsync"/> True.
        /// Teraz súkutočne sa uložia Data.
        /// </summary>
        /// <returns></returns>
        protected virtual Task<bool> OnSaveAsync()
        {
            // The base save only raises the event and reports success, so a derived class that
            // writes to storage must override this and return false on failure.
            OnSaveAsyncEvent?.Invoke(sender: this, e: new EventArgs());

            return Task.FromResult(true);
        }

        /// <summary>
        /// Metóda, ktorá uloží dáta.
        /// </summary>
        /// <returns></returns>
        protected virtual async Task<bool> SaveAsync()
        {
            Logger?.Trace("SaveAsync BEGIN");// =======================================================================

            bool result = false;

            // Editing is locked before any hook runs so the form cannot change while the save is
            // in progress; every path that does not throw unlocks it again or leaves it as
            // ShallBeReadOnlyAfterSuccessfulSave requires.
            SetEditableNow(isEditableNow: false);
            IsBusy = true;
            try
            {
                if (await BeforeSaveAsync())
                {
                    if (await OnSaveAsync())
                    {
                        // Resetnem si IsNew.
                        bool wasNew = IsNew;
                        // IsNew is cleared before the after-save hook runs, so the title and
                        // bindings already see a stored record; the previous value is passed on as
                        // wasNew instead.
                        IsNew = false;

                        // Pri úspešnej operácii.
                        result = await AfterSuccessfulSaveAsync(wasNew: wasNew);

                        if (result)
                        {
                            // For example, with ShallBeReadOnlyAfterSuccessfulSave = true the form
                            // ends in read-only mode after the save; with false it stays editable.
                            SetEditableNow(isEditableNow: !ShallBeReadOnlyAfterSuccessfulSave);
                        }
                        else
                        {
                            SetEditableNow(isEditableNow: true);
                        }
                    }
                    else
                    {
                        // Pri neúspešnej operácii.
                        await AfterFailedSaveAsync();

                        SetEditableNow(isEditableNow: true);
                    }
                }
                else
                {
                    // A vetoed save returns the form to editing with the user's changes still in
                    // Model, so nothing is lost.
                    SetEditableNow(isEditableNow: true);
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and swallowed: the method returns false and IsEditableNow
                // stays false, so the form remains read-only until Edit is used again.
                Logger?.Error(ex, nameof(SaveAsync));
            }
            finally
            {
                IsBusy = false;
            }

            Logger?.Trace("SaveAsync END");// =========================================================================

            return result;
        }

        /// <summary>
        /// Metóda, ktorá je zavolaná v <see cref="SaveAsync"/> v prípade, že sa neuloží záznam.
        /// </summary>
        /// <returns></returns>
        protected virtual Task AfterFailedSaveAsync()
        {
            AfterFailedSaveAsyncEvent?.Invoke(this, new EventArgs());

            // This message is always shown on a failed save, even when a handler of
            // AfterFailedSaveAsyncEvent has already reacted to the failure.
            DialogService.ShowInformation("Nepodarilo sa uložiť záznam.", "Ukladanie");

            return Task.CompletedTask;
        }

        protected virtual Task<bool> AfterSuccessfulSaveAsync(bool wasNew)
        {
            // The event fires before Model is copied into OriginalModel, so handlers still see the
            // pre-save values in the original.
            AfterSuccessfulSaveAsyncEvent?.Invoke(sender: this, e: new AfterSuccessfulSaveEventArgs { WasNewItem = wasNew });

            //Nakopírujeme data naspäť do OriginalModelu.
            Copy(source: Model, target: OriginalModel);

            return Task.FromResult(true);
        }

        /// <summary>
        /// Vráti, či sa má zavolať príkaz pre možnosť editácie.
        /// </summary>
        /// <returns></returns>
        protected virtual bool CanExecuteEditCommand()
        {
            // Edit is offered only when the form is allowed to be edited at all and no save or
            // cancel is running.
            return !IsBusy && IsEditable;
        }

        /// <summary>
        /// Vráti príkaz
        /// Slúži na editáciu pre viewmodel.
        /// Pod tým je myslené, že všetky prvky viewmodelu sa sideEffectom nastavia na možnosť editácie.
        /// Je to na to, aby vidieť bolo možné vidieť záznamy aj v režime View, ale aby sa dalo prepnúť do režiru editácie.
        /// </summary>
        public RelayCommand EditCommand => _editCommand ?? (_editCommand = new RelayCommand(
                 execute: () => SetEditableNow(isEditableNow: true),
                  canExecute: CanExecuteEditCommand,
                  keepTargetAlive: false));

        /// <summary>
        /// Vráti, či sa môže zavolať príkaz na ukončenie editácie + uloženie.
        /// </summary>
        /// <returns></returns>
        protected virtual bool CanExecuteSaveCommand()
        {
            return !IsBusy;
        }

        /// <summary>
        /// Vráti command na ukončenie editácie + uloženie.
        /// </summary>
        public RelayCommand SaveCommand => _saveCommand ?? (_saveCommand = new RelayCommand(
                execute: async () => await ExecuteSaveCommand(),
                canExecute: CanExecuteSaveCommand,
            keepTargetAlive: false));


        /// <summary>
        /// Vykoná kód zavolaný v commande. Bude zavolaný len v prípade že <see cref="SaveCommand"/> je vykonateľné.
        /// </summary>
        /// <returns></returns>
        protected virtual async Task ExecuteSaveCommand()
        {
            Logger?.Trace("ExecuteSaveCommand BEGIN");// =============================================

            // The check is repeated because the async command can be invoked directly, and IsBusy
            // may have changed since the UI last evaluated CanExecute.
            if (SaveCommand.CanExecute(null))
            {
                try
                {
                    // SaveAsync already catches its own exceptions; this catch also covers
                    // overrides that do not.
                    await SaveAsync();
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, nameof(ExecuteSaveCommand));
                }
            }
            else
            {
                Logger?.Trace("ExecuteSaveCommand END CanExecute = false.");
                return;
            }

            Logger?.Trace("ExecuteSaveCommand END");// ===============================================
        }

        /// <summary>
        /// Metóda, ktorá ukončí editáciu bez uloženia.
        /// </summary>
        /// <returns></returns>
        protected virtual async Task<bool> CancelAsync()
        {
            Logger?.Trace("CancelAsync BEGIN");// =======================================================================

            bool result = false;

            IsBusy = true;
            try
            {
                // Cancel does not lock editing first, unlike save; IsEditableNow is switched off
                // only after a successful restore.
                if (await OnCancelAsync())
                {
                    result = true;

                    // Pri úspešnej operácii.
                    await AfterSuccessfulCancelAsync();

                    // Pre istotu aby SideEffect sa spustil.
                    SetEditableNow(isEditableNow: false);
                }
                else
                {
                    // Pri neúspešnej operácii.
                    await AfterFailedCancelAsync();
                }
            }
            catch (Exception ex)
            {
                // When an exception occurs the result stays false, and the editing state is left
                // unchanged.
                Logger?.Error(ex, nameof(CancelAsync));
            }
            finally
            {
                IsBusy = false;
            }

            Logger?.Trace("CancelAsync END");// =========================================================================

            return result;
        }

        protected virtual Task AfterFailedCancelAsync()
        {
            AfterFailedCancelAsyncEvent?.Invoke(this, new EventArgs());

            return Task.CompletedTask;
        }
        protected virtual Task AfterSuccessfulCancelAsync()
        {
            AfterSuccessfulCancelAsyncEvent?.Invoke(this, new EventArgs());

            return Task.CompletedTask;
        }


        /// <summary>
        /// Nastaví IsEditableNow a zavolá všetky metódy, ktoré s tým súvisia. 
        /// Len na jednom mieste.
        /// </summary>
        /// <param name="isEditableNow"></param>
        protected virtual void SetEditableNow(bool isEditableNow)
        {
            IsEditableNow = isEditableNow;
        }


        /// <summary>
        /// Vráti, či sa môže zavolať príkaz na ukončenie editácie ale bez uloženia.
        /// </summary>
        /// <returns></returns>
        protected virtual bool CanExecuteCancelCommand()
        {
            return !IsBusy;
        }

        /// <summary>
        /// Vráti command, ktorý ukončí editáciu bez uloženia.
        /// </summary>
        public RelayCommand CancelCommand => _cancelCommand ?? (_cancelCommand = new RelayCommand(
                   execute: async () => await ExecuteCancelCommand(),
                   canExecute: CanExecuteCancelCommand,
            keepTargetAlive: false));

        /// <summary>
        /// Runs the same CanExecute re-check as ExecuteSaveCommand before calling CancelAsync.
        /// </summary>
        protected virtual async Task ExecuteCancelCommand()
        {
            Logger?.Trace("ExecuteCancelCommand BEGIN");// ===========================================

            if (CancelCommand.CanExecute(null))
            {
                try
                {
                    await CancelAsync();
                }
                catch (Exception ex)
                {
                    Logger?.Error(ex, nameof(ExecuteCancelCommand));
                }
            }
            else
            {
                Logger?.Trace("ExecuteCancelCommand END CanExecute = false.");
                return;
            }

            Logger?.Trace("ExecuteCancelCommand END");// =========================================
        }

    }
}
