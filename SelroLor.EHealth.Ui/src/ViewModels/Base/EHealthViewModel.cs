/*
 * Base view model for the eHealth screens. It keeps the client and patient birth number passed to
 * the constructor and decides whether the preprod indicator is shown. It also wraps asynchronous
 * initialization in a busy status and an error dialog. Each closed generic type shares one static
 * logger, which stays null if creation fails, so callers reach it through null-conditional calls.
 * Preprod visibility combines the client's environment setting with an application setting that is
 * read once in the constructor.
 */
using System;
using System.Data.Common;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

using SelroLor.Wpf;
using SelroLor.Wpf.Dialogs;
using SelroLor.Wpf.ViewModels;
using SelroLor.CslaNet;
using SelroLor.CslaNet.ViewModels;
using SelroLor.EHealth.Bl;
using NLog;
using Csla;


namespace SelroLor.EHealth.Ui.ViewModels.Base
{
    public class EHealthViewModel<T> : SelroLor.CslaNet.ViewModels.ViewModel<T>
    {
        /// <summary>
        /// Static member of a generic class, so each closed type such as
        /// EHealthViewModel&lt;BirthGrantEdit&gt; has its own Logger, created on that type's first
        /// use.
        /// </summary>
        protected static NLog.Logger Logger { get; set; } = CreateLogger();

        private static NLog.Logger CreateLogger()
        {
            try
            {
                return NLog.LogManager.GetCurrentClassLogger();
            }
            catch (Exception ex)
            {
                // A failure only writes to debug output and leaves Logger null.
                Debug.WriteLine($"{nameof(EHealthViewModel<T>)}.{nameof(CreateLogger)}(): Chyba pri vytvarani loggera.");
                return null;
            }
        }
        public EHealthViewModel(EHealthClient client, string patientBirthNumber)
        {
            Client = client;
            PatientBirthNumber = patientBirthNumber;
            // The app setting is read here only, once per instance.
            InitShallShowPreprodIndication();
        }
        public EHealthClient Client { get; private set; }
        public string PatientBirthNumber { get; internal set; }
        /// <summary>
        /// Reads the static environment configuration on every get rather than caching it.
        /// </summary>
        public bool IsPreprod => EHealthClient.EnvironmentConfiguration.Environment == EHealthClient.EnvironmentConfiguration.EnvironmentType.Preprod;
        /// <summary>
        /// True only when both hold, so the setting has no effect outside the Preprod environment.
        /// </summary>
        public bool IsPreprodIndicationVisible => this.IsPreprod && this.ShallShowPreprodIndication;
        public bool ShallShowPreprodIndication { get; private set; }
        /// <summary>
        /// Shows a busy status, awaits the caller's action, then replaces the status with a default
        /// Status once the action succeeds. Any exception becomes an error dialog instead of
        /// propagating.
        /// </summary>
        protected async Task RefreshLaterAsync(Func<Task> asyncInitAction)
        {
            this.ShowStatus(new Status { IsBusy = true, Text = "Inicializujem..." });
            try
            {
                await asyncInitAction();

                this.ShowStatus(new Status());
            }
            catch (Exception ex)
            {
                // A DataPortalException wraps the business-layer exception, and its
                // BusinessExceptionMessage shows the inner message rather than the wrapper text.
                string message = ex is DataPortalException dataPortalException ? dataPortalException.BusinessExceptionMessage : ex.Message;
                this.ShowError(message, "Chyba", false);
            }
        }

        private void InitShallShowPreprodIndication()
        {
            try
            {
                // bool.Parse accepts only "true" or "false", ignoring case. A missing key gives
                // null, which throws, as does any other text.
                this.ShallShowPreprodIndication = bool.Parse(System.Configuration.ConfigurationManager.AppSettings.Get("SelroLor.EHealth.Ui.ShallShowPreprodIndication"));
            }
            catch (Exception)
            {
                // A missing or unparsable setting defaults to showing the indicator.
                this.ShallShowPreprodIndication = true;
            }
        }


    } // EHealthViewModel
} // SelroLor.EHealth.Ui.ViewModels.Base
