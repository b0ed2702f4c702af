/*
 * A knowledge-base warning that adds an information id, its type and a list of sources.
 */
using System.Collections.Generic;

namespace SelroLor.EHealth.Api
{
    // Upozornenia z knowledge base
    public class VarovanieZnalostnehoSystemu : VystupneVarovanie
    {
        public JruzEntity? IdZnalostnejInformacie { get; set; }
        
        public TypInformacieZnalostnehoSystemu TypInfromacie { get; set; }

        /// <summary>
        /// Items are of the abstract source type, so each one is a derived source kind.
        /// </summary>
        public IList<ZdrojInformacieZnalostnehoSystemu> /* oneOf */ ZdrojeInformacie { get; set; }
    }
}
