/*
 * A coded reason, plus an optional validity start and an optional flag that can both be left
 * unset.
 */
using System;

namespace SelroLor.EHealth.Api
{
    public class DovodPracovnejNeschopnosti
    {
        public JruzCodingSchemeEntry Dovod { get; set; }

        public DateTime? PlatnostOd { get; set; }

        public bool? PozitieAlkoholu { get; set; }
    }
}
