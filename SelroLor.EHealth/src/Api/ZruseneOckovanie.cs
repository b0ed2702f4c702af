/*
 * A non-nullable DateTime and a JruzCodingSchemeEntry code, held by
 * OckovaciZaznam.ZruseneOckovanie.
 */
using System;

namespace SelroLor.EHealth.Api
{
    public class ZruseneOckovanie
    {
        public DateTime DatumACasPlanovanehoOckovania { get; set; }

        public JruzCodingSchemeEntry DovodZruseniaOckovania { get; set; }
    }
}
