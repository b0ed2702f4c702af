using System;
using System.Collections.Generic;

namespace ziadanky
{
    /// <summary>
    /// One line of the subor_io_am file: the first two fields, the analyte names of the third
    /// field and the codes of the fourth field, without '%' (kody) and as written (kody18).
    /// </summary>
    public class SIO
    {
        public List<string> analyty;
        public List<string> kody;
        public List<string> kody18;
        public string pole1;
        public string pole2;

        public SIO(List<string> panalyty, List<string> pkody, List<string> pkody18, string ppole1, string ppole2)
        {
            analyty = panalyty;
            kody = pkody;
            kody18 = pkody18;
            pole1 = ppole1;
            pole2 = ppole2;
        }
    }
}
