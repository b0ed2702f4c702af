/*
 * A restricting health record that names its target record, the access policy's validity and its
 * access logs.
 */
using System.Collections.Generic;

namespace SelroLor.EHealth.Api
{
    public class RestrikcnyZaznam : HealthRecord
    {
        /// <summary>
        /// Preset to a fixed type string; the internal setter keeps callers outside the library
        /// from changing it.
        /// </summary>
        public string TypPristupu { get; internal set; } = "RESTRIKCNY_ZAZNAM";
        public JruzExtId IdZaznamu { get; set; }
        public Platnost CasPlatnostiPristupovejPolitiky { get; set; }

        public IReadOnlyList<LogPristupu> LogyPristupov
        {
            get; internal set;
        }
    }
}
