/*
 * Expected end date of the incapacity, with a free-text note.
 */
using System;

namespace SelroLor.EHealth.Api
{
    public class TrvaniePraceneschopnosti
    {
        public DateTime DatumPredpokladanehoUkoncenia { get; set; }
        public string Poznamka { get; set; }
    }
}
