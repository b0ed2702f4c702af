namespace LekarOnlineRest
{
    /// <summary>
    /// Trieda, ktorá reprezentuje retazec v objekte.
    /// </summary>
    public class PolozkaRetazec : PropertyChangedNotifier
    {
        private string retazec;

        /// <summary>
        /// Vlastnost, ktorá reprezentuje retazec v objekte.
        /// </summary>
        public string Retazec
        {
            get { return retazec; }
            // Assigns through SetProperty so that bound views get the change notification.
            set { SetProperty(ref retazec, value); }
        }

        /// <summary>
        /// Construktor pre objekt.
        /// </summary>
        public PolozkaRetazec()
        {
        }
    }
}
