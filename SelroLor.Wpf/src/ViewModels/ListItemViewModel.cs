/*
 * Wraps a model as a selectable list row; the selection flag and model are stored through a
 * PropertyHelper whose change notifications are forwarded to the base class's
 * PropertyChangedHandler, so bound views refresh when either changes.
 */
using Nito.Mvvm.CalculatedProperties;
using System.ComponentModel;

namespace SelroLor.Wpf.ViewModels
{

    public interface IListItemViewModel<TModel>
    {
        bool IsSelected { get; set; }

        TModel Model { get; }

        void SetModel(TModel model);
    }

    public class ListItemViewModel<TModel> : ListItemViewModelBase, IListItemViewModel<TModel>
    {
        public ListItemViewModel()
        {
            // Created first because every property below reads and writes through this helper.
            PropertyHelper = new PropertyHelper(RaisePropertyChanged);
        }

        public bool IsSelected { get => PropertyHelper.Get(defaultValue: false); set => PropertyHelper.Set(value); }

        public TModel Model { get => PropertyHelper.Get<TModel>(); protected set => PropertyHelper.Set(value); }

        public void SetModel(TModel model)
        {
            Model = model;
        }




        protected PropertyHelper PropertyHelper { get; set; }




        private void RaisePropertyChanged(PropertyChangedEventArgs args)
        {
            PropertyChangedHandler?.Invoke(this, args);
        }




    }

}
