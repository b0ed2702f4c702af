/*
 * Aggregate of an AdresaOsoby, OsobneUdaje, ZdravotnePoistenie, a nullable JruzEntity id, and
 * lists of IdentifikacnyPredmet, PrZsZmluvnyLekar and TelefonneCislo. No list is initialised, so
 * each stays null until assigned.
 */
using System.Collections.Generic;

namespace SelroLor.EHealth.Api
{
    public class PrijimatelZs
    {
        public AdresaOsoby Adresa { get; set; }

        public IList<IdentifikacnyPredmet> IdentifikacnePredmety { get; set; }

        public JruzEntity? IdPrZs { get; set; }

        public InternetovaAdresa InternetovaAdresa { get; set; }

        public OsobneUdaje OsobneUdaje { get; set; }

        public IList<PrZsZmluvnyLekar> ZmluvniLekari { get; set; }

        public ZdravotnePoistenie ZdravotnePoistenie { get; set; }

        public IList<TelefonneCislo> TelefonneCisla { get; set; }
    }
}
