/*
 * Writes the eHealth send and record states for one external id through ISickNoteDal, without
 * loading the record first. The static UpdateAsync creates an instance through the data portal
 * with the three values and then saves it. Because the create step leaves the object marked old
 * and dirty, the data portal routes the save to the [Update] method, which passes the properties
 * to UpdateEHealthStatesAsync. The class-wide logger is created once, when the type is
 * initialised.
 */
using Csla;
using NLog;
using SelroLor.EHealth.Dal;
using SelroLor.EHealth.Dal.SickNote;
using System;
using System.Threading.Tasks;

namespace SelroLor.EHealth.Bl.SickNote
{
    /// <summary>
    /// Business Layer class for update properties SickNote.
    /// </summary>
    [Serializable]
    public class SickNoteEHealthStateUpdate : Csla.BusinessBase<SickNoteEHealthStateUpdate>
    {

        #region Constructor

        /// <summary>
        /// If NLog fails to build the logger, a debug line is written and null is returned, so
        /// Logger can be null.
        /// </summary>
        private static Logger CreateLogger()
        {
            try
            {
                return LogManager.GetCurrentClassLogger();
            }
            catch (Exception)
            {
                System.Diagnostics.Debug.WriteLine($"{nameof(SickNoteEHealthStateUpdate)}.{nameof(CreateLogger)}(): Chyba pri vytvarani loggera.");
                return null;
            }
        }

        private static Logger Logger { get; set; } = CreateLogger();
        #endregion

        #region Properties

        /// <summary>
        /// Maintains metadata about <see cref="EHealthRecordState"/> property.
        /// </summary>
        public static readonly PropertyInfo<EHealthRecordState?> EHealthRecordStateProperty = RegisterProperty<EHealthRecordState?>(c => c.EHealthRecordState);

        /// <summary>
        /// Typ changu pri komunikáciií s eHealth
        /// </summary>
        public EHealthRecordState? EHealthRecordState
        {
            get { return GetProperty(EHealthRecordStateProperty); }
            set { SetProperty(EHealthRecordStateProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="EHealthSendState"/> property.
        /// </summary>
        public static readonly PropertyInfo<EHealthSendState> EHealthSendStateProperty = RegisterProperty<EHealthSendState>(c => c.EHealthSendState);

        /// <summary>
        /// Stav
        /// </summary>
        public EHealthSendState EHealthSendState
        {
            get { return GetProperty(EHealthSendStateProperty); }
            set { SetProperty(EHealthSendStateProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="ExtIdValue"/> property.
        /// </summary>
        public static readonly PropertyInfo<string> ExtIdValueProperty = RegisterProperty<string>(c => c.ExtIdValue);

        /// <summary>
        /// Id
        /// </summary>
        public string ExtIdValue
        {
            get { return GetProperty(ExtIdValueProperty); }
            set { SetProperty(ExtIdValueProperty, value); }
        }
        #endregion

        #region Update

        public static async Task UpdateAsync(string extIdValue, EHealthSendState sendState, EHealthRecordState recordState)
        {
            // The arguments reach the [Create] method below; only then is the object saved.
            var update = await DataPortal.CreateAsync<SickNoteEHealthStateUpdate>(extIdValue, sendState, recordState);
            var result = await DataPortal.UpdateAsync(update);
        }


        [Create]
        private async Task CreateAsync(string extIdValue, EHealthSendState sendState, EHealthRecordState recordState)
        {
            // BypassPropertyChecks sets the values without running authorization or business-rule
            // checks.
            using (BypassPropertyChecks)
            {
                ExtIdValue = extIdValue;
                EHealthSendState = sendState;
                EHealthRecordState = recordState;
            }
            // MarkOld clears IsNew so the save goes to [Update] rather than an insert. In CSLA it
            // also marks the object clean, so MarkDirty has to follow it.
            MarkOld();
            MarkDirty();

            // Nothing here awaits real work; this only completes the async signature.
            await Task.CompletedTask;
        }

        [Update]
        private async Task UpdateAsync([Inject] ISickNoteDal dal)
        {
            // The record state is passed as stored in the nullable property.
            await dal.UpdateEHealthStatesAsync(ExtIdValue, EHealthSendState, EHealthRecordState);
        }
        #endregion

    }
}
