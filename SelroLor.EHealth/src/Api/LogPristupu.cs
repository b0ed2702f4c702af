/*
 * One access-log entry: when the access happened, its coded reason, and the two entities involved
 * in it.
 */
using System;

namespace SelroLor.EHealth.Api
{
    public class LogPristupu
    {
        public DateTime DatumPristupu { get; set; }
        public JruzCodingSchemeEntry Dovod { get; set; }
        public JruzEntity IdOupzs { get; set; }
        public JruzEntity IdZPr { get; set; }
    }
}
