/*
 * Parameter classes for two appointment-storage calls: changing the time of an order and
 * cancelling unavailability entries. Both inputs extend ObjednanieVstupBase and add only their own
 * fields. The output extends EHealthResponseParamsBase and adds one result list.
 */
using SelroLor.EHealth.Api;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SelroLor.EHealth.Params
{
    [Description("Vstupné parametre metódy pre zmenu termínu objednanie-pacienta_v1 Zmen termín objednávky")]
    public class ZmenTerminObjednavkyVstup : ObjednanieVstupBase
    {
        /// <summary>
        /// Nullable, so an unset value stays distinct from any real date instead of falling back to
        /// DateTime.MinValue.
        /// </summary>
        [Description("Dátum objednávky. Ak nie je zadaný dnešný ")]
        public DateTime? DatumZmeny { get; set; }

        [Description("")]
        public JruzCodingSchemeEntry DovodZmeny { get; set; }

        [Description("")]
        public IList<NaplanovanaObjednavka> NaplanovaneObjednavky { get; set; }
    }

    [Description("Vstupné parametre metódy pre zrušenie nedostupnosti v úložisku termínov _v1 Zrušenie nedostupnosti")]
    public class ZrusNedostupnostVstup : ObjednanieVstupBase
    {
        [Description("")]
        public IList<NedostupnostNaZmazanie> Nedostupnosti { get; set; }
    }

    public class ZrusNedostupnostVystup : EHealthResponseParamsBase
    {
        /// <summary>
        /// Null until assigned, because no initializer is given, so a consumer has to handle null
        /// as well as an empty list.
        /// </summary>
        public IList<SpracovanaNedostupnost> SpracovaneNedosupsti { get; set; }
    }
}
