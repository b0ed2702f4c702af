/*
 * Reached through MedikacnyZaznamTelo, it holds dosing entries, a Diagnoza, quantities and extra
 * text. PouzityLiecebnyProstriedok is typed as the abstract base, so it can carry any
 * LiecebnyProstriedok subclass.
 */
using System.Collections.Generic;

namespace SelroLor.EHealth.Api {
    public class MedikacnyZaznamLiecebnyProstriedok {
        public LiecebnyProstriedokDoplnujuceInformacie DoplnujuceInformacie { get; set; }
        public IList<DavkovaciaSchema> Davkovania { get; set; }
        public Diagnoza Diagnoza { get; set; }
        public LiecebnyProstriedok PouzityLiecebnyProstriedok { get; set; }
        public LiecebnyProstriedokUdajeOMnozstve UdajeOMnozstve { get; set; }
    }
}
