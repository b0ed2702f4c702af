/*
 * Write input for health-problem records, passed on through the shared PacientskeSumare list.
 */
using SelroLor.EHealth.Api;
using System.Collections.Generic;

namespace SelroLor.EHealth.Params
{
    public class ZapisPacientskehoSumaruZdravotneProblemyVstup : ZapisPacientskehoSumaruVstup<PacientskySumarZaznamZdravotnehoProblemu>
    {
        public IList<PacientskySumarZaznamZdravotnehoProblemu> ZaznamyZdravotnychProblemov { get; set; }

        /// <summary>
        /// A null ZaznamyZdravotnychProblemov gives a fresh empty list, so the library's loop never
        /// meets null.
        /// </summary>
        internal override IList<PacientskySumarZaznamZdravotnehoProblemu> PacientskeSumare => ZaznamyZdravotnychProblemov ?? new List<PacientskySumarZaznamZdravotnehoProblemu>();
    }
}
