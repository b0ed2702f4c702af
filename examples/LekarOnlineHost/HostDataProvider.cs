using System;
using System.Collections.Generic;
using LekarOnlineRest;
using LekarOnlineRest.Model;

namespace LekarOnlineHost
{
    /// <summary>
    /// The host's side of 008: the doctor's own records (patient cards, clinical record, past prescriptions),
    /// kept in memory for this example.
    /// </summary>
    public class HostDataProvider : ISpravyDataProvider, ISablonaReceptovDataProvider
    {
        /// <summary>Prescriptions the host has written for each patient (birth number without slash).</summary>
        public Dictionary<string, List<SablonaLiek>> Predpisy { get; } = new Dictionary<string, List<SablonaLiek>>();

        /// <summary>Clinical-record entries written by ZapisDekurz.</summary>
        public List<DekurzHost> Dekurzy { get; } = new List<DekurzHost>();

        public RozsireneNastavenia RozsireneNastavenia { get; } = new RozsireneNastavenia
        {
            PouzivatToggleButtonRychleOdpovede = true,
            PouzivatToggleButtonNaboduj = true,
            PouzivatToggleButtonUloz = true,
            PouzivatOznacovanieLenMysou = false
        };

        /// <summary>1 = card opened, 0 = patient not found (no birth number), as the chat window expects.</summary>
        public int OtvorKartu(PacientHost pacientHost)
        {
            if (string.IsNullOrWhiteSpace(pacientHost?.RodneCislo))
                return 0;
            Console.WriteLine("Karta pacienta: " + pacientHost.RodneCislo + " " + pacientHost.Priezvisko + " " + pacientHost.Meno);
            return 1;
        }

        public bool SpracujZiadost(Ziadost ziadost)
        {
            Console.WriteLine("Žiadosť: " + ziadost.typZiadosti + " " + ziadost.rodneCislo + " od " + ziadost.datumZaciatku?.ToString("d.M.yyyy"));
            return true;
        }

        public bool ZapisDekurz(PacientHost pacientHost, DekurzHost dekurz)
        {
            Dekurzy.Add(dekurz);
            Console.WriteLine("Dekurz " + pacientHost.RodneCislo + (dekurz.Naboduj ? " (výkon " + dekurz.Vykon1 + ")" : "") + ":\n" + dekurz.DekurzNalez);
            return true;
        }

        /// <summary>Past prescriptions; with ibaOpakovane only those marked for the repeat template (Odoslat).</summary>
        private SablonaReceptov Sablona(PacientHost pacient, bool ibaOpakovane)
        {
            Predpisy.TryGetValue(pacient.RodneCislo.Replace("/", ""), out var lieky);
            var vyber = (lieky ?? new List<SablonaLiek>()).FindAll(l => !ibaOpakovane || l.Odoslat);
            return new SablonaReceptov(pacient.RodneCislo, pacient.Mail, vyber);
        }

        public SablonaReceptov DajSablonuReceptov(PacientHost pacient) => Sablona(pacient, true);

        public SablonaReceptov DajMinulePredpisy(PacientHost pacient) => Sablona(pacient, false);

        public bool OdosliChybu(int cisloChyby, int cisloRiadku, string procedura, string chyba, string obsahChyby)
        {
            Console.Error.WriteLine("Chyba " + cisloChyby + "/" + cisloRiadku + " " + procedura + ": " + chyba + " " + obsahChyby);
            return true;
        }
    }
}
