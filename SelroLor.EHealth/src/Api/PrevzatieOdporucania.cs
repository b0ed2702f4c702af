/*
 * Records when a referral was taken over, how long the consent lasts, and which professional took
 * it over.
 */
using System;

namespace SelroLor.EHealth.Api
{
    public class PrevzatieOdporucania
    {
        public DateTime CasPrevzatia { get; set; }
        public DateTime PlatnostSuhlasuDo { get; set; }
        public ZdravotnickyPracovnikOdbornehoUtvaru Prevzal { get; set; } // inak bol nazvany ZdravotnickyPracovnik v dokumentacii
    }
}
