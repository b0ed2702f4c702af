/*
 * Certificate metadata: when the certificate was created, the window from PlatnostOd to PlatnostDo
 * in which it is valid, its id and its type.
 */
using System;

namespace SelroLor.EHealth.Api
{
    public class CovidCertifikatMetadata
    {
        public DateTime DatumCasVytvorenia { get; set; }

        public DateTime PlatnostOd { get; set; }

        public DateTime PlatnostDo { get; set; }

        public string IdCertifikatu { get; set; }

        public TypCertifikatu TypCertifikatu { get; set; }
    }
}
