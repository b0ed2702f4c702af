using System;
using System.Windows.Input;

namespace LekarOnlineRest
{
    /// <summary>
    /// Príkaz pre okná: pri vykonaní zavolá akciu s parametrom z väzby; vykonať sa dá vždy.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action<object> _vykonaj;

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public RelayCommand(Action<object> vykonaj)
        {
            _vykonaj = vykonaj;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _vykonaj(parameter);
        }
    }
}
