/*
 * Pairs a non-nullable DateTime with a Vakcina; held by OckovaciZaznam.
 */
using System;

namespace SelroLor.EHealth.Api
{
    public class VykonaneOckovanie
    {
        public DateTime DatumACasVykonaniaOckovania { get; set; }

        public Vakcina Vakcina { get; set; }
    }
}
