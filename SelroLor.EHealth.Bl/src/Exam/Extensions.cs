/*
 * Turns an ExamEdit into the eHealth API input for recording an exam. It pairs a patient
 * identifier looked up by birth number with an exam record built for the item's type. ToEhApiInput
 * starts both conversions and combines their results. ToEhApiAsync picks a per-type builder. The
 * specialized-exam builder copies fields one to one.
 */
using System;
using System.Threading.Tasks;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Params;

namespace SelroLor.EHealth.Bl.Exam
{
    public static partial class Extensions
    {
        public static async Task<ZapisZaznamOVysetreniVstup> ToEhApiInput(this ExamEdit item, EHealthClient client)
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            // Both tasks are started before either is awaited, so the lookup and the conversion
            // can overlap; the await order only fixes which result is read first.
            var patientJruzTask = client.GetPatientJruzIdAsync(item.PatientBirthNumber);
            var examTask = item.ToEhApiAsync(client);

            return new ZapisZaznamOVysetreniVstup
            {
                IdPrZs = await patientJruzTask,
                ZaznamOVysetreni = await examTask
            };
        }

        private static async Task<ZaznamOVysetreni> ToEhApiAsync(this ExamEdit item, EHealthClient client)
        {
            if (item is null)
            {
                return null;
            }

            // Any ExamType other than the three listed yields a null record rather than an
            // exception, so the input then carries no exam.
            return item.Type switch
            {
                ExamType.DisplayExam => await item.ToDisplayExamEhApiAsync(client),
                ExamType.LeavingReport => await item.ToLeavingReportEhApiAsync(client),
                ExamType.SpecializedExam => await item.ToSpecializedExamEhApiAsync(client),
                _ => null
            };
        }

        private static async Task<OdborneVysetrenie> ToSpecializedExamEhApiAsync(this ExamEdit item, EHealthClient client)
        {
            // Text fields are trimmed, with null kept as null. A null or whitespace description
            // gives no Popis; otherwise the description is sent untrimmed as plain text.
            // LenVymennyListok is always false.
            return new OdborneVysetrenie
            {
                Anamneza = item.Anamnesis?.Trim(),
                DatumACasVysetrenia = item.DateAndTime,
                Dispenzarizacia = item.IsDispenzarized,
                Draft = item.IsDraft,
                Id = JruzExtId.OdborneVysetrenie(),
                IdZaznamuNaDoplnenie = item.DraftExtId,
                InternaPoznamka = item.InternalNote?.Trim(),
                LenVymennyListok = false,
                NazovVysetrenia = item.Name?.Trim(),
                Odporucanie = item.Recommendation?.Trim(),
                Popis = !string.IsNullOrWhiteSpace(item.Description) ? new Popis
                {
                    Text = item.Description,
                    Typ = PopisTyp.PlainText,
                } : null,
                PredpokladanyDatumPorodu = item.EstimatedDeliveryDate,
            };
        }
    }
}
