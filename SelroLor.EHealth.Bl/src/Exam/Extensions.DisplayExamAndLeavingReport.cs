using System.Threading.Tasks;
using SelroLor.EHealth.Api;

namespace SelroLor.EHealth.Bl.Exam
{
    public static partial class Extensions
    {
        /// <summary>
        /// Display exam record: the same fields as the specialized exam where the record has them;
        /// the description goes as plain text only when it has content.
        /// </summary>
        private static Task<ZobrazovacieVysetrenie> ToDisplayExamEhApiAsync(this ExamEdit item, EHealthClient client)
        {
            return Task.FromResult(new ZobrazovacieVysetrenie
            {
                DatumACasVysetrenia = item.DateAndTime,
                Draft = item.IsDraft,
                Id = JruzExtId.ZobrazovacieVysetrenie(),
                IdZaznamuNaDoplnenie = item.DraftExtId,
                InternaPoznamka = item.InternalNote?.Trim(),
                NazovVysetrenia = item.Name?.Trim(),
                Popis = !string.IsNullOrWhiteSpace(item.Description) ? new Popis
                {
                    Text = item.Description,
                    Typ = PopisTyp.PlainText,
                } : null,
            });
        }

        /// <summary>
        /// Leaving report record: anamnesis, recommendation and estimated delivery date as in the
        /// specialized exam; the exam time is both admission and discharge time, and the
        /// description is the result of the exam.
        /// </summary>
        private static Task<LekarskaPrepustaciaSprava> ToLeavingReportEhApiAsync(this ExamEdit item, EHealthClient client)
        {
            return Task.FromResult(new LekarskaPrepustaciaSprava
            {
                Anamneza = item.Anamnesis?.Trim(),
                DatumACasPrijatia = item.DateAndTime,
                DatumACasPrepustenia = item.DateAndTime,
                Draft = item.IsDraft,
                Id = JruzExtId.LekarskaPrepustaciaSprava(),
                IdZaznamuNaDoplnenie = item.DraftExtId,
                InternaPoznamka = item.InternalNote?.Trim(),
                NazovVysetrenia = item.Name?.Trim(),
                Odporucanie = item.Recommendation?.Trim(),
                PredpokladanyDatumPorodu = item.EstimatedDeliveryDate,
                VysledokVykonanehoVysetrenia = !string.IsNullOrWhiteSpace(item.Description) ? new Popis
                {
                    Text = item.Description,
                    Typ = PopisTyp.PlainText,
                } : null,
            });
        }
    }
}
