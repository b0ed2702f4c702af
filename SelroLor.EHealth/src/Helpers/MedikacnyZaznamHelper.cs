/*
 * Translates a medication record between the domain model (MedikacnyZaznam and its nested parts)
 * and the EN 13606 EHR-extract node tree of COMPOSITION, SECTION, ENTRY, CLUSTER and ELEMENT
 * objects. Reading starts at ParseMedikacnyZaznamComposition, which hands the header and body
 * sections down a chain of Parse* methods. Each of these walks its node's children, picks a target
 * field by the suffix of the child's archetype_id, logs and skips children of an unexpected node
 * or value type, and fills a fresh model object. Writing starts at CreateZapisMedikaciuContents
 * and runs a parallel chain of Create* methods that build nodes in a fixed order, appending each
 * node code to an archetype prefix. A required part that is null raises EhException with error
 * EHC-30105, an optional one yields null, and the only shared state is the static logger.
 */
using System;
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
    /// Holds no instance data. Apart from the static logger, each method works only on its argument
    /// and on the objects it allocates.
    /// </summary>
    internal static class MedikacnyZaznamHelper
    {
        /// <summary>
        /// Node codes of the medication-record archetypes. The Parse* methods compare them against
        /// the end of a child's archetype_id, and the Create* methods append them to an archetype
        /// prefix. Each code is compared only among the children of one parent, so the same text
        /// can serve different constants without clashing. For example, at0001 is shared by
        /// IdMzTeloLiecPros, IdMzTeloDavkovanieCasDavkVelkostDavkyDo, IdMzTeloDietetIdPotraviny and
        /// IdMzTeloZdravPomId.
        /// </summary>
        private const string IdMzHlav = "at0051";
        private const string IdMzHlavAdminUdaje = "at0104";
        private const string IdMzHlavAdminUdajeDoplnInfo = "at0032";
        private const string IdMzHlavAdminUdajeDoplnInfoOverZnalSys = "at0005";
        private const string IdMzHlavAdminUdajeDoplnInfoPovodMz = "at0125";
        private const string IdMzHlavAdminUdajeDoplnInfoVynutenieZap = "at0076";
        private const string IdMzHlavAdminUdajeDoplnInfoVynutenieZapDovod = "at0081";
        private const string IdMzHlavAdminUdajeDoplnInfoVynutenieZapVynutenie = "at0025";
        private const string IdMzHlavAdminUdajeIdUdaje = "at0012";
        private const string IdMzHlavAdminUdajeIdUdajeIdDispZaz = "at0059";
        private const string IdMzHlavAdminUdajeIdUdajeIdEReceptu = "at0050";
        private const string IdMzHlavAdminUdajeIdUdajeIdMedikacie = "at0035";
        private const string IdMzHlavAdminUdajeLekar = "at0009";
        private const string IdMzHlavAdminUdajeLekarOrdinujuci = "at0006";
        private const string IdMzHlavAdminUdajeLekarVykonvajuci = "at0015";
        private const string IdMzHlavOdpPriPreskripObmedz = "at0002";
        private const string IdMzHlavOdpPriPreskripObmedzDatum = "at0003";
        private const string IdMzHlavOdpPriPreskripObmedzOdporucil = "at0017";
        private const string IdMzHlavPlatnost = "at0057";
        private const string IdMzHlavPlatnostDo = "at0042";
        private const string IdMzHlavPlatnostOd = "at0043";
        private const string IdMzHlavPlatnostPovodnaDo = "at0098";
        private const string IdMzHlavPlatnostRezerva = "at0026";
        /// <summary>
        /// The Storno and Zneplatnenie groups both end their worker child in at0101. Each value is
        /// checked only inside its own entry's items, so the two never meet during parsing.
        /// </summary>
        private const string IdMzHlavStorno = "at0090";
        private const string IdMzHlavStornoDovod = "at0071";
        private const string IdMzHlavStornoCas = "at0065";
        private const string IdMzHlavStornoZpr = "at0101";
        private const string IdMzHlavZneplatnenie = "at0092";
        private const string IdMzHlavZneplatnenieDovod = "at0045";
        private const string IdMzHlavZneplatnenieCas = "at0039";
        private const string IdMzHlavZneplatnenieZpr = "at0101";
        /// <summary>
        /// IdMzTelo marks the body section and, like IdMzHlav, is matched only among
        /// composition.content.
        /// </summary>
        private const string IdMzTelo = "at0052";
        private const string IdMzTeloLiecPros = "at0001";
        private const string IdMzTeloDoplnInfo = "at0008";
        private const string IdMzTeloDoplnInfoSpravaLekara = "at0073";
        private const string IdMzTeloDavkovanie = "at0129";
        private const string IdMzTeloDavkovanieAdManusMedici = "at0009";
        private const string IdMzTeloDavkovanieCasDavk = "at0017";
        private const string IdMzTeloDavkovanieCasDavkPoradie = "at0015";
        private const string IdMzTeloDavkovanieCasDavkTypCasUdaju = "at0046";
        private const string IdMzTeloDavkovanieCasDavkTypCasUdajuPresne = "at0057";
        private const string IdMzTeloDavkovanieCasDavkTypCasUdajuPriblizne = "at0066";
        private const string IdMzTeloDavkovanieCasDavkTypCasUdajuUdalost = "at0070";
        private const string IdMzTeloDavkovanieCasDavkVelkostDavkyDo = "at0001";
        private const string IdMzTeloDavkovanieCasDavkVelkostDavkyOd = "at0077";
        private const string IdMzTeloDavkovanieCasovyRozostupDavok = "at0062";
        private const string IdMzTeloDavkovanieDavkaMnostvaDo = "at0058";
        private const string IdMzTeloDavkovanieDavkaMnostvaOd = "at0054";
        private const string IdMzTeloDavkovanieDlzkaUzitia = "at0065";
        private const string IdMzTeloDavkovanieDlzkaUzivania = "at0036";
        private const string IdMzTeloDavkovanieDoplnokDavkovania = "at0013";
        private const string IdMzTeloDavkovanieObdobieDavkovania = "at0012";
        private const string IdMzTeloDavkovaniePocetOpakovaniDavky = "at0011";
        private const string IdMzTeloDavkovaniePopis = "at0005";
        private const string IdMzTeloDavkovaniePoradie = "at0048";
        private const string IdMzTeloDavkovanieTypDavkovania = "at0007";
        private const string IdMzTeloDiagnoza = "at0094";
        /// <summary>
        /// Shared suffix of all four used-item kinds (DietetickaPotravina,
        /// IndividualnePripravenyLiek, Liek, ZdravotnickaPomocka). The body parser matches on this
        /// suffix, and ParsePouzityLiecebnyProstriedokCluster then tells the kinds apart by
        /// archetype prefix.
        /// </summary>
        private const string IdMzTeloPouzityLiecPros = "at0133";
        private const string IdMzTeloDietetDoplnokNazvu = "at0011";
        private const string IdMzTeloDietetIdPotraviny = "at0001";
        private const string IdMzTeloDietetKodPotraviny = "at0007";
        private const string IdMzTeloDietetNazovPotraviny = "at0009";
        private const string IdMzTeloIplIdUdaje = "at0006";
        private const string IdMzTeloIplIdUdajeIdMagistraliterPripravku = "at0004";
        private const string IdMzTeloIplIdUdajeKodLieku = "at0007";
        private const string IdMzTeloIplIdUdajeNazovIpl = "at0008";
        private const string IdMzTeloIplIdUdajePopisIpl = "at0011";
        private const string IdMzTeloIplZlozka = "at0200";
        private const string IdMzTeloIplZlozkaFarmaceutickaSurovina = "at0206";
        private const string IdMzTeloIplZlozkaMnozstvoZlozky = "at0208";
        private const string IdMzTeloIplZlozkaPopisZlozky = "at0201";
        private const string IdMzTeloIplZlozkaZamernePrekrocenie = "at0021";
        private const string IdMzTeloUdajeOMnozstve = "at0062";
        private const string IdMzTeloUdajeOMnozstveCelkoveMnozstvo = "at0024";
        private const string IdMzTeloUdajeOMnozstvePocetBaleni = "at0004";
        private const string IdMzTeloLiekNhl = "at0004";
        private const string IdMzTeloLiekNhlAtc = "at0402";
        private const string IdMzTeloLiekNhlCestaPodania = "at0405";
        private const string IdMzTeloLiekNhlLiekovaForma = "at0408";
        private const string IdMzTeloLiekNhlOdpPreVydaj = "at0025";
        private const string IdMzTeloLiekNhlOdpPreVydajOdporucanyLiek = "at0027";
        private const string IdMzTeloLiekNhlOdpPreVydajZakazaneLieky = "at0030";
        private const string IdMzTeloLiekNhlSilaLieku = "at0003";
        private const string IdMzTeloLiekNhlSilaLiekuJednotkovaDavka = "at0407";
        private const string IdMzTeloLiekNhlSilaLiekuSilaDavky = "at0411";
        private const string IdMzTeloLiekRegistrovanyLiek = "at0008";
        private const string IdMzTeloZdravPomDoplnokNazvu = "at0011";
        private const string IdMzTeloZdravPomId = "at0001";
        private const string IdMzTeloZdravPomKod = "at0007";
        private const string IdMzTeloZdravPomNazov = "at0009";

        /// <summary>
        /// NLog logger named after this class. Every call goes through ?., and each warning is
        /// followed by skipping the current child, so a warning never stops a parse.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Builds a MedikacnyZaznam from a received COMPOSITION. The header and body sections go to
        /// ParseHlavickaMedikacieContent and ParseTeloMedikacieContent. Sensitivity, record ID,
        /// record status and the composer's performer, facility and function are then read from the
        /// composition's own fields. A section that never appears leaves Hlavicka or Telo at
        /// whatever the MedikacnyZaznam constructor set. Content with any other archetype suffix is
        /// ignored.
        /// </summary>
        internal static MedikacnyZaznam ParseMedikacnyZaznamComposition(COMPOSITION composition)
        {
            var medikacnyZaznam = new MedikacnyZaznam();
            foreach (var sectionContent in composition.content)
            {
                // Matches on the archetype_id suffix only; for example,
                // CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/at0051 is the header. A null
                // archetype_id throws NullReferenceException. If two header sections arrive, the
                // later one overwrites the earlier.
                if (sectionContent.archetype_id.EndsWith(IdMzHlav))
                {
                    // A header with the right code but another node type is logged and skipped,
                    // instead of failing the whole parse.
                    if (!(sectionContent is SECTION sectionHlav))
                    {
                        Logger?.Warn("Medikačný záznam -> Hlavička nie je typu SECTION.");
                        continue;
                    }

                    // ParseHlavickaMedikacieContent always returns a new object, so a header
                    // section, even an empty one, yields a non-null MedikacnyZaznamHlavicka.
                    medikacnyZaznam.Hlavicka = ParseHlavickaMedikacieContent(sectionHlav);
                }
                else if (sectionContent.archetype_id.EndsWith(IdMzTelo))
                {
                    if (!(sectionContent is SECTION sectionTelo))
                    {
                        Logger?.Warn("Medikačný záznam -> Telo nie je typu SECTION.");
                        continue;
                    }

                    // As with the header, ParseTeloMedikacieContent always returns a new object,
                    // so any body section found yields a non-null Telo.
                    medikacnyZaznam.Telo = ParseTeloMedikacieContent(sectionTelo);
                }
            }

            // int.Parse throws FormatException for non-numeric text and ArgumentNullException for
            // null. The cast to Citlivost does not validate the number, so "5" becomes
            // (Citlivost)5 even if no member has that value.
            medikacnyZaznam.Citlivost = (Citlivost)int.Parse(composition.sensitivity);
            // rc_id and its root are dereferenced without checks, so a composition lacking them
            // fails here with NullReferenceException after both sections were already parsed.
            medikacnyZaznam.Id = new JruzExtId(composition.rc_id.root.oid,
                composition.rc_id.@extension);
            // The ?. chain passes null to ParseStavZaznamu when feeder_audit or version_status is
            // absent, instead of throwing.
            medikacnyZaznam.StavZaznamu =
                EhrExtractHelper.ParseStavZaznamu(composition.feeder_audit?.version_status?.codeValue);


            // The composer and each of its three parts are optional. An absent part leaves the
            // matching local at its default value, and Performer is then built from whatever was
            // found.
            var genericComposer = composition.composer;


            var performerIdentifier = default(JruzEntity);
            if (genericComposer?.performer != null)
            {
                // Once performer itself is present, its root is dereferenced unchecked, so a
                // performer without root throws NullReferenceException.
                performerIdentifier = new JruzEntity(genericComposer.performer.root.oid,
                    genericComposer.performer.@extension);
            }


            var healthcareFacility = default(JruzEntity);
            if (genericComposer?.healthcare_facillity != null)
            {
                healthcareFacility = new JruzEntity(genericComposer.healthcare_facillity.root.oid,
                    genericComposer.healthcare_facillity.@extension);
            }


            var functionCode = default(JruzCodingSchemeEntry);
            if (genericComposer?.function != null)
            {
                // codingSchemeVersion must be numeric text. int.Parse throws on null or any other
                // text, which aborts the whole composition parse.
                functionCode = new JruzCodingSchemeEntry(genericComposer.function.codingScheme.oid,
                    genericComposer.function.codeValue,
                    genericComposer.function.displayName, int.Parse(genericComposer.function.codingSchemeVersion),
                    genericComposer.function.codingSchemeName);
            }


            // Performer is assigned on every call. When the composition carries no composer at
            // all, all three arguments are default values.
            medikacnyZaznam.Performer = new HealthProfessionalInformations(performerIdentifier, healthcareFacility,
                functionCode);

            return medikacnyZaznam;
        }

        /// <summary>
        /// Entry point for writing: returns the header SECTION followed by the body SECTION. Both
        /// builders throw EhException when their part of the model is null, so a record without
        /// Hlavicka or Telo cannot be written.
        /// </summary>
        internal static IEnumerable<CONTENT> CreateZapisMedikaciuContents(MedikacnyZaznam medikacnyZaznam)
        {
            var contents = new List<CONTENT>();
            // Header first, body second. The list is returned as built, with no further checks.
            contents.TryAdd(CreateHlavickaMedikacieContent(medikacnyZaznam.Hlavicka));
            contents.TryAdd(CreateTeloMedikacieContent(medikacnyZaznam.Telo));

            return contents;
        }

        #region Parsing methods

        #region Hlavička

        /// <summary>
        /// Reads the header SECTION's members into a new MedikacnyZaznamHlavicka, dispatching on
        /// archetype suffix to one parser per sub-entry. Members with no matching suffix are
        /// ignored. A matching member that is not an ENTRY is logged and skipped.
        /// </summary>
        private static MedikacnyZaznamHlavicka ParseHlavickaMedikacieContent(SECTION section)
        {
            var mzHlavicka = new MedikacnyZaznamHlavicka();
            foreach (var hlavickaItem in section.members)
            {
                switch (hlavickaItem)
                {
                    // case var _ when matches any member, null included, and the guard picks the
                    // branch, so the first suffix that fits wins. A null member throws
                    // NullReferenceException in the guard. Inside the switch, continue moves on to
                    // the next member of the foreach, while break only leaves the switch; both end
                    // the handling of the current member.
                    case var _ when hlavickaItem.archetype_id.EndsWith(IdMzHlavAdminUdaje):
                        {
                            if (!(hlavickaItem is ENTRY entry))
                            {
                                Logger?.Warn(
                                    "Medikačný záznam -> Hlavička -> Administratívne údaje nie je typu ENTRY.");
                                continue;
                            }

                            // A repeated entry of the same kind replaces the earlier result. The
                            // same last-one-wins rule holds for the other single-valued branches
                            // in this switch.
                            mzHlavicka.AdministrativneUdaje = ParseAdministrativneUdajeEntry(entry);
                            break;
                        }
                    case var _ when hlavickaItem.archetype_id.EndsWith(IdMzHlavOdpPriPreskripObmedz):
                        {
                            if (!(hlavickaItem is ENTRY entry))
                            {
                                Logger?.Warn(
                                    "Medikačný záznam -> Hlavička -> Odporúčanie pri preskripčnom obmedzení nie je typu ENTRY.");
                                continue;
                            }

                            // OdporucaniePriPreskripcnomObmedzeni is filled only when that entry
                            // is present; otherwise it keeps the constructor's value.
                            mzHlavicka.OdporucaniePriPreskripcnomObmedzeni =
                                ParseOdporucaniePriPreskripcnomObmedzeniEntry(entry);
                            break;
                        }
                    case var _ when hlavickaItem.archetype_id.EndsWith(IdMzHlavPlatnost):
                        {
                            if (!(hlavickaItem is ENTRY entry))
                            {
                                Logger?.Warn("Medikačný záznam -> Hlavička -> Platnosť nie je typu ENTRY.");
                                continue;
                            }

                            mzHlavicka.MedikacnyZaznamPlatnost = ParsePlatnostEntry(entry);
                            break;
                        }
                    case var _
                        when hlavickaItem.archetype_id.EndsWith(IdMzHlavStorno):
                        {
                            if (!(hlavickaItem is ENTRY entry))
                            {
                                Logger?.Warn("Medikačný záznam -> Hlavička -> Storno nie je typu ENTRY.");
                                continue;
                            }

                            mzHlavicka.Storno = ParseStornoEntry(entry);
                            break;
                        }
                    case var _
                        when hlavickaItem.archetype_id.EndsWith(IdMzHlavZneplatnenie):
                        {
                            if (!(hlavickaItem is ENTRY entry))
                            {
                                Logger?.Warn("Medikačný záznam -> Hlavička -> Zneplatnenie nie je typu ENTRY.");
                                continue;
                            }

                            mzHlavicka.Zneplatnenie = ParseZneplatnenieEntry(entry);
                            break;
                        }
                }
            }

            return mzHlavicka;
        }

        /// <summary>
        /// Builds the header SECTION. Hlavicka is required: a null value throws EhException with
        /// error EHC-30105 and the node path. One level down, only the administrative data are
        /// required. The recommendation, validity and invalidation builders return null for a null
        /// part.
        /// </summary>
        private static CONTENT CreateHlavickaMedikacieContent(MedikacnyZaznamHlavicka hlavicka)
        {
            if (hlavicka == null)
            {
                // The error is logged before throwing, so the failing node path reaches the log
                // even if a caller catches the exception.
                var error = EhErrorManager.GetErrorFromCode("EHC-30105", "Medikačný záznam -> Hlavička");
                Logger?.Error(error.Message);
                throw new EhException(error, false);
            }

            // Members are written in the order administrative data, recommendation, validity,
            // invalidation. The parser does not depend on this order because it dispatches by
            // suffix.
            var members = new List<CONTENT>();
            members.TryAdd(CreateAdministrativneUdajeEntry(hlavicka.AdministrativneUdaje));
            members.TryAdd(CreateOdporucaniePriPreskripcnomObmedzeniEntry(
                hlavicka.OdporucaniePriPreskripcnomObmedzeni));
            members.TryAdd(CreatePlatnostEntry(hlavicka.MedikacnyZaznamPlatnost));
            members.TryAdd(CreateZneplatnenieEntry(hlavicka.Zneplatnenie));

            // The SECTION uses the composition-level archetype prefix plus IdMzHlav, the exact
            // suffix ParseMedikacnyZaznamComposition looks for when reading it back.
            return new SECTION
            {
                name = new SIMPLE_TEXT { originalText = "Hlavička" },
                archetype_id = "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/" + IdMzHlav,
                synthesised = false,
                members = members.ToArray()
            };
        }

        #region Administratívne údaje 

        /// <summary>
        /// Fills MedikacnyZaznamAdministrativneUdaje from the entry's items, sending the
        /// DoplnujuceInformacie, IdentifikacneUdaje and Lekar clusters to their own parsers. Each
        /// branch requires a CLUSTER; another node type is logged and skipped. An item with an
        /// unknown suffix is ignored.
        /// </summary>
        private static MedikacnyZaznamAdministrativneUdaje ParseAdministrativneUdajeEntry(ENTRY entry)
        {
            var adminUdaje = new MedikacnyZaznamAdministrativneUdaje();
            foreach (var item in entry.items)
            {
                switch (item)
                {
                    case var _
                        when item.archetype_id.EndsWith(IdMzHlavAdminUdajeDoplnInfo):
                        {
                            if (!(item is CLUSTER cluster))
                            {
                                Logger?.Warn(
                                    "Medikačný záznam -> Hlavička -> Administratívne údaje -> Doplňujúce informácie nie je typu CLUSTER.");
                                continue;
                            }

                            adminUdaje.DoplnujuceInformacie = ParseDoplnujuceInformacieCluster(cluster);
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzHlavAdminUdajeIdUdaje):
                        {
                            if (!(item is CLUSTER cluster))
                            {
                                Logger?.Warn(
                                    "Medikačný záznam -> Hlavička -> Administratívne údaje -> Identifikačné údaje nie je typu CLUSTER.");
                                continue;
                            }

                            adminUdaje.IdentifikacneUdaje = ParseIdentifikacneUdajeCluster(cluster);
                            break;
                        }
                    case var _
                        when item.archetype_id.EndsWith(IdMzHlavAdminUdajeLekar):
                        {
                            if (!(item is CLUSTER cluster))
                            {
                                Logger?.Warn(
                                    "Medikačný záznam -> Hlavička -> Administratívne údaje -> Lekár nie je typu CLUSTER.");
                                continue;
                            }

                            adminUdaje.Lekar = ParseLekarCluster(cluster);
                            break;
                        }
                }
            }

            return adminUdaje;
        }

        /// <summary>
        /// Builds the administrative-data ENTRY, and the model part is required. Below it,
        /// DoplnujuceInformacie and IdentifikacneUdaje are required too, because their builders
        /// throw. Lekar may be null, in which case CreateLekarCluster returns null.
        /// </summary>
        private static CONTENT CreateAdministrativneUdajeEntry(MedikacnyZaznamAdministrativneUdaje adminUdaje)
        {
            if (adminUdaje == null)
            {
                var error =
                    EhErrorManager.GetErrorFromCode("EHC-30105", "Medikačný záznam -> Hlavička -> Administratívne údaje");
                Logger?.Error(error.Message);
                throw new EhException(error, false);
            }

            var items = new List<ITEM>();
            items.TryAdd(CreateDoplnujuceInformacieClutester(adminUdaje.DoplnujuceInformacie));
            items.TryAdd(CreateIdentifikacneUdajeCluster(adminUdaje.IdentifikacneUdaje));
            items.TryAdd(CreateLekarCluster(adminUdaje.Lekar));

            // synthesised and uncertainty_expressed are set to false on every ENTRY built in this
            // class; the parsers here never read them.
            return new ENTRY
            {
                name = new SIMPLE_TEXT { originalText = "Administratívne údaje medikačného záznamu" },
                archetype_id = "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/" + IdMzHlavAdminUdaje,
                synthesised = false,
                uncertainty_expressed = false,
                items = items.ToArray()
            };
        }

        /// <summary>
        /// Reads the DoplnujuceInformacie cluster. PovodMedikacnehoZaznamu is parsed from text into
        /// its enum, OverenieZnalostnymSystemom comes from a BL, and VynutenieZapisu comes from a
        /// nested cluster. Unknown suffixes are ignored.
        /// </summary>
        private static DoplnujuceInformacieMedikacnehoZaznamu ParseDoplnujuceInformacieCluster(
            CLUSTER doplnInfoCluster)
        {
            var doplnInfo = new DoplnujuceInformacieMedikacnehoZaznamu();
            foreach (var item in doplnInfoCluster.parts)
            {
                switch (item)
                {
                    case var _ when
                        item.archetype_id.EndsWith(IdMzHlavAdminUdajeDoplnInfoPovodMz):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Pôvod medikačného záznamu nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is SIMPLE_TEXT st))
                            {
                                Logger?.Warn("Hodnota Pôvod medikačného záznamu nie je typu SIMPLE_TEXT.");
                                continue;
                            }

                            // The TryParse result is ignored. Text that names no member, or null
                            // text, leaves povodMz at the enum's default (zero) value, which is
                            // then stored. Matching is case-sensitive, and a numeric string such
                            // as "1" is also accepted.
                            Enum.TryParse(st.originalText, out PovodMedikacnehoZaznamu povodMz);
                            doplnInfo.PovodMedikacnehoZaznamu = povodMz;
                            break;
                        }
                    case var _ when
                        item.archetype_id.EndsWith(IdMzHlavAdminUdajeDoplnInfoOverZnalSys):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Overenie znalostným systémom nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is BL bl))
                            {
                                Logger?.Warn("Hodnota Overenie znalostným systémom nie je typu BL.");
                                continue;
                            }

                            doplnInfo.OverenieZnalostnymSystemom = bl.value;
                            break;
                        }
                    case var _ when
                        item.archetype_id.EndsWith(IdMzHlavAdminUdajeDoplnInfoVynutenieZap):
                        {
                            // Unlike the two ELEMENT branches, this branch also rejects a CLUSTER
                            // with null parts, because ParseVynutenieZapisuCluster enumerates
                            // parts without a null check.
                            if (!(item is CLUSTER cluster) || cluster.parts == null)
                            {
                                Logger?.Warn(
                                    "Diagnóza pri odoslani nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                                continue;
                            }

                            doplnInfo.VynutenieZapisu = ParseVynutenieZapisuCluster(cluster);
                            break;
                        }
                }
            }

            return doplnInfo;
        }

        /// <summary>
        /// Builds the DoplnujuceInformacie cluster, and the model part is required. Its parts are
        /// written as the verification boolean, then the origin text, then the optional
        /// VynutenieZapisu cluster.
        /// </summary>
        private static CLUSTER CreateDoplnujuceInformacieClutester(
            DoplnujuceInformacieMedikacnehoZaznamu
                doplnujuceInfo)
        {
            if (doplnujuceInfo == null)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30105",
                    "Medikačný záznam -> Hlavička -> Administratívne údaje -> Doplňujúce informácie");
                Logger?.Error(error.Message);
                throw new EhException(error, false);
            }

            var parts = new List<ITEM>();
            parts.TryAdd(new EhBooleanElement("Overenie znalostným systémom",
                "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/" + IdMzHlavAdminUdajeDoplnInfoOverZnalSys,
                false, doplnujuceInfo.OverenieZnalostnymSystemom).GetNode());
            // ToString("G") writes the member name, which Enum.TryParse in the parser turns back
            // into the same value. An undefined numeric value is written as its number, which
            // TryParse also accepts.
            parts.TryAdd(new EhSimpleTextElement("Overenie znalostným systémom",
                "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/" + IdMzHlavAdminUdajeDoplnInfoPovodMz, false,
                doplnujuceInfo.PovodMedikacnehoZaznamu.ToString("G")).GetNode());
            // VynutenieZapisu is optional: CreateVynutenieZapisCluster returns null for a null
            // value.
            parts.TryAdd(CreateVynutenieZapisCluster(doplnujuceInfo.VynutenieZapisu));

            // Every cluster built in this class uses structure_type codeValue STRC01. The parsers
            // here never check it.
            return new CLUSTER
            {
                name = new SIMPLE_TEXT { originalText = "Doplňujúce informácie medikačného záznamu" },
                archetype_id = "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/" + IdMzHlavAdminUdajeDoplnInfo,
                synthesised = false,
                structure_type = new CS { codeValue = "STRC01" },
                parts = parts.ToArray()
            };
        }

        /// <summary>
        /// Reads the forced-write cluster: a SIMPLE_TEXT reason and a BL flag. A part with the
        /// wrong node or value type is logged and skipped, leaving that property at its constructor
        /// value.
        /// </summary>
        private static VynutenieZapisuMedikacnehoZaznamu ParseVynutenieZapisuCluster(CLUSTER vynutenieZapisuCluster)
        {
            var vynutenieZapisu = new VynutenieZapisuMedikacnehoZaznamu();
            foreach (var item in vynutenieZapisuCluster.parts)
            {
                switch (item)
                {
                    case var _ when
                        item.archetype_id.EndsWith(IdMzHlavAdminUdajeDoplnInfoVynutenieZapDovod):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Dôvod vynútenia zápisu nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is SIMPLE_TEXT st))
                            {
                                Logger?.Warn("Hodnota Dôvod vynútenia zápisu nie je typu SIMPLE_TEXT.");
                                continue;
                            }

                            // The reason text is stored as read, so a null originalText passes
                            // through unchanged.
                            vynutenieZapisu.DovodVynuteniaZapisu = st.originalText;
                            break;
                        }
                    case var _ when
                        item.archetype_id.EndsWith(IdMzHlavAdminUdajeDoplnInfoVynutenieZapVynutenie):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Vynútenie zápisu nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is BL bl))
                            {
                                Logger?.Warn("Hodnota Vynútenie zápisu nie je typu BL.");
                                continue;
                            }

                            vynutenieZapisu.Vynutenie = bl.value;
                            break;
                        }
                }
            }

            return vynutenieZapisu;
        }

        /// <summary>
        /// Optional part: null yields null instead of a cluster. Otherwise the reason text and the
        /// boolean flag are written under the same node codes the parser matches.
        /// </summary>
        private static CLUSTER CreateVynutenieZapisCluster(VynutenieZapisuMedikacnehoZaznamu vynutenie)
        {
            if (vynutenie == null)
            {
                return null;
            }

            var parts = new List<ITEM>();
            parts.TryAdd(new EhSimpleTextElement("Dôvod vynútenia zápisu",
                "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/" + IdMzHlavAdminUdajeDoplnInfoVynutenieZapDovod,
                false, vynutenie.DovodVynuteniaZapisu).GetNode());
            parts.TryAdd(new EhBooleanElement("Vynútenie",
                "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/" + IdMzHlavAdminUdajeDoplnInfoVynutenieZapVynutenie,
                false, vynutenie.Vynutenie, true).GetNode());

            return new CLUSTER
            {
                name = new SIMPLE_TEXT { originalText = "Vynútenie zápisu" },
                archetype_id = "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/" + IdMzHlavAdminUdajeDoplnInfoVynutenieZap,
                synthesised = false,
                structure_type = new CS { codeValue = "STRC01" },
                parts = parts.ToArray()
            };
        }

        /// <summary>
        /// Reads three identifiers, one per suffix, each into a JruzExtId built from the II's root
        /// OID and extension. An identifier with a null or blank extension is logged and skipped,
        /// so the property keeps its constructor value instead of holding an empty ID.
        /// </summary>
        private static IdentifikacneUdajeMedikacnehoZaznamu ParseIdentifikacneUdajeCluster(
            CLUSTER idUdajeCluster)
        {
            var idUdaje = new IdentifikacneUdajeMedikacnehoZaznamu();
            foreach (var item in idUdajeCluster.parts)
            {
                switch (item)
                {
                    case var _ when item.archetype_id.EndsWith(IdMzHlavAdminUdajeIdUdajeIdMedikacie):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("ID medikačného záznamu nie je typu ELEMENT.");
                                continue;
                            }

                            // A value passes only if it is an II with a non-blank extension. root
                            // is not checked here, so an II without root fails on the next
                            // statement with NullReferenceException.
                            if (!(el.value is II ii) || string.IsNullOrWhiteSpace(ii?.extension))
                            {
                                Logger?.Warn(
                                    "Hodnota ID medikačného záznamu nie je typu II alebo má prázdnu extension.");
                                continue;
                            }

                            idUdaje.IdMedikacnehoZaznamu = new JruzExtId(ii.root.oid,
                                ii.extension);
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzHlavAdminUdajeIdUdajeIdDispZaz):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("ID dispenzačného záznamu nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is II ii) || string.IsNullOrWhiteSpace(ii?.extension))
                            {
                                Logger?.Warn(
                                    "Hodnota ID dispenzačného záznamu nie je typu II alebo má prázdnu extension.");
                                continue;
                            }

                            idUdaje.IdDispenzacnehoZaznamu = new JruzExtId(ii.root.oid,
                                ii.extension);
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzHlavAdminUdajeIdUdajeIdEReceptu):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("ID elektronického receptu nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is II ii) || string.IsNullOrWhiteSpace(ii?.extension))
                            {
                                Logger?.Warn(
                                    "Hodnota ID elektronického receptu nie je typu II alebo má prázdnu extension.");
                                continue;
                            }

                            idUdaje.IdElektronickehoReceptu = new JruzExtId(ii.root.oid,
                                ii.extension);
                            break;
                        }
                }
            }

            return idUdaje;
        }

        /// <summary>
        /// Builds the IdentifikacneUdaje cluster, and the model part is required. The three IDs are
        /// written in the order IdDispenzacnehoZaznamu, IdElektronickehoReceptu,
        /// IdMedikacnehoZaznamu, each as an EhJruzExtIdElement under the suffix the parser reads.
        /// </summary>
        private static CLUSTER CreateIdentifikacneUdajeCluster(IdentifikacneUdajeMedikacnehoZaznamu identifUdaje)
        {
            if (identifUdaje == null)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30105",
                    "Medikačný záznam -> Hlavička -> Administratívne údaje -> Identifikačné údaje");
                Logger?.Error(error.Message);
                throw new EhException(error, false);
            }

            var parts = new List<ITEM>();
            parts.TryAdd(new EhJruzExtIdElement("ID dispenzačného záznamu",
                "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/" + IdMzHlavAdminUdajeIdUdajeIdDispZaz,
                false, identifUdaje.IdDispenzacnehoZaznamu).GetNode());
            parts.TryAdd(new EhJruzExtIdElement("ID elektronického receptu",
                "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/" + IdMzHlavAdminUdajeIdUdajeIdEReceptu,
                false, identifUdaje.IdElektronickehoReceptu).GetNode());
            parts.TryAdd(new EhJruzExtIdElement("ID medikačného záznamu",
                "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/" + IdMzHlavAdminUdajeIdUdajeIdMedikacie, false,
                identifUdaje.IdMedikacnehoZaznamu, true).GetNode());

            return new CLUSTER
            {
                name = new SIMPLE_TEXT { originalText = "Identifikačné údaje" },
                archetype_id = "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/" + IdMzHlavAdminUdajeIdUdaje,
                synthesised = false,
                structure_type = new CS { codeValue = "STRC01" },
                parts = parts.ToArray()
            };
        }

        /// <summary>
        /// Reads the Lekar cluster. A child ending in IdMzHlavAdminUdajeLekarOrdinujuci becomes
        /// OrdinujuciLekar, and a later one replaces an earlier one. Each child ending in
        /// IdMzHlavAdminUdajeLekarVykonvajuci is appended to VykonavajuciZdravotnickiPracovnici, so
        /// that list keeps every performing worker in input order. Both kinds go through
        /// EhrExtractHelper.ParseZdravotnickyPracovnikCluster.
        /// </summary>
        private static MedikacnyZaznamLekar ParseLekarCluster(CLUSTER lekarCluster)
        {
            var lekar = new MedikacnyZaznamLekar();
            foreach (var item in lekarCluster.parts)
            {
                switch (item)
                {
                    case var _ when item.archetype_id.EndsWith(IdMzHlavAdminUdajeLekarOrdinujuci):
                        {
                            if (!(item is CLUSTER cluster) || cluster.parts == null)
                            {
                                Logger?.Warn(
                                    "Ordinujúci lekár nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                                continue;
                            }

                            // A cluster with null parts is skipped before it reaches the helper.
                            lekar.OrdinujuciLekar = EhrExtractHelper.ParseZdravotnickyPracovnikCluster(cluster);
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzHlavAdminUdajeLekarVykonvajuci):
                        {
                            if (!(item is CLUSTER cluster) || cluster.parts == null)
                            {
                                Logger?.Warn(
                                    "Ordinujúci lekár nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                                continue;
                            }

                            // The list property is used directly, with no null check, so it must
                            // already exist on a new MedikacnyZaznamLekar; a null list would throw
                            // NullReferenceException here.
                            lekar.VykonavajuciZdravotnickiPracovnici.TryAdd(EhrExtractHelper
                                .ParseZdravotnickyPracovnikCluster(cluster));
                            break;
                        }
                }
            }

            return lekar;
        }

        /// <summary>
        /// Optional part: a null Lekar yields null. Otherwise the ordering doctor comes first, then
        /// one cluster per performing worker in list order. Both use the
        /// Zdravotnicky_pracovnik_odborneho_utvaru cluster prefix with the Lekar child suffixes.
        /// </summary>
        private static CLUSTER CreateLekarCluster(MedikacnyZaznamLekar lekar)
        {
            if (lekar == null)
            {
                return null;
            }

            var parts = new List<ITEM>();
            // OrdinujuciLekar is written whenever Lekar is present. The helper's result is turned
            // into an array with ToArray, so a null result from
            // CreateZdravotnickyPracovnikOdbornehoUtvaruItems would throw.
            parts.TryAdd(new EhCluster("Ordinujúci lekár",
                "CEN-EN13606-CLUSTER.Zdravotnicky_pracovnik_odborneho_utvaru.v1/" + IdMzHlavAdminUdajeLekarOrdinujuci,
                false,
                EhrExtractHelper.CreateZdravotnickyPracovnikOdbornehoUtvaruItems(lekar.OrdinujuciLekar)
                    .ToArray()).GetNode());

            // A null list of performing workers simply writes none; it is not an error.
            if (lekar.VykonavajuciZdravotnickiPracovnici != null)
            {
                foreach (var vykonavajuciZdravotnickyPracovnik in lekar.VykonavajuciZdravotnickiPracovnici)
                {
                    parts.TryAdd(new EhCluster("Vykonávajúci zdravotnícky pracovník",
                        "CEN-EN13606-CLUSTER.Zdravotnicky_pracovnik_odborneho_utvaru.v1/" + IdMzHlavAdminUdajeLekarVykonvajuci,
                        false,
                        EhrExtractHelper.CreateZdravotnickyPracovnikOdbornehoUtvaruItems(vykonavajuciZdravotnickyPracovnik)
                            .ToArray()).GetNode());
                }
            }

            return new CLUSTER
            {
                name = new SIMPLE_TEXT { originalText = "Lekár" },
                archetype_id = "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/" + IdMzHlavAdminUdajeLekar,
                synthesised = false,
                structure_type = new CS { codeValue = "STRC01" },
                parts = parts.ToArray()
            };
        }

        #endregion

        #region Odporúčanie pri preskripčnom obmedzení

        /// <summary>
        /// Reads the recommendation entry. A DATE gives DatumOdporucania, and a CLUSTER gives
        /// Odporucil via EhrExtractHelper.ParseZdravotnickyPracovnikCluster. The cluster branch
        /// checks only the node type, not parts.
        /// </summary>
        private static OdporucaniePriPreskripcnomObmedzeni ParseOdporucaniePriPreskripcnomObmedzeniEntry(
            ENTRY odporucanieEntry)
        {
            var odporucanie = new OdporucaniePriPreskripcnomObmedzeni();
            foreach (var item in odporucanieEntry.items)
            {
                switch (item)
                {
                    case var _ when item.archetype_id.EndsWith(IdMzHlavOdpPriPreskripObmedzDatum):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Dátum odporúčania nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is DATE d))
                            {
                                Logger?.Warn("Hodnota Dátum odporúčania nie je typu DATE.");
                                continue;
                            }

                            odporucanie.DatumOdporucania = d.date;
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzHlavOdpPriPreskripObmedzOdporucil):
                        {
                            if (!(item is CLUSTER cluster))
                            {
                                Logger?.Warn(
                                    "Dátum odporúčania nie je typu CLUSTER.");
                                continue;
                            }

                            odporucanie.Odporucil = EhrExtractHelper.ParseZdravotnickyPracovnikCluster(cluster);
                            break;
                        }
                }
            }

            return odporucanie;
        }

        /// <summary>
        /// Optional entry: null yields null. When present, both the recommendation date and the
        /// recommending worker are written.
        /// </summary>
        private static CONTENT CreateOdporucaniePriPreskripcnomObmedzeniEntry(OdporucaniePriPreskripcnomObmedzeni
                odporucanie)
        {
            if (odporucanie == null)
            {
                return null;
            }

            var items = new List<ITEM>();
            items.TryAdd(new EhDateElement("Dátum odporúčania",
                "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/" + IdMzHlavOdpPriPreskripObmedzDatum, false,
                odporucanie.DatumOdporucania, true).GetNode());
            // The worker cluster uses the Zdravotnicky_pracovnik_odborneho_utvaru prefix with
            // IdMzHlavOdpPriPreskripObmedzOdporucil, the suffix the parser looks for.
            items.TryAdd(new EhCluster("ID medikačného záznamu",
                "CEN-EN13606-CLUSTER.Zdravotnicky_pracovnik_odborneho_utvaru.v1/" + IdMzHlavOdpPriPreskripObmedzOdporucil,
                false, EhrExtractHelper.CreateZdravotnickyPracovnikOdbornehoUtvaruItems(odporucanie.Odporucil)
                    .ToArray()).GetNode());

            return new ENTRY
            {
                name = new SIMPLE_TEXT { originalText = "Odporúčanie pri preskripčnom obmedzení" },
                archetype_id = "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/" + IdMzHlavOdpPriPreskripObmedz,
                synthesised = false,
                uncertainty_expressed = false,
                items = items.ToArray()
            };
        }

        #endregion

        #region Platnosť

        /// <summary>
        /// Reads the validity entry. Three DATE children give PlatnostDo, PlatnostOd and
        /// PovodnaPlatnostDo, and an INT gives Rezerva. Each accepts only its expected value type,
        /// and anything else is logged and skipped.
        /// </summary>
        private static MedikacnyZaznamPlatnost ParsePlatnostEntry(ENTRY platnostEntry)
        {
            var platnost = new MedikacnyZaznamPlatnost();
            foreach (var item in platnostEntry.items)
            {
                switch (item)
                {
                    case var _ when item.archetype_id.EndsWith(IdMzHlavPlatnostDo):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Dátum platnosti do nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is DATE d))
                            {
                                Logger?.Warn("Hodnota Dátum platnosti do nie je typu DATE.");
                                continue;
                            }

                            platnost.PlatnostDo = d.date;
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzHlavPlatnostOd):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Dátum platnosti od nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is DATE d))
                            {
                                Logger?.Warn("Hodnota Dátum platnosti od nie je typu DATE.");
                                continue;
                            }

                            platnost.PlatnostOd = d.date;
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzHlavPlatnostPovodnaDo):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Dátum pôvodnej platnosti nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is DATE d))
                            {
                                Logger?.Warn("Hodnota Dátum pôvodnej platnosti nie je typu DATE.");
                                continue;
                            }

                            platnost.PovodnaPlatnostDo = d.date;
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzHlavPlatnostRezerva):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Rezerva nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is INT i))
                            {
                                Logger?.Warn("Hodnota Rezerva nie je typu INT.");
                                continue;
                            }

                            // INT carries its value as text here. int.Parse throws on null,
                            // non-numeric or out-of-range text, which stops the whole composition
                            // parse instead of being logged.
                            platnost.Rezerva = int.Parse(i.value);
                            break;
                        }
                }
            }

            return platnost;
        }

        /// <summary>
        /// Optional entry: null yields null. Otherwise four elements are written in the order
        /// PlatnostDo, PlatnostOd, PovodnaPlatnostDo, Rezerva.
        /// </summary>
        private static CONTENT CreatePlatnostEntry(MedikacnyZaznamPlatnost platnost)
        {
            if (platnost == null)
            {
                return null;
            }

            var items = new List<ITEM>();
            items.TryAdd(new EhDateElement("Platnosť do",
                "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/" + IdMzHlavPlatnostDo, false,
                platnost.PlatnostDo).GetNode());
            items.TryAdd(new EhDateElement("Platnosť od",
                "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/" + IdMzHlavPlatnostOd, false, platnost.PlatnostOd,
                true).GetNode());
            items.TryAdd(new EhDateElement("Pôvodná platnosť do",
                "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/" + IdMzHlavPlatnostPovodnaDo,
                false,
                platnost.PovodnaPlatnostDo).GetNode());
            items.TryAdd(new EhIntegerElement("Rezerva",
                "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/" + IdMzHlavPlatnostRezerva,
                false,
                platnost.Rezerva).GetNode());

            return new ENTRY
            {
                name = new SIMPLE_TEXT { originalText = "Platnosť" },
                archetype_id = "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/" + IdMzHlavPlatnost,
                synthesised = false,
                uncertainty_expressed = false,
                items = items.ToArray()
            };
        }

        #endregion

        #region Storno

        /// <summary>
        /// Reads the cancellation entry into MedikacnyZaznamStorno. A TS gives CasStorna, a
        /// SIMPLE_TEXT gives DovodStorna, and a CLUSTER gives Stornoval.
        /// </summary>
        private static MedikacnyZaznamStorno ParseStornoEntry(ENTRY stornoEntry)
        {
            var storno = new MedikacnyZaznamStorno();
            foreach (var item in stornoEntry.items)
            {
                switch (item)
                {
                    case var _ when item.archetype_id.EndsWith(IdMzHlavStornoCas):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Čas storna nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is TS ts))
                            {
                                Logger?.Warn("Hodnota Čas storna nie je typu TS.");
                                continue;
                            }

                            // DateTime.Parse reads ts.time with the current culture and throws
                            // FormatException for text it cannot read, ending the whole parse. A
                            // type mismatch, by contrast, is only logged.
                            storno.CasStorna = DateTime.Parse(ts.time);
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzHlavStornoDovod):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Dôvod storna nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is SIMPLE_TEXT st))
                            {
                                Logger?.Warn("Hodnota Dôvod storna nie je typu SIMPLE_TEXT.");
                                continue;
                            }

                            storno.DovodStorna = st.originalText;
                            break;
                        }
                    // Only the node type is checked; the cluster goes to
                    // EhrExtractHelper.ParseZdravotnickyPracovnikCluster without a parts check.
                    case var _ when item.archetype_id.EndsWith(IdMzHlavStornoZpr):
                        {
                            if (!(item is CLUSTER cluster))
                            {
                                Logger?.Warn("Stornoval nie je typu ELEMENT.");
                                continue;
                            }

                            storno.Stornoval = EhrExtractHelper.ParseZdravotnickyPracovnikCluster(cluster);
                            break;
                        }
                }
            }

            return storno;
        }
        #endregion Storno

        #region Zneplatnenie

        /// <summary>
        /// Reads the invalidation entry with the same layout as the storno entry: a TS time, a
        /// SIMPLE_TEXT reason, and the worker cluster for Zneplatnil.
        /// </summary>
        private static MedikacnyZaznamZneplatnenie ParseZneplatnenieEntry(ENTRY zneplatnenieEntry)
        {
            var zneplatnenie = new MedikacnyZaznamZneplatnenie();
            foreach (var item in zneplatnenieEntry.items)
            {
                switch (item)
                {
                    case var _ when item.archetype_id.EndsWith(IdMzHlavZneplatnenieCas):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Čas zneplatnenia nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is TS ts))
                            {
                                Logger?.Warn("Hodnota Čas zneplatnenia nie je typu TS.");
                                continue;
                            }

                            // Same rule as CasStorna: parsed with the current culture, and
                            // unreadable text throws FormatException.
                            zneplatnenie.CasZneplatnenia = DateTime.Parse(ts.time);
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzHlavZneplatnenieDovod):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Dôvod zneplatnenia nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is SIMPLE_TEXT st))
                            {
                                Logger?.Warn("Hodnota Dôvod zneplatnenia nie je typu SIMPLE_TEXT.");
                                continue;
                            }

                            zneplatnenie.DovodZneplatnenia = st.originalText;
                            break;
                        }
                    // As in the storno entry, only the node type is checked before the helper
                    // call.
                    case var _ when item.archetype_id.EndsWith(IdMzHlavZneplatnenieZpr):
                        {
                            if (!(item is CLUSTER cluster))
                            {
                                Logger?.Warn("Zneplatnil nie je typu CLUSTER.");
                                continue;
                            }

                            zneplatnenie.Zneplatnil = EhrExtractHelper.ParseZdravotnickyPracovnikCluster(cluster);
                            break;
                        }
                }
            }

            return zneplatnenie;
        }

        /// <summary>
        /// Optional; null yields no entry. The time is written through EhTimeStampElement, which
        /// the parser reads back as TS.
        /// </summary>
        private static CONTENT CreateZneplatnenieEntry(MedikacnyZaznamZneplatnenie zneplatnenie)
        {
            if (zneplatnenie == null)
            {
                return null;
            }

            // Items are written as reason, time, worker. The worker cluster uses the composition
            // prefix with IdMzHlavZneplatnenieZpr.
            var items = new List<ITEM>();
            items.TryAdd(new EhSimpleTextElement("Dôvod zneplatnenia",
                "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/" + IdMzHlavZneplatnenieDovod, false,
                zneplatnenie.DovodZneplatnenia).GetNode());
            items.TryAdd(new EhTimeStampElement("Čas zneplatnenia",
                "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/" + IdMzHlavZneplatnenieCas,
                false,
                zneplatnenie.CasZneplatnenia, false).GetNode());
            items.TryAdd(new EhCluster("Zneplatnil",
                "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/" + IdMzHlavZneplatnenieZpr,
                false,
                EhrExtractHelper.CreateZdravotnickyPracovnikOdbornehoUtvaruItems(zneplatnenie.Zneplatnil)
                    .ToArray()).GetNode());

            return new ENTRY
            {
                name = new SIMPLE_TEXT { originalText = "Zneplatnenie" },
                archetype_id = "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/" + IdMzHlavZneplatnenie,
                synthesised = false,
                uncertainty_expressed = false,
                items = items.ToArray()
            };
        }

        #endregion Zneplatnenie

        #endregion Hlavička

        #region Telo

        /// <summary>
        /// Reads the body SECTION. Only members ending in IdMzTeloLiecPros are used, each parsed
        /// into LiecebnyProstriedok, and a later one replaces an earlier one.
        /// </summary>
        private static MedikacnyZaznamTelo ParseTeloMedikacieContent(SECTION section)
        {
            var mzTelo = new MedikacnyZaznamTelo();
            foreach (var teloItem in section.members)
            {
                switch (teloItem)
                {
                    case var _ when teloItem.archetype_id.EndsWith(IdMzTeloLiecPros):
                        {
                            if (!(teloItem is ENTRY entry))
                            {
                                Logger?.Warn("Medikačný záznam -> Telo -> Liečebný prostriedok nie je typu ENTRY.");
                                continue;
                            }

                            // ParseLiecebnyProstriedokEntry always returns a new object, so an
                            // accepted entry never leaves LiecebnyProstriedok null.
                            mzTelo.LiecebnyProstriedok = ParseLiecebnyProstriedokEntry(entry);
                            break;
                        }
                }
            }

            return mzTelo;
        }

        /// <summary>
        /// Builds the body SECTION around a single LiecebnyProstriedok ENTRY. Telo is required, and
        /// so is its LiecebnyProstriedok, whose builder throws when it is null.
        /// </summary>
        private static CONTENT CreateTeloMedikacieContent(MedikacnyZaznamTelo telo)
        {
            if (telo == null)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30105", "Medikačný záznam -> Telo");
                Logger?.Error(error.Message);
                throw new EhException(error, false);
            }

            var members = new List<CONTENT>();
            members.TryAdd(CreateLiecebnyProstriedokEntry(telo.LiecebnyProstriedok));

            return new SECTION
            {
                name = new SIMPLE_TEXT { originalText = "Telo" },
                archetype_id = "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/" + IdMzTelo,
                synthesised = false,
                members = members.ToArray()
            };
        }

        #region Liečebný prostriedok

        /// <summary>
        /// Reads the treatment item entry. DoplnujuceInformacie, Diagnoza,
        /// PouzityLiecebnyProstriedok and UdajeOMnozstve are single values. Each IdMzTeloDavkovanie
        /// child adds one DavkovaciaSchema to Davkovania in input order.
        /// </summary>
        private static MedikacnyZaznamLiecebnyProstriedok ParseLiecebnyProstriedokEntry(
            ENTRY liecebnyProstriedokEntry)
        {
            var liecebnyProstriedok = new MedikacnyZaznamLiecebnyProstriedok();
            foreach (var item in liecebnyProstriedokEntry.items)
            {
                switch (item)
                {
                    case var _ when item.archetype_id.EndsWith(IdMzTeloDoplnInfo):
                        {
                            // Every cluster branch in this method also rejects an empty parts
                            // array. An empty cluster therefore counts as absent instead of
                            // yielding a model object with no fields set.
                            if (!(item is CLUSTER cluster) || cluster.parts == null || cluster.parts.Length == 0)
                            {
                                Logger?.Warn(
                                    "Hodnota Doplňujúc informácie nie je typu CLUSTER alebo neobsahuje parts.");
                                continue;
                            }

                            liecebnyProstriedok.DoplnujuceInformacie =
                                ParseLiecebnyProstriedokDoplnujuceInformacieCluster(cluster);
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloDavkovanie):
                        {
                            // The list is created before the type check, so a dosage child of the
                            // wrong type still leaves Davkovania as an empty list instead of null.
                            // When no dosage child appears at all, Davkovania is left as the
                            // constructor set it.
                            if (liecebnyProstriedok.Davkovania == null)
                            {
                                liecebnyProstriedok.Davkovania = new List<DavkovaciaSchema>();
                            }

                            if (!(item is CLUSTER cluster) || cluster.parts == null || cluster.parts.Length == 0)
                            {
                                Logger?.Warn("Hodnota Dávkovanie nie je typu CLUSTER alebo neobsahuje parts.");
                                continue;
                            }

                            // ParseDavkovanieCluster always returns a new object, so each accepted
                            // dosage child contributes one scheme.
                            liecebnyProstriedok.Davkovania.TryAdd(ParseDavkovanieCluster(cluster));
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloDiagnoza):
                        {
                            if (!(item is CLUSTER cluster) || cluster.parts == null || cluster.parts.Length == 0)
                            {
                                Logger?.Warn("Hodnota Dávkovanie nie je typu CLUSTER alebo neobsahuje parts.");
                                continue;
                            }

                            // Diagnosis parsing is delegated to
                            // EhrExtractHelper.ParseDiagnozaCluster.
                            liecebnyProstriedok.Diagnoza = EhrExtractHelper.ParseDiagnozaCluster(cluster);
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloPouzityLiecPros):
                        {
                            if (!(item is CLUSTER cluster) || cluster.parts == null || cluster.parts.Length == 0)
                            {
                                Logger?.Warn("Hodnota Dávkovanie nie je typu CLUSTER alebo neobsahuje parts.");
                                continue;
                            }

                            // The result is null when the cluster's prefix matches none of the
                            // four known kinds; PouzityLiecebnyProstriedok is then overwritten
                            // with null.
                            liecebnyProstriedok.PouzityLiecebnyProstriedok =
                                ParsePouzityLiecebnyProstriedokCluster(cluster);
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloUdajeOMnozstve):
                        {
                            if (!(item is CLUSTER cluster) || cluster.parts == null || cluster.parts.Length == 0)
                            {
                                Logger?.Warn("Hodnota Dávkovanie nie je typu CLUSTER alebo neobsahuje parts.");
                                continue;
                            }

                            liecebnyProstriedok.UdajeOMnozstve = ParseUdajeOMnozstveCluster(cluster);
                            break;
                        }
                }
            }

            return liecebnyProstriedok;
        }

        /// <summary>
        /// Builds the treatment item ENTRY in the order DoplnujuceInformacie, dosage schemes,
        /// Diagnoza, used item, UdajeOMnozstve. DoplnujuceInformacie and Diagnoza are optional. The
        /// used item and UdajeOMnozstve are required and throw EhException when absent.
        /// </summary>
        private static ENTRY CreateLiecebnyProstriedokEntry(MedikacnyZaznamLiecebnyProstriedok liecebnyProstriedok)
        {
            if (liecebnyProstriedok == null)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30105",
                    "Medikačný záznam -> Telo -> Liečebný prostriedok");
                Logger?.Error(error.Message);
                throw new EhException(error, false);
            }

            var items = new List<ITEM>();
            items.TryAdd(CreateDoplnujuceInformacieCluster(liecebnyProstriedok.DoplnujuceInformacie));

            // A null Davkovania writes no dosage clusters. A null entry inside the list gives null
            // from CreateDavkovanieCluster.
            if (liecebnyProstriedok.Davkovania != null)
            {
                foreach (var davkovanie in liecebnyProstriedok.Davkovania)
                {
                    items.TryAdd(CreateDavkovanieCluster(davkovanie));
                }
            }

            items.TryAdd(CreateDiagnozaCluster(liecebnyProstriedok.Diagnoza));

            // Type patterns pick the builder for the concrete subtype, and the first pattern that
            // matches wins. A type deriving from an earlier-listed one would therefore be written
            // by that earlier builder.
            switch (liecebnyProstriedok.PouzityLiecebnyProstriedok)
            {
                case DietetickaPotravina dietetickaPotravina:
                    items.TryAdd(CreateDietetickaPotravinaCluster(dietetickaPotravina));
                    break;
                case IndividualnePripravenyLiek ipl:
                    items.TryAdd(CreateIplCluster(ipl));
                    break;
                case Liek liek:
                    items.TryAdd(CreateLiekCluster(liek));
                    break;
                case ZdravotnickaPomocka zdravotnickaPomocka:
                    items.TryAdd(CreateZdravotnickaPomockaCluster(zdravotnickaPomocka));
                    break;
                // A null PouzityLiecebnyProstriedok matches no type pattern and also lands here,
                // as does any subtype other than the four handled. Writing then fails with
                // EHC-30105 instead of emitting a record without the used item.
                default:
                    {
                        var error = EhErrorManager.GetErrorFromCode("EHC-30105",
                            "Medikačný záznam -> Telo -> Liečebný prostriedok -> Použitý liečebný prostriedok");
                        Logger?.Error(error.Message);
                        throw new EhException(error, false);
                    }
            }

            // UdajeOMnozstve comes last and is required; CreateUdajeOMnozstveCluster throws for
            // null.
            items.TryAdd(CreateUdajeOMnozstveCluster(liecebnyProstriedok.UdajeOMnozstve));

            return new ENTRY
            {
                name = new SIMPLE_TEXT { originalText = "Liečebný prostriedok" },
                archetype_id = "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/" + IdMzTeloLiecPros,
                synthesised = false,
                uncertainty_expressed = false,
                items = items.ToArray()
            };
        }

        /// <summary>
        /// Reads the body's DoplnujuceInformacie cluster, taking only the SpravaLekara text and
        /// ignoring any other suffix.
        /// </summary>
        private static LiecebnyProstriedokDoplnujuceInformacie ParseLiecebnyProstriedokDoplnujuceInformacieCluster(
            CLUSTER doplnInfoCluster)
        {
            var doplnInfo = new LiecebnyProstriedokDoplnujuceInformacie();
            foreach (var item in doplnInfoCluster.parts)
            {
                switch (item)
                {
                    case var _ when item.archetype_id.EndsWith(IdMzTeloDoplnInfoSpravaLekara):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Správa lekára nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is SIMPLE_TEXT st))
                            {
                                Logger?.Warn("Hodnota Správa lekára nie je typu SIMPLE_TEXT.");
                                continue;
                            }

                            doplnInfo.SpravaLekara = st.originalText;
                            break;
                        }
                }
            }

            return doplnInfo;
        }

        /// <summary>
        /// Optional cluster: null yields null. Otherwise it holds just the SpravaLekara text
        /// element, under the suffix the parser matches.
        /// </summary>
        private static CLUSTER CreateDoplnujuceInformacieCluster(LiecebnyProstriedokDoplnujuceInformacie info)
        {
            if (info == null)
            {
                return null;
            }

            var parts = new List<ITEM>();
            parts.TryAdd(new EhSimpleTextElement("Správa lekára",
                "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/" + IdMzTeloDoplnInfoSpravaLekara, false,
                info.SpravaLekara, true).GetNode());

            return new CLUSTER
            {
                name = new SIMPLE_TEXT { originalText = "Doplňujúce informácie" },
                archetype_id = "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/" + IdMzTeloDoplnInfo,
                synthesised = false,
                structure_type = new CS { codeValue = "STRC01" },
                parts = parts.ToArray()
            };
        }

        #endregion

        #region Dávkovanie

        /// <summary>
        /// Reads one dosage scheme. A flag, integers, texts, an enum from text and several PQ
        /// quantities map onto DavkovaciaSchema. Each IdMzTeloDavkovanieCasDavk child adds one
        /// CasDavkovania to CasyDavkovania in input order. Children of a wrong node or value type
        /// are logged and skipped.
        /// </summary>
        private static DavkovaciaSchema ParseDavkovanieCluster(CLUSTER davkovanieCluster)
        {
            var davkovanie = new DavkovaciaSchema();
            foreach (var item in davkovanieCluster.parts)
            {
                switch (item)
                {
                    case var _ when item.archetype_id.EndsWith(IdMzTeloDavkovanieAdManusMedici):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Ad manus medici nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is BL bl))
                            {
                                Logger?.Warn("Hodnota Ad manus medici nie je typu BL.");
                                continue;
                            }

                            davkovanie.AdManusMedici = bl.value;
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloDavkovanieCasDavk):
                        {
                            // As with Davkovania, the list is created before the type check, so a
                            // wrong-typed time child still leaves an empty list.
                            if (davkovanie.CasyDavkovania == null)
                            {
                                davkovanie.CasyDavkovania = new List<CasDavkovania>();
                            }

                            if (!(item is CLUSTER cluster) || cluster.parts == null)
                            {
                                Logger?.Warn(
                                    "Čas dávkovanie nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                                continue;
                            }

                            davkovanie.CasyDavkovania.TryAdd(ParseCasDavkovaniaCluster(cluster));
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloDavkovanieCasovyRozostupDavok):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Časový rozostup dávok nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is PQ pq))
                            {
                                Logger?.Warn("Hodnota Časový rozostup dávok nie je typu PQ.");
                                continue;
                            }

                            // Each PQ becomes a Mnozstvo built from the value and a
                            // JruzCodingSchemeEntry that keeps only the units' coding-scheme OID
                            // and code, with null display name, version 0 and null scheme name.
                            // For example, a PQ of value 8 with units code h gives Mnozstvo(8,
                            // entry(oid, "h", null, 0, null)). A null units or codingScheme throws
                            // NullReferenceException.
                            davkovanie.CasovyRozostupDavok = new Mnozstvo(pq.value,
                                new JruzCodingSchemeEntry(pq.units.codingScheme.oid, pq.units.codeValue, null, 0,
                                    null));
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloDavkovanieDavkaMnostvaDo):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Dávka množstva do nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is PQ pq))
                            {
                                Logger?.Warn("Hodnota Dávka množstva do nie je typu PQ.");
                                continue;
                            }

                            davkovanie.DavkaMnozstvaDo = new Mnozstvo(pq.value,
                                new JruzCodingSchemeEntry(pq.units.codingScheme.oid, pq.units.codeValue, null, 0,
                                    null));
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloDavkovanieDavkaMnostvaOd):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Dávka množstva od nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is PQ pq))
                            {
                                Logger?.Warn("Hodnota Dávka množstva od nie je typu PQ.");
                                continue;
                            }

                            davkovanie.DavkaMnozstvaOd = new Mnozstvo(pq.value,
                                new JruzCodingSchemeEntry(pq.units.codingScheme.oid, pq.units.codeValue, null, 0,
                                    null));
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloDavkovanieDlzkaUzitia):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Dĺžka užitia nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is PQ pq))
                            {
                                Logger?.Warn("Hodnota Dĺžka užitia nie je typu PQ.");
                                continue;
                            }

                            davkovanie.DlzkaUzitia = new Mnozstvo(pq.value,
                                new JruzCodingSchemeEntry(pq.units.codingScheme.oid, pq.units.codeValue, null, 0,
                                    null));
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloDavkovanieDlzkaUzivania):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Dĺžka užívania nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is INT i))
                            {
                                Logger?.Warn("Hodnota Dĺžka užívania je typu INT.");
                                continue;
                            }

                            // INT text goes through int.Parse, which throws on null or non-numeric
                            // text and aborts the parse. The same holds for PocetOpakovaniDavky
                            // and Poradie below.
                            davkovanie.DlzkaUzivania = int.Parse(i.value);
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloDavkovanieDoplnokDavkovania):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Doplnok dávkovania nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is SIMPLE_TEXT st))
                            {
                                Logger?.Warn("Hodnota Doplnok dávkovania je typu SIMPLE_TEXT.");
                                continue;
                            }

                            davkovanie.DoplnokDavkovania = st.originalText;
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloDavkovanieObdobieDavkovania):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Obdobie dávkovania nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is PQ pq))
                            {
                                Logger?.Warn("Hodnota Obdobie dávkovania nie je typu PQ.");
                                continue;
                            }

                            davkovanie.ObdobieDavkovania = new Mnozstvo(pq.value,
                                new JruzCodingSchemeEntry(pq.units.codingScheme.oid, pq.units.codeValue, null, 0,
                                    null));
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloDavkovaniePocetOpakovaniDavky):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Počet opakovaní dávky nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is INT i))
                            {
                                Logger?.Warn("Hodnota Počet opakovaní dávky je typu INT.");
                                continue;
                            }

                            davkovanie.PocetOpakovaniDavky = int.Parse(i.value);
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloDavkovaniePopis):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Popis nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is SIMPLE_TEXT st))
                            {
                                Logger?.Warn("Hodnota Popis je typu SIMPLE_TEXT.");
                                continue;
                            }

                            davkovanie.Popis = st.originalText;
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloDavkovaniePoradie):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Poradie nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is INT i))
                            {
                                Logger?.Warn("Hodnota Poradie je typu INT.");
                                continue;
                            }

                            davkovanie.Poradie = int.Parse(i.value);
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloDavkovanieTypDavkovania):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Typ dávkovania nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is SIMPLE_TEXT st))
                            {
                                Logger?.Warn("Hodnota Typ dávkovania je typu SIMPLE_TEXT.");
                                continue;
                            }

                            // As with the record origin, a failed TryParse stores the enum's
                            // default (zero) value, and matching is case-sensitive.
                            Enum.TryParse(st.originalText, out TypDavkovania typDavkovania);
                            davkovanie.TypDavkovania = typDavkovania;
                            break;
                        }
                }
            }

            return davkovanie;
        }

        /// <summary>
        /// Optional cluster: null yields null. Parts are written in the order the constants are
        /// declared: AdManusMedici, the time clusters in list order, then the remaining fields
        /// through TypDavkovania. The parser does not rely on this order because it dispatches by
        /// suffix.
        /// </summary>
        private static CLUSTER CreateDavkovanieCluster(DavkovaciaSchema davkovaciaSchema)
        {
            if (davkovaciaSchema == null)
            {
                return null;
            }

            var parts = new List<ITEM>();
            parts.TryAdd(new EhBooleanElement("Ad Manus Medici",
                "CEN-EN13606-CLUSTER.Davkovacia_schema.v1/" + IdMzTeloDavkovanieAdManusMedici, false,
                davkovaciaSchema.AdManusMedici, true).GetNode());

            // Each CasDavkovania becomes its own cluster, and a null list writes none.
            if (davkovaciaSchema.CasyDavkovania != null)
            {
                foreach (var casDavkovania in davkovaciaSchema.CasyDavkovania)
                {
                    parts.TryAdd(CreateCasDavkovaniaCluster(casDavkovania));
                }
            }

            parts.TryAdd(new EhQuantityElement("Časový rozostup dávok",
                "CEN-EN13606-CLUSTER.Davkovacia_schema.v1/" + IdMzTeloDavkovanieCasovyRozostupDavok, false,
                davkovaciaSchema.CasovyRozostupDavok, false).GetNode());
            parts.TryAdd(new EhQuantityElement("Dávka množstva do",
                "CEN-EN13606-CLUSTER.Davkovacia_schema.v1/" + IdMzTeloDavkovanieDavkaMnostvaDo, false,
                davkovaciaSchema.DavkaMnozstvaDo, false).GetNode());
            parts.TryAdd(new EhQuantityElement("Dávka množstva od",
                "CEN-EN13606-CLUSTER.Davkovacia_schema.v1/" + IdMzTeloDavkovanieDavkaMnostvaOd, false,
                davkovaciaSchema.DavkaMnozstvaOd, false).GetNode());
            parts.TryAdd(new EhQuantityElement("Dĺžka užitia",
                "CEN-EN13606-CLUSTER.Davkovacia_schema.v1/" + IdMzTeloDavkovanieDlzkaUzitia, false,
                davkovaciaSchema.DlzkaUzitia, false).GetNode());
            parts.TryAdd(new EhIntegerElement("Dĺžka užívania",
                "CEN-EN13606-CLUSTER.Davkovacia_schema.v1/" + IdMzTeloDavkovanieDlzkaUzivania, false,
                davkovaciaSchema.DlzkaUzivania, true).GetNode());
            parts.TryAdd(new EhSimpleTextElement("Doplnok dávkovania",
                "CEN-EN13606-CLUSTER.Davkovacia_schema.v1/" + IdMzTeloDavkovanieDoplnokDavkovania, false,
                davkovaciaSchema.DoplnokDavkovania).GetNode());
            parts.TryAdd(new EhQuantityElement("Obdobie dávkovania",
                "CEN-EN13606-CLUSTER.Davkovacia_schema.v1/" + IdMzTeloDavkovanieObdobieDavkovania, false,
                davkovaciaSchema.ObdobieDavkovania, false).GetNode());
            parts.TryAdd(new EhIntegerElement("Počet opakovaní dávky",
                "CEN-EN13606-CLUSTER.Davkovacia_schema.v1/" + IdMzTeloDavkovaniePocetOpakovaniDavky, false,
                davkovaciaSchema.PocetOpakovaniDavky).GetNode());
            parts.TryAdd(new EhSimpleTextElement("Popis",
                "CEN-EN13606-CLUSTER.Davkovacia_schema.v1/" + IdMzTeloDavkovaniePopis, false,
                davkovaciaSchema.Popis, true).GetNode());
            parts.TryAdd(new EhIntegerElement("Poradie",
                "CEN-EN13606-CLUSTER.Davkovacia_schema.v1/" + IdMzTeloDavkovaniePoradie, false,
                davkovaciaSchema.Poradie, true).GetNode());
            // The enum is written by member name via ToString("G"), the form that
            // ParseDavkovanieCluster turns back with Enum.TryParse.
            parts.TryAdd(new EhSimpleTextElement("Typ dávkovania",
                "CEN-EN13606-CLUSTER.Davkovacia_schema.v1/" + IdMzTeloDavkovanieTypDavkovania, false,
                davkovaciaSchema.TypDavkovania.ToString("G"), true).GetNode());

            // This cluster and its children use the Davkovacia_schema prefix instead of the
            // composition prefix. Reading checks only suffixes, so the prefix does not affect
            // parsing.
            return new CLUSTER
            {
                name = new SIMPLE_TEXT { originalText = "Dávkovacia schéma" },
                archetype_id = "CEN-EN13606-CLUSTER.Davkovacia_schema.v1/" + IdMzTeloDavkovanie,
                synthesised = false,
                structure_type = new CS { codeValue = "STRC01" },
                parts = parts.ToArray()
            };
        }

        /// <summary>
        /// Reads one dosing time. Poradie comes from an INT, TypCasovehoUdaju from a nested
        /// cluster, and VelkostDavkyDo and VelkostDavkyOd from PQ quantities mapped to Mnozstvo the
        /// same way as in ParseDavkovanieCluster.
        /// </summary>
        private static CasDavkovania ParseCasDavkovaniaCluster(CLUSTER casDavkovaniaCluster)
        {
            var casDavkovania = new CasDavkovania();
            foreach (var item in casDavkovaniaCluster.parts)
            {
                switch (item)
                {
                    case var _ when item.archetype_id.EndsWith(IdMzTeloDavkovanieCasDavkPoradie):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Poradie nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is INT i))
                            {
                                Logger?.Warn("Hodnota Poradie nie je typu INT.");
                                continue;
                            }

                            // int.Parse throws on null or non-numeric text, aborting the parse.
                            casDavkovania.Poradie = int.Parse(i.value);
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloDavkovanieCasDavkTypCasUdaju):
                        {
                            if (!(item is CLUSTER cluster) || cluster.parts == null)
                            {
                                Logger?.Warn(
                                    "Typ časového údaju nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                                continue;
                            }

                            // A time-type cluster with null parts is logged and skipped, because
                            // the nested parser enumerates parts directly.
                            casDavkovania.TypCasovehoUdaju = ParseTypCasovehoUdajuCluster(cluster);
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloDavkovanieCasDavkVelkostDavkyDo):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Veľkosť dávky do nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is PQ pq))
                            {
                                Logger?.Warn("Hodnota Veľkosť dávky do nie je typu PQ.");
                                continue;
                            }

                            casDavkovania.VelkostDavkyDo = new Mnozstvo(pq.value,
                                new JruzCodingSchemeEntry(pq.units.codingScheme.oid, pq.units.codeValue, null, 0,
                                    null));
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloDavkovanieCasDavkVelkostDavkyOd):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Veľkosť dávky od nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is PQ pq))
                            {
                                Logger?.Warn("Hodnota Veľkosť dávky od nie je typu PQ.");
                                continue;
                            }

                            casDavkovania.VelkostDavkyOd = new Mnozstvo(pq.value,
                                new JruzCodingSchemeEntry(pq.units.codingScheme.oid, pq.units.codeValue, null, 0,
                                    null));
                            break;
                        }
                }
            }

            return casDavkovania;
        }

        /// <summary>
        /// Optional cluster: null yields null. Otherwise it writes Poradie, the optional time-type
        /// cluster, then VelkostDavkyDo and VelkostDavkyOd.
        /// </summary>
        private static CLUSTER CreateCasDavkovaniaCluster(CasDavkovania casDavkovania)
        {
            if (casDavkovania == null)
            {
                return null;
            }

            var parts = new List<ITEM>();
            parts.TryAdd(new EhIntegerElement("Poradie",
                "CEN-EN13606-CLUSTER.Davkovacia_schema.v1/" + IdMzTeloDavkovanieCasDavkPoradie, false,
                casDavkovania.Poradie, true).GetNode());
            // CreateTypCasovehoUdajuCluster returns null for a null TypCasovehoUdaju.
            parts.TryAdd(CreateTypCasovehoUdajuCluster(casDavkovania.TypCasovehoUdaju));
            parts.TryAdd(new EhQuantityElement("Veľkosť dávky do",
                "CEN-EN13606-CLUSTER.Davkovacia_schema.v1/" + IdMzTeloDavkovanieCasDavkVelkostDavkyDo, false,
                casDavkovania.VelkostDavkyDo, true).GetNode());
            parts.TryAdd(new EhQuantityElement("Veľkosť dávky od",
                "CEN-EN13606-CLUSTER.Davkovacia_schema.v1/" + IdMzTeloDavkovanieCasDavkVelkostDavkyOd, false,
                casDavkovania.VelkostDavkyOd, false).GetNode());

            return new CLUSTER
            {
                name = new SIMPLE_TEXT { originalText = "Čas dávkovania" },
                archetype_id = "CEN-EN13606-CLUSTER.Davkovacia_schema.v1/" + IdMzTeloDavkovanieCasDavk,
                synthesised = false,
                structure_type = new CS { codeValue = "STRC01" },
                parts = parts.ToArray()
            };
        }

        /// <summary>
        /// Reads the time-type cluster. CasPresne comes from a TS, and CasPriblizne and CasUdalost
        /// from plain texts. Each is read independently, so any combination of the three may be
        /// filled.
        /// </summary>
        private static TypCasovehoUdaju ParseTypCasovehoUdajuCluster(CLUSTER typCasovehoUdajuCluster)
        {
            var typCasovehoUdaju = new TypCasovehoUdaju();
            foreach (var item in typCasovehoUdajuCluster.parts)
            {
                switch (item)
                {
                    case var _ when item.archetype_id.EndsWith(IdMzTeloDavkovanieCasDavkTypCasUdajuPresne):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Čas presne nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is TS ts))
                            {
                                Logger?.Warn("Hodnota Čas presne nie je typu TS.");
                                continue;
                            }

                            // ts.time goes through DateTime.Parse with the current culture, and
                            // unreadable text throws FormatException.
                            typCasovehoUdaju.CasPresne = DateTime.Parse(ts.time);
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloDavkovanieCasDavkTypCasUdajuPriblizne):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Čas približne nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is SIMPLE_TEXT st))
                            {
                                Logger?.Warn("Hodnota Čas približne nie je typu SIMPLE_TEXT.");
                                continue;
                            }

                            typCasovehoUdaju.CasPriblizne = st.originalText;
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloDavkovanieCasDavkTypCasUdajuUdalost):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Čas udalosť nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is SIMPLE_TEXT st))
                            {
                                Logger?.Warn("Hodnota Čas udalosť nie je typu SIMPLE_TEXT.");
                                continue;
                            }

                            typCasovehoUdaju.CasUdalost = st.originalText;
                            break;
                        }
                }
            }

            return typCasovehoUdaju;
        }

        /// <summary>
        /// Optional cluster: null yields null. Otherwise CasPresne, CasPriblizne and CasUdalost are
        /// written under the suffixes ParseTypCasovehoUdajuCluster reads.
        /// </summary>
        private static CLUSTER CreateTypCasovehoUdajuCluster(TypCasovehoUdaju casDavkovania)
        {
            if (casDavkovania == null)
            {
                return null;
            }

            var parts = new List<ITEM>();
            parts.TryAdd(new EhTimeStampElement("Čas presne",
                "CEN-EN13606-CLUSTER.Davkovacia_schema.v1/" + IdMzTeloDavkovanieCasDavkTypCasUdajuPresne, false,
                casDavkovania.CasPresne, false).GetNode());
            parts.TryAdd(new EhSimpleTextElement("Čas približne",
                "CEN-EN13606-CLUSTER.Davkovacia_schema.v1/" + IdMzTeloDavkovanieCasDavkTypCasUdajuPriblizne, false,
                casDavkovania.CasPriblizne).GetNode());
            parts.TryAdd(new EhSimpleTextElement("Poradie",
                "CEN-EN13606-CLUSTER.Davkovacia_schema.v1/" + IdMzTeloDavkovanieCasDavkTypCasUdajuUdalost, false,
                casDavkovania.CasUdalost).GetNode());

            return new CLUSTER
            {
                name = new SIMPLE_TEXT { originalText = "Typ časového údaju" },
                archetype_id = "CEN-EN13606-CLUSTER.Davkovacia_schema.v1/" + IdMzTeloDavkovanieCasDavkTypCasUdaju,
                synthesised = false,
                structure_type = new CS { codeValue = "STRC01" },
                parts = parts.ToArray()
            };
        }

        #endregion Dávkovanie

        #region Diagnóza a údaje o množstve

        /// <summary>
        /// Optional cluster: null yields null. The parts come from
        /// EhrExtractHelper.CreateDiagnozaItems and are added as a range. The archetype id ends in
        /// IdMzTeloDiagnoza, the suffix the body parser uses to find the diagnosis.
        /// </summary>
        private static CLUSTER CreateDiagnozaCluster(Diagnoza diagnoza)
        {
            if (diagnoza == null)
            {
                return null;
            }

            var parts = new List<ITEM>();
            parts.TryAddRange(EhrExtractHelper.CreateDiagnozaItems(diagnoza));

            return new CLUSTER
            {
                name = new SIMPLE_TEXT { originalText = "Diagnóza" },
                archetype_id = "CEN-EN13606-CLUSTER.Diagnoza.v1/" + IdMzTeloDiagnoza,
                synthesised = false,
                structure_type = new CS { codeValue = "STRC01" },
                parts = parts.ToArray()
            };
        }

        /// <summary>
        /// Reads UdajeOMnozstve. CelkoveMnozstvo comes from a PQ mapped to Mnozstvo as elsewhere,
        /// and PocetBaleni from a REAL.
        /// </summary>
        private static LiecebnyProstriedokUdajeOMnozstve ParseUdajeOMnozstveCluster(CLUSTER udajeCluster)
        {
            var udajeOMnozstve = new LiecebnyProstriedokUdajeOMnozstve();
            foreach (var item in udajeCluster.parts)
            {
                switch (item)
                {
                    case var _ when item.archetype_id.EndsWith(IdMzTeloUdajeOMnozstveCelkoveMnozstvo):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Celkové množstvo nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is PQ pq))
                            {
                                Logger?.Warn("Hodnota Celkové množstvo nie je typu PQ.");
                                continue;
                            }

                            udajeOMnozstve.CelkoveMnozstvo = new Mnozstvo(pq.value,
                                new JruzCodingSchemeEntry(pq.units.codingScheme.oid, pq.units.codeValue, null, 0,
                                    null));
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloUdajeOMnozstvePocetBaleni):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Počet balení nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is REAL real))
                            {
                                Logger?.Warn("Hodnota Počet balení nie je typu INT.");
                                continue;
                            }

                            // The REAL's value is assigned without conversion or parsing.
                            udajeOMnozstve.PocetBaleni = real.value;
                            break;
                        }
                }
            }

            return udajeOMnozstve;
        }

        /// <summary>
        /// Required cluster: null throws EHC-30105 with the treatment-item path. CelkoveMnozstvo
        /// and PocetBaleni are written as a quantity element and a real element.
        /// </summary>
        private static CLUSTER CreateUdajeOMnozstveCluster(LiecebnyProstriedokUdajeOMnozstve udajeOMnozstve)
        {
            if (udajeOMnozstve == null)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30105",
                    "Medikačný záznam -> Telo -> Liečebný prostriedok");
                Logger?.Error(error.Message);
                throw new EhException(error, false);
            }

            var parts = new List<ITEM>();
            parts.TryAdd(new EhQuantityElement("Celkové množstvo",
                "CEN-EN13606-CLUSTER.Davkovacia_schema.v1/" + IdMzTeloUdajeOMnozstveCelkoveMnozstvo, false,
                udajeOMnozstve.CelkoveMnozstvo, false).GetNode());
            parts.TryAdd(new EhRealElement("Počet balení",
                "CEN-EN13606-CLUSTER.Davkovacia_schema.v1/" + IdMzTeloUdajeOMnozstvePocetBaleni, false,
                udajeOMnozstve.PocetBaleni, false).GetNode());

            // The archetype id uses the composition prefix with IdMzTeloUdajeOMnozstve, the suffix
            // the body parser matches.
            return new CLUSTER
            {
                name = new SIMPLE_TEXT { originalText = "Údaje o množstve" },
                archetype_id = "CEN-EN13606-COMPOSITION.Medikacny_zaznam.v1/" + IdMzTeloUdajeOMnozstve,
                synthesised = false,
                structure_type = new CS { codeValue = "STRC01" },
                parts = parts.ToArray()
            };
        }

        #endregion

        #region Použitý liečebný prostriedok

        /// <summary>
        /// Picks the subtype parser by archetype prefix, checked in the order DietetickaPotravina,
        /// IndividualnePripravenyLiek, Liek, ZdravotnickaPomocka. The builders write exactly these
        /// prefixes followed by IdMzTeloPouzityLiecPros, so a written record is recognised on read.
        /// For example, CEN-EN13606-CLUSTER.Liek.v1/at0133 goes to ParseLiekCluster.
        /// </summary>
        private static LiecebnyProstriedok ParsePouzityLiecebnyProstriedokCluster(CLUSTER cluster)
        {
            if (cluster.archetype_id.StartsWith("CEN-EN13606-CLUSTER.Dieteticka_potravina.v1/"))
            {
                return ParseDietetickaPotravinaCluster(cluster);
            }

            if (cluster.archetype_id.StartsWith("CEN-EN13606-CLUSTER.IPL.v1/"))
            {
                return ParseIplCluster(cluster);
            }

            if (cluster.archetype_id.StartsWith("CEN-EN13606-CLUSTER.Liek.v1/"))
            {
                return ParseLiekCluster(cluster);
            }

            if (cluster.archetype_id.StartsWith("CEN-EN13606-CLUSTER.Zdravotnicka_pomocka.v1/"))
            {
                return ParseZdravotnickaPomockaCluster(cluster);
            }

            // Any other prefix yields null, which ParseLiecebnyProstriedokEntry stores as is.
            return null;
        }

        /// <summary>
        /// Reads the DietetickaPotravina cluster: DoplnokNazvu, Identifikator from an II, SuklKod
        /// and Nazov. An II with a blank extension is logged and skipped.
        /// </summary>
        private static DietetickaPotravina ParseDietetickaPotravinaCluster(CLUSTER dietetikumCluster)
        {
            var dietetickaPotravina = new DietetickaPotravina();
            foreach (var item in dietetikumCluster.parts)
            {
                switch (item)
                {
                    case var _ when item.archetype_id.EndsWith(IdMzTeloDietetDoplnokNazvu):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Doplnok názvu nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is SIMPLE_TEXT st))
                            {
                                Logger?.Warn("Hodnota Doplnok názvu je typu SIMPLE_TEXT.");
                                continue;
                            }

                            dietetickaPotravina.DoplnokNazvu = st.originalText;
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloDietetIdPotraviny):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("ID dietetickej potraviny nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is II ii) || string.IsNullOrWhiteSpace(ii?.extension))
                            {
                                Logger?.Warn(
                                    "Hodnota ID dietetickej potraviny nie je typu II alebo má prázdnu extension.");
                                continue;
                            }

                            // Identifikator becomes a JruzEntity from the II's root OID and
                            // extension; a null root throws NullReferenceException.
                            dietetickaPotravina.Identifikator = new JruzEntity(ii.root.oid, ii.extension);
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloDietetKodPotraviny):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Kód dietetickej potraviny nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is SIMPLE_TEXT st))
                            {
                                Logger?.Warn("Hodnota Kód dietetickej potraviny je typu SIMPLE_TEXT.");
                                continue;
                            }

                            dietetickaPotravina.SuklKod = st.originalText;
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloDietetNazovPotraviny):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Názov dietetickej potraviny nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is SIMPLE_TEXT st))
                            {
                                Logger?.Warn("Hodnota Názov dietetickej potraviny je typu SIMPLE_TEXT.");
                                continue;
                            }

                            dietetickaPotravina.Nazov = st.originalText;
                            break;
                        }
                }
            }

            return dietetickaPotravina;
        }

        /// <summary>
        /// Required for this subtype: null throws EHC-30105. The four elements are written in the
        /// order DoplnokNazvu, Identifikator, SuklKod, Nazov.
        /// </summary>
        private static CLUSTER CreateDietetickaPotravinaCluster(DietetickaPotravina dietetickaPotravina)
        {
            if (dietetickaPotravina == null)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30105",
                    "Medikačný záznam -> Telo -> Liečebný prostriedok (Dietetická potravina)");
                Logger?.Error(error.Message);
                throw new EhException(error, false);
            }

            var parts = new List<ITEM>();
            parts.TryAdd(new EhSimpleTextElement("Doplnok názvu",
                "CEN-EN13606-CLUSTER.Dieteticka_potravina.v1/" + IdMzTeloDietetDoplnokNazvu, false,
                dietetickaPotravina.DoplnokNazvu, true).GetNode());
            parts.TryAdd(new EhJruzEntityElement("ID dietetickej potraviny",
                "CEN-EN13606-CLUSTER.Dieteticka_potravina.v1/" + IdMzTeloDietetIdPotraviny, false,
                dietetickaPotravina.Identifikator, true).GetNode());
            parts.TryAdd(new EhSimpleTextElement("Kód dietetickej potraviny",
                "CEN-EN13606-CLUSTER.Dieteticka_potravina.v1/" + IdMzTeloDietetKodPotraviny, false,
                dietetickaPotravina.SuklKod, true).GetNode());
            parts.TryAdd(new EhSimpleTextElement("Názov dietetickej potraviny",
                "CEN-EN13606-CLUSTER.Dieteticka_potravina.v1/" + IdMzTeloDietetNazovPotraviny, false,
                dietetickaPotravina.Nazov, true).GetNode());

            // The Dieteticka_potravina prefix plus IdMzTeloPouzityLiecPros lets the body parser
            // find the cluster by suffix and ParsePouzityLiecebnyProstriedokCluster route it by
            // prefix.
            return new CLUSTER
            {
                name = new SIMPLE_TEXT { originalText = "Dietetická potravina" },
                archetype_id = "CEN-EN13606-CLUSTER.Dieteticka_potravina.v1/" + IdMzTeloPouzityLiecPros,
                synthesised = false,
                structure_type = new CS { codeValue = "STRC01" },
                parts = parts.ToArray()
            };
        }

        /// <summary>
        /// Reads the IndividualnePripravenyLiek cluster: identification data from one nested
        /// cluster, and one ZlozkaIpl per IdMzTeloIplZlozka child, appended in input order.
        /// </summary>
        private static IndividualnePripravenyLiek ParseIplCluster(CLUSTER iplCluster)
        {
            var ipl = new IndividualnePripravenyLiek();
            foreach (var item in iplCluster.parts)
            {
                switch (item)
                {
                    case var _ when item.archetype_id.EndsWith(IdMzTeloIplIdUdaje):
                        {
                            if (!(item is CLUSTER cluster) || cluster.parts == null)
                            {
                                Logger?.Warn(
                                    "Identifikačné údaje nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                                continue;
                            }

                            ipl.IdentifikacneUdajte = ParseIdentifikacneUdajeIplCluster(cluster);
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloIplZlozka):
                        {
                            // Zlozky is created before the type check, so a wrong-typed component
                            // child still leaves an empty list.
                            if (ipl.Zlozky == null)
                            {
                                ipl.Zlozky = new List<ZlozkaIpl>();
                            }

                            if (!(item is CLUSTER cluster) || cluster.parts == null)
                            {
                                Logger?.Warn("Zložka nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                                continue;
                            }

                            // ParseZlozkaIplCluster always returns a new object, so each accepted
                            // child contributes one component.
                            ipl.Zlozky.TryAdd(ParseZlozkaIplCluster(cluster));
                            break;
                        }
                }
            }

            return ipl;
        }

        /// <summary>
        /// Required for this subtype: null throws EHC-30105. Identification data are written first
        /// and are also required. Then comes one cluster per component in list order; a null Zlozky
        /// writes none.
        /// </summary>
        private static CLUSTER CreateIplCluster(IndividualnePripravenyLiek ipl)
        {
            if (ipl == null)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30105",
                    "Medikačný záznam -> Telo -> Liečebný prostriedok (IPL)");
                Logger?.Error(error.Message);
                throw new EhException(error, false);
            }

            var parts = new List<ITEM>();
            parts.TryAdd(CreateIdentifikacneUdajeIplCluster(ipl.IdentifikacneUdajte));

            if (ipl.Zlozky != null)
            {
                foreach (var zlozka in ipl.Zlozky)
                {
                    parts.TryAdd(CreateZlozkaIplCluster(zlozka));
                }
            }

            return new CLUSTER
            {
                name = new SIMPLE_TEXT { originalText = "Individuálne pripravený liek" },
                archetype_id = "CEN-EN13606-CLUSTER.IPL.v1/" + IdMzTeloPouzityLiecPros,
                synthesised = false,
                structure_type = new CS { codeValue = "STRC01" },
                parts = parts.ToArray()
            };
        }

        /// <summary>
        /// Reads the IPL identification cluster. IdMagistraliterPripravku comes from an II with a
        /// non-blank extension, and KodLieku, NazovIpl and PopisIpl from texts.
        /// </summary>
        private static IdentifikacneUdajeIpl ParseIdentifikacneUdajeIplCluster(CLUSTER iplIdUdajeCluster)
        {
            var idUdaje = new IdentifikacneUdajeIpl();
            foreach (var item in iplIdUdajeCluster.parts)
            {
                switch (item)
                {
                    case var _ when item.archetype_id.EndsWith(IdMzTeloIplIdUdajeIdMagistraliterPripravku):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("ID magistraliter prípravku nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is II ii) || string.IsNullOrWhiteSpace(ii?.extension))
                            {
                                Logger?.Warn(
                                    "Hodnota ID magistraliter prípravku nie je typu II alebo má prázdnu extension.");
                                continue;
                            }

                            idUdaje.IdMagistraliterPripravku = new JruzEntity(ii.root.oid, ii.extension);
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloIplIdUdajeKodLieku):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Kód lieku nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is SIMPLE_TEXT st))
                            {
                                Logger?.Warn("Hodnota Kód lieku je typu SIMPLE_TEXT.");
                                continue;
                            }

                            idUdaje.KodLieku = st.originalText;
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloIplIdUdajeNazovIpl):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Názov IPL nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is SIMPLE_TEXT st))
                            {
                                Logger?.Warn("Hodnota Názov IPL je typu SIMPLE_TEXT.");
                                continue;
                            }

                            idUdaje.NazovIpl = st.originalText;
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloIplIdUdajePopisIpl):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Popis IPL nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is SIMPLE_TEXT st))
                            {
                                Logger?.Warn("Hodnota Popis IPL je typu SIMPLE_TEXT.");
                                continue;
                            }

                            idUdaje.PopisIpl = st.originalText;
                            break;
                        }
                }
            }

            return idUdaje;
        }

        /// <summary>
        /// Required: null throws EHC-30105. The identifier and three texts are written under the
        /// IPL prefix, in the same order as the parser's cases.
        /// </summary>
        private static CLUSTER CreateIdentifikacneUdajeIplCluster(IdentifikacneUdajeIpl udaje)
        {
            if (udaje == null)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30105",
                    "Medikačný záznam -> Telo -> Liečebný prostriedok (IPL) -> Identifikačné údaje");
                Logger?.Error(error.Message);
                throw new EhException(error, false);
            }

            var parts = new List<ITEM>();
            parts.TryAdd(new EhJruzEntityElement("ID magistraliter prípravku",
                "CEN-EN13606-CLUSTER.IPL.v1/" + IdMzTeloIplIdUdajeIdMagistraliterPripravku, false,
                udaje.IdMagistraliterPripravku, false).GetNode());
            parts.TryAdd(new EhSimpleTextElement("Kód lieku",
                "CEN-EN13606-CLUSTER.IPL.v1/" + IdMzTeloIplIdUdajeKodLieku, false,
                udaje.KodLieku).GetNode());
            parts.TryAdd(new EhSimpleTextElement("Názov IPL",
                "CEN-EN13606-CLUSTER.IPL.v1/" + IdMzTeloIplIdUdajeNazovIpl, false,
                udaje.NazovIpl).GetNode());
            parts.TryAdd(new EhSimpleTextElement("Popis IPL",
                "CEN-EN13606-CLUSTER.IPL.v1/" + IdMzTeloIplIdUdajePopisIpl, false,
                udaje.PopisIpl).GetNode());

            return new CLUSTER
            {
                name = new SIMPLE_TEXT { originalText = "Identifikačné údaje" },
                archetype_id = "CEN-EN13606-CLUSTER.IPL.v1/" + IdMzTeloIplIdUdaje,
                synthesised = false,
                structure_type = new CS { codeValue = "STRC01" },
                parts = parts.ToArray()
            };
        }

        /// <summary>
        /// Reads one IPL component. FarmaceutickaSurovina comes from a coded CV, MnozstvoZlozky
        /// from a PQ mapped to Mnozstvo, PopisZlozky from text and ZamernePrekrocenie from a BL
        /// flag.
        /// </summary>
        private static ZlozkaIpl ParseZlozkaIplCluster(CLUSTER zlozkaIplCluster)
        {
            var zlozka = new ZlozkaIpl();
            foreach (var item in zlozkaIplCluster.parts)
            {
                switch (item)
                {
                    case var _ when item.archetype_id.EndsWith(IdMzTeloIplZlozkaFarmaceutickaSurovina):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Farmaceutická surovina nie je typu ELEMENT.");
                                continue;
                            }

                            // A CV is accepted only with a non-blank codeValue. Unlike the PQ
                            // units mapping, the full coding entry is kept, including display name
                            // and scheme name. The scheme version is parsed with int.Parse, which
                            // throws on non-numeric text.
                            if (!(el.value is CV cv) || string.IsNullOrWhiteSpace(cv.codeValue))
                            {
                                Logger?.Warn(
                                    "Hodnota Farmaceutická surovina nie je typu CV alebo má prázdny codeValue.");
                                continue;
                            }

                            zlozka.FarmaceutickaSurovina = new JruzCodingSchemeEntry(cv.codingScheme.oid,
                                cv.codeValue, cv.displayName, int.Parse(cv.codingSchemeVersion),
                                cv.codingSchemeName);
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloIplZlozkaMnozstvoZlozky):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Množstvo zložky nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is PQ pq))
                            {
                                Logger?.Warn("Hodnota Množstvo zložky nie je typu PQ.");
                                continue;
                            }

                            zlozka.MnozstvoZlozky = new Mnozstvo(pq.value,
                                new JruzCodingSchemeEntry(pq.units.codingScheme.oid, pq.units.codeValue, null, 0,
                                    null));
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloIplZlozkaPopisZlozky):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Popis zložky nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is SIMPLE_TEXT st))
                            {
                                Logger?.Warn("Hodnota Popis zložky je typu SIMPLE_TEXT.");
                                continue;
                            }

                            zlozka.PopisZlozky = st.originalText;
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloIplZlozkaZamernePrekrocenie):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Zámerné prekročenie nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is BL bl))
                            {
                                Logger?.Warn("Hodnota Zámerné prekročenie je typu BL.");
                                continue;
                            }

                            zlozka.ZamernePrekrocenie = bl.value;
                            break;
                        }
                }
            }

            return zlozka;
        }

        /// <summary>
        /// Optional cluster: null yields null. Otherwise the four component fields are written in
        /// parser order, under the IPL prefix with IdMzTeloIplZlozka.
        /// </summary>
        private static CLUSTER CreateZlozkaIplCluster(ZlozkaIpl zlozka)
        {
            if (zlozka == null)
            {
                return null;
            }

            var parts = new List<ITEM>();
            parts.TryAdd(new EhJruzCodingSchemeEntryElement("Farmaceutická surovina",
                "CEN-EN13606-CLUSTER.IPL.v1/" + IdMzTeloIplZlozkaFarmaceutickaSurovina, false,
                zlozka.FarmaceutickaSurovina, false).GetNode());
            parts.TryAdd(new EhQuantityElement("Množstvo zložky",
                "CEN-EN13606-CLUSTER.IPL.v1/" + IdMzTeloIplZlozkaMnozstvoZlozky, false,
                zlozka.MnozstvoZlozky, false).GetNode());
            parts.TryAdd(new EhSimpleTextElement("Popis zložky",
                "CEN-EN13606-CLUSTER.IPL.v1/" + IdMzTeloIplZlozkaPopisZlozky, false,
                zlozka.PopisZlozky, true).GetNode());
            parts.TryAdd(new EhBooleanElement("Zámerné prekročenie ",
                "CEN-EN13606-CLUSTER.IPL.v1/" + IdMzTeloIplZlozkaZamernePrekrocenie, false,
                zlozka.ZamernePrekrocenie).GetNode());

            return new CLUSTER
            {
                name = new SIMPLE_TEXT { originalText = "Zložka" },
                archetype_id = "CEN-EN13606-CLUSTER.IPL.v1/" + IdMzTeloIplZlozka,
                synthesised = false,
                structure_type = new CS { codeValue = "STRC01" },
                parts = parts.ToArray()
            };
        }

        /// <summary>
        /// Reads the Liek cluster: a RegistrovanyLiek via EhrExtractHelper and a
        /// NahradnyHumannyLiek via ParseNahradnyHumannyLiekCluster. Both branches skip a
        /// non-CLUSTER and a cluster with null parts.
        /// </summary>
        private static Liek ParseLiekCluster(CLUSTER liekCluster)
        {
            var liek = new Liek();
            foreach (var item in liekCluster.parts)
            {
                switch (item)
                {
                    case var _ when item.archetype_id.EndsWith(IdMzTeloLiekRegistrovanyLiek):
                        {
                            if (!(item is CLUSTER cluster) || cluster.parts == null)
                            {
                                Logger?.Warn(
                                    "Registrávaný liek nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                                continue;
                            }

                            liek.RegistrovanyLiek = EhrExtractHelper.ParseRegistrovanyLiekCluster(cluster);
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloLiekNhl):
                        {
                            if (!(item is CLUSTER cluster) || cluster.parts == null)
                            {
                                Logger?.Warn(
                                    "Náhradný humánny liek nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                                continue;
                            }

                            liek.NahradnyHumannyLiek = ParseNahradnyHumannyLiekCluster(cluster);
                            break;
                        }
                }
            }

            return liek;
        }

        /// <summary>
        /// Required for this subtype: null throws EHC-30105. The NahradnyHumannyLiek cluster is
        /// written before the RegistrovanyLiek cluster.
        /// </summary>
        private static CLUSTER CreateLiekCluster(Liek liek)
        {
            if (liek == null)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30105",
                    "Medikačný záznam -> Telo -> Liečebný prostriedok (Liek)");
                Logger?.Error(error.Message);
                throw new EhException(error, false);
            }

            var parts = new List<ITEM>();
            // CreateNahradnyHumannyLiekCluster returns null for a null NahradnyHumannyLiek, but
            // throws when one is present without any SilaLieku.
            parts.TryAdd(CreateNahradnyHumannyLiekCluster(liek.NahradnyHumannyLiek));
            parts.TryAdd(CreateRegistrovanyLiekCluster(liek.RegistrovanyLiek));

            return new CLUSTER
            {
                name = new SIMPLE_TEXT { originalText = "Liek" },
                archetype_id = "CEN-EN13606-CLUSTER.Liek.v1/" + IdMzTeloPouzityLiecPros,
                synthesised = false,
                structure_type = new CS { codeValue = "STRC01" },
                parts = parts.ToArray()
            };
        }

        /// <summary>
        /// Optional cluster: null yields null. The items come from
        /// EhrExtractHelper.CreateRegistrovanyLiekItems, and the ?. passes a null item list to
        /// EhCluster as null instead of throwing here.
        /// </summary>
        private static CLUSTER CreateRegistrovanyLiekCluster(RegistrovanyLiek liek)
        {
            if (liek == null)
            {
                return null;
            }

            return new EhCluster("Registrovaný liek",
                "CEN-EN13606-CLUSTER.Registrovany_liek.v1/" + IdMzTeloLiekRegistrovanyLiek, false,
                EhrExtractHelper.CreateRegistrovanyLiekItems(liek)?.ToArray(), true).GetNode();
        }

        /// <summary>
        /// Reads the NahradnyHumannyLiek cluster. AtcSkupina, CestaPodania and LiekovaForma come
        /// from coded CV values, and OdporucaniaPreVydajLiekov from a nested cluster. Each strength
        /// child adds one SilaLieku in input order.
        /// </summary>
        private static NahradnyHumannyLiek ParseNahradnyHumannyLiekCluster(CLUSTER nhlCluster)
        {
            var nhl = new NahradnyHumannyLiek();
            foreach (var item in nhlCluster.parts)
            {
                switch (item)
                {
                    case var _ when item.archetype_id.EndsWith(IdMzTeloLiekNhlAtc):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("ATC nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is CV cv) || string.IsNullOrWhiteSpace(cv.codeValue))
                            {
                                Logger?.Warn("Hodnota ATC nie je typu CV alebo má prázdny codeValue.");
                                continue;
                            }

                            // Each CV must have a non-blank codeValue. The version goes through
                            // int.Parse, so a non-numeric codingSchemeVersion throws and ends the
                            // parse.
                            nhl.AtcSkupina = new JruzCodingSchemeEntry(cv.codingScheme.oid, cv.codeValue,
                                cv.displayName, int.Parse(cv.codingSchemeVersion), cv.codingSchemeName);
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloLiekNhlCestaPodania):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Cesta podania nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is CV cv) || string.IsNullOrWhiteSpace(cv.codeValue))
                            {
                                Logger?.Warn("Hodnota Cesta podania nie je typu CV alebo má prázdny codeValue.");
                                continue;
                            }

                            nhl.CestaPodania = new JruzCodingSchemeEntry(cv.codingScheme.oid, cv.codeValue,
                                cv.displayName, int.Parse(cv.codingSchemeVersion), cv.codingSchemeName);
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloLiekNhlLiekovaForma):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Lieková forma nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is CV cv) || string.IsNullOrWhiteSpace(cv.codeValue))
                            {
                                Logger?.Warn("Hodnota Lieková forma nie je typu CV alebo má prázdny codeValue.");
                                continue;
                            }

                            nhl.LiekovaForma = new JruzCodingSchemeEntry(cv.codingScheme.oid, cv.codeValue,
                                cv.displayName, int.Parse(cv.codingSchemeVersion), cv.codingSchemeName);
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloLiekNhlOdpPreVydaj):
                        {
                            if (!(item is CLUSTER cluster) || cluster.parts == null)
                            {
                                Logger?.Warn(
                                    "Odporúčania pre výdaj liekov nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                                continue;
                            }

                            nhl.OdporucaniaPreVydajLiekov = ParseOdporucaniaPreVydajLiekovCluster(cluster);
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloLiekNhlSilaLieku):
                        {
                            // SilaLieku is created before the type check, so a wrong-typed
                            // strength child still leaves an empty list.
                            if (nhl.SilaLieku == null)
                            {
                                nhl.SilaLieku = new List<SilaLieku>();
                            }

                            if (!(item is CLUSTER cluster) || cluster.parts == null)
                            {
                                Logger?.Warn("Sila lieku nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                                continue;
                            }

                            // ParseSilaLiekuCluster always returns a new object, so each accepted
                            // strength child adds exactly one entry.
                            nhl.SilaLieku.TryAdd(ParseSilaLiekuCluster(cluster));
                            break;
                        }
                }
            }

            return nhl;
        }

        /// <summary>
        /// Optional cluster: null yields null. Otherwise it writes AtcSkupina, CestaPodania and
        /// LiekovaForma as coded elements, then the optional recommendations cluster, then one
        /// cluster per SilaLieku.
        /// </summary>
        private static CLUSTER CreateNahradnyHumannyLiekCluster(NahradnyHumannyLiek nhl)
        {
            if (nhl == null)
            {
                return null;
            }

            var parts = new List<ITEM>();
            parts.TryAdd(new EhJruzCodingSchemeEntryElement("ATC",
                "CEN-EN13606-CLUSTER.Liek.v1/" + IdMzTeloLiekNhlAtc, false, nhl.AtcSkupina, true).GetNode());
            parts.TryAdd(new EhJruzCodingSchemeEntryElement("Cesta podania",
                "CEN-EN13606-CLUSTER.Liek.v1/" + IdMzTeloLiekNhlCestaPodania, false, nhl.CestaPodania, true)
                .GetNode());
            parts.TryAdd(new EhJruzCodingSchemeEntryElement("Lieková forma",
                "CEN-EN13606-CLUSTER.Liek.v1/" + IdMzTeloLiekNhlLiekovaForma, false, nhl.LiekovaForma, true)
                .GetNode());
            parts.TryAdd(CreateOdporucaniaPriVydajiLiekovCluster(nhl.OdporucaniaPreVydajLiekov));

            // At least one SilaLieku is required. An absent or empty list throws EHC-30105 here,
            // after the earlier parts were built but before any cluster is returned.
            if (nhl.SilaLieku == null || nhl.SilaLieku.Count == 0)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30105",
                    "Medikačný záznam -> Telo -> Liečebný prostriedok (Liek) -> Náhradný humánny liek -> Sila Lieku");
                Logger?.Error(error.Message);
                throw new EhException(error, false);
            }

            // Every entry must be non-null, since CreateSilaLiekuCluster throws for a null one.
            foreach (var silaLieku in nhl.SilaLieku)
            {
                parts.TryAdd(CreateSilaLiekuCluster(silaLieku));
            }

            return new CLUSTER
            {
                name = new SIMPLE_TEXT { originalText = "Náhradný humánny liek" },
                archetype_id = "CEN-EN13606-CLUSTER.Liek.v1/" + IdMzTeloLiekNhl,
                synthesised = false,
                structure_type = new CS { codeValue = "STRC01" },
                parts = parts.ToArray()
            };
        }

        /// <summary>
        /// Reads the dispensing-recommendation cluster. OdporucanyLiek is single, and a later one
        /// replaces an earlier one. ZakazaneLieky collects every child ending in
        /// IdMzTeloLiekNhlOdpPreVydajZakazaneLieky. Both are parsed by
        /// EhrExtractHelper.ParseRegistrovanyLiekCluster.
        /// </summary>
        private static OdporucaniaPreVydajLiekov ParseOdporucaniaPreVydajLiekovCluster(CLUSTER odpCluster)
        {
            var odporucania = new OdporucaniaPreVydajLiekov();
            foreach (var item in odpCluster.parts)
            {
                switch (item)
                {
                    case var _ when item.archetype_id.EndsWith(IdMzTeloLiekNhlOdpPreVydajOdporucanyLiek):
                        {
                            if (!(item is CLUSTER cluster) || cluster.parts == null)
                            {
                                Logger?.Warn(
                                    "Odporúčaný liek nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                                continue;
                            }

                            odporucania.OdporucanyLiek = EhrExtractHelper.ParseRegistrovanyLiekCluster(cluster);
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloLiekNhlOdpPreVydajZakazaneLieky):
                        {
                            // ZakazaneLieky is created before the type check, so a wrong-typed
                            // child still leaves an empty list.
                            if (odporucania.ZakazaneLieky == null)
                            {
                                odporucania.ZakazaneLieky = new List<RegistrovanyLiek>();
                            }

                            if (!(item is CLUSTER cluster) || cluster.parts == null)
                            {
                                Logger?.Warn(
                                    "Zakázaný liek nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                                continue;
                            }

                            odporucania.ZakazaneLieky.TryAdd(EhrExtractHelper.ParseRegistrovanyLiekCluster(cluster));
                            break;
                        }
                }
            }

            return odporucania;
        }

        /// <summary>
        /// Optional cluster: null yields null. OdporucanyLiek is written whenever the
        /// recommendations exist, with items from CreateRegistrovanyLiekItems, where ?. passes a
        /// null result through. It is followed by one cluster per entry of ZakazaneLieky.
        /// </summary>
        private static CLUSTER CreateOdporucaniaPriVydajiLiekovCluster(OdporucaniaPreVydajLiekov odporucania)
        {
            if (odporucania == null)
            {
                return null;
            }

            var parts = new List<ITEM>();
            parts.TryAdd(new EhCluster("Odporúčaný liek",
                "CEN-EN13606-CLUSTER.Registrovany_liek.v1/" + IdMzTeloLiekNhlOdpPreVydajOdporucanyLiek, false,
                EhrExtractHelper.CreateRegistrovanyLiekItems(odporucania.OdporucanyLiek)?.ToArray(), true)
                .GetNode());

            if (odporucania.ZakazaneLieky != null)
            {
                foreach (var zakazanyLiek in odporucania.ZakazaneLieky)
                {
                    parts.TryAdd(new EhCluster("Zakázané lieky",
                        "CEN-EN13606-CLUSTER.Registrovany_liek.v1/" + IdMzTeloLiekNhlOdpPreVydajZakazaneLieky, false,
                        EhrExtractHelper.CreateRegistrovanyLiekItems(zakazanyLiek)?.ToArray(), true).GetNode());
                }
            }

            return new CLUSTER
            {
                name = new SIMPLE_TEXT { originalText = "Odporúčania pre výdaj liekov" },
                archetype_id = "CEN-EN13606-CLUSTER.Liek.v1/" + IdMzTeloLiekNhlOdpPreVydaj,
                synthesised = false,
                structure_type = new CS { codeValue = "STRC01" },
                parts = parts.ToArray()
            };
        }

        /// <summary>
        /// Reads one SilaLieku. JednotkovaDavka and SilaDavky each come from a PQ mapped to
        /// Mnozstvo, keeping only the units OID and code.
        /// </summary>
        private static SilaLieku ParseSilaLiekuCluster(CLUSTER silaLiekuCluster)
        {
            var silaLieku = new SilaLieku();
            foreach (var item in silaLiekuCluster.parts)
            {
                switch (item)
                {
                    case var _ when item.archetype_id.EndsWith(IdMzTeloLiekNhlSilaLiekuJednotkovaDavka):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Jednotkova dávka nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is PQ pq))
                            {
                                Logger?.Warn("Hodnota Jednotkova dávka nie je typu PQ.");
                                continue;
                            }

                            silaLieku.JednotkovaDavka = new Mnozstvo(pq.value,
                                new JruzCodingSchemeEntry(pq.units.codingScheme.oid, pq.units.codeValue, null, 0,
                                    null));
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloLiekNhlSilaLiekuSilaDavky):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Sila dávky nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is PQ pq))
                            {
                                Logger?.Warn("Hodnota Sila dávky nie je typu PQ.");
                                continue;
                            }

                            silaLieku.SilaDavky = new Mnozstvo(pq.value,
                                new JruzCodingSchemeEntry(pq.units.codingScheme.oid, pq.units.codeValue, null, 0,
                                    null));
                            break;
                        }
                }
            }

            return silaLieku;
        }

        /// <summary>
        /// Required: null throws EHC-30105 with the SilaLieku path. Both quantities are written
        /// under the Liek prefix.
        /// </summary>
        private static CLUSTER CreateSilaLiekuCluster(SilaLieku silaLieku)
        {
            if (silaLieku == null)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30105",
                    "Medikačný záznam -> Telo -> Liečebný prostriedok (Liek) -> Náhradný humánny liek -> Sila Lieku");
                Logger?.Error(error.Message);
                throw new EhException(error, false);
            }

            var parts = new List<ITEM>();
            parts.TryAdd(new EhQuantityElement("Jednotková dávka",
                "CEN-EN13606-CLUSTER.Liek.v1/" + IdMzTeloLiekNhlSilaLiekuJednotkovaDavka, false,
                silaLieku.JednotkovaDavka, true).GetNode());
            parts.TryAdd(new EhQuantityElement("Sila dávky",
                "CEN-EN13606-CLUSTER.Liek.v1/" + IdMzTeloLiekNhlSilaLiekuSilaDavky, false,
                silaLieku.SilaDavky, true).GetNode());

            return new CLUSTER
            {
                name = new SIMPLE_TEXT { originalText = "Sila Lieku" },
                archetype_id = "CEN-EN13606-CLUSTER.Liek.v1/" + IdMzTeloLiekNhlSilaLieku,
                synthesised = false,
                structure_type = new CS { codeValue = "STRC01" },
                parts = parts.ToArray()
            };
        }

        /// <summary>
        /// Reads the ZdravotnickaPomocka cluster with the same four fields as DietetickaPotravina:
        /// DoplnokNazvu, Identifikator from an II with a non-blank extension, SuklKod and Nazov.
        /// </summary>
        private static ZdravotnickaPomocka ParseZdravotnickaPomockaCluster(CLUSTER zdravotnickaPomockaCluster)
        {
            var zdravotnickaPomocka = new ZdravotnickaPomocka();
            foreach (var item in zdravotnickaPomockaCluster.parts)
            {
                switch (item)
                {
                    case var _ when item.archetype_id.EndsWith(IdMzTeloZdravPomDoplnokNazvu):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Doplnok názvu nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is SIMPLE_TEXT st))
                            {
                                Logger?.Warn("Hodnota Doplnok názvu je typu SIMPLE_TEXT.");
                                continue;
                            }

                            zdravotnickaPomocka.DoplnokNazvu = st.originalText;
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloZdravPomId):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("ID zdravotníckej pomôcky nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is II ii) || string.IsNullOrWhiteSpace(ii?.extension))
                            {
                                Logger?.Warn(
                                    "Hodnota ID zdravotníckej pomôcky nie je typu II alebo má prázdnu extension.");
                                continue;
                            }

                            // JruzEntity is built from the root OID and extension; a null root
                            // throws NullReferenceException.
                            zdravotnickaPomocka.Identifikator = new JruzEntity(ii.root.oid, ii.extension);
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloZdravPomKod):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Kód zdravotníckej pomôcky nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is SIMPLE_TEXT st))
                            {
                                Logger?.Warn("Hodnota Kód zdravotníckej pomôcky je typu SIMPLE_TEXT.");
                                continue;
                            }

                            zdravotnickaPomocka.SuklKod = st.originalText;
                            break;
                        }
                    case var _ when item.archetype_id.EndsWith(IdMzTeloZdravPomNazov):
                        {
                            if (!(item is ELEMENT el))
                            {
                                Logger?.Warn("Názov zdravotníckej pomôcky nie je typu ELEMENT.");
                                continue;
                            }

                            if (!(el.value is SIMPLE_TEXT st))
                            {
                                Logger?.Warn("Hodnota Názov zdravotníckej pomôcky je typu SIMPLE_TEXT.");
                                continue;
                            }

                            zdravotnickaPomocka.Nazov = st.originalText;
                            break;
                        }
                }
            }

            return zdravotnickaPomocka;
        }

        /// <summary>
        /// Required for this subtype: null throws EHC-30105. The four fields are written in parser
        /// order under the Zdravotnicka_pomocka prefix.
        /// </summary>
        private static CLUSTER CreateZdravotnickaPomockaCluster(ZdravotnickaPomocka zdravotnickaPomocka)
        {
            if (zdravotnickaPomocka == null)
            {
                var error = EhErrorManager.GetErrorFromCode("EHC-30105",
                    "Medikačný záznam -> Telo -> Liečebný prostriedok (Zdravotnícka pomôcka)");
                Logger?.Error(error.Message);
                throw new EhException(error, false);
            }

            var parts = new List<ITEM>();
            parts.TryAdd(new EhSimpleTextElement("Doplnok názvu zdravotníckej pomôcky",
                "CEN-EN13606-CLUSTER.Zdravotnicka_pomocka.v1/" + IdMzTeloZdravPomDoplnokNazvu, false,
                zdravotnickaPomocka.DoplnokNazvu, true).GetNode());
            parts.TryAdd(new EhJruzEntityElement("ID zdravotníckej pomôcky",
                "CEN-EN13606-CLUSTER.Zdravotnicka_pomocka.v1/" + IdMzTeloZdravPomId, false,
                zdravotnickaPomocka.Identifikator, true).GetNode());
            parts.TryAdd(new EhSimpleTextElement("Kód zdravotníckej pomôcky",
                "CEN-EN13606-CLUSTER.Zdravotnicka_pomocka.v1/" + IdMzTeloZdravPomKod, false,
                zdravotnickaPomocka.SuklKod, true).GetNode());
            parts.TryAdd(new EhSimpleTextElement("Názov zdravotníckej pomôcky",
                "CEN-EN13606-CLUSTER.Zdravotnicka_pomocka.v1/" + IdMzTeloZdravPomNazov, false,
                zdravotnickaPomocka.Nazov, true).GetNode());

            // IdMzTeloPouzityLiecPros at the end of the id lets the body parser find this cluster,
            // and the Zdravotnicka_pomocka prefix routes it to ParseZdravotnickaPomockaCluster.
            return new CLUSTER
            {
                name = new SIMPLE_TEXT { originalText = "Zdravotnícka pomôcka" },
                archetype_id = "CEN-EN13606-CLUSTER.Zdravotnicka_pomocka.v1/" + IdMzTeloPouzityLiecPros,
                synthesised = false,
                structure_type = new CS { codeValue = "STRC01" },
                parts = parts.ToArray()
            };
        }

        #endregion

        #endregion Telo

        #endregion
    }
}
