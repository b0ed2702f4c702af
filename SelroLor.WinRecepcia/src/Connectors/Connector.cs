using SelroLor.WinRecepcia.Data;
using SelroLor.Wpf.Dialogs;
using System;
using System.Diagnostics;
using System.Linq;
using NLog;

namespace SelroLor.WinRecepcia.Connectors
{
    /// <summary>
    /// Abstraktna trieda pre pripajacie classy, implementuje zakladne
    /// veci v stylu pripoj sa k... a odpoj sa od...
    /// Kazdy pripajaci class(connector) dedi tento Connector a naimplementuje
    /// vlastne odpajanie - metodu Disconnect().
    /// </summary>
    public abstract class Connector
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public Connector()
        {
            // Sets the static Logger shared by every connector type; each construction assigns it
            // again.
            CreateLogger();
        }

        /// <summary>
        /// Initial constructor with Shell param.
        /// </summary>
        /// <param name="shell">shell to be controlled by this connector</param>
        public Connector(Shell shell) 
            : this()
        {
            // Init is virtual and runs inside the base constructor, so an override runs before the
            // derived constructor body has set its own fields.
            Init(shell);
        }

        /// <summary>
        /// Initialization method. Should be called only once.
        /// </summary>
        /// <param name="shell">shell to be controlled by this connector</param>
       protected virtual void Init(Shell shell)
       {
            Logger?.Trace($"Init BEGIN");

            Shell = shell;

            Logger?.Trace($"Init END");
       }

        /// <summary>
        /// Disconnect from current shell.
        /// </summary>
        public abstract void Disconnect();

        /// <summary>
        /// General data service.
        /// </summary>
        internal DataService DataService
        {
            get
            {
                // Resolved from the locator on each access, not cached.
                return LibClassBase.Locator.DataService;
            }
        }

        /// <summary>
        /// Dialog service
        /// </summary>
        internal IDialogService DialogService
        {
            get
            {
                return LibClassBase.Locator.DialogService;
            }
        }

        /// <summary>
        /// Shell, ktory je spravovany tymto connectorom.
        /// </summary>
        public virtual Shell Shell { get; set; }
        #region Logger
        protected static Logger Logger { get; set; }
        /// <summary>
        /// Vytvori instanciu loggera.
        /// </summary>
        private void CreateLogger()
        {
            try
            {
                Logger = LogManager.GetCurrentClassLogger();
            }
            catch (Exception)
            {
                // davame to do output consoly, pretoze este neni ten spravny log na vypisanie
                Debug.WriteLine(GetType().Name + ".ctor(): Chyba pri vytvarani loggera.");
            }
        }
        #endregion
    }
}
