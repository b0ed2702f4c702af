/*
 * Converts an edited sick note and its child collections into the API model sent to the eHealth
 * service. The ToEhApi for the sick note builds the whole object in one initializer and calls the
 * two collection overloads, one for allowed outings and one for insurance exceptions. Both
 * overloads skip rows marked deleted and return null for a missing or empty collection. Blank
 * strings become null throughout through NullIfWhiteSpace, and the phone and stay blocks are
 * dropped entirely under set conditions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SelroLor.EHealth.Api;
using SelroLor.EHealth.Bl.Common.Rules;

namespace SelroLor.EHealth.Bl.SickNote
{
    public static class Extensions
    {
        public static PotvrdenieDocasnejPraceneschopnosti ToEhApi(this SickNoteEdit item)
        {
            // Validity dates equal to NeschopnyPraceOd are sent as null, so a diagnosis, reason or
            // stay address valid from the first day of incapacity carries no separate start date;
            // any other date is passed through. DatumZmeny falls back to the current local time.
            // The stay block is omitted when IsEhUpdate is set, and the phone is omitted when
            // blank. A missing expected end date becomes the default value of its type.
            var potvrdenieDocasnejPraceneschopnosti = new PotvrdenieDocasnejPraceneschopnosti
            {
                DatumVystavenia = item.DatumVystavenia,
                DatumZmeny = item.DatumZmeny ?? DateTime.Now,
                Diagnoza = new DpnDiagnoza
                {
                    Kod = item.DiagnozaKod.ToEhApi(),
                    PlatnostOd = item.DiagnozaPlatnostOd == item.NeschopnyPraceOd ? null : item.DiagnozaPlatnostOd
                },
                DovodPracovnejNeschopnosti = new DovodPracovnejNeschopnosti
                {
                    Dovod = item.DovodPracovnejNeschopnostiDovod.ToEhApi(),
                    PlatnostOd = item.DovodPracovnejNeschopnostiPlatnostOd == item.NeschopnyPraceOd ? null : item.DovodPracovnejNeschopnostiPlatnostOd,
                    PozitieAlkoholu = item.DovodPracovnejNeschopnostiPozitieAlkoholu
                },
                Id = JruzExtId.PotvrdenieDocasnejPraceneschopnosti(item.ExtIdValue),
                IdAktualizovanehoZaznamu = string.IsNullOrWhiteSpace(item.UpdatedRecordExtIdValue) ? (JruzExtId?)null : JruzExtId.PotvrdenieDocasnejPraceneschopnosti(item.UpdatedRecordExtIdValue),
                IdPovodnehoZaznamu = string.IsNullOrWhiteSpace(item.OriginalRecordExtIdValue) ? (JruzExtId?)null : JruzExtId.PotvrdenieDocasnejPraceneschopnosti(item.OriginalRecordExtIdValue),
                LiecbaVCudzine = item.LiecbaVCudzine,
                NeschopnyPraceOd = item.NeschopnyPraceOd,
                PobytVCasePraceneschopnosti = item.IsEhUpdate ? null : new PobytVCasePraceneschopnosti
                {
                    Adresa = new PobytVCasePraceneschopnostiAdresa
                    {
                        Krajina = item.PobytVCasePraceneschopnostiAdresaKrajina,
                        Mesto = item.PobytVCasePraceneschopnostiAdresaMesto,
                        OrientacneCislo = NullIfWhiteSpace(item.PobytVCasePraceneschopnostiAdresaOrientacneCislo),
                        PopisneCislo = NullIfWhiteSpace(item.PobytVCasePraceneschopnostiAdresaPopisneCislo),
                        Psc = NullIfWhiteSpace(item.PobytVCasePraceneschopnostiAdresaPsc),
                        Ulica = NullIfWhiteSpace(item.PobytVCasePraceneschopnostiAdresaUlica),
                    },
                    CisloBytu = NullIfWhiteSpace(item.PobytVCasePraceneschopnostiCisloBytu),
                    DatumPlatnostiOd = item.PobytVCasePraceneschopnostiDatumPlatnostiOd == item.NeschopnyPraceOd ? null : item.PobytVCasePraceneschopnostiDatumPlatnostiOd,
                    Poschodie = NullIfWhiteSpace(item.PobytVCasePraceneschopnostiPoschodie),
                    Poznamka = NullIfWhiteSpace(item.PobytVCasePraceneschopnostiPoznamka),
                },
                Poznamka = NullIfWhiteSpace(item.Poznamka),
                SchopnyPraceOd = item.SchopnyPraceOd,
                Telefon = string.IsNullOrWhiteSpace(item.TelefonneCislo) ? null : new Telefon { TelefonneCislo = item.TelefonneCislo },
                TrvaniePraceneschopnosti = new TrvaniePraceneschopnosti
                {
                    DatumPredpokladanehoUkoncenia =
                        item.TrvaniePraceneschopnostiDatumPredpokladanehoUkoncenia.GetValueOrDefault(),
                    Poznamka = NullIfWhiteSpace(item.TrvaniePraceneschopnostiPoznamka),
                },
                Vychadzky = item.AllowedLeaves.ToEhApi(),
                VynimkyZPoistenia = item.SocialInsuranceExceptions.ToEhApi(),
            };

            return potvrdenieDocasnejPraceneschopnosti;
        }
        /// <summary>
        /// Maps empty or whitespace-only text to null so blank form fields are left out rather than
        /// sent as empty strings; for example "  " becomes null, while " 12 " is passed on
        /// unchanged.
        /// </summary>
        private static string NullIfWhiteSpace(string input)
        {
            return string.IsNullOrWhiteSpace(input) ? null : input;
        }
        internal static IList<VynimkaZPoistenia> ToEhApi(this SickNoteSocialInsuranceExceptions insuranceExceptions)
        {
            // A null or empty collection yields null rather than an empty list.
            if (insuranceExceptions == null || insuranceExceptions.Count == 0)
            {
                return null;
            }

            // Rows marked deleted are skipped. If every row is deleted, the result is an empty
            // list, not null, because the count check above runs on the unfiltered collection.
            var socialInsuranceExceptions = insuranceExceptions
                .Where(r => !r.IsDeleted)
                .Select(r => new VynimkaZPoistenia
                {
                    CisloPoistenia = JruzEntity.SocialnePositenie(r.SocialInsuranceExtId)
                }).ToList();

            return socialInsuranceExceptions;
        }

        internal static Vychadzky ToEhApi(this SickNoteAllowedLeaves allowedLeaves)
        {
            if (allowedLeaves == null || allowedLeaves.Count == 0)
            {
                return null;
            }

            // Follows the same rules as the insurance exceptions: deleted rows are dropped, and a
            // collection of only deleted rows gives a Vychadzky with an empty list. Each outing
            // carries its date and its from and to times.
            var allowedLeaveOutings = new Vychadzky
            {
                PovoleneVychadzky = allowedLeaves.Where(r => !r.IsDeleted)
                    .Select(r => new PovolenaVychadzka
                    {
                        CasDo = r.TimeTo,
                        CasOd = r.TimeFrom,
                        DatumOd = r.DateFrom
                    }).ToList()
            };

            return allowedLeaveOutings;
        }
    }
}
