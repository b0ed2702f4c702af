// Stand-in for CSLA .NET's Csla.Xaml.ViewModelBase<T> (a view model around one business object), written for this project.
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Csla.Core;

namespace Csla.Xaml
{
    /// <summary>
    /// View model around one business object (Model). It keeps an edit level open on the model
    /// (BeginEdit when the model is set), so DoCancel undoes the user's changes and SaveAsync
    /// applies them, saves and takes the saved object as the new model.
    /// </summary>
    public abstract class ViewModelBase<T> : INotifyPropertyChanged
    {
        private T _model;

        public event PropertyChangedEventHandler PropertyChanged;

        public T Model
        {
            get => _model;
            set
            {
                if (ReferenceEquals(_model, value)) return;
                var old = _model;
                _model = value;
                OnModelChanged(old, value);
                OnPropertyChanged(nameof(Model));
            }
        }

        public bool ManageObjectLifetime { get; set; } = true;

        public bool IsDirty => Model is ITrackStatus status && status.IsDirty;

        public bool CanSave => Model is ITrackStatus status && status.IsSavable;

        public bool CanCancel => IsDirty;

        public bool IsBusy => Model is ITrackStatus status && status.IsBusy;

        protected virtual void OnModelChanged(T oldValue, T newValue)
        {
            if (oldValue is INotifyPropertyChanged oldNpc) oldNpc.PropertyChanged -= Model_PropertyChanged;
            if (newValue is INotifyPropertyChanged newNpc) newNpc.PropertyChanged += Model_PropertyChanged;
            if (ManageObjectLifetime && newValue is Core.BusinessBase editable && !editable.IsChild)
            {
                editable.BeginEdit();
            }
            OnSetProperties();
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnSetProperties();
        }

        private void OnSetProperties()
        {
            OnPropertyChanged(nameof(IsDirty));
            OnPropertyChanged(nameof(CanSave));
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Gets the model from the factory and sets it; F names the model type the factory makes.
        /// </summary>
        protected virtual async Task<T> RefreshAsync<F>(Func<Task<T>> factory)
        {
            var model = await factory();
            Model = model;
            return model;
        }

        /// <summary>
        /// Applies the open edit level, saves the model and sets the saved object as the model.
        /// </summary>
        public virtual async Task<T> SaveAsync()
        {
            if (ManageObjectLifetime && Model is Core.BusinessBase editable)
            {
                editable.ApplyEdit();
            }
            try
            {
                var saved = (T)await ((ISavable)Model).SaveAsync();
                if (ReferenceEquals(saved, Model))
                {
                    if (ManageObjectLifetime && saved is Core.BusinessBase same) same.BeginEdit();
                    OnSetProperties();
                }
                else
                {
                    Model = saved;
                }
                return saved;
            }
            catch
            {
                if (ManageObjectLifetime && Model is Core.BusinessBase failed) failed.BeginEdit();
                throw;
            }
        }

        /// <summary>
        /// Undoes the changes since the last save or cancel.
        /// </summary>
        protected virtual void DoCancel()
        {
            if (ManageObjectLifetime && Model is Core.BusinessBase editable)
            {
                editable.CancelEdit();
                editable.BeginEdit();
            }
            OnSetProperties();
        }
    }
}
