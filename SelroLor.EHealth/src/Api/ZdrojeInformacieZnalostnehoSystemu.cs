using System.Collections.Generic;

namespace SelroLor.EHealth.Api
{
    public class ZdrojInformacieAlergen : ZdrojInformacieZnalostnehoSystemu
    {
        public JruzCodingSchemeEntry? Atc { get; set; }
        public IList<ZnalostnySystemVyskyt> Vyskyt { get; set; }
    }

    /// <summary>
    /// Empty abstract base, used only so the subclasses can share one list type.
    /// </summary>
    public abstract class ZdrojInformacieZnalostnehoSystemu
    {
    }

    public class ZdrojInformacieStavPacienta : ZdrojInformacieZnalostnehoSystemu
    {
        // Aktuálna diagnóza
        public JruzCodingSchemeEntry? Diagnoza { get; set; }
        // Punkt dojčenia
        public bool? Dojcenie { get; set; }
        // Aktuálny týždeň a deň tehotenstva
        public Mnozstvo Tehotenstvo { get; set; }
        // Aktuálna hmotnosť pacienta
        public Mnozstvo Hmotnost { get; set; }
        // Pohlavie pacienta
        public JruzCodingSchemeEntry? Pohlavie { get; set; }
        // Vek pacienta v rokoch / mesiacoch / dňoch / hodinach /minútach ⇒ „Aktuálny vek“
        public Mnozstvo Vek { get; set; }
    }
 
    public class ZnalostnySystemVyskyt
    {
        // Identifikátor ePreskripcie z ktorej je informácia
        public JruzExtId? IdEReceptu { get; set; }
        // Identifikátor medikácie z ktorej je informácia.
        public JruzExtId? IdMedikacie { get; set; }

        /// <summary>
        /// Four kinds of source item sit side by side here, and TypZdroja states which one the
        /// entry holds.
        /// </summary>
        public ZnalostnySystemVyskytLiek Liek { get; set; }
        public ZnalostnySystemVyskytLiecivo Liecivo { get; set; }
        public ZnalostnySystemVyskytFarmaceutickaSurovina FarmaceutickaSurovina { get; set; }
        public ZnalostnySystemVyskytMagistraliter Magistraliter { get; set; }        

        public ZnalostnySystemTypZdroja TypZdroja { get; set; }
    }

    public class ZnalostnySystemVyskytFarmaceutickaSurovina
    {
        // Celkové množstvo IPL alebo celkové množstvo surovín
        public Mnozstvo CelkoveMnozstvoIpl { get; set; }
        // Identifikácia farmaceutickej suroviny z číselníka ZOZNAM_FARMACEUTICKEJ_SUROVINY
        public JruzCodingSchemeEntry? FarmaceutickaSurovina { get; set; }
        // Množstvo danej suroviny v IPL
        public Mnozstvo MnozstvoSurovinyVIpl { get; set; }
        // Začiatok používania
        public System.DateTime? ZaciatokMedikacie { get; set; }
        public IList<DavkovaciaSchema> Davkovanie { get; set; }
    }

    public class ZnalostnySystemVyskytLiecivo
    {
        // Cesta podania
        public JruzCodingSchemeEntry? CestaPodania { get; set; }
        // Atc
        public JruzCodingSchemeEntry? AtcLiecivo { get; set; }
        // Liekova forma
        public JruzCodingSchemeEntry? LiekovaForma { get; set; }
        // Začiatok používania
        public System.DateTime? ZaciatokMedikacie { get; set; }
        public IList<DavkovaciaSchema> Davkovanie { get; set; }
        // Sila lieku
        public IList<SilaLieku> SilaLieku { get; set; }
    }

    public class ZnalostnySystemVyskytLiek
    {
        // Identifikácia a názov lieku
        public JruzEntity? IdLieku { get; set; }
        // Začiatok používania
        public System.DateTime? ZaciatokMedikacie { get; set; }
        // Davkovacia schema
        public IList<DavkovaciaSchema> DavkovaciaSchema { get; set; }
    }

    public class ZnalostnySystemVyskytMagistraliter
    {
        // Identifikácia Magistraliter
        public JruzEntity? IdMagistraliter { get; set; }
        // Začiatok používania
        public System.DateTime? ZaciatokMedikacie { get; set; }
        /// <summary>
        /// Kept separately from ZaciatokMedikacie, which is already nullable; the two can disagree.
        /// </summary>
        public bool ZaciatokMedikacieSpecified { get; set; }
        // Predpis na dávkovanie
        public IList<DavkovaciaSchema> Davkovanie { get; set; }
    }

    public class ZdrojInformacieLatka : ZdrojInformacieZnalostnehoSystemu
    {
        public JruzCodingSchemeEntry? Atc { get; set; }

        public JruzCodingSchemeEntry? CestaPodania { get; set; }
        
        public JruzCodingSchemeEntry? Inn { get; set; }
        
        public JruzCodingSchemeEntry? LiekovaFormaLieciva { get; set; }
       
        public IList<ZnalostnySystemVyskyt> Vyskyt { get; set; }
    }
}
