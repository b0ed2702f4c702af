/*
 * Stores one registration row in the table ehc_AppointmentsRegistrations and can copy its stored
 * values onto another instance.
 */
using ServiceStack.DataAnnotations;


namespace SelroLor.EHealth.Ui.Model
{
    [Alias("ehc_AppointmentsRegistrations")]
    public class AppointmentsRegistration
    {
        [AutoIncrement]
        [PrimaryKey]
        public int Id { get; set; }

        public long IsooId { get; set; }

        public string OupzsCode { get; set; }

        public string OupzsEmail { get; set; }

        public string OupzsJruzId { get; set; }

        public string OupzsPhone { get; set; }

        public bool ForMainHoursViaNpz { get; set; }

        public bool ForAdditionalHoursViaNpz { get; set; }

        public EHealthSendState? SendState { get; set; }

        /// <summary>
        /// Ignore keeps IsRegistered out of the table; it is derived, so IsooId 0 or below reads as
        /// not registered and, for example, 5 as registered.
        /// </summary>
        [Ignore]
        public bool IsRegistered => IsooId > 0;

        public string EhErrorJson { get; set; }

        /// <summary>
        /// Copies every persisted property, Id included, so the target ends up describing the same
        /// row; a null target does nothing, and the target's IsRegistered follows from the copied
        /// IsooId.
        /// </summary>
        public void CopyTo(AppointmentsRegistration target)
        {
            if (target == null)
                return;

            target.Id = Id;
            target.IsooId = IsooId;
            target.OupzsCode = OupzsCode;
            target.OupzsEmail = OupzsEmail;
            target.OupzsJruzId = OupzsJruzId;
            target.OupzsPhone = OupzsPhone;
            target.ForMainHoursViaNpz = ForMainHoursViaNpz;
            target.ForAdditionalHoursViaNpz = ForAdditionalHoursViaNpz;
            target.SendState = SendState;
            target.EhErrorJson = EhErrorJson;
        }
    }
}
