using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LekarOnlineRest
{
    /// <summary>
    /// Základ objektov viazaných na okná: oznamuje zmenu vlastnosti cez INotifyPropertyChanged.
    /// </summary>
    public class PropertyChangedNotifier : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Zapíše novú hodnotu a oznámi zmenu, iba ak sa hodnota naozaj zmenila.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        public void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
