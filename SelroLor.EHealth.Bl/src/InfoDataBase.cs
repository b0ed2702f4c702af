/*
 * Defines the per-request info record that travels as a request's user state. It is filled with
 * patient details, message id, queue flags and error details. A helper turns its patient fields
 * into a notification title.
 */
using System;

namespace SelroLor.EHealth.Bl
{
    public class InfoDataBase
    {
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorDescription { get; set; }
        /// <summary>
        /// Nastavuje sa podľa logiky EHealtClienta (EventArgs.Error == null)
        /// </summary>
        public bool HasError { get; set; }
        public string ExtIdValue { get; set; }
        public string PatientBirthNumber { get; set; }
        public string PatientFullName { get; set; }
        public int PatientId { get; set; }
        public string MessageId { get; set; }
        public bool RequestIsQueued { get; set; }
        public bool RequestIsReraised { get; set; }
        public bool RequestRunsFromQueue { get; set; }
    }

    public static class InfoDataBaseExtensions
    {
        public static string GetPatientInfoNotificationTitle(this InfoDataBase info, string fallbackTitle)
        {
            if (info == null)
            {
                return fallbackTitle;
            }

            // For name 'A B' and birth number '123' this gives 'A B, 123'. With one part missing,
            // the trim removes the separator. With both missing, the empty result falls back to
            // fallbackTitle.
            var title = (info.PatientFullName + "\n " + info.PatientBirthNumber).Trim().Replace("\n", ",");
            title = !string.IsNullOrWhiteSpace(title) ? title : fallbackTitle;
            return title;
        }
    }
}
