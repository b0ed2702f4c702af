/*
 * Groups the allowed outing windows; the list is null until assigned.
 */
using System.Collections.Generic;

namespace SelroLor.EHealth.Api
{
    public class Vychadzky
    {
        public IList<PovolenaVychadzka> PovoleneVychadzky { get; set; }
    }
}
