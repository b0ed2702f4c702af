using System;
using Newtonsoft.Json;

namespace SelroLor.EHealth
{
    /// <summary>
    /// Vyjadruje výnimku pri práci s eHealthou.
    /// </summary>
    /// <seealso cref="System.Exception" />
    public class EhException : Exception
    {
        /// <summary>
        /// Inicializuje nový objekt triedy <see cref="EhException"/>.
        /// </summary>
        /// <param name="ehError">Chyba eHealtha.</param>
        /// <param name="isQeueueable">Príznak, či môže chybovú správu by system umiestniť do fronty a poslať neskôr opäť.</param>
        public EhException(EhError ehError, bool isQeueueable = false)
            : base(ehError.Message)
        {
            // ehError must not be null. The base constructor call reads ehError.Message before
            // this line runs and throws NullReferenceException on null.
            EhError = ehError;
            // Tells the caller whether the failed request may be queued and sent again later. The
            // default is false.
            IsQueueable = isQeueueable;
        }

        /// <summary>
        /// Inicializuje nový objekt triedy <see cref="EhException"/>.
        /// </summary>
        /// <param name="ehError">Chyba eHealtha.</param>
        /// <param name="innerException">Vnútorná chyba.</param>
        /// <param name="isQeueueable">Príznak, či môže chybovú správu by system umiestniť do fronty a poslať neskôr opäť.</param>
        [JsonConstructor]
        public EhException(EhError ehError, Exception innerException, [JsonProperty("IsQueueable")] bool isQeueueable = false)
            : base(ehError.Message, innerException)
        {
            // The inner exception is kept for diagnostics, while the user-facing Message still
            // comes from ehError.
            EhError = ehError;
            IsQueueable = isQeueueable;
        }

        /// <summary>
        /// Chyba eHealtha.
        /// </summary>
        /// <value>Chyba eHealtha.</value>
        public EhError EhError { get; }

        /// <summary>
        /// Prípznak, či môže chybovú správu by system umiestniť do fronty a poslať neskôr opäť.
        /// </summary>
        /// <value>Prípznak, či môže chybovú správu by system umiestniť do fronty a poslať neskôr opäť.</value>
        public bool IsQueueable { get; }
    }
}
