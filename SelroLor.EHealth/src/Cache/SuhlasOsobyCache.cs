/*
 * Caches a TypSuhlasu value per PatientJruzId. PlatnostSuhlasuDo is non-nullable, so an unset
 * record holds DateTime.MinValue.
 */
using System;

namespace SelroLor.EHealth.Cache
{
    public class SuhlasOsobyCache
    {
        public string PatientJruzId { get; set; }
        public TypSuhlasu TypSuhlasuOsoby { get; set; }
        public DateTime PlatnostSuhlasuDo { get; set; }
    }
}
