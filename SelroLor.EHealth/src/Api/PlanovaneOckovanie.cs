/*
 * A planned vaccination: an optional date, a list of coded vaccination kinds, and one coded type.
 */
using System;
using System.Collections.Generic;

namespace SelroLor.EHealth.Api
{
    public class PlanovaneOckovanie
    {
        public DateTime? Termin { get; set; }

        public IList<JruzCodingSchemeEntry> DruhyOckovania { get; set; }
        public JruzCodingSchemeEntry TypOckovania { get; set; }
    }
}
