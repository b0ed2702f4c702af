/*
 * Parameter classes for listing messages addressed to a health professional and for marking one as
 * read. Both inputs hold an internal ZdravotnickyPracovnik of type HealthProfessionalInformations,
 * so only code in this assembly can set whose messages are involved. The public members are the
 * receipt-date range, the read-state filter and paging for the list call, and IdSpravy for the
 * mark-read call.
 */
using SelroLor.EHealth.Api;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SelroLor.EHealth.Params
{
    [Description("Výstupné parametre metódy pre dostavanie správ pre zdravotníckého pracovníka správa-pre-zdravotnicke-pracovniky_v1 Daj správy pre zdravotníckeho pracovníka")]
    public class DajSpravyPreZdravotnickehoPracovnikaVystup : EHealthResponseParamsBase
    {
        [Description("Hodnota určujúca či sa podarilo prečítať správu")]
        public IList<DetailSpravy> Spravy { get; set; }
    }

    [Description("Vstupné parametre metódy pre dostavanie správ pre zdravotníckeho pracovníka správa-pre-zdravotnicke-pracovniky_v1 Daj správy pre zdravotníckeho pracovníka")]
    public class DajSpravyPreZdravotnickehoPracovnikaVstup : EHealthRequestParamsBase, IHasPaging
    {
        [Description("Zdravotnícky pracovník ktorého správu sa snažím preciať")]
        internal HealthProfessionalInformations ZdravotnickyPracovnik { get; set; }

        /// <summary>
        /// Plain DateTime bounds: unlike nullable filters they cannot be left open, and they hold
        /// DateTime.MinValue if never assigned.
        /// </summary>
        [Description("Od dátumu prijatia")]
        public DateTime DatumPrijatiaOd { get; set; }

        [Description("Do dátumu prijatia")]
        public DateTime DatumPrijatiaDo { get; set; }

        [Description("Stav správy správa-pre-zdravotnicke-pracovniky_v1 Zápis prečítania správy")]
        public StavPrecitania? StavPrecitania { get; set; }

        [Description("Objekt pre stránkovanie")]
        public Strankovanie Strankovanie { get; set; }
    }

    [Description("Vstupné parametre metódy pre zapísanie prečítania správy správa-pre-zdravotnicke-pracovniky_v1 Zápis prečítania správy")]
    public class ZapisPrecitanieSpravyVstup : EHealthRequestParamsBase
    {
        /// <summary>
        /// An Int32, unlike the JruzExtId identifiers used by the other write calls.
        /// </summary>
        [Description("Jednoznačný identifikátor správy")]
        public Int32 IdSpravy { get; set; }

        [Description("Zdravotnícky pracovník ktorého správu sa snažím preciať")]
        internal HealthProfessionalInformations ZdravotnickyPracovnik { get; set; }
    }

    [Description("Výstupné parametre metódy pre zapísanie prečítania správy správa-pre-zdravotnicke-pracovniky_v1 Zápis prečítania správy")]
    public class ZapisPrecitanieSpravyVystup : EHealthResponseParamsBase
    {
        [Description("Hodnota určujúca či sa podarilo prečítať správu")]
        public bool ZapisUspesny { get; set; }
    }
}
