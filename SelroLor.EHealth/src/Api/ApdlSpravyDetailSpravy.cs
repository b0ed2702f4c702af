/*
 * Plain data for one message's detail: when it was sent, its numeric id, subject, read flag and
 * body, plus name/value parameter pairs held as ParameterSpravy items.
 */
using System.Collections.Generic;
using System;

namespace SelroLor.EHealth.Api
{
    public class DetailSpravy
    {
        public DateTime DatumOdoslania { get; set; }
        public long IdSpravy { get; set; }
        public string PredmetSpravy { get; set; }
        public bool StavPrecitania { get; set; }
        public string TeloSpravy { get; set; }

        /// <summary>
        /// Has no initializer, so it stays null until it is assigned.
        /// </summary>
        public IList<ParameterSpravy> Parametre { get; set; }
    }

    public class ParameterSpravy
    {
        public string Nazov { get; set; }
        public string Hodnota { get; set; }
    }
}
