/*
 * Chyba bundles an exception, a description, a procedure name and a TypChyby value, all set by the
 * constructor but left publicly settable.
 */
using System;

namespace LekarOnlineRest
{
    public class Chyba : PropertyChangedNotifier
    {
        public TypChyby TypChyby { get; set; }
        public Exception Exc { get; set; }
        public string Popis { get; set; }
        public string Procedura { get; set; }

        public Chyba(Exception exc, string popis, string procedura, TypChyby typChyby)
        {
            Exc = exc;
            Popis = popis;
            Procedura = procedura;
            TypChyby = typChyby;
        }

    }
}
