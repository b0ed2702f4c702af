/*
 * PlatnostOd is never null, while PlatnostDo may be null; PovodnaPlatnostDo and Rezerva can only
 * be assigned within this assembly.
 */
using System;

namespace SelroLor.EHealth.Api {
    public class MedikacnyZaznamPlatnost {
        public DateTime? PlatnostDo { get; set; }
        public DateTime PlatnostOd { get; set; }
        public DateTime? PovodnaPlatnostDo { get; internal set; }
        public int? Rezerva { get; internal set; }
    }
}
