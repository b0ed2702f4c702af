/*
 * Parses the XML text of a patient presence confirmation and keeps that text together with its
 * confirmation time. Malformed XML or an empty root element throws EhException. A missing or
 * unreadable confirmationDateTime does not throw; it sets Error instead, which keeps IsValid
 * false. IsValid also requires the confirmation time to be less than 20 minutes old.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using NLog;

namespace SelroLor.EHealth
{
    public class PatientPresenceConfirmation
    {
        private static Logger Logger { get; } = LogManager.GetCurrentClassLogger();

        private const string ConfirmationDateTimeKey = "confirmationDateTime";

        private readonly XNamespace _ns =
            "http://iam.ehealth.sk/2017-03/PatientPresenceConfirmationResponse.xsd";

        public PatientPresenceConfirmation(string presenceConfirmation)
        {
            XElement xmlPresence = null;
            string dtStr;

            try
            {
                xmlPresence = XElement.Parse(presenceConfirmation);
            }
            catch (System.Exception e)
            {
                var error = EhErrorManager.GetErrorFromCode(EhErrorCodes.SP10309);
                Logger?.Error(e, error.Message);
                throw new EhException(error, e);
            }

            if (xmlPresence.IsEmpty)
            {
                Error = EhErrorManager.GetErrorFromCode(EhErrorCodes.SP10310);
                Logger?.Error(Error.Message);
                throw new EhException(Error);
            }

            // Searches below the root for elements in namespace _ns and takes the first match. An
            // element with the right local name but no namespace is not found, which leads to
            // SP10311.
            dtStr = xmlPresence
                .Descendants(_ns + ConfirmationDateTimeKey)
                .Select(item => item.Value)
                .FirstOrDefault();

            if (string.IsNullOrWhiteSpace(dtStr))
            {
                Error = EhErrorManager.GetErrorFromCode(EhErrorCodes.SP10311);
                Logger?.Error(Error.Message);
            }
            else if (!DateTime.TryParse(dtStr, out var presenceConfDt))
            {
                Error = EhErrorManager.GetErrorFromCode(EhErrorCodes.SP10312);
                Logger?.Error(Error.Message);
            }
            else
            {
                ConfirmationDateTime = presenceConfDt;
            }

            PresenceConfirmation = presenceConfirmation;
        }

        public string PresenceConfirmation { get; }

        public DateTime? ConfirmationDateTime { get; }

        public bool IsValid
        {
            get
            {
                if (!ConfirmationDateTime.HasValue || Error != null) return false;
                var now = DateTime.Now;
                // The comparison is strict: a time of 10:00 is valid at 10:19:59 and invalid from
                // 10:20:00. A time later than now gives a negative difference and counts as valid.
                return now.Subtract(ConfirmationDateTime.Value) < TimeSpan.FromMinutes(20);
            }
        }

        public EhError Error
        {
            get;
            set;
        }

        public override string ToString()
        {
            return PresenceConfirmation;
        }
    }
}
