/*
 * Generic base for patient-summary write inputs. It holds the patient entity and an internal list
 * of entries that each subclass supplies.
 */
using SelroLor.EHealth.Api;
using System.Collections.Generic;

namespace SelroLor.EHealth.Params
{
    public abstract class ZapisPacientskehoSumaruVstup<T> : EHealthRequestParamsBase
    {
        public JruzEntity IdPrZs { get; set; }

        internal abstract IList<T> PacientskeSumare { get; }
    }
}
