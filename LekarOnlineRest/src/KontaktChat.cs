/*
 * Holds one chat contact entry: the patient, the unread count as text, the last message and its
 * timestamp, and a display label for that timestamp. The three text values and the timestamp are
 * stored through the inherited SetProperty, while Pacient is a plain property. The constructor
 * fills every value once, reading the current clock to choose the label format.
 */
using System;

namespace LekarOnlineRest
{
    public class KontaktChat : PropertyChangedNotifier
    {
        public PacientHost Pacient { get; set; }

        private string pocetNeprecitanych;

        public string PocetNeprecitanych
        {
            get { return pocetNeprecitanych; }
            set { SetProperty(ref pocetNeprecitanych, value); }
        }

        private DateTime datumPoslednejKomunikacie;

        public DateTime DatumPoslednejKomunikacie
        {
            get { return datumPoslednejKomunikacie; }
            set { SetProperty(ref datumPoslednejKomunikacie, value); }
        }

        private string poslednaSprava;

        public string PoslednaSprava
        {
            get { return poslednaSprava; }
            set { SetProperty(ref poslednaSprava, value); }
        }

        private string popisokDatumPoslednejKomunikacie;

        public string PopisokDatumPoslednejKomunikacie
        {
            get { return popisokDatumPoslednejKomunikacie; }
            set { SetProperty(ref popisokDatumPoslednejKomunikacie, value); }
        }


        public KontaktChat(PacientHost pacient, int pocetNeprecitanych, DateTime datumPoslednejKomunikacie, string poslednaSprava)
        {
            Pacient = pacient;

            // Zero becomes an empty string rather than "0"; any other count, such as 3, becomes
            // "3".
            if (pocetNeprecitanych == 0)
            {
                PocetNeprecitanych = "";
            }
            else
            {
                PocetNeprecitanych = $"{pocetNeprecitanych}";
            }

            DatumPoslednejKomunikacie = datumPoslednejKomunikacie;
            PoslednaSprava = poslednaSprava;
            // The day is checked only here, so the label keeps its format after midnight. Same-day
            // times show as hour:minutes, such as 9:05; older ones show as day.month.year.
            if (DatumPoslednejKomunikacie.Date == DateTime.Now.Date)
            {
                PopisokDatumPoslednejKomunikacie = DatumPoslednejKomunikacie.ToString("H:mm");
            }
            else
            {
                PopisokDatumPoslednejKomunikacie = DatumPoslednejKomunikacie.ToString("d.M.yyyy");
            }
        }
    }
}
