namespace SelroLor.Utils
{
    /// <summary>
    /// Generic event args for passing an old and new value of an property
    /// that was changed.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public sealed class ValueChangedEventArgs<T>
    {
        /// <summary>
        /// Represents the property old value.
        /// </summary>
        public readonly T OldValue;

        /// <summary>
        /// Represents the property new value.
        /// </summary>
        public readonly T NewValue;

        /// <summary>
        /// Initializes a new instance of the ValueChangedEventArgs class.
        /// </summary>
        /// <param name="oldValue">The old value of the property.</param>
        /// <param name="newValue">The new value of the property.</param>
        public ValueChangedEventArgs(T oldValue, T newValue)
        {
            // Both values are fixed at construction; the fields are readonly.
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }
    }
}
