/*
 * A health-problem summary record that adds the restriction's creation date and the external id of
 * the restricting record.
 */
using System;

namespace SelroLor.EHealth.Api
{
    public class RestrikciaZaznamu : PacientskySumarZaznamZdravotnehoProblemu
    {
        // dátum vytvorenia záznamu o restrikcii
        public DateTime DatumVytvorenia { get; set; }

        public JruzExtId IdRestrikcnehoZaznamu { get; set; }
    }
}
