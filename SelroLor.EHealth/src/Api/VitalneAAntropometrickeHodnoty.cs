/*
 * PacientskySumarVysledokVysetrenia subclass with two Mnozstvo values and a note. The non-nullable
 * DatumMerania stays DateTime.MinValue unless it is assigned.
 */
using System;

namespace SelroLor.EHealth.Api {
    public class VitalneAAntropometrickeHodnoty : PacientskySumarVysledokVysetrenia {
        public DateTime DatumMerania { get; set; }

        public Mnozstvo Hmotnost { get; set; }

        public string Poznamka { get; set; }

        public Mnozstvo Vyska { get; set; }
    }
}
