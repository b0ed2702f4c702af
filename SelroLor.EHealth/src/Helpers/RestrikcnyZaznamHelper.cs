using System.Collections.Generic;
using System.Linq;
using NLog;
using SelroLor.EHealth.Adl;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Xsd.EhrExtract;
using SelroLor.Utils.Extensions;

namespace SelroLor.EHealth.Helpers
{
    /// <summary>
    /// Trieda pre generovanie položiek kompozície pre zápis restrikčného záznamu.
    /// </summary>
    public static class RestrikcnyZaznamHelper
    {
        /// <summary>
        /// Identifikátory archetypov.
        /// </summary>
        private const string IdIdentifikatorZaznamu = "at0052"; // Odkaz na záznam, kde bol získaný informovaný súhlas pacienta s poskytnutím prístupu k informáciám.
        private const string IdCasPlatnosti = "at0015";
        private const string IdCasPlatnostiZaciatok = "at0019";
        private const string IdCasPlatnostiKoniec = "at0022"; // Dátum a čas (alt. len dátum) prejavu vôle pacienta o obmedzení prístupu k niektorým informáciám – záznamom. Záznam je dostupný do :
        private const string IdTypPristupu = "at0055"; // Typ zobrazenia záznamu pre lekára v online režime
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Vytvorí záznamy pre EHr.Compostition.
        /// </summary>
        /// <param name="restrikciuZaznamu">
        /// Restrikčný záznam.
        /// </param>
        /// <returns>
        /// Položky.
        /// </returns>
        internal static ITEM[] CreateCompositionItems(RestrikcnyZaznam restrikciuZaznamu)
        {
            var result = new List<ITEM>();
            // Item order is record id, validity cluster, access type; each path is built from the
            // access_policy archetype plus the local at-code.
            result.Add(new EhJruzExtIdElement("Identifikátor záznamu", "CEN-EN13606-COMPOSITION.access_policy.v1/" + IdIdentifikatorZaznamu, false, restrikciuZaznamu.IdZaznamu).GetNode());
            // This is null when the restriction has no validity period, and that null is added to
            // the item array.
            result.Add(CreateCasPlatnostiCluster(restrikciuZaznamu.CasPlatnostiPristupovejPolitiky));
            result.Add(new EhSimpleTextElement("Typ prístupu", "CEN-EN13606-COMPOSITION.access_policy.v1/" + IdTypPristupu, false, restrikciuZaznamu.TypPristupu).GetNode());
            return result.ToArray();
        }

        /// <summary>
        /// Vytvorí časťí cluster obsahujúci časovú platnosť prístupovej politiky.
        /// </summary>
        /// <param name="platnost">
        /// Časová platnosť - môže byť null.
        /// </param>
        /// <returns>
        /// Cluster
        /// </returns>
        internal static CLUSTER CreateCasPlatnostiCluster(Platnost platnost)
        {
            // A null period yields no cluster, which the caller adds as is.
            if (platnost == null)
            {
                return null;
            }

            var item = new List<ITEM>();
            // The end time goes in through TryAdd while the start time goes in through Add, and
            // end precedes start in the parts.
            item.TryAdd(new EhTimeStampElement("Koniec", "CEN-EN13606-COMPOSITION.access_policy.v1/" + IdCasPlatnostiKoniec, false, platnost.Do).GetNode());
            item.Add(new EhTimeStampElement("Začiatok", "CEN-EN13606-COMPOSITION.access_policy.v1/" + IdCasPlatnostiZaciatok, false, platnost.Od).GetNode());
            var cluster = new CLUSTER
            {
                name = new SIMPLE_TEXT { originalText = "Čas platnosti prístupovej politiky" },
                archetype_id = "CEN-EN13606-COMPOSITION.access_policy.v1/" + IdCasPlatnosti,
                synthesised = false,
                structure_type = new CS { codeValue = "STRC01" },
                parts = item.ToArray()
            };
            return cluster;
        }
    }
}
