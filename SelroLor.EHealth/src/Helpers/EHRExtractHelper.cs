/*
 * Converts between the program's health-record objects and the EN13606 EHR_EXTRACT object model in
 * both directions. Builders turn a record, or a storno or zneplatnenie request, into a COMPOSITION
 * whose archetype_id strings join an archetype name with a node id. CreateEhrExtract then wraps
 * the finished compositions into one extract. Parsers walk all_compositions and their content,
 * pick a per-kind helper by archetype_id prefix, and copy sensitivity, id, commit time, version
 * status and author back onto the result. The cluster pairs at the end read nested parts by
 * archetype_id suffix and write them with the same ids, and every builder reads the system id from
 * EHealthClient.GlobalConfiguration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using SelroLor.EHealth.Adl;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Extensions;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Xsd.EhrExtract;
using SelroLor.Utils.Extensions;
using static SelroLor.EHealth.GlobalConstants;

namespace SelroLor.EHealth.Helpers
{
    /// <summary>
    /// Keeps no state beyond its constants and the logger, so its methods can be called in any
    /// order. Its side effects are logging, the header write in the two MedikacnyZaznam builders,
    /// and the UpdateEhrMetadata extensions, which change the record they are given.
    /// </summary>
    internal static class EhrExtractHelper
    {
        /// <summary>
        /// Node ids that are appended to an archetype name to give a full archetype_id; for example
        /// VYSETRENIE_ARCHETYPE_NAME + VysetrenieArchetypeRootId yields that name followed by
        /// at0000.1. The same id text sits under several names, so each record kind can have its id
        /// changed without touching the others.
        /// </summary>
        public const string VysetrenieArchetypeRootId = "at0000.1";
        public const string PacientskySumarArchetypeRootId = "at0000";
        public const string OckovanieArchetypeRootId = "at0000.1";
        public const string MedikacnyZaznamArchetypeRootId = "at0000";
        public const string PotvredenieDpnArchetypeRootId = "at0000";
        public const string RestrikcnyZaznamArchetypeRootId = "at0000";
        /// <summary>
        /// Node id of the inner "Rozsah prístupu" entry that
        /// CreateNastavRestrikciuZaznamuComposition places under the access-policy composition,
        /// whose own archetype_id ends in RestrikcnyZaznamArchetypeRootId instead.
        /// </summary>
        public const string RestrikcnyZaznamArchetypeRozsahPrisupu = "at0001";

        /// <summary>
        /// Ends with a slash, like the two literal archetype names below, so a node id can be
        /// concatenated straight onto it without a separator.
        /// </summary>
        private const string AccessPolicyArchetypeName = "CEN-EN13606-COMPOSITION.access_policy.v1/";

        // Archetype names of the records, entries and clusters built and parsed here.
        private const string VYSETRENIE_ARCHETYPE_NAME = ArchetypeRootConstants.ZaznamOOdbornomVysetreniEntryV7;
        /// <summary>
        /// Resolves to the same constant as VYSETRENIE_ARCHETYPE_NAME. The builders use the first
        /// name and ParseZaznamOVysetreniContent uses this one, so writing and reading stay in step
        /// only while both point at one archetype.
        /// </summary>
        private const string ODBORNE_VYSETRENIE_ARCHETYPE_NAME = ArchetypeRootConstants.ZaznamOOdbornomVysetreniEntryV7;
        private const string LEKARSKA_PREPUSTACIA_SPRAVA_ARCHETYPE_NAME = ArchetypeRootConstants.LekarskaPrepustaciaSpravaEntryV6;
        private const string ZOBRAZOVACIE_VYSETRENIE_ARCHETYPE_NAME = ArchetypeRootConstants.ZaznamOZobrazovacomVysetreniEntryV5;
        /// <summary>
        /// Header-only archetype; ParseZaznamOVysetreniContent turns an entry with this prefix into
        /// a ZaznamOVysetreniRestricted and reads none of its items.
        /// </summary>
        private const string HLAVICKA_ZAZNAMU_O_VYSETRENI_ARCHETYPE_NAME = ArchetypeRootConstants.ZaznamOVysetreniHlavickaV1;
        private const string MEDIKACNY_ZAZNAM_ARCHETYPE_NAME = ArchetypeRootConstants.MedikacnyZaznamCompositionV1;
        private const string OCKOVANIE_ARCHETYPE_NAME = ArchetypeRootConstants.OckovaciZaznamSectionV1;
        private const string LIEKOVA_ANAMNEZA_ARCHETYPE_NAME = ArchetypeRootConstants.LiekovaAnamnezaEntryV1;
        private const string CHIRURGICKY_VYKON_ARCHETYPE_NAME = ArchetypeRootConstants.ChirurgickyVykonEntryV2;
        private const string TERAPEUTICKE_ODPORUCANIE_ARCHETYPE_NAME = ArchetypeRootConstants.TerapeutickeOdporucanieEntryV2;
        private const string ZDRAVOTNE_OBMEDZENIE_ARCHETYPE_NAME = ArchetypeRootConstants.ZdravotneObmedzenieEntryV2;
        private const string PORODNICKA_ANAMNEZA_ARCHETYPE_NAME = ArchetypeRootConstants.PorodnickaAnamnezaEntryV2;
        private const string ABUZY_ZIVOTOSPRAVY_ARCHETYPE_NAME = ArchetypeRootConstants.AbuzyZivotospravyEntryV2;
        private const string NEZIADUCA_REAKCIA_ARCHETYPE_NAME = ArchetypeRootConstants.NeziaducaReakciaEntryV2;
        private const string KRVNA_SKUPINA_ARCHETYPE_NAME = ArchetypeRootConstants.KrvnaSkupinaEntryV2;
        private const string KRVNY_TLAK_ARCHETYPE_NAME = ArchetypeRootConstants.KrvnyTlakEntryV2;
        private const string VITALNE_ANTROPOMETRICKE_HODNOTY_ARCHETYPE_NAME = ArchetypeRootConstants.VitalneAAntropometrickeHodnotyEntryV2;
        private const string POUZIVANA_ZDRAVOTNICKA_POMOCKA_ARCHETYPE_NAME = ArchetypeRootConstants.PouzivanaZdravotnickaPomockaEntryV2;
        private const string ZDRAVOTNY_PROBLEM_ARCHETYPE_NAME = ArchetypeRootConstants.ZdravotnyProblemEntryV2;
        private const string DIAGNOZA_ARCHETYPE_NAME = ArchetypeRootConstants.DiagnozaClusterV1;
        private const string ZDRAVOTNICKY_PRACOVNIK_ODBORNEHO_UTVARU_ARCHETYPE_NAME = ArchetypeRootConstants.ZdravotnickyPracovnikOdbornehoUtvaruClusterV1;
        private const string ODPORUCANIE_NA_VYSETRENIE_ARCHETYPE_NAME = ArchetypeRootConstants.OdporucanieNaVysetrenieClusterV3;
        private const string POPIS_ARCHETYPE_NAME = ArchetypeRootConstants.TextovyPopisClusterV1;
        private const string REGISTROVANY_LIEK_ARCHETYPE_NAME = ArchetypeRootConstants.RegistrovanyLiekClusterV1;
        private const string POTVRDENIE_PRE_PRISPEVOK_PRI_NARODENI_ARCHETYPE_NAME = ArchetypeRootConstants.PrispevokPriNarodeniV1;
        /// <summary>
        /// An ENTRY whose archetype_id starts with this name is parsed with
        /// ParseRestrikciaZaznamuEntry by both patient-summary parsers,
        /// ParseDajPacientskySumarExtract and ParseDajPacientskySumarEdsExtract.
        /// </summary>
        private const string RestrikciaArchetypeName = "CEN-EN13606-ENTRY.Restrikcia.v1/";
        /// <summary>
        /// Joined with PotvredenieDpnArchetypeRootId when a PotvrdenieDocasnejPraceneschopnosti is
        /// written; the storno builder for it spells the same name plus at0000 as one literal
        /// string.
        /// </summary>
        private const string PotvrdenieDocasnejPraceneschopnostiArchetypeName = "CEN-EN13606-ENTRY.PotvrdenieDocasnejPraceneschopnosti.v1/";

        #region EHR_EXTRACT

        #region Common

        /// <summary>
        /// Shared by every method. Errors are logged just before the validation EhExceptions are
        /// thrown, and warnings are logged when a parsed part has an unexpected node or value type
        /// and is skipped; the ?. on each call means a null logger only suppresses the message.
        /// </summary>
        private static readonly NLog.Logger Logger = LogManager.GetCurrentClassLogger();

        #region CLUSTER archetype parts IDs

        /// <summary>
        /// Node ids of the parts inside each cluster. Builders append them to the cluster's
        /// archetype name, and parsers test each part with EndsWith, so a part whose archetype_id
        /// is DIAGNOZA_ARCHETYPE_NAME followed by at0112 is read as the Kod. An id only has to be
        /// unique within its own cluster: at0002 is used by five constants for five different
        /// clusters.
        /// </summary>
        private const string IdDiagnozaKodDiagnozy = "at0112";

        private const string IdDiagnozaUpresnenie = "at0114";

        /// <summary>
        /// The four ids of the PotvrdeniePrePrispevokPriNarodeni cluster;
        /// ParsePotvrdeniePrePrispevokPriNarodeniCluster matches them by suffix and
        /// CreatePotvrdeniePrePrispevokPriNarodeniItems writes them.
        /// </summary>
        private const string IdPotvrdPrispPriNarDatumPorodu = "at0002";

        private const string IdPotvrdPrispPriNarPoradiePorodu = "at0009";

        private const string IdPotvrdPrispPriNarUkoncenieHospBezSuhlasuPzs = "at0034";

        private const string IdPotvrdPrispPriNarAbsolvovaniePrehliadok = "at0007";

        /// <summary>
        /// Ids of the ZdravotnickyPracovnikOdbornehoUtvaru cluster.
        /// ParseZdravotnickyPracovnikCluster compares against the literals at0007 and at0002, which
        /// equal the first two ids here, so a change to either constant must be repeated in that
        /// parser.
        /// </summary>
        private const string IdZdravotnickyPracovnikIdentifikaciaOupzs = "at0007";

        private const string IdZdravotnickyPracovnikIdentifikaciaZpr = "at0002";

        private const string IdZdravotnickyPracovnikNezmluvnyLekar = "at0016";

        private const string IdZdravotnickyPracovnikSpecializaciaLekara = "at0012";

        /// <summary>
        /// A Popis is written and read as one text part whose id tells its format: at0004 for
        /// PopisTyp.PlainText and at0002 for PopisTyp.Html.
        /// </summary>
        private const string IdPopisText = "at0004";

        private const string IdPopisTextHtml = "at0002";

        /// <summary>
        /// Ids inside the ZmenaStavuZaznamu cluster read by ParseZmenaStavuZaznamuCluster; the
        /// Autor part at0155 is itself a cluster handed to ParseZdravotnickyPracovnikCluster.
        /// </summary>
        private const string IdZmenaStavuZaznamuAutor = "at0155";

        private const string IdZmenaStavuZaznamuCasZmenyStavu = "at0151";

        private const string IdZmenaStavuZaznamuDovodZmenyStavu = "at0153";

        /// <summary>
        /// Ids of the OdporucanieNaVysetrenie cluster. Most use a dotted form such as at0.18, while
        /// the coded organ and modality parts use at0064 and at0107, beside their text counterparts
        /// at0.60 and at0105; each id is matched by suffix, so all must stay distinct within this
        /// cluster.
        /// </summary>
        private const string IdOdporucanieNaVysetrenieDruhSpecializovanehoUtvaru = "at0.18";

        private const string IdOdporucanieNaVysetrenieIdentifikatorVymennehoListku = "at0.26";

        private const string IdOdporucanieNaVysetrenieOdborneZamerania = "at0.23";

        private const string IdOdporucanieNaVysetrenieVysetrovanyOrgan = "at0.60";

        private const string IdOdporucanieNaVysetrenieVysetrovanyOrganCv = "at0064";

        private const string IdOdporucanieNaVysetrenieModalitaZobrazovaciehoVysetrenia = "at0105";

        private const string IdOdporucanieNaVysetrenieModalitaZobrazovaciehoVysetreniaCv = "at0107";

        private const string IdOdporucanieNaVysetreniePozadovaneVysetrenie = "at0.27";

        private const string IdOdporucanieNaVysetrenieDiagnoza = "at0.72";

        private const string IdOdporucanieNaVysetrenieUrgentnostVymennehoListku = "at0.20";

        private const string IdOdporucanieNaVysetrenieInformaciaPrePacienta = "at0.35";

        /// <summary>
        /// The Extrakt part is a nested cluster; only its children ending in at0.69 are read, each
        /// as one JruzExtId added to ZdravotneZaznamy.
        /// </summary>
        private const string IdOdporucanieNaVysetrenieExtrakt = "at0.15";

        private const string IdOdporucanieNaVysetrenieExtraktZdravotnyZaznam = "at0.69";

        private const string IdOdporucanieNaVysetreniePotrebaSedacie = "at0.53";

        private const string IdOdporucanieNaVysetrenieVysledok = "at0.32";

        /// <summary>
        /// The ZmenaStavuZaznamu and Prevzatie parts are clusters rather than elements; the
        /// Prevzatie cluster's own children use the three ids that follow.
        /// </summary>
        private const string IdOdporucanieNaVysetrenieZmenaStavuZaznamu = "at0500";

        private const string IdOdporucanieNaVysetreniePrevzatie = "at0002";

        private const string IdOdporucanieNaVysetreniePrevzatieCasPrevzatia = "at0009";

        private const string IdOdporucanieNaVysetreniePrevzatiePlatnostSuhlasuDo = "at0014";

        private const string IdOdporucanieNaVysetreniePrevzatiePrevzal = "at0017";

        /// <summary>
        /// Ids of the RegistrovanyLiek cluster, shared by CreateRegistrovanyLiekItems and
        /// ParseRegistrovanyLiekCluster so that written parts are found again by suffix.
        /// </summary>
        private const string IdRegistrovanyLiekDoplnokNazvu = "at0005";

        private const string IdRegistrovanyLiekIdLieku = "at0011";

        private const string IdRegistrovanyLiekNazov = "at0002";

        private const string IdRegistrovanyLiekSuklKod = "at0008";

        #endregion

        #endregion

        #endregion

        /// <summary>
        /// Maps a version_status code to a StavZaznamu. Only the four listed codes have their own
        /// state; anything else, including null, an empty string or VER03, falls to Platny, so a
        /// record without a status code reads as valid.
        /// </summary>
        public static StavZaznamu ParseStavZaznamu(string stavZaznamu)
        {
            switch (stavZaznamu)
            {
                case "VER00":
                    return StavZaznamu.Draft;
                case "VER01":
                    return StavZaznamu.Platny;
                case "VER02":
                    return StavZaznamu.Zneplatneny;
                case "VER04":
                    return StavZaznamu.Stornovany;
                default:
                    return StavZaznamu.Platny;
            }
        }

        #region Core

        #region Create EHR_EXTRACT

        /// <summary>
        /// Wraps finished compositions into one extract. The sequence is enumerated once into
        /// all_compositions, keeping its order; a null sequence makes ToArray throw. The subject of
        /// care carries only the fixed OID root and a null extension. time_created uses the
        /// round-trip "O" format, which keeps fractional seconds and adds Z for a Utc value, an
        /// offset for a Local one and nothing for Unspecified.
        /// </summary>
        public static EHR_EXTRACT CreateEhrExtract(DateTime timeCreated, IEnumerable<COMPOSITION> composition)
        {
            // ehr_system is the configured system id, the same value every builder below writes
            // into the ehr_system of its audit block.
            var result = new EHR_EXTRACT
            {
                ehr_system = EHealthClient.GlobalConfiguration.EhSystemUid.ToEhealthII<IIEhrSystem>(),
                subject_of_care = new IISubjectOfCare
                {
                    extension = null,
                    root = new OID
                    {
                        oid = "1.3.158.00165387.100.40.110"
                    }
                },
                time_created = new TS
                {
                    time = timeCreated.ToString("O")
                },
                rm_id = "EN13606",
                all_compositions = composition.ToArray()
            };

            return result;
        }

        #endregion

        #region Compositions

        /// <summary>
        /// Builds the storno of an examination record: a synthesised composition named
        /// DefaultComposition holding one ENTRY. The entry's archetype follows the type of the
        /// record being cancelled, while its rc_id, sensitivity and author come from the new storno
        /// record in HealthRecord. The cancelled record appears only in the audit.
        /// </summary>
        internal static COMPOSITION CreateStornujZaznamOVysetreniComposition(DateTime timeCommited, StornoZaznamuBase stornoZaznamuBase)
        {
            var idStornovanehoZaznamu = stornoZaznamuBase.IdStornovanehoZaznamu;

            // JruzExtId is compared with its default, so an id that was never set counts as
            // missing. The id is checked before the reason, so when both are missing only the id
            // error is raised.
            if (idStornovanehoZaznamu == default(JruzExtId))
            {
                // GetErrorFromCode builds the error from the code and the field label; its message
                // is logged and the same error is thrown inside an EhException.
                var error = EhErrorManager.GetErrorFromCode(EhErrorCode.MissingArgument, "ID stornovaného záznamu");
                Logger?.Error(error.Message);
                throw new EhException(error);
            }

            // A reason made only of spaces is rejected like an empty one, because the reason
            // becomes the entry's name.
            if (string.IsNullOrWhiteSpace(stornoZaznamuBase.DovodPreStornovanieZaznamu))
            {
                var error = EhErrorManager.GetErrorFromCode(EhErrorCode.MissingArgument, "Dôvod pre storno záznamu");
                Logger?.Error(error.Message);
                throw new EhException(error);
            }

            string archetypeId;

            // The archetype is chosen from the JruzType of the cancelled id. A VymennyListok is
            // cancelled under the same archetype as a ZaznamOOdbornomVysetreni; any other JruzType
            // throws ArgumentOutOfRangeException without a log entry.
            switch (idStornovanehoZaznamu.JruzType)
            {
                case JruzType.ZaznamOOdbornomVysetreni:
                case JruzType.VymennyListok:
                    archetypeId = VYSETRENIE_ARCHETYPE_NAME + VysetrenieArchetypeRootId;
                    break;
                case JruzType.LekarskaPrepustaciaSprava:
                    archetypeId = LEKARSKA_PREPUSTACIA_SPRAVA_ARCHETYPE_NAME + VysetrenieArchetypeRootId;
                    break;
                case JruzType.ZaznamOZobrazovacomVysetreni:
                    archetypeId = ZOBRAZOVACIE_VYSETRENIE_ARCHETYPE_NAME + VysetrenieArchetypeRootId;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // The outer composition is marked synthesised and carries no audit, sensitivity or
            // author of its own; all of that sits on the inner entry.
            var result = new COMPOSITION
            {
                name = new SIMPLE_TEXT { originalText = "DefaultComposition" },
                synthesised = true,
                content = new CONTENT[]
                {
                    new ENTRY
                    {
                        // The entry's name holds the reason. Sensitivity is sent as the decimal
                        // number of the Citlivost value, so an underlying value of 2 becomes "2",
                        // which the parsers turn back with int.Parse. The feeder_audit sets VER04,
                        // which ParseStavZaznamu reads as Stornovany, and points both
                        // previous_version and version_set_id at the cancelled record.
                        name = new SIMPLE_TEXT { originalText = stornoZaznamuBase.DovodPreStornovanieZaznamu },
                        archetype_id = archetypeId,
                        rc_id = stornoZaznamuBase.HealthRecord.Id.ToEhealthII(),
                        synthesised = false,
                        sensitivity = ((int)stornoZaznamuBase.HealthRecord.Citlivost).ToString("D"),
                        feeder_audit = new AUDIT_INFO
                        {
                            ehr_system = EHealthClient.GlobalConfiguration.EhSystemUid.ToEhealthII(),
                            time_committed = new TS
                            {
                                time = timeCommited.ToString("O")
                            },
                            committer = new II
                            {
                                extension = stornoZaznamuBase.HealthRecord.Performer.HealthProfessional.Value,
                                root = new OID
                                {
                                    oid = stornoZaznamuBase.HealthRecord.Performer.HealthProfessional.Oid
                                }
                            },
                            version_status = new CS { codeValue = "VER04" },
                            previous_version = stornoZaznamuBase.IdStornovanehoZaznamu.ToEhealthII(),
                            version_set_id = stornoZaznamuBase.IdStornovanehoZaznamu.ToEhealthII()
                        },
                        uncertainty_expressed = false,
                        info_provider = new FUNCTIONAL_ROLE
                        {
                            function = stornoZaznamuBase.HealthRecord.Performer.HealthProfessionalSpecialization.ToEhealthCV(),
                            performer = stornoZaznamuBase.HealthRecord.Performer.HealthProfessional.ToEhealthII(),
                            healthcare_facillity = stornoZaznamuBase.HealthRecord.Performer.Department.ToEhealthII()
                        }
                    }
                }
            };

            return result;
        }

        /// <summary>
        /// Builds the storno of a PotvrdenieDocasnejPraceneschopnosti. It follows
        /// CreateStornujZaznamOVysetreniComposition step for step, except that the archetype is
        /// fixed instead of chosen by JruzType and version_set_id comes from a second id on the
        /// input.
        /// </summary>
        internal static COMPOSITION CreateStornujPotvrdenieDocasnejPraceneschopnostiComposition(DateTime timeCommited, StornoZaznamuBase stornoZaznamuBase)
        {
            // Equals PotvrdenieDocasnejPraceneschopnostiArchetypeName followed by
            // PotvredenieDpnArchetypeRootId, the archetype id used when this record kind is
            // written.
            const string archetypeId = "CEN-EN13606-ENTRY.PotvrdenieDocasnejPraceneschopnosti.v1/at0000";

            // The same two checks as the examination storno, in the same order: the cancelled id
            // first, then the reason.
            if (stornoZaznamuBase.IdStornovanehoZaznamu == default(JruzExtId))
            {
                var error = EhErrorManager.GetErrorFromCode(EhErrorCode.MissingArgument, "ID stornovaného záznamu");
                Logger?.Error(error.Message);
                throw new EhException(error);
            }

            if (string.IsNullOrWhiteSpace(stornoZaznamuBase.DovodPreStornovanieZaznamu))
            {
                var error = EhErrorManager.GetErrorFromCode(EhErrorCode.MissingArgument, "Dôvod pre storno záznamu");
                Logger?.Error(error.Message);
                throw new EhException(error);
            }

            var result = new COMPOSITION
            {
                name = new SIMPLE_TEXT { originalText = "DefaultComposition" },
                synthesised = true,
                content = new CONTENT[]
                {
                    new ENTRY
                    {
                        // The audit differs from the examination storno in one field:
                        // version_set_id is IdPovodnehoZaznamu while previous_version stays
                        // IdStornovanehoZaznamu. This matches CreateZapisPotvrdenieDpnComposition,
                        // which also fills those two fields from two separate ids.
                        name = new SIMPLE_TEXT { originalText = stornoZaznamuBase.DovodPreStornovanieZaznamu },
                        archetype_id = archetypeId,
                        rc_id = stornoZaznamuBase.HealthRecord.Id.ToEhealthII(),
                        synthesised = false,
                        sensitivity = ((int)stornoZaznamuBase.HealthRecord.Citlivost).ToString("D"),
                        feeder_audit = new AUDIT_INFO
                        {
                            ehr_system = EHealthClient.GlobalConfiguration.EhSystemUid.ToEhealthII(),
                            time_committed = new TS
                            {
                                time = timeCommited.ToString("O")
                            },
                            committer = new II
                            {
                                extension = stornoZaznamuBase.HealthRecord.Performer.HealthProfessional.Value,
                                root = new OID
                                {
                                    oid = stornoZaznamuBase.HealthRecord.Performer.HealthProfessional.Oid
                                }
                            },
                            version_status = new CS { codeValue = "VER04" },
                            previous_version = stornoZaznamuBase.IdStornovanehoZaznamu.ToEhealthII(),
                            version_set_id = stornoZaznamuBase.IdPovodnehoZaznamu.ToEhealthII()
                        },
                        uncertainty_expressed = false,
                        info_provider = new FUNCTIONAL_ROLE
                        {
                            function = stornoZaznamuBase.HealthRecord.Performer.HealthProfessionalSpecialization.ToEhealthCV(),
                            performer = stornoZaznamuBase.HealthRecord.Performer.HealthProfessional.ToEhealthII(),
                            healthcare_facillity = stornoZaznamuBase.HealthRecord.Performer.Department.ToEhealthII()
                        }
                    }
                }
            };

            return result;
        }

        /// <summary>
        /// Cancels a MedikacnyZaznam at composition level: name, archetype, rc_id, sensitivity,
        /// committal and composer all sit on the COMPOSITION itself and there is no content, unlike
        /// the examination storno, which wraps an ENTRY in a synthesised composition. The committal
        /// sets VER04 with previous_version and version_set_id both set to IdStornovanehoZaznamu;
        /// the composition name is the reason and its rc_id is the storno record's own HealthRecord
        /// id.
        /// </summary>
        public static COMPOSITION CreateStornujMedikacnyZaznamComposition(DateTime timeCommited, StornujMedikacnyZaznamVstup stornoZaznamu)
        {
            var result = new COMPOSITION
            {
                name = new SIMPLE_TEXT { originalText = stornoZaznamu.DovodPreStornovanieZaznamu },
                archetype_id = MEDIKACNY_ZAZNAM_ARCHETYPE_NAME + MedikacnyZaznamArchetypeRootId,
                rc_id = stornoZaznamu.HealthRecord.Id.ToEhealthII(),
                synthesised = false,
                sensitivity = ((int)stornoZaznamu.HealthRecord.Citlivost).ToString("D"),
                committal = new AUDIT_INFO
                {
                    ehr_system = EHealthClient.GlobalConfiguration.EhSystemUid.ToEhealthII(),
                    time_committed = new TS
                    {
                        time = timeCommited.ToString("O")
                    },
                    committer = new II
                    {
                        extension = stornoZaznamu.HealthRecord.Performer.HealthProfessional.Value,
                        root = new OID
                        {
                            oid = stornoZaznamu.HealthRecord.Performer.HealthProfessional.Oid
                        }
                    },
                    version_status = new CS { codeValue = "VER04" },
                    previous_version = stornoZaznamu.IdStornovanehoZaznamu.ToEhealthII(),
                    version_set_id = stornoZaznamu.IdStornovanehoZaznamu.ToEhealthII()
                },
                composer = new FUNCTIONAL_ROLE
                {
                    function = stornoZaznamu.HealthRecord.Performer.HealthProfessionalSpecialization.ToEhealthCV(),
                    performer = stornoZaznamu.HealthRecord.Performer.HealthProfessional.ToEhealthII(),
                    healthcare_facillity = stornoZaznamu.HealthRecord.Performer.Department.ToEhealthII()
                }
            };

            return result;
        }

        /// <summary>
        /// Cancels an OckovaciZaznam with three levels: a synthesised composition, a SECTION named
        /// "Očkovací záznam", and inside it one ENTRY carrying the reason and the VER04 audit. The
        /// section and the entry both take the storno record's HealthRecord id as rc_id.
        /// </summary>
        internal static COMPOSITION CreateStornujOckovaciZaznamComposition(DateTime timeCommited, StornoZaznamuBase stornoZaznamuBase)
        {
            // The same checks as the other storno builders: the cancelled id must be set, then the
            // reason must hold visible text.
            if (stornoZaznamuBase.IdStornovanehoZaznamu == default(JruzExtId))
            {
                var error = EhErrorManager.GetErrorFromCode(EhErrorCode.MissingArgument, "ID stornovaného záznamu");
                Logger?.Error(error.Message);
                throw new EhException(error);
            }

            if (string.IsNullOrWhiteSpace(stornoZaznamuBase.DovodPreStornovanieZaznamu))
            {
                var error = EhErrorManager.GetErrorFromCode(EhErrorCode.MissingArgument, "Dôvod pre storno záznamu");
                Logger?.Error(error.Message);
                throw new EhException(error);
            }

            var result = new COMPOSITION
            {
                name = new SIMPLE_TEXT { originalText = "DefaultComposition" },
                synthesised = true,
                content = new CONTENT[]
                {
                    new SECTION
                    {
                        // The section uses OckovanieArchetypeRootId, while the inner entry uses
                        // node at0001.3 of the same archetype; ParseDajPacientskySumarExtract
                        // recognises a section again by the OCKOVANIE_ARCHETYPE_NAME prefix alone.
                        name = new SIMPLE_TEXT { originalText = "Očkovací záznam" },
                        archetype_id = OCKOVANIE_ARCHETYPE_NAME + OckovanieArchetypeRootId,
                        rc_id = stornoZaznamuBase.HealthRecord.Id.ToEhealthII(),
                        synthesised = false,
                        members = new CONTENT[]
                        {
                            new ENTRY
                            {
                                // The entry repeats the examination storno layout: the reason as
                                // name, sensitivity as a decimal number, VER04, and both version
                                // links pointing at the cancelled record.
                                name = new SIMPLE_TEXT { originalText = stornoZaznamuBase.DovodPreStornovanieZaznamu },
                                archetype_id = $"{OCKOVANIE_ARCHETYPE_NAME}at0001.3",
                                rc_id = stornoZaznamuBase.HealthRecord.Id.ToEhealthII(),
                                synthesised = false,
                                sensitivity = ((int)stornoZaznamuBase.HealthRecord.Citlivost).ToString("D"),
                                feeder_audit = new AUDIT_INFO
                                {
                                    ehr_system = EHealthClient.GlobalConfiguration.EhSystemUid.ToEhealthII(),
                                    time_committed = new TS
                                    {
                                        time = timeCommited.ToString("O")
                                    },
                                    committer = new II
                                    {
                                        extension = stornoZaznamuBase.HealthRecord.Performer.HealthProfessional.Value,
                                        root = new OID
                                        {
                                            oid = stornoZaznamuBase.HealthRecord.Performer.HealthProfessional.Oid
                                        }
                                    },
                                    version_status = new CS { codeValue = "VER04" },
                                    previous_version = stornoZaznamuBase.IdStornovanehoZaznamu.ToEhealthII(),
                                    version_set_id = stornoZaznamuBase.IdStornovanehoZaznamu.ToEhealthII()
                                },
                                uncertainty_expressed = false,
                                info_provider = new FUNCTIONAL_ROLE
                                {
                                    function = stornoZaznamuBase.HealthRecord.Performer.HealthProfessionalSpecialization.ToEhealthCV(),
                                    performer = stornoZaznamuBase.HealthRecord.Performer.HealthProfessional.ToEhealthII(),
                                    healthcare_facillity = stornoZaznamuBase.HealthRecord.Performer.Department.ToEhealthII()
                                }
                            }
                        }
                    }
                }
            };

            return result;
        }

        /// <summary>
        /// Cancels a ReakciaNaOckovanie as a single ENTRY under a fixed archetype, with the same
        /// checks and the same VER04 audit layout as the examination storno; unlike the
        /// OckovaciZaznam storno, no surrounding SECTION is built.
        /// </summary>
        internal static COMPOSITION CreateStornujReakciuNaOckovanieComposition(DateTime timeCommited, StornoZaznamuBase stornoZaznamuBase)
        {
            const string archetypeId = "CEN-EN13606-ENTRY.Neziaduca_reakcia-Reakcia_na_ockovanie.v1/at0000.1";

            if (stornoZaznamuBase.IdStornovanehoZaznamu == default(JruzExtId))
            {
                var error = EhErrorManager.GetErrorFromCode(EhErrorCode.MissingArgument, "ID stornovaného záznamu");
                Logger?.Error(error.Message);
                throw new EhException(error);
            }

            if (string.IsNullOrWhiteSpace(stornoZaznamuBase.DovodPreStornovanieZaznamu))
            {
                var error = EhErrorManager.GetErrorFromCode(EhErrorCode.MissingArgument, "Dôvod pre storno záznamu");
                Logger?.Error(error.Message);
                throw new EhException(error);
            }

            // The entry sits directly in the synthesised composition's content, as it does in
            // CreateZapisReakcieNaOckovanieComposition.
            var result = new COMPOSITION
            {
                name = new SIMPLE_TEXT { originalText = "DefaultComposition" },
                synthesised = true,
                content = new CONTENT[]
                {
                    new ENTRY
                    {
                        name = new SIMPLE_TEXT { originalText = stornoZaznamuBase.DovodPreStornovanieZaznamu },
                        archetype_id = archetypeId,
                        rc_id = stornoZaznamuBase.HealthRecord.Id.ToEhealthII(),
                        synthesised = false,
                        sensitivity = ((int)stornoZaznamuBase.HealthRecord.Citlivost).ToString("D"),
                        feeder_audit = new AUDIT_INFO
                        {
                            ehr_system = EHealthClient.GlobalConfiguration.EhSystemUid.ToEhealthII(),
                            time_committed = new TS
                            {
                                time = timeCommited.ToString("O")
                            },
                            committer = new II
                            {
                                extension = stornoZaznamuBase.HealthRecord.Performer.HealthProfessional.Value,
                                root = new OID
                                {
                                    oid = stornoZaznamuBase.HealthRecord.Performer.HealthProfessional.Oid
                                }
                            },
                            version_status = new CS { codeValue = "VER04" },
                            previous_version = stornoZaznamuBase.IdStornovanehoZaznamu.ToEhealthII(),
                            version_set_id = stornoZaznamuBase.IdStornovanehoZaznamu.ToEhealthII()
                        },
                        uncertainty_expressed = false,
                        info_provider = new FUNCTIONAL_ROLE
                        {
                            function = stornoZaznamuBase.HealthRecord.Performer.HealthProfessionalSpecialization.ToEhealthCV(),
                            performer = stornoZaznamuBase.HealthRecord.Performer.HealthProfessional.ToEhealthII(),
                            healthcare_facillity = stornoZaznamuBase.HealthRecord.Performer.Department.ToEhealthII()
                        }
                    }
                }
            };

            return result;
        }

        /// <summary>
        /// Zneplatnenie of a MedikacnyZaznam: its full content is sent again as a new composition
        /// version with status VER02, which ParseStavZaznamu maps to Zneplatneny. previous_version
        /// points at the record being invalidated and no version_set_id is set. The composition
        /// name is DovodPreZneplatnenieZaznamu and its rc_id is the id of the request's
        /// HealthRecord, not the invalidated record's id.
        /// </summary>
        public static COMPOSITION CreateZneplatniMedikacnyZaznamComposition(DateTime timeCommited, ZneplatniMedikacnyZaznamVstup zneplatnenieZaznamu)
        {
            // The record's id is required because it is both copied into the header and used as
            // previous_version.
            if (zneplatnenieZaznamu.ZneplatnovanyMedikacnyZaznam.Id == default(JruzExtId))
            {
                var error = EhErrorManager.GetErrorFromCode(EhErrorCode.MissingArgument, "ExtId medikačného záznamu");
                Logger?.Error(error.Message);
                throw new EhException(error);
            }

            // Copies the record id into its own header before the content is built, so the header
            // written out names that record. This changes the caller's object; if any link of the
            // Hlavicka chain is null the copy is skipped and nothing is created.
            if (zneplatnenieZaznamu.ZneplatnovanyMedikacnyZaznam.Hlavicka?.AdministrativneUdaje?.IdentifikacneUdaje != null)
            {
                zneplatnenieZaznamu.ZneplatnovanyMedikacnyZaznam.Hlavicka.AdministrativneUdaje.IdentifikacneUdaje.IdMedikacnehoZaznamu =
                    zneplatnenieZaznamu.ZneplatnovanyMedikacnyZaznam.Id;
            }

            // The same content builder as the normal write path, so a zneplatnenie carries the
            // content CreateZapisMedikacnyZaznamComposition would send for this record.
            var contents = MedikacnyZaznamHelper.CreateZapisMedikaciuContents(zneplatnenieZaznamu.ZneplatnovanyMedikacnyZaznam);

            // Author and audit sit on the composition, as in the other MedikacnyZaznam builders,
            // rather than on an inner entry.
            var result = new COMPOSITION
            {
                name = new SIMPLE_TEXT { originalText = zneplatnenieZaznamu.DovodPreZneplatnenieZaznamu },
                archetype_id = MEDIKACNY_ZAZNAM_ARCHETYPE_NAME + MedikacnyZaznamArchetypeRootId,
                rc_id = zneplatnenieZaznamu.HealthRecord.Id.ToEhealthII(),
                synthesised = false,
                sensitivity = ((int)zneplatnenieZaznamu.HealthRecord.Citlivost).ToString("D"),
                committal = new AUDIT_INFO
                {
                    ehr_system = EHealthClient.GlobalConfiguration.EhSystemUid.ToEhealthII(),
                    time_committed = new TS
                    {
                        time = timeCommited.ToString("O")
                    },
                    committer = new II
                    {
                        extension = zneplatnenieZaznamu.HealthRecord.Performer.HealthProfessional.Value,
                        root = new OID
                        {
                            oid = zneplatnenieZaznamu.HealthRecord.Performer.HealthProfessional.Oid
                        }
                    },
                    version_status = new CS { codeValue = "VER02" },
                    previous_version = zneplatnenieZaznamu.ZneplatnovanyMedikacnyZaznam.Id.ToEhealthII()
                },
                composer = new FUNCTIONAL_ROLE
                {
                    function = zneplatnenieZaznamu.HealthRecord.Performer.HealthProfessionalSpecialization.ToEhealthCV(),
                    performer = zneplatnenieZaznamu.HealthRecord.Performer.HealthProfessional.ToEhealthII(),
                    healthcare_facillity = zneplatnenieZaznamu.HealthRecord.Performer.Department.ToEhealthII(),
                },
                content = contents.ToArray(),
            };
            return result;
        }

        /// <summary>
        /// Writes a ZaznamOVysetreni, either final or as a draft. The record's runtime type picks
        /// the item builder, the entry name and the archetype; the items then sit in one ENTRY of a
        /// synthesised composition. When a RestrikcnyZaznam is given, its id becomes the entry's
        /// only policy id. The entry's rc_id is the record's own id and the author role comes from
        /// its Performer.
        /// </summary>
        internal static COMPOSITION CreateZapisZaznamOVysetreniComposition(
            DateTime timeCommited,
            ZaznamOVysetreni zaznamOVysetreni,
            RestrikcnyZaznam restrikcnyZaznam = null)
        {
            string specificName;
            string rootId;

            IList<ITEM> items;

            // Cases are matched by runtime type in the order listed; any type that matches none of
            // them throws ArgumentOutOfRangeException without a log entry.
            switch (zaznamOVysetreni)
            {
                case OdborneVysetrenie odborneVysetrenie:
                    {
                        // Each branch checks the id before its item helper is called, so a missing
                        // id fails before any items are built.
                        if (odborneVysetrenie.Id == default(JruzExtId))
                        {
                            var error = EhErrorManager.GetErrorFromCode(EhErrorCode.MissingArgument, "ExtId záznamu o vyšetrení");
                            Logger?.Error(error.Message);
                            throw new EhException(error);
                        }

                        // A PotvrdeniePrePrispevokPriNarodeni may only accompany an
                        // OdborneVysetrenie whose performer's specialization equals one of
                        // GlobalConstants.ChildbirthAllowanceSpecializations. When no confirmation
                        // is attached the specialization is not checked at all.
                        if (odborneVysetrenie.PotvrdeniePrePrispevokPriNarodeni != null &&
                           !GlobalConstants.ChildbirthAllowanceSpecializations.Any(specialisation => specialisation.Equals(odborneVysetrenie.Performer.HealthProfessionalSpecialization)))
                        {
                            var error = EhErrorManager.GetErrorFromCode(EhErrorCode.GynekologickeVysetrenieIsChildbirthAllowanceSpecialization);
                            Logger?.Error(error.Message);
                            throw new EhException(error);
                        }

                        // The item helper receives the whole record; the entry name and archetype
                        // are fixed per kind.
                        items = OdborneVysetrenieHelper.CreateCompositionItems(odborneVysetrenie);
                        specificName = "Záznam o vyšetrení - Specialization: Záznam o odbornom vyšetrení";
                        rootId = VYSETRENIE_ARCHETYPE_NAME + VysetrenieArchetypeRootId;
                    }
                    break;
                case LekarskaPrepustaciaSprava prepustacaSprava:
                    {
                        // This branch and the next test the id through the base reference, which
                        // is the same object as the matched variable.
                        if (zaznamOVysetreni.Id == default(JruzExtId))
                        {
                            var error = EhErrorManager.GetErrorFromCode(EhErrorCode.MissingArgument, "ExtId záznamu o vyšetrení");
                            Logger?.Error(error.Message);
                            throw new EhException(error);
                        }
                        items = LekarskaPrepustaciaSpravaHelper.CreateCompositionItems(prepustacaSprava);
                        specificName = "Záznam o vyšetrení- Specialization: Lekárska prepúšťacia správa";
                        rootId = LEKARSKA_PREPUSTACIA_SPRAVA_ARCHETYPE_NAME + VysetrenieArchetypeRootId;
                    }
                    break;
                case ZobrazovacieVysetrenie zobrazovacieVysetrenie:
                    {
                        if (zaznamOVysetreni.Id == default(JruzExtId))
                        {
                            var error = EhErrorManager.GetErrorFromCode(EhErrorCode.MissingArgument, "ExtId záznamu o vyšetrení");
                            Logger?.Error(error.Message);
                            throw new EhException(error);
                        }

                        items = ZobrazovacieVysetrenieHelper.CreateCompositionItems(zobrazovacieVysetrenie);
                        specificName = "Záznam o vyšetrení - Specialization: Záznam o zobrazovacom vyšetrení";
                        rootId = ZOBRAZOVACIE_VYSETRENIE_ARCHETYPE_NAME + VysetrenieArchetypeRootId;
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // The items may be null, in which case the entry is sent without items.
            var result = new COMPOSITION
            {
                name = new SIMPLE_TEXT { originalText = "DefaultComposition" },
                synthesised = true,
                content = new CONTENT[]
                {
                    new ENTRY
                    {
                        // version_status is VER00 for a draft and VER01 otherwise. When
                        // IdZaznamuNaDoplnenie has a value, previous_version and version_set_id
                        // are both set to that id; without it both stay null.
                        name = new SIMPLE_TEXT { originalText = specificName },
                        archetype_id = rootId,
                        rc_id = zaznamOVysetreni.Id.ToEhealthII(),
                        synthesised = false,
                        sensitivity = ((int)zaznamOVysetreni.Citlivost).ToString("D"),
                        policy_ids = restrikcnyZaznam != null ? new II[]
                        {
                            new II
                            {
                                // Only the RestrikcnyZaznam id, as extension and OID, is linked
                                // here; the policy id list is null when no RestrikcnyZaznam is
                                // passed.
                                extension = restrikcnyZaznam.Id.Value,
                                root = new OID
                                {
                                    oid = restrikcnyZaznam.Id.Oid
                                }
                            }
                        } : null,
                        feeder_audit = new AUDIT_INFO
                        {
                            ehr_system = EHealthClient.GlobalConfiguration.EhSystemUid.ToEhealthII(),
                            time_committed = new TS
                            {
                                time = timeCommited.ToString("O")
                            },
                            committer = zaznamOVysetreni.Performer.HealthProfessional.ToEhealthII(),
                            version_status = new CS { codeValue = zaznamOVysetreni.Draft ? "VER00" : "VER01" },
                            previous_version = zaznamOVysetreni.IdZaznamuNaDoplnenie.HasValue ?
                                zaznamOVysetreni.IdZaznamuNaDoplnenie.GetValueOrDefault().ToEhealthII() : null,
                            version_set_id = zaznamOVysetreni.IdZaznamuNaDoplnenie.HasValue ?
                                zaznamOVysetreni.IdZaznamuNaDoplnenie.GetValueOrDefault().ToEhealthII() : null
                        },
                        uncertainty_expressed = false,
                        info_provider = new FUNCTIONAL_ROLE
                        {
                            function = zaznamOVysetreni.Performer.HealthProfessionalSpecialization.ToEhealthCV(),
                            performer = zaznamOVysetreni.Performer.HealthProfessional.ToEhealthII(),
                            healthcare_facillity = zaznamOVysetreni.Performer.Department.ToEhealthII()
                        },
                        items = items?.ToArray()
                    }
                }
            };

            return result;
        }

        /// <summary>
        /// Builds the access-policy composition for a RestrikcnyZaznam. Both the restriction's own
        /// id and IdZaznamu must be set. Unlike the entry-based builders, audit and author sit on
        /// the composition, which holds one ENTRY named "Rozsah prístupu" with items from
        /// RestrikcnyZaznamHelper; composition and entry share the restriction id as rc_id.
        /// </summary>
        internal static COMPOSITION CreateNastavRestrikciuZaznamuComposition(DateTime timeCommited, RestrikcnyZaznam restrikcnyZaznam)
        {
            if (restrikcnyZaznam.Id == default(JruzExtId))
            {
                var error = EhErrorManager.GetErrorFromCode(EhErrorCode.MissingArgument, "ExtId reštrikčného záznamu.");
                Logger?.Error(error.Message);
                throw new EhException(error);
            }

            // IdZaznamu is checked here, before the item helper receives the whole record; this
            // method writes it into no field of its own.
            if (restrikcnyZaznam.IdZaznamu == default(JruzExtId))
            {
                var error = EhErrorManager.GetErrorFromCode(EhErrorCode.MissingArgument, "ExtId záznamu, pre ktorý sa má nastaviť reštrikcia.");
                Logger?.Error(error.Message);
                throw new EhException(error);
            }

            var items = RestrikcnyZaznamHelper.CreateCompositionItems(restrikcnyZaznam);

            // Status is VER01 in every case and no version links are set, so this method has no
            // draft or update variant.
            var result = new COMPOSITION
            {
                name = new SIMPLE_TEXT { originalText = "Prístupová politika" },
                archetype_id = AccessPolicyArchetypeName + RestrikcnyZaznamArchetypeRootId,
                rc_id = restrikcnyZaznam.Id.ToEhealthII(),
                synthesised = false,
                sensitivity = ((int)restrikcnyZaznam.Citlivost).ToString("D"),
                committal = new AUDIT_INFO
                {
                    ehr_system = EHealthClient.GlobalConfiguration.EhSystemUid.ToEhealthII(),
                    time_committed = new TS
                    {
                        time = timeCommited.ToString("O")
                    },
                    committer = restrikcnyZaznam.Performer.HealthProfessional.ToEhealthII(),
                    version_status = new CS { codeValue = "VER01" },
                },
                composer = new FUNCTIONAL_ROLE
                {
                    function = restrikcnyZaznam.Performer.HealthProfessionalSpecialization.ToEhealthCV(),
                    performer = restrikcnyZaznam.Performer.HealthProfessional.ToEhealthII(),
                    healthcare_facillity = restrikcnyZaznam.Performer.Department.ToEhealthII()
                },
                content = new CONTENT[]
                {
                    new ENTRY
                    {
                        name = new SIMPLE_TEXT { originalText = "Rozsah prístupu" },
                        archetype_id = AccessPolicyArchetypeName + RestrikcnyZaznamArchetypeRozsahPrisupu,
                        rc_id = restrikcnyZaznam.Id.ToEhealthII(),
                        synthesised = false,
                        uncertainty_expressed = false,
                        items = items.ToArray(),
                    }
                }
            };

            return result;
        }

        /// <summary>
        /// Writes a PotvrdenieDocasnejPraceneschopnosti as one ENTRY inside a synthesised
        /// composition, with items from DpnHelper. The two version links are filled independently,
        /// each only when its source has a value: previous_version from IdAktualizovanehoZaznamu
        /// and version_set_id from IdPovodnehoZaznamu.
        /// ParsePotvrdenieDocasnejPraceneschopnostiContent reads both back into the same
        /// properties.
        /// </summary>
        internal static COMPOSITION CreateZapisPotvrdenieDpnComposition(DateTime timeCommited, PotvrdenieDocasnejPraceneschopnosti dpn)
        {
            if (dpn.Id == default(JruzExtId))
            {
                var error = EhErrorManager.GetErrorFromCode(EhErrorCode.MissingArgument, "ExtId DPN");
                Logger?.Error(error.Message);
                throw new EhException(error);
            }

            var items = DpnHelper.CreateCompositionItems(dpn);

            const string specificName = "PotvrdenieDocasnejPraceneschopnosti";
            // Both parts are constants, so the archetype id is joined at compile time.
            const string rootId = PotvrdenieDocasnejPraceneschopnostiArchetypeName + PotvredenieDpnArchetypeRootId;

            var result = new COMPOSITION
            {
                name = new SIMPLE_TEXT { originalText = "DefaultComposition" },
                synthesised = true,
                content = new CONTENT[]
                {
                    new ENTRY
                    {
                        // Status is VER01 in every case, since this builder has no draft mode; a
                        // null item list leaves the entry without items instead of throwing.
                        name = new SIMPLE_TEXT
                        {
                            originalText = specificName
                        },
                        archetype_id = rootId,
                        rc_id = dpn.Id.ToEhealthII(),
                        synthesised = false,
                        sensitivity = ((int)dpn.Citlivost).ToString("D"),
                        feeder_audit = new AUDIT_INFO
                        {
                            ehr_system = EHealthClient.GlobalConfiguration.EhSystemUid.ToEhealthII(),
                            time_committed = new TS
                            {
                                time = timeCommited.ToString("O")
                            },
                            committer = dpn.Performer.HealthProfessional.ToEhealthII(),
                            version_status = new CS { codeValue = "VER01" },
                            previous_version = dpn.IdAktualizovanehoZaznamu.HasValue ? dpn.IdAktualizovanehoZaznamu.GetValueOrDefault().ToEhealthII() : null,
                            version_set_id = dpn.IdPovodnehoZaznamu.HasValue ? dpn.IdPovodnehoZaznamu.GetValueOrDefault().ToEhealthII() : null
                        },
                        uncertainty_expressed = false,
                        info_provider = new FUNCTIONAL_ROLE
                        {
                            function = dpn.Performer.HealthProfessionalSpecialization.ToEhealthCV(),
                            performer = dpn.Performer.HealthProfessional.ToEhealthII(),
                            healthcare_facillity = dpn.Performer.Department.ToEhealthII()
                        },
                        items = items != null ? items.ToArray() : null
                    }
                }
            };

            return result;
        }

        /// <summary>
        /// Writes a MedikacnyZaznam as a composition-level record named "MedikacnyZaznam" with
        /// status VER01 and no version links. The content comes from MedikacnyZaznamHelper, and the
        /// composition's rc_id is built field by field from the record id.
        /// </summary>
        internal static COMPOSITION CreateZapisMedikacnyZaznamComposition(DateTime timeCommitted, MedikacnyZaznam medikacnyZaznam)
        {
            if (medikacnyZaznam.Id == default(JruzExtId))
            {
                var error = EhErrorManager.GetErrorFromCode(EhErrorCode.MissingArgument, "ExtId medikačného záznamu");
                Logger?.Error(error.Message);
                throw new EhException(error);
            }

            // As in the zneplatnenie builder, the record id is written into the caller's header
            // first so that the header sent out carries it; a missing link in the chain skips the
            // copy.
            if (medikacnyZaznam.Hlavicka?.AdministrativneUdaje?.IdentifikacneUdaje != null)
            {
                medikacnyZaznam.Hlavicka.AdministrativneUdaje.IdentifikacneUdaje.IdMedikacnehoZaznamu = medikacnyZaznam.Id;
            }

            var contents = MedikacnyZaznamHelper.CreateZapisMedikaciuContents(medikacnyZaznam);

            var result = new COMPOSITION
            {
                name = new SIMPLE_TEXT { originalText = "MedikacnyZaznam" },
                archetype_id = MEDIKACNY_ZAZNAM_ARCHETYPE_NAME + MedikacnyZaznamArchetypeRootId,
                rc_id = new II { extension = medikacnyZaznam.Id.Value, root = new OID { oid = medikacnyZaznam.Id.Oid } },
                synthesised = false,
                sensitivity = ((int)medikacnyZaznam.Citlivost).ToString("D"),
                committal = new AUDIT_INFO
                {
                    ehr_system = EHealthClient.GlobalConfiguration.EhSystemUid.ToEhealthII(),
                    time_committed = new TS
                    {
                        time = timeCommitted.ToString("O")
                    },
                    committer = new II
                    {
                        extension = medikacnyZaznam.Performer.HealthProfessional.Value,
                        root = new OID
                        {
                            oid = medikacnyZaznam.Performer.HealthProfessional.Oid
                        }
                    },
                    version_status = new CS
                    {
                        codeValue = "VER01"
                    }
                },
                composer = new FUNCTIONAL_ROLE
                {
                    function = medikacnyZaznam.Performer.HealthProfessionalSpecialization.ToEhealthCV(),
                    performer = medikacnyZaznam.Performer.HealthProfessional.ToEhealthII(),
                    healthcare_facillity = medikacnyZaznam.Performer.Department.ToEhealthII()
                },
                content = contents.ToArray()
            };

            return result;
        }


        /// <summary>
        /// Removes one patient-summary entry by zneplatnenie (VER02) or storno (VER04). The
        /// archetype name is chosen from the OID of the record being removed, and the entry's rc_id
        /// comes from JruzExtId.FromJruzType for that record's JruzType. The entry has no
        /// sensitivity and no info_provider; only the committer is taken from the request's
        /// performer. Both version links point at the removed record.
        /// </summary>
        public static COMPOSITION CreateZrusZapisZPacientskehoSumaruComposition(
            DateTime timeCommitted,
            ZrusZapisZPacientskehoSumaruVstup requestParams)
        {
            // Taken from the request's HealthRecord; only its HealthProfessional is used, for the
            // committer.
            var healthCareFacility = requestParams.HealthRecord.Performer;

            string archetypeName;
            string codeValue;

            // Depends only on the JruzType of the removed record, not on its value, and runs
            // before either switch.
            var rozsirenyCodingScheme = JruzExtId.FromJruzType(requestParams.IdRusenehoZaznamu.JruzType);

            // TypZrusenia is checked before the OID, so an unknown removal type throws even when
            // the OID is supported.
            switch (requestParams.TypZrusenia)
            {
                case TypZruseniaZaznamu.Zneplatnenie:
                    codeValue = "VER02";
                    break;
                case TypZruseniaZaznamu.Storno:
                    codeValue = "VER04"; break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // The switch works because each case is a string constant. Only the eleven listed
            // kinds can be removed this way; any other OID throws ArgumentOutOfRangeException.
            switch (requestParams.IdRusenehoZaznamu.Oid)
            {
                case PacientskeSumare.Archetype.Identifiers.ChirurgickyVykonOid:
                    archetypeName = PacientskeSumare.Archetype.Identifiers.ChirurgickyVykonArchetypeName;
                    break;
                case PacientskeSumare.Archetype.Identifiers.TerapeutickeOdporucanieOid:
                    archetypeName = PacientskeSumare.Archetype.Identifiers.TerapeutickeOdporucanieArchetypeName;
                    break;
                case PacientskeSumare.Archetype.Identifiers.ZdravotneObmedzenieOid:
                    archetypeName = PacientskeSumare.Archetype.Identifiers.ZdravotneObmedzenieArchetypeName;
                    break;
                case PacientskeSumare.Archetype.Identifiers.PorodnickaAnamnezaOid:
                    archetypeName = PacientskeSumare.Archetype.Identifiers.PorodnickaAnamnezaArchetypeName;
                    break;
                case PacientskeSumare.Archetype.Identifiers.AbuzusOid:
                    archetypeName = PacientskeSumare.Archetype.Identifiers.AbuzusArchetypeName;
                    break;
                case PacientskeSumare.Archetype.Identifiers.NeziaducaReakciaOid:
                    archetypeName = PacientskeSumare.Archetype.Identifiers.NeziaducaReakciaArchetypeName;
                    break;
                case PacientskeSumare.Archetype.Identifiers.KrvnaSkupinaOid:
                    archetypeName = PacientskeSumare.Archetype.Identifiers.KrvnaSkupinaArchetypeName;
                    break;
                case PacientskeSumare.Archetype.Identifiers.KrvnyTlakOid:
                    archetypeName = PacientskeSumare.Archetype.Identifiers.KrvnyTlakArchetypeName;
                    break;
                case PacientskeSumare.Archetype.Identifiers.VitalneAAntropometrickeHodnotyOid:
                    archetypeName = PacientskeSumare.Archetype.Identifiers.VitalneAAntropometrickeHodnotyArchetypeName;
                    break;
                case PacientskeSumare.Archetype.Identifiers.PouzivanaZdravotnickaPomockaOid:
                    archetypeName = PacientskeSumare.Archetype.Identifiers.PouzivanaZdravotnickaPomockaArchetypeName;
                    break;
                case PacientskeSumare.Archetype.Identifiers.ZdravotnyProblemOid:
                    archetypeName = PacientskeSumare.Archetype.Identifiers.ZdravotnyProblemArchetypeName;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // The composition carries the reason as its name and no audit of its own; the audit
            // sits on the inner entry.
            var result = new COMPOSITION
            {
                name = new SIMPLE_TEXT
                {
                    originalText = requestParams.DovodPreZrusenieZaznamu
                },
                synthesised = true,
                content = new CONTENT[]
                {
                    new ENTRY
                    {
                        // If HealthRecord.Performer is null the committer is still sent, with a
                        // null extension and a null OID.
                        name = new SIMPLE_TEXT { originalText = requestParams.DovodPreZrusenieZaznamu },
                        archetype_id = archetypeName,
                        rc_id = new II
                        {
                            extension = rozsirenyCodingScheme.Value,
                            root = new OID
                            {
                                oid = rozsirenyCodingScheme.Oid
                            }
                        },
                        synthesised = false,
                        feeder_audit = new AUDIT_INFO
                        {
                            ehr_system = EHealthClient.GlobalConfiguration.EhSystemUid.ToEhealthII(),
                            time_committed = new TS
                            {
                                time = timeCommitted.ToString("O")
                            },
                            committer = new II
                            {
                                extension = healthCareFacility?.HealthProfessional.Value,
                                root = new OID
                                {
                                    oid = healthCareFacility?.HealthProfessional.Oid
                                }
                            },
                            version_status = new CS { codeValue = codeValue },
                            previous_version = requestParams.IdRusenehoZaznamu.ToEhealthII(),
                            version_set_id = requestParams.IdRusenehoZaznamu.ToEhealthII()
                        }
                    }
                }
            };

            return result;
        }

        /// <summary>
        /// Writes one or more PacientskySumar items as one composition. Each item is checked for an
        /// id and turned into an entry by the helper for its kind; name, archetype, rc_id,
        /// sensitivity and author of the composition come from the first item alone. An item of an
        /// unlisted kind makes the method return null, discarding entries already built.
        /// </summary>
        public static COMPOSITION CreateZapisPacientskehoSumaruComposition<T>(
            DateTime timeCommitted,
            ZapisPacientskehoSumaruVstup<T> pacientskySumarVstup)
            where T : PacientskySumar
        {
            // The starting values are what an empty input leaves in the result: default id,
            // Citlivost.StandardneUdaje, null name and archetype, and a committer and composer
            // whose fields are all null.
            var headfileMetadataSet = false;
            string archetypeName = null;
            string archetypeId = null;
            var rootId = default(JruzExtId);
            var citlivost = Citlivost.StandardneUdaje;
            HealthProfessionalInformations healthCareFacility = null;

            IList<CONTENT> contents = new List<CONTENT>();

            // Items are handled in list order, and that order decides whose metadata fills the
            // composition header.
            foreach (var pacientskySumar in pacientskySumarVstup.PacientskeSumare)
            {
                // Each case repeats two steps: reject a default id with MissingArgument, then add
                // the entry built by that kind's helper. Several kinds share a helper;
                // OsobnaAnamnezaHelper and VysledkyVysetreniHelper each handle three.
                switch (pacientskySumar)
                {
                    case PorodnickaAnamneza porodnickaAnamneza:
                        {
                            if (porodnickaAnamneza.Id == default(JruzExtId))
                            {
                                var error = EhErrorManager.GetErrorFromCode(EhErrorCode.MissingArgument,
                                    "ExtId Pacientského sumáru - Pôrodnícka anamnéza");
                                Logger?.Error(error.Message);
                                throw new EhException(error);
                            }

                            contents.TryAdd(PorodnickaAnamnezaHelper.CreateCompositionEntry(porodnickaAnamneza));
                            break;
                        }
                    case NeziaducaReakcia neziaducaReakcia:
                        {
                            if (neziaducaReakcia.Id == default(JruzExtId))
                            {
                                var error = EhErrorManager.GetErrorFromCode(EhErrorCode.MissingArgument,
                                    "ExtId Pacientského sumáru - Nežiadúca reakcia");
                                Logger?.Error(error.Message);
                                throw new EhException(error);
                            }

                            contents.TryAdd(VarovaniaHelper.CreateCompositionEntry(neziaducaReakcia));
                            break;
                        }
                    case PouzivanaZdravotnickaPomocka zdravotnickaPomocka:
                        {
                            if (zdravotnickaPomocka.Id == default(JruzExtId))
                            {
                                var error = EhErrorManager.GetErrorFromCode(EhErrorCode.MissingArgument,
                                    "ExtId Pacientského sumáru - Používaná zdravotnícka pomôcka");
                                Logger?.Error(error.Message);
                                throw new EhException(error);
                            }

                            contents.TryAdd(ZaznamyZdravotnychProblemovHelper.CreateCompositionEntry(zdravotnickaPomocka));
                            break;
                        }
                    case ZdravotnyProblem zdravotnyProblem:
                        {
                            if (zdravotnyProblem.Id == default(JruzExtId))
                            {
                                var error = EhErrorManager.GetErrorFromCode(EhErrorCode.MissingArgument,
                                    "ExtId Pacientského sumáru - Zdravotný problém");
                                Logger?.Error(error.Message);
                                throw new EhException(error);
                            }
                            contents.TryAdd(ZaznamyZdravotnychProblemovHelper.CreateCompositionEntry(zdravotnyProblem));
                            break;
                        }
                    case ChirurgickyVykon chirurgickyVykon:
                        {
                            if (chirurgickyVykon.Id == default(JruzExtId))
                            {
                                var error = EhErrorManager.GetErrorFromCode(EhErrorCode.MissingArgument,
                                    "ExtId Pacientského sumáru - Chirurgický výkon");
                                Logger?.Error(error.Message);
                                throw new EhException(error);
                            }

                            contents.TryAdd(OsobnaAnamnezaHelper.CreateCompositionEntry(chirurgickyVykon));
                            break;
                        }
                    case TerapeutickeOdporucanie terapeutickeOdporucanie:
                        {
                            if (terapeutickeOdporucanie.Id == default(JruzExtId))
                            {
                                var error = EhErrorManager.GetErrorFromCode(EhErrorCode.MissingArgument,
                                    "ExtId Pacientského sumáru - Terapeutické odporúčanie");
                                Logger?.Error(error.Message);
                                throw new EhException(error);
                            }
                            contents.TryAdd(OsobnaAnamnezaHelper.CreateCompositionEntry(terapeutickeOdporucanie));
                            break;
                        }
                    case ZdravotneObmedzenie obmedzenie:
                        {
                            if (obmedzenie.Id == default(JruzExtId))
                            {
                                var error = EhErrorManager.GetErrorFromCode(EhErrorCode.MissingArgument,
                                    "ExtId Pacientského sumáru - Osobná anamnéza");
                                Logger?.Error(error.Message);
                                throw new EhException(error);
                            }
                            contents.TryAdd(OsobnaAnamnezaHelper.CreateCompositionEntry(obmedzenie));
                            break;
                        }
                    case Abuzus abuzus:
                        {
                            if (abuzus.Id == default(JruzExtId))
                            {
                                var error = EhErrorManager.GetErrorFromCode(EhErrorCode.MissingArgument,
                                    "ExtId Pacientského sumáru - Sociálna anamnéza");
                                Logger?.Error(error.Message);
                                throw new EhException(error);
                            }
                            contents.TryAdd(SocialnaAnamnezaHelper.CreateCompositionEntry(abuzus));
                            break;
                        }
                    case KrvnyTlak krvnyTlak:
                        {
                            if (krvnyTlak.Id == default(JruzExtId))
                            {
                                var error = EhErrorManager.GetErrorFromCode(EhErrorCode.MissingArgument,
                                    "ExtId Pacientského sumáru - Výsledok vyšetrenia");
                                Logger?.Error(error.Message);
                                throw new EhException(error);
                            }
                            contents.TryAdd(VysledkyVysetreniHelper.CreateCompositionEntry(krvnyTlak));
                            break;
                        }
                    case KrvnaSkupina krvnaSkupina:
                        {
                            if (krvnaSkupina.Id == default(JruzExtId))
                            {
                                var error = EhErrorManager.GetErrorFromCode(EhErrorCode.MissingArgument,
                                    "ExtId Pacientského sumáru - Krvná skupina");
                                Logger?.Error(error.Message);
                                throw new EhException(error);
                            }
                            contents.TryAdd(VysledkyVysetreniHelper.CreateCompositionEntry(krvnaSkupina));
                            break;
                        }
                    case VitalneAAntropometrickeHodnoty vitalneHodnoty:
                        {
                            if (vitalneHodnoty.Id == default(JruzExtId))
                            {
                                var error = EhErrorManager.GetErrorFromCode(EhErrorCode.MissingArgument,
                                    "ExtId Pacientského sumáru - Vitálne hodnoty");
                                Logger?.Error(error.Message);
                                throw new EhException(error);
                            }
                            contents.TryAdd(VysledkyVysetreniHelper.CreateCompositionEntry(vitalneHodnoty));
                            break;
                        }
                    default:
                        // The caller gets null rather than a partial composition, even if earlier
                        // items were valid.
                        return null;
                }

                // Once the first item has filled the header, the flag makes each later item skip
                // the block below, so a later item with another author or sensitivity leaves it
                // unchanged. For a list of a KrvnyTlak followed by a KrvnaSkupina, the composition
                // takes the KrvnyTlak's id, archetype and performer.
                if (headfileMetadataSet)
                    continue;
                {
                    citlivost = pacientskySumar.Citlivost;
                    healthCareFacility = pacientskySumar.Performer;
                    rootId = pacientskySumar.Id;
                    archetypeName = pacientskySumar.ArchetypeName;
                    archetypeId = pacientskySumar.ArchetypeId;
                    headfileMetadataSet = true;
                }
            }

            // Status is VER01 with no version links; removals go through
            // CreateZrusZapisZPacientskehoSumaruComposition instead.
            var result = new COMPOSITION
            {
                name = new SIMPLE_TEXT
                {
                    originalText = archetypeName
                },
                archetype_id = archetypeId,
                rc_id = new II
                {
                    extension = rootId.Value,
                    root = new OID
                    {
                        oid = rootId.Oid
                    }
                },
                synthesised = false,
                sensitivity = ((int)citlivost).ToString("D"),
                committal = new AUDIT_INFO
                {
                    ehr_system = EHealthClient.GlobalConfiguration.EhSystemUid.ToEhealthII(),
                    time_committed = new TS
                    {
                        time = timeCommitted.ToString("O")
                    },
                    committer = new II
                    {
                        extension = healthCareFacility?.HealthProfessional.Value,
                        root = new OID
                        {
                            oid = healthCareFacility?.HealthProfessional.Oid
                        }
                    },
                    version_status = new CS { codeValue = "VER01" }
                },
                composer = new FUNCTIONAL_ROLE
                {
                    function = healthCareFacility?.HealthProfessionalSpecialization.ToEhealthCV(),
                    performer = healthCareFacility?.HealthProfessional.ToEhealthII(),
                    healthcare_facillity = healthCareFacility?.Department.ToEhealthII()
                },
                content = contents?.ToArray()
            };

            return result;
        }

        /// <summary>
        /// Writes an OckovaciZaznam with its reactions in one SECTION of a synthesised composition.
        /// The section's rc_id is the vaccination record's id, and each entry is built by
        /// OckovanieHelper with timeCommited.
        /// </summary>
        internal static COMPOSITION CreateZapisOckovanieComposition(DateTime timeCommited, ZapisOckovanieVstup ockovanie)
        {
            var reakcieList = new List<CONTENT>();
            // Reaction entries are added first and the vaccination entry last, and members keeps
            // that order.
            reakcieList.TryAddRange(OckovanieHelper.CreateCompositionEntries(ockovanie.Ockovanie.ReakcieNaOckovanie, timeCommited));
            reakcieList.TryAdd(OckovanieHelper.CreateCompositionEntry(ockovanie.Ockovanie, timeCommited));

            var result = new COMPOSITION
            {
                name = new SIMPLE_TEXT { originalText = "DefaultComposition" },
                synthesised = true,
                content = new CONTENT[]
                {
                    new SECTION
                    {
                        name = new SIMPLE_TEXT { originalText = "Očkovací záznam" },
                        archetype_id = "CEN-EN13606-SECTION.Ockovaci_zaznam.v1/at0000.1",
                        rc_id = ockovanie.Ockovanie.Id.ToEhealthII(),
                        synthesised = false,
                        members = reakcieList.ToArray()
                    }
                }
            };

            return result;
        }

        /// <summary>
        /// Writes one ReakciaNaOckovanie as the only content of a synthesised composition, without
        /// the SECTION that CreateZapisOckovanieComposition builds.
        /// </summary>
        internal static COMPOSITION CreateZapisReakcieNaOckovanieComposition(DateTime timeCommited, ReakciaNaOckovanie reakciaNaOckovanie)
        {
            var contentList = new List<CONTENT>();

            contentList.TryAdd(OckovanieHelper.CreateCompositionEntry(reakciaNaOckovanie, timeCommited));

            var result = new COMPOSITION
            {
                name = new SIMPLE_TEXT { originalText = "DefaultComposition" },
                synthesised = true,
                content = contentList.ToArray()
            };

            return result;
        }
        #endregion

        #region Parse EHR_EXTRACT

        #region PacientskySumar

        /// <summary>
        /// Collects every patient-summary item from all compositions and all their content. A
        /// SECTION whose archetype starts with OCKOVANIE_ARCHETYPE_NAME goes to OckovanieHelper; an
        /// ENTRY goes to the first parser whose archetype-name prefix matches, tested in the order
        /// below. Content matching no prefix, and any other node type, is skipped without a
        /// warning. Null or empty input gives an empty list.
        /// </summary>
        internal static IList<PacientskySumar> ParseDajPacientskySumarExtract(EHR_EXTRACT extract)
        {
            var result = new List<PacientskySumar>();

            if (extract.all_compositions == null || extract.all_compositions.Length == 0)
            {
                return result;
            }

            foreach (var composition in extract.all_compositions)
            {
                // A composition without content is skipped, so one empty composition does not end
                // the scan of the others.
                if (composition.content == null || composition.content.Length == 0)
                {
                    continue;
                }

                foreach (var content in composition.content)
                {
                    PacientskySumar item = null;

                    if (content is SECTION section && section.archetype_id.StartsWith(OCKOVANIE_ARCHETYPE_NAME))
                    {
                        item = OckovanieHelper.ParseOckovaniaSection(section);
                        result.TryAdd(item);
                    }
                    else if (content is ENTRY entry)
                    {
                        // The prefix tests run in sequence and the first match wins; the order
                        // matters only if one archetype name is a prefix of another.
                        if (content.archetype_id.StartsWith(LIEKOVA_ANAMNEZA_ARCHETYPE_NAME))
                        {
                            item = LiekovaAnamnezaHelper.ParseLiekovaAnamnezaEntry(entry);
                            result.TryAdd(item);
                        }
                        else if (content.archetype_id.StartsWith(CHIRURGICKY_VYKON_ARCHETYPE_NAME))
                        {
                            item = OsobnaAnamnezaHelper.ParseChirurgickyVykonEntry(entry);
                            result.TryAdd(item);
                        }
                        else if (content.archetype_id.StartsWith(TERAPEUTICKE_ODPORUCANIE_ARCHETYPE_NAME))
                        {
                            item = OsobnaAnamnezaHelper.ParseTerapeutickeOdporucanieEntry(entry);
                            result.TryAdd(item);
                        }
                        else if (content.archetype_id.StartsWith(ZDRAVOTNE_OBMEDZENIE_ARCHETYPE_NAME))
                        {
                            item = OsobnaAnamnezaHelper.ParseZdravotneObmedzenieEntry(entry);
                            result.TryAdd(item);
                        }
                        else if (content.archetype_id.StartsWith(PORODNICKA_ANAMNEZA_ARCHETYPE_NAME))
                        {
                            item = PorodnickaAnamnezaHelper.ParsePorodnickaAnamnezaEntry(entry);
                            result.TryAdd(item);
                        }
                        else if (content.archetype_id.StartsWith(ABUZY_ZIVOTOSPRAVY_ARCHETYPE_NAME))
                        {
                            item = SocialnaAnamnezaHelper.ParseAbuzusEntry(entry);
                            result.TryAdd(item);
                        }
                        else if (content.archetype_id.StartsWith(NEZIADUCA_REAKCIA_ARCHETYPE_NAME))
                        {
                            item = VarovaniaHelper.ParseNeziaducaReakciaEntry(entry);
                            result.TryAdd(item);
                        }
                        else if (content.archetype_id.StartsWith(KRVNA_SKUPINA_ARCHETYPE_NAME))
                        {
                            item = VysledkyVysetreniHelper.ParseKrvnaSkupinaEntry(entry);
                            result.TryAdd(item);
                        }
                        else if (content.archetype_id.StartsWith(KRVNY_TLAK_ARCHETYPE_NAME))
                        {
                            item = VysledkyVysetreniHelper.ParseMeranieKrvnehoTlakuEntry(entry);
                            result.TryAdd(item);
                        }
                        else if (content.archetype_id.StartsWith(VITALNE_ANTROPOMETRICKE_HODNOTY_ARCHETYPE_NAME))
                        {
                            item = VysledkyVysetreniHelper.ParseVitlaneHodnotyEntry(entry);
                            result.TryAdd(item);
                        }
                        else if (content.archetype_id.StartsWith(POUZIVANA_ZDRAVOTNICKA_POMOCKA_ARCHETYPE_NAME))
                        {
                            item = ZaznamyZdravotnychProblemovHelper.ParsePouzivanaZdravotnickaPomockaEntry(entry);
                            result.TryAdd(item);
                        }
                        else if (content.archetype_id.StartsWith(ZDRAVOTNY_PROBLEM_ARCHETYPE_NAME))
                        {
                            item = ZaznamyZdravotnychProblemovHelper.ParseZdravotnyProblemEntry(entry);
                            result.TryAdd(item);
                        }
                        else if (entry.archetype_id.StartsWith(RestrikciaArchetypeName))
                        {
                            item = ZaznamyZdravotnychProblemovHelper.ParseRestrikciaZaznamuEntry(entry);
                            result.TryAdd(item);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Copies composition-level metadata onto a record and returns the same instance for
        /// chaining. Sensitivity, id and commit time change only when present; the time uses
        /// DateTime.TryParse, so an unreadable time keeps the old value. Performer is replaced in
        /// every case, with default parts for any missing author field.
        /// </summary>
        internal static T UpdateEhrMetadata<T>(this T record, COMPOSITION composition)
            where T : HealthRecord
        {
            if (!string.IsNullOrWhiteSpace(composition.sensitivity))
            {
                // int.Parse throws on a non-numeric sensitivity, unlike the time parse below,
                // which fails quietly.
                record.Citlivost = (Citlivost)int.Parse(composition.sensitivity);
            }
            if (composition.rc_id?.root != null)
            {
                record.Id = new JruzExtId(composition.rc_id.root.oid, composition.rc_id.extension);
            }

            if (DateTime.TryParse(composition.committal?.time_committed?.time, out var dateCreated))
            {
                record.DatumACasZapisuDoNzis = dateCreated;
            }

            // The state changes only while the record is still Platny. Example: VER04 on a Platny
            // record makes it Stornovany, while the same code on a record already set to Draft
            // leaves Draft.
            if (composition.committal?.version_status?.codeValue != null && record.StavZaznamu == StavZaznamu.Platny)
            {
                record.StavZaznamu = EhrExtractHelper.ParseStavZaznamu(composition.committal?.version_status?.codeValue);
            }

            var performer = default(JruzEntity);
            if (composition.composer?.performer != null)
            {
                performer = new JruzEntity(
                    composition.composer.performer.root.oid,
                    composition.composer.performer.extension);
            }
            var healthCareFacility = default(JruzEntity);
            if (composition.composer?.healthcare_facillity != null)
            {
                healthCareFacility = new JruzEntity(
                    composition.composer.healthcare_facillity.root.oid,
                    composition.composer.healthcare_facillity.extension);
            }
            var specialization = default(JruzCodingSchemeEntry);
            if (composition.composer?.function != null)
            {
                // codingSchemeVersion must hold an integer; int.Parse throws on anything else,
                // including null.
                specialization = new JruzCodingSchemeEntry(
                    composition.composer.function.codingScheme.oid,
                    composition.composer.function.codeValue,
                    composition.composer.function.displayName,
                    int.Parse(composition.composer.function.codingSchemeVersion),
                    composition.composer.function.codingSchemeName);
            }
            record.Performer = new HealthProfessionalInformations(performer, healthCareFacility, specialization);

            return record;
        }

        /// <summary>
        /// Entry-level version of the method above, reading feeder_audit and info_provider instead
        /// of committal and composer. Here the state is overwritten whenever a status code is
        /// present, whatever the record's current state.
        /// </summary>
        internal static T UpdateEhrMetadata<T>(this T record, ENTRY content)
            where T : HealthRecord
        {
            if (!string.IsNullOrWhiteSpace(content.sensitivity))
            {
                record.Citlivost = (Citlivost)int.Parse(content.sensitivity);
            }
            if (content.rc_id?.root != null)
            {
                record.Id = new JruzExtId(content.rc_id.root.oid, content.rc_id.extension);
            }

            if (DateTime.TryParse(content.feeder_audit?.time_committed?.time, out var dateCreated))
            {
                record.DatumACasZapisuDoNzis = dateCreated;
            }

            var performer = default(JruzEntity);

            if (content.feeder_audit?.version_status?.codeValue != null)
            {
                record.StavZaznamu = EhrExtractHelper.ParseStavZaznamu(content.feeder_audit?.version_status?.codeValue);
            }

            if (content.info_provider?.performer != null)
            {
                performer = new JruzEntity(
                    content.info_provider.performer.root.oid,
                    content.info_provider.performer.extension);
            }
            var healthCareFacility = default(JruzEntity);
            if (content.info_provider?.healthcare_facillity != null)
            {
                healthCareFacility = new JruzEntity(
                    content.info_provider.healthcare_facillity.root.oid,
                    content.info_provider.healthcare_facillity.extension);
            }
            var specialization = default(JruzCodingSchemeEntry);
            if (content.info_provider?.function != null)
            {
                specialization = new JruzCodingSchemeEntry(
                    content.info_provider.function.codingScheme.oid,
                    content.info_provider.function.codeValue,
                    content.info_provider.function.displayName,
                    int.Parse(content.info_provider.function.codingSchemeVersion),
                    content.info_provider.function.codingSchemeName);
            }
            record.Performer = new HealthProfessionalInformations(performer, healthCareFacility, specialization);

            return record;
        }

        /// <summary>
        /// Narrower variant of ParseDajPacientskySumarExtract: it reads only ENTRY content and
        /// recognises six archetypes, so vaccination sections and the other summary kinds are
        /// skipped without a warning.
        /// </summary>
        internal static IList<PacientskySumarEds> ParseDajPacientskySumarEdsExtract(EHR_EXTRACT extract)
        {
            var result = new List<PacientskySumarEds>();

            if (extract.all_compositions == null || extract.all_compositions.Length == 0)
            {
                return result;
            }

            foreach (var composition in extract.all_compositions)
            {
                if (composition.content == null || composition.content.Length == 0)
                {
                    continue;
                }

                foreach (var content in composition.content)
                {
                    PacientskySumarEds item = null;

                    if (content is ENTRY entry)
                    {
                        if (content.archetype_id.StartsWith(LIEKOVA_ANAMNEZA_ARCHETYPE_NAME))
                        {
                            item = LiekovaAnamnezaHelper.ParseLiekovaAnamnezaEntry(entry);
                            result.TryAdd(item);
                        }
                        else if (content.archetype_id.StartsWith(PORODNICKA_ANAMNEZA_ARCHETYPE_NAME))
                        {
                            item = PorodnickaAnamnezaHelper.ParsePorodnickaAnamnezaEntry(entry);
                            result.TryAdd(item);
                        }
                        else if (content.archetype_id.StartsWith(NEZIADUCA_REAKCIA_ARCHETYPE_NAME))
                        {
                            item = VarovaniaHelper.ParseNeziaducaReakciaEntry(entry);
                            result.TryAdd(item);
                        }
                        else if (content.archetype_id.StartsWith(POUZIVANA_ZDRAVOTNICKA_POMOCKA_ARCHETYPE_NAME))
                        {
                            item = ZaznamyZdravotnychProblemovHelper.ParsePouzivanaZdravotnickaPomockaEntry(entry);
                            result.TryAdd(item);
                        }
                        else if (content.archetype_id.StartsWith(ZDRAVOTNY_PROBLEM_ARCHETYPE_NAME))
                        {
                            item = ZaznamyZdravotnychProblemovHelper.ParseZdravotnyProblemEntry(entry);
                            result.TryAdd(item);
                        }
                        else if (entry.archetype_id.StartsWith(RestrikciaArchetypeName))
                        {
                            item = ZaznamyZdravotnychProblemovHelper.ParseRestrikciaZaznamuEntry(entry);
                            result.TryAdd(item);
                        }
                    }
                }
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Reads only the first composition's content; later compositions are ignored. Each content
        /// item goes through ParseZaznamOVysetreniContent, which returns null for anything it
        /// cannot place.
        /// </summary>
        internal static IList<ZaznamOVysetreniBase> ParseVyhladajZaznamyOVysetreniachExtract(EHR_EXTRACT extract)
        {
            var result = new List<ZaznamOVysetreniBase>();

            if (extract.all_compositions == null || extract.all_compositions.Length == 0)
            {
                return result;
            }

            // Enumerated without a null check, so the first composition must have a content array
            // whenever compositions exist.
            var compositionContent = extract.all_compositions[0].content;

            foreach (var content in compositionContent)
            {
                var item = ParseZaznamOVysetreniContent(content);

                result.TryAdd(item);
            }

            return result;
        }

        /// <summary>
        /// Same shape as ParseVyhladajZaznamyOVysetreniachExtract: only the first composition's
        /// content is read, each item through ParsePotvrdenieDocasnejPraceneschopnostiContent.
        /// </summary>
        internal static IList<PotvrdenieDocasnejPraceneschopnosti> ParseVyhladajPotvrdenieDocasnejPraceneschopnostiExtract(EHR_EXTRACT extract)
        {
            var result = new List<PotvrdenieDocasnejPraceneschopnosti>();

            if (extract.all_compositions == null || extract.all_compositions.Length == 0)
            {
                return result;
            }

            var compositionContent = extract.all_compositions[0].content;

            foreach (var content in compositionContent)
            {
                var item = ParsePotvrdenieDocasnejPraceneschopnostiContent(content);

                result.TryAdd(item);
            }

            return result;
        }

        /// <summary>
        /// Each content item of the first composition is expected to be a SECTION; anything else is
        /// logged as a warning and skipped.
        /// </summary>
        internal static IList<OckovaciZaznam> ParseVyhladajOckovaniaPacientaExtract(EHR_EXTRACT extract)
        {
            var result = new List<OckovaciZaznam>();

            if (extract.all_compositions == null || extract.all_compositions.Length == 0)
            {
                return result;
            }

            var compositionContent = extract.all_compositions[0].content;

            foreach (var content in compositionContent)
            {
                if (!(content is SECTION section))
                {
                    Logger?.Warn("Ockovanie nie je typu SECTION.");
                    continue;
                }

                var item = OckovanieHelper.ParseOckovaniaSection(section);

                result.TryAdd(item);
            }

            return result;
        }

        /// <summary>
        /// Unlike the examination parsers, every composition counts here, one MedikacnyZaznam per
        /// composition.
        /// </summary>
        internal static IList<MedikacnyZaznam> ParseVzhladajMedikacneZaznamyExtract(EHR_EXTRACT extract)
        {
            var result = new List<MedikacnyZaznam>();

            if (extract.all_compositions == null || extract.all_compositions.Length == 0)
            {
                return result;
            }

            foreach (var composition in extract.all_compositions)
            {
                var item = MedikacnyZaznamHelper.ParseMedikacnyZaznamComposition(composition);

                result.TryAdd(item);
            }

            return result;
        }

        /// <summary>
        /// Returns the record from the first content item of the first composition, or null when
        /// there are no compositions; that composition must hold at least one content item.
        /// </summary>
        internal static ZaznamOVysetreniBase ParseDajZaznamOVysetreniExtract(EHR_EXTRACT extract)
        {
            if (extract.all_compositions == null || extract.all_compositions.Length == 0)
            {
                return null;
            }

            var content = extract.all_compositions[0].content[0];

            return ParseZaznamOVysetreniContent(content);
        }

        /// <summary>
        /// Same rule as ParseDajZaznamOVysetreniExtract: null without compositions, otherwise the
        /// first content item of the first composition.
        /// </summary>
        internal static PotvrdenieDocasnejPraceneschopnosti ParseDajPotvrdenieDocasnejPraceneschopnostiExtract(EHR_EXTRACT extract)
        {
            if (extract.all_compositions == null || extract.all_compositions.Length == 0)
            {
                return null;
            }

            var content = extract.all_compositions[0].content[0];

            return ParsePotvrdenieDocasnejPraceneschopnostiContent(content);
        }


        /// <summary>
        /// Turns one ENTRY into the examination record its archetype prefix names, then fills
        /// metadata inline rather than through UpdateEhrMetadata. The prefix tests are separate
        /// ifs, so if more than one matched, the last would decide. A header-only archetype gives a
        /// ZaznamOVysetreniRestricted with no items read; non-ENTRY content and unknown prefixes
        /// give null.
        /// </summary>
        private static ZaznamOVysetreniBase ParseZaznamOVysetreniContent(CONTENT content)
        {
            if (!(content is ENTRY entry))
            {
                return null;
            }

            var archetypeId = entry.archetype_id;

            ZaznamOVysetreniBase result = null;
            if (archetypeId.StartsWith(ODBORNE_VYSETRENIE_ARCHETYPE_NAME))
            {
                result = OdborneVysetrenieHelper.ParseCompositionItems(entry.items);
            }
            if (archetypeId.StartsWith(LEKARSKA_PREPUSTACIA_SPRAVA_ARCHETYPE_NAME))
            {
                result = LekarskaPrepustaciaSpravaHelper.ParseCompositionItems(entry.items);
            }
            if (archetypeId.StartsWith(ZOBRAZOVACIE_VYSETRENIE_ARCHETYPE_NAME))
            {
                result = ZobrazovacieVysetrenieHelper.ParseCompositionItems(entry.items);
            }
            if (archetypeId.StartsWith(HLAVICKA_ZAZNAMU_O_VYSETRENI_ARCHETYPE_NAME))
            {
                result = new ZaznamOVysetreniRestricted();
            }

            if (result == null)
            {
                return null;
            }

            // Sensitivity must be numeric, since int.Parse has no fallback. The id joins the root
            // OID and extension of the entry's rc_id. Draft is true only for VER00, and the state
            // comes from ParseStavZaznamu, so a missing status yields Platny with Draft false.
            result.Citlivost = (Citlivost)int.Parse(entry.sensitivity);
            result.Id = new JruzExtId(content.rc_id.root.oid, entry.rc_id.extension);
            result.Draft = content.feeder_audit?.version_status?.codeValue == "VER00";
            result.StavZaznamu = EhrExtractHelper.ParseStavZaznamu(content.feeder_audit?.version_status?.codeValue);

            // TryParse leaves the commit time at its default when it is missing or unreadable.
            if (DateTime.TryParse(content.feeder_audit?.time_committed?.time, out var dateCreated))
            {
                result.DatumACasZapisuDoNzis = dateCreated;
            }

            // Each author part is read only if present; a missing part stays at its default inside
            // HealthProfessionalInformations.
            var performer = default(JruzEntity);
            if (entry.info_provider?.performer != null)
            {
                performer = new JruzEntity(
                    entry.info_provider.performer.root.oid,
                    entry.info_provider.performer.extension);
            }
            var healthCareFacility = default(JruzEntity);
            if (entry.info_provider?.healthcare_facillity != null)
            {
                healthCareFacility = new JruzEntity(
                    entry.info_provider.healthcare_facillity.root.oid,
                    entry.info_provider.healthcare_facillity.extension);
            }
            var specialization = default(JruzCodingSchemeEntry);
            if (entry.info_provider?.function != null)
            {
                specialization = new JruzCodingSchemeEntry(
                    entry.info_provider.function.codingScheme.oid,
                    entry.info_provider.function.codeValue,
                    entry.info_provider.function.displayName,
                    int.Parse(entry.info_provider.function.codingSchemeVersion),
                    entry.info_provider.function.codingSchemeName);
            }
            result.Performer = new HealthProfessionalInformations(performer, healthCareFacility, specialization);

            return result;
        }

        /// <summary>
        /// Parses one ENTRY into a PotvrdenieDocasnejPraceneschopnosti with DpnHelper and fills
        /// metadata as ParseZaznamOVysetreniContent does, without the draft flag. It also restores
        /// the two version links written by CreateZapisPotvrdenieDpnComposition: previous_version
        /// into IdAktualizovanehoZaznamu and version_set_id into IdPovodnehoZaznamu.
        /// </summary>
        private static PotvrdenieDocasnejPraceneschopnosti ParsePotvrdenieDocasnejPraceneschopnostiContent(CONTENT content)
        {
            if (!(content is ENTRY entry))
            {
                return null;
            }

            var result = DpnHelper.ParseCompositionItems(entry.items);

            if (result == null)
            {
                return null;
            }

            result.Citlivost = (Citlivost)int.Parse(entry.sensitivity);
            result.Id = new JruzExtId(content.rc_id.root.oid, entry.rc_id.extension);
            result.StavZaznamu = EhrExtractHelper.ParseStavZaznamu(content.feeder_audit?.version_status?.codeValue);

            if (DateTime.TryParse(content.feeder_audit?.time_committed?.time, out var dateCreated))
            {
                result.DatumACasZapisuDoNzis = dateCreated;
            }

            var performer = default(JruzEntity);
            if (entry.info_provider?.performer != null)
            {
                performer = new JruzEntity(
                    entry.info_provider.performer.root.oid,
                    entry.info_provider.performer.extension);
            }
            var healthCareFacility = default(JruzEntity);
            if (entry.info_provider?.healthcare_facillity != null)
            {
                healthCareFacility = new JruzEntity(
                    entry.info_provider.healthcare_facillity.root.oid,
                    entry.info_provider.healthcare_facillity.extension);
            }
            var specialization = default(JruzCodingSchemeEntry);
            if (entry.info_provider?.function != null)
            {
                specialization = new JruzCodingSchemeEntry(
                    entry.info_provider.function.codingScheme.oid,
                    entry.info_provider.function.codeValue,
                    entry.info_provider.function.displayName,
                    int.Parse(entry.info_provider.function.codingSchemeVersion),
                    entry.info_provider.function.codingSchemeName);
            }

            // Each link is set only when present, so an entry without version links leaves both
            // properties unset.
            if (entry.feeder_audit?.previous_version != null)
            {
                result.IdAktualizovanehoZaznamu = new JruzExtId(
                    entry.feeder_audit.previous_version.root.oid,
                    entry.feeder_audit.previous_version.extension);
            }

            if (entry.feeder_audit?.version_set_id != null)
            {
                result.IdPovodnehoZaznamu = new JruzExtId(entry.feeder_audit.version_set_id.root.oid, entry.feeder_audit.version_set_id.extension);
            }
            result.Performer = new HealthProfessionalInformations(performer, healthCareFacility, specialization);

            return result;
        }


        #region Diagnoza - DiagnozaCluster

        /// <summary>
        /// Reads a Diagnoza cluster part by part, choosing the field by id suffix. A part with the
        /// wrong node or value type is logged and skipped, and a code with a blank codeValue is
        /// skipped too, leaving Kod unset. If an id appears twice, the later part wins; parts with
        /// other ids are ignored.
        /// </summary>
        public static Diagnoza ParseDiagnozaCluster(CLUSTER diagnozaCluster)
        {
            var result = new Diagnoza();
            foreach (var diagnozaItem in diagnozaCluster.parts)
            {
                if (diagnozaItem.archetype_id.EndsWith(IdDiagnozaKodDiagnozy))
                {
                    if (!(diagnozaItem is ELEMENT koddDiagnozyElement))
                    {
                        Logger?.Warn("Diagnóza - Kód diagnózy nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(koddDiagnozyElement.value is CV koddDiagnozyCv) || string.IsNullOrWhiteSpace(koddDiagnozyCv.codeValue))
                    {
                        Logger?.Warn("Hodnota Diagnóza - Kód diagnózy nie je typu CV.");
                        continue;
                    }
                    result.Kod = new JruzCodingSchemeEntry(
                        koddDiagnozyCv.codingScheme.oid,
                        koddDiagnozyCv.codeValue,
                        koddDiagnozyCv.displayName,
                        int.Parse(koddDiagnozyCv.codingSchemeVersion),
                        koddDiagnozyCv.codingSchemeName);
                }
                else if (diagnozaItem.archetype_id.EndsWith(IdDiagnozaUpresnenie))
                {
                    if (!(diagnozaItem is ELEMENT upresnenieElement))
                    {
                        Logger?.Warn("Diagnóza - Upresnenie nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(upresnenieElement.value is SIMPLE_TEXT upresnenieText))
                    {
                        Logger?.Warn("Hodnota Diagnóza - Upresnenie nie je typu SIMPLTE_TEXT.");
                        continue;
                    }
                    result.Upresnenie = upresnenieText.originalText;
                }
            }
            return result;
        }

        /// <summary>
        /// Counterpart of ParseDiagnozaCluster: null input gives null, the Kod element is written
        /// in every case, and the Upresnenie element only when it holds visible text.
        /// </summary>
        public static IEnumerable<ITEM> CreateDiagnozaItems(Diagnoza diagnoza)
        {
            if (diagnoza == null)
            {
                return null;
            }

            var result = new List<ITEM>
            {
                new EhJruzCodingSchemeEntryElement("Kód diagnózy", $"{DIAGNOZA_ARCHETYPE_NAME}{IdDiagnozaKodDiagnozy}", false, diagnoza.Kod, true).GetNode()
            };

            if (!string.IsNullOrWhiteSpace(diagnoza.Upresnenie))
            {
                result.Add(new EhSimpleTextElement("Upresnenie", $"{DIAGNOZA_ARCHETYPE_NAME}{IdDiagnozaUpresnenie}", false, diagnoza.Upresnenie, false).GetNode());
            }

            return result;
        }

        #endregion

        #region ZdravotnickyPracovnik - ZdravotnickyPracovnikCluster

        /// <summary>
        /// Reads a ZdravotnickyPracovnikOdbornehoUtvaru cluster: the two entity ids, NezmluvnyLekar
        /// and SpecializaciaLekara. Id values with a blank extension and codes with a blank
        /// codeValue are logged and skipped. ParseZmenaStavuZaznamuCluster and
        /// ParsePrevzatieOdporucaniaCluster also use it for their nested clusters.
        /// </summary>
        public static ZdravotnickyPracovnikOdbornehoUtvaru ParseZdravotnickyPracovnikCluster(CLUSTER zdravotnickyPracovnikCluster)
        {
            var result = new ZdravotnickyPracovnikOdbornehoUtvaru();
            foreach (var ehrExtractItem in zdravotnickyPracovnikCluster.parts)
            {
                // The literals here equal IdZdravotnickyPracovnikIdentifikaciaOupzs and
                // IdZdravotnickyPracovnikIdentifikaciaZpr, so a change to those constants must be
                // repeated here.
                if (ehrExtractItem.archetype_id.EndsWith("at0007"))
                {
                    if (!(ehrExtractItem is ELEMENT identifikaciaOupzsElement))
                    {
                        Logger?.Warn("Zdravotnícky pracovník - Identifikácia OÚ PZS nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(identifikaciaOupzsElement.value is II identifikaciaOupzsII) || string.IsNullOrWhiteSpace(identifikaciaOupzsII.extension))
                    {
                        Logger?.Warn("Hodnota Zdravotnícky pracovník - Identifikácia OÚ PZS nie je typu II  alebo má prázdny extension.");
                        continue;
                    }
                    result.IdentifikaciaOupzs = new JruzEntity(
                        identifikaciaOupzsII.root.oid,
                        identifikaciaOupzsII.extension);
                }
                else if (ehrExtractItem.archetype_id.EndsWith("at0002"))
                {
                    if (!(ehrExtractItem is ELEMENT identifikaciaZprElement))
                    {
                        Logger?.Warn("Zdravotnícky pracovník - Identifikácia ZPrac nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(identifikaciaZprElement.value is II identifikaciaZprII) || string.IsNullOrWhiteSpace(identifikaciaZprII.extension))
                    {
                        Logger?.Warn("Hodnota Zdravotnícky pracovník - Identifikácia ZPrac nie je typu II alebo má prázdny extension.");
                        continue;
                    }
                    result.IdentifikaciaZPr = new JruzEntity(
                        identifikaciaZprII.root.oid,
                        identifikaciaZprII.extension);
                }
                else if (ehrExtractItem.archetype_id.EndsWith(IdZdravotnickyPracovnikNezmluvnyLekar))
                {
                    if (!(ehrExtractItem is ELEMENT nezmluvnyLekarElement))
                    {
                        Logger?.Warn("Zdravotnícky pracovník - Nezmluvný lekár nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(nezmluvnyLekarElement.value is BL nezmluvnyLekarBl))
                    {
                        Logger?.Warn("Hodnota Zdravotnícky pracovník - Nezmluvný lekár nie je typu BL.");
                        continue;
                    }
                    result.NezmluvnyLekar = nezmluvnyLekarBl.value;
                }
                else if (ehrExtractItem.archetype_id.EndsWith(IdZdravotnickyPracovnikSpecializaciaLekara))
                {
                    if (!(ehrExtractItem is ELEMENT specializaciaLekaraElement))
                    {
                        Logger?.Warn("Zdravotnícky pracovník - Špecializácia lekára nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(specializaciaLekaraElement.value is CV specializaciaLekaraCv) || string.IsNullOrWhiteSpace(specializaciaLekaraCv.codeValue))
                    {
                        Logger?.Warn("Zdravotnícky pracovník - Špecializácia lekára nie je typu CV alebo má prázdny codeValue.");
                        continue;
                    }
                    result.SpecializaciaLekara = new JruzCodingSchemeEntry(
                        specializaciaLekaraCv.codingScheme.oid,
                        specializaciaLekaraCv.codeValue,
                        specializaciaLekaraCv.displayName,
                        int.Parse(specializaciaLekaraCv.codingSchemeVersion),
                        specializaciaLekaraCv.codingSchemeName);
                }
            }
            return result;
        }

        /// <summary>
        /// Writes the four parts in fixed order under the ids ParseZdravotnickyPracovnikCluster
        /// matches; null input gives null.
        /// </summary>
        public static IEnumerable<ITEM> CreateZdravotnickyPracovnikOdbornehoUtvaruItems(ZdravotnickyPracovnikOdbornehoUtvaru zdravotnickyPracovnik)
        {
            if (zdravotnickyPracovnik == null)
            {
                return null;
            }

            var result = new List<ITEM>
            {
                new EhJruzEntityElement(
                    "Identifikácia OÚ PZS",
                    $"{ZDRAVOTNICKY_PRACOVNIK_ODBORNEHO_UTVARU_ARCHETYPE_NAME}{IdZdravotnickyPracovnikIdentifikaciaOupzs}",
                    false,
                    zdravotnickyPracovnik.IdentifikaciaOupzs,
                    false).GetNode(),
                new EhJruzEntityElement(
                    "Identifikácia ZPrac",
                    $"{ZDRAVOTNICKY_PRACOVNIK_ODBORNEHO_UTVARU_ARCHETYPE_NAME}{IdZdravotnickyPracovnikIdentifikaciaZpr}",
                    false,
                    zdravotnickyPracovnik.IdentifikaciaZPr,
                    true).GetNode(),
                new EhBooleanElement("Nezmluvný lekár", $"{ZDRAVOTNICKY_PRACOVNIK_ODBORNEHO_UTVARU_ARCHETYPE_NAME}{IdZdravotnickyPracovnikNezmluvnyLekar}", false, zdravotnickyPracovnik.NezmluvnyLekar, false).GetNode(),
                new EhJruzCodingSchemeEntryElement(
                    "Špecializácia lekára",
                    $"{ZDRAVOTNICKY_PRACOVNIK_ODBORNEHO_UTVARU_ARCHETYPE_NAME}{IdZdravotnickyPracovnikSpecializaciaLekara}",
                    false,
                    zdravotnickyPracovnik.SpecializaciaLekara,
                    true).GetNode()
            };

            return result;
        }

        #endregion

        #region OdporucanieNaVysetrenie - OdporucanieNaVysetrenieCluster
        /// <summary>
        /// Reads an OdporucanieNaVysetrenie cluster. Single-valued parts overwrite each other, so
        /// the last occurrence wins; Diagnozy, ZdravotneZaznamy and Vysledky collect into lists
        /// created on first use. The nested Extrakt cluster is read in place, Prevzatie and
        /// ZmenaStavuZaznamu by their own parsers. Parts of the wrong type are logged and skipped.
        /// </summary>
        public static OdporucanieNaVysetrenie ParseodporucanieNaVysetrenieCluster(CLUSTER odporucanieNaVysetrenieCluster)
        {
            var result = new OdporucanieNaVysetrenie();

            foreach (var ehrExtractItem in odporucanieNaVysetrenieCluster.parts)
            {
                if (ehrExtractItem.archetype_id.EndsWith(IdOdporucanieNaVysetrenieIdentifikatorVymennehoListku))
                {
                    if (!(ehrExtractItem is ELEMENT identifikatorVymennehoListkuElement))
                    {
                        Logger?.Warn("Odporúčanie na vyšetrenie - Identifikátor výmenného lístku nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(identifikatorVymennehoListkuElement.value is II identifikatorVymennehoListkuII) || string.IsNullOrWhiteSpace(identifikatorVymennehoListkuII.extension))
                    {
                        Logger?.Warn("Odporúčanie na vyšetrenie - Identifikátor výmenného lístku nie je typu II alebo má prázdny extension.");
                        continue;
                    }
                    result.IdVymennehoListku = new JruzExtId(
                        identifikatorVymennehoListkuII.root.oid,
                        identifikatorVymennehoListkuII.extension);
                }
                else if (ehrExtractItem.archetype_id.EndsWith(IdOdporucanieNaVysetrenieDruhSpecializovanehoUtvaru))
                {
                    if (!(ehrExtractItem is ELEMENT druhSpecializovanehoUtvaruElement))
                    {
                        Logger?.Warn("Odporúčanie na vyšetrenie - Druh špecializovaného útvaru nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(druhSpecializovanehoUtvaruElement.value is CV druhSpecializovanehoUtvaruCv) || string.IsNullOrWhiteSpace(druhSpecializovanehoUtvaruCv.codeValue))
                    {
                        Logger?.Warn("Hodnota Odporúčanie na vyšetrenie - Druh špecializovaného útvaru nie je typu CV alebo má prázdny codeValue.");
                        continue;
                    }
                    result.DruhSpecializovanehoUtvaru = new JruzCodingSchemeEntry(
                        druhSpecializovanehoUtvaruCv.codingScheme.oid,
                        druhSpecializovanehoUtvaruCv.codeValue,
                        druhSpecializovanehoUtvaruCv.displayName,
                        int.Parse(druhSpecializovanehoUtvaruCv.codingSchemeVersion),
                        druhSpecializovanehoUtvaruCv.codingSchemeName);
                }
                else if (ehrExtractItem.archetype_id.EndsWith(IdOdporucanieNaVysetrenieOdborneZamerania))
                {
                    if (!(ehrExtractItem is ELEMENT odborneZameranieElement))
                    {
                        Logger?.Warn("Odporúčanie na vyšetrenie - Odborné Zameranie nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(odborneZameranieElement.value is CV odborneZameranieCv) || string.IsNullOrWhiteSpace(odborneZameranieCv.codeValue))
                    {
                        Logger?.Warn("Hodnota Odporúčanie na vyšetrenie - Odborné Zameranie nie je typu CV alebo má prázdny codeValue.");
                        continue;
                    }
                    result.OdborneZameranie = new JruzCodingSchemeEntry(
                        odborneZameranieCv.codingScheme.oid,
                        odborneZameranieCv.codeValue,
                        odborneZameranieCv.displayName,
                        int.Parse(odborneZameranieCv.codingSchemeVersion),
                        odborneZameranieCv.codingSchemeName);
                }
                else if (ehrExtractItem.archetype_id.EndsWith(IdOdporucanieNaVysetrenieVysetrovanyOrgan))
                {
                    if (!(ehrExtractItem is ELEMENT vysetrovanyOrganElement))
                    {
                        Logger?.Warn("Odporúčanie na vyšetrenie - Vyšetrovaný orgán nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(vysetrovanyOrganElement.value is SIMPLE_TEXT vysetrovanyOrganSimpleText))
                    {
                        Logger?.Warn("Hodnota Odporúčanie na vyšetrenie - Vyšetrovaný orgán nie je typu SIMPLTE_TEXT.");
                        continue;
                    }
                    result.VysetrovanyOrgan = vysetrovanyOrganSimpleText.originalText;
                }
                else if (ehrExtractItem.archetype_id.EndsWith(IdOdporucanieNaVysetrenieVysetrovanyOrganCv))
                {
                    if (!(ehrExtractItem is ELEMENT vysetrovanyOrganCvElement))
                    {
                        Logger?.Warn("Odporúčanie na vyšetrenie - Vyšetrovaný orgán CV nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(vysetrovanyOrganCvElement.value is CV vysetrovanyOrganCv))
                    {
                        Logger?.Warn("Hodnota Odporúčanie na vyšetrenie - Vyšetrovaný orgán CV nie je typu CV.");
                        continue;
                    }
                    result.VysetrovanyOrganCv = new JruzCodingSchemeEntry(
                        vysetrovanyOrganCv.codingScheme.oid,
                        vysetrovanyOrganCv.codeValue,
                        vysetrovanyOrganCv.displayName,
                        int.Parse(vysetrovanyOrganCv.codingSchemeVersion),
                        vysetrovanyOrganCv.codingSchemeName);
                }
                else if (ehrExtractItem.archetype_id.EndsWith(IdOdporucanieNaVysetrenieModalitaZobrazovaciehoVysetrenia))
                {
                    if (!(ehrExtractItem is ELEMENT modalitaZobrazovaciehoVysetreniaElement))
                    {
                        Logger?.Warn("Odporúčanie na vyšetrenie - Modalita zobrazovaného vyšetrenia nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(modalitaZobrazovaciehoVysetreniaElement.value is SIMPLE_TEXT modalitaZobrazovaciehoVysetreniaSimpleText))
                    {
                        Logger?.Warn("Hodnota Odporúčanie na vyšetrenie - Modalita zobrazovaného vyšetrenia nie je typu SIMPLTE_TEXT.");
                        continue;
                    }
                    result.ModalitaZobrazovaciehoVysetrenia = modalitaZobrazovaciehoVysetreniaSimpleText.originalText;
                }
                else if (ehrExtractItem.archetype_id.EndsWith(IdOdporucanieNaVysetrenieModalitaZobrazovaciehoVysetreniaCv))
                {
                    if (!(ehrExtractItem is ELEMENT modalitaZobrazovaciehoVysetreniaCvElement))
                    {
                        Logger?.Warn("Odporúčanie na vyšetrenie - Modalita zobrazovacieho vyšetrenia CV nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(modalitaZobrazovaciehoVysetreniaCvElement.value is CV modalitaZobrazovaciehoVysetreniaCv))
                    {
                        Logger?.Warn("Hodnota Odporúčanie na vyšetrenie - Modalita zobrazovacieho vyšetrenia CV nie je typu CV.");
                        continue;
                    }
                    result.ModalitaZobrazovaciehoVysetreniaCv = new JruzCodingSchemeEntry(
                        modalitaZobrazovaciehoVysetreniaCv.codingScheme.oid,
                        modalitaZobrazovaciehoVysetreniaCv.codeValue,
                        modalitaZobrazovaciehoVysetreniaCv.displayName,
                        int.Parse(modalitaZobrazovaciehoVysetreniaCv.codingSchemeVersion),
                        modalitaZobrazovaciehoVysetreniaCv.codingSchemeName);
                }
                else if (ehrExtractItem.archetype_id.EndsWith(IdOdporucanieNaVysetreniePozadovaneVysetrenie))
                {
                    if (!(ehrExtractItem is ELEMENT pozadovaneVysetrenieElement))
                    {
                        Logger?.Warn("Odporúčanie na vyšetrenie - Požadované vyšetrenie nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(pozadovaneVysetrenieElement.value is SIMPLE_TEXT pozadovaneVysetrenieSimpleText))
                    {
                        Logger?.Warn("Hodnota Odporúčanie na vyšetrenie - Požadované vyšetrenie nie je typu SIMPLTE_TEXT.");
                        continue;
                    }
                    result.PozadovaneVysetrenie = pozadovaneVysetrenieSimpleText.originalText;
                }
                else if (ehrExtractItem.archetype_id.EndsWith(IdOdporucanieNaVysetrenieDiagnoza))
                {
                    if (!(ehrExtractItem is ELEMENT diagnozaElement))
                    {
                        Logger?.Warn("Odporúčanie na vyšetrenie - Diagnóza nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(diagnozaElement.value is CV diagnozaCv) || string.IsNullOrWhiteSpace(diagnozaCv.codeValue))
                    {
                        Logger?.Warn("Hodnota Odporúčanie na vyšetrenie - Diagnóza nie je typu CV alebo má prázdny codeValue.");
                        continue;
                    }
                    // Created on first use, so a referral without diagnoses keeps Diagnozy null
                    // rather than an empty list; the same holds for ZdravotneZaznamy and Vysledky.
                    if (result.Diagnozy == null)
                    {
                        result.Diagnozy = new List<JruzCodingSchemeEntry>();
                    }
                    result.Diagnozy.Add(new JruzCodingSchemeEntry(
                        diagnozaCv.codingScheme.oid,
                        diagnozaCv.codeValue,
                        diagnozaCv.displayName,
                        int.Parse(diagnozaCv.codingSchemeVersion),
                        diagnozaCv.codingSchemeName));
                }
                else if (ehrExtractItem.archetype_id.EndsWith(IdOdporucanieNaVysetrenieUrgentnostVymennehoListku))
                {
                    if (!(ehrExtractItem is ELEMENT UrgentnostVymennehoListkuElement))
                    {
                        Logger?.Warn("Odporúčanie na vyšetrenie - Urgentnosť výmenného lístku nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(UrgentnostVymennehoListkuElement.value is CV UrgentnostVymennehoListkuCv) || string.IsNullOrWhiteSpace(UrgentnostVymennehoListkuCv.codeValue))
                    {
                        Logger?.Warn("Hodnota Odporúčanie na vyšetrenie - Urgentnosť výmenného lístku nie je typu CV alebo má prázdny codeValue.");
                        continue;
                    }
                    result.UrgentnostVymennehoListku = new JruzCodingSchemeEntry(
                        UrgentnostVymennehoListkuCv.codingScheme.oid,
                        UrgentnostVymennehoListkuCv.codeValue,
                        UrgentnostVymennehoListkuCv.displayName,
                        int.Parse(UrgentnostVymennehoListkuCv.codingSchemeVersion),
                        UrgentnostVymennehoListkuCv.codingSchemeName);
                }
                else if (ehrExtractItem.archetype_id.EndsWith(IdOdporucanieNaVysetrenieInformaciaPrePacienta))
                {
                    if (!(ehrExtractItem is ELEMENT informaciaPrePacientaElement))
                    {
                        Logger?.Warn("Odporúčanie na vyšetrenie - Informácia pre pacienta nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(informaciaPrePacientaElement.value is SIMPLE_TEXT informaciaPrePacientaSimpleText))
                    {
                        Logger?.Warn("Hodnota Odporúčanie na vyšetrenie - Informácia pre pacienta nie je typu SIMPLTE_TEXT.");
                        continue;
                    }
                    result.InformaciaPrePacienta = informaciaPrePacientaSimpleText.originalText;
                }
                else if (ehrExtractItem.archetype_id.EndsWith(IdOdporucanieNaVysetrenieExtrakt))
                {
                    // Inside the Extrakt cluster only children ending in at0.69 are read; other
                    // children are skipped without a warning.
                    if (!(ehrExtractItem is CLUSTER extraktCluster) || extraktCluster.parts == null)
                    {
                        Logger?.Warn("Odporúčanie na vyšetrenie - Extrakt nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                        continue;
                    }

                    foreach (var extraktPart in extraktCluster.parts)
                    {
                        if (!extraktPart.archetype_id.EndsWith(IdOdporucanieNaVysetrenieExtraktZdravotnyZaznam))
                        {
                            continue;
                        }
                        if (!(extraktPart is ELEMENT extraktElement))
                        {
                            Logger?.Warn("Odporúčanie na vyšetrenie - Extrakt - Zdravotný záznam nie je typu ELEMENT.");
                            continue;
                        }
                        if (!(extraktElement.value is II extraktIi) || string.IsNullOrWhiteSpace(extraktIi.extension))
                        {
                            Logger?.Warn("Odporúčanie na vyšetrenie - Extrakt - Zdravotný záznam nie je typu II alebo má prázdny extension.");
                            continue;
                        }
                        if (result.ZdravotneZaznamy == null)
                        {
                            result.ZdravotneZaznamy = new List<JruzExtId>();
                        }
                        result.ZdravotneZaznamy.Add(new JruzExtId(extraktIi.root.oid, extraktIi.extension));
                    }
                }
                else if (ehrExtractItem.archetype_id.EndsWith(IdOdporucanieNaVysetreniePotrebaSedacie))
                {
                    if (!(ehrExtractItem is ELEMENT potrebaSedacieElement))
                    {
                        Logger?.Warn("Odporúčanie na vyšetrenie - Potreba sedácie nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(potrebaSedacieElement.value is BL potrebaSedacieBl))
                    {
                        Logger?.Warn("Hodnota Odporúčanie na vyšetrenie - Potreba sedácie nie je typu BL.");
                        continue;
                    }
                    result.PotrebaSedacie = potrebaSedacieBl.value;
                }
                else if (ehrExtractItem.archetype_id.EndsWith(IdOdporucanieNaVysetrenieVysledok))
                {
                    if (!(ehrExtractItem is ELEMENT vysledokElement))
                    {
                        Logger?.Warn("Odporúčanie na vyšetrenie - Výsledok nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(vysledokElement.value is II vysledokII) || string.IsNullOrWhiteSpace(vysledokII.extension))
                    {
                        Logger?.Warn("Odporúčanie na vyšetrenie - Výsledok nie je typu II alebo má prázdny extension.");
                        continue;
                    }
                    if (result.Vysledky == null)
                    {
                        result.Vysledky = new List<JruzExtId>();
                    }
                    result.Vysledky.Add(new JruzExtId(vysledokII.root.oid, vysledokII.extension));
                }
                else if (ehrExtractItem.archetype_id.EndsWith(IdOdporucanieNaVysetreniePrevzatie))
                {
                    if (!(ehrExtractItem is CLUSTER prevzatieOdporucaniaCluster) ||
                        prevzatieOdporucaniaCluster.parts == null)
                    {
                        Logger?.Warn("Odporúčanie na vyšetrenie - Prevzatie odporúčania nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                        continue;
                    }
                    result.PrevzatieOdporucania = ParsePrevzatieOdporucaniaCluster(prevzatieOdporucaniaCluster);
                }
                else if (ehrExtractItem.archetype_id.EndsWith(IdOdporucanieNaVysetrenieZmenaStavuZaznamu))
                {
                    if (!(ehrExtractItem is CLUSTER zmenaStavuZaznamuCluster) ||
                        zmenaStavuZaznamuCluster.parts == null)
                    {
                        Logger?.Warn("Odporúčanie na vyšetrenie - Zmena stavu záznamu nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                        continue;
                    }
                    result.ZmenaStavuZaznamu = ParseZmenaStavuZaznamuCluster(zmenaStavuZaznamuCluster);
                }
            }
            return result;
        }

        /// <summary>
        /// Writes the referral in a fixed order: ticket id, unit type, specialty, coded organ,
        /// coded modality and requested examination, then one element per diagnosis, urgency,
        /// patient information, the Extrakt cluster and PotrebaSedacie. The text organ and
        /// modality, Vysledky, PrevzatieOdporucania and ZmenaStavuZaznamu are read by the parser
        /// but not written here.
        /// </summary>
        public static IEnumerable<ITEM> CreateOdporucanieNaVysetrenieItems(OdporucanieNaVysetrenie odporucanieNaVysetrenie)
        {
            if (odporucanieNaVysetrenie == null)
            {
                return null;
            }

            var result = new List<ITEM>
            {
                new EhJruzExtIdElement(
                    "Identifikátor výmenného lístku",
                    $"{ODPORUCANIE_NA_VYSETRENIE_ARCHETYPE_NAME}{IdOdporucanieNaVysetrenieIdentifikatorVymennehoListku}",
                    false,
                    odporucanieNaVysetrenie.IdVymennehoListku,
                    false).GetNode(),
                new EhJruzCodingSchemeEntryElement(
                    "Druh špecializovaného útvaru",
                    $"{ODPORUCANIE_NA_VYSETRENIE_ARCHETYPE_NAME}{IdOdporucanieNaVysetrenieDruhSpecializovanehoUtvaru}",
                    false,
                    odporucanieNaVysetrenie.DruhSpecializovanehoUtvaru,
                    true).GetNode(),
                new EhJruzCodingSchemeEntryElement(
                    "Odborné zameranie",
                    $"{ODPORUCANIE_NA_VYSETRENIE_ARCHETYPE_NAME}{IdOdporucanieNaVysetrenieOdborneZamerania}",
                    false,
                    odporucanieNaVysetrenie.OdborneZameranie,
                    true).GetNode(),
                new EhJruzCodingSchemeEntryElement(
                    "Vyšetrovaný orgán CV",
                    $"{ODPORUCANIE_NA_VYSETRENIE_ARCHETYPE_NAME}{IdOdporucanieNaVysetrenieVysetrovanyOrganCv}",
                    false,
                    odporucanieNaVysetrenie.VysetrovanyOrganCv,
                    false).GetNode(),
                new EhJruzCodingSchemeEntryElement(
                    "Modalita zobrazovacieho vyšetrenia CV",
                    $"{ODPORUCANIE_NA_VYSETRENIE_ARCHETYPE_NAME}{IdOdporucanieNaVysetrenieModalitaZobrazovaciehoVysetreniaCv}",
                    false,
                    odporucanieNaVysetrenie.ModalitaZobrazovaciehoVysetreniaCv,
                    false).GetNode(),
                new EhSimpleTextElement(
                    "Požadované vyšetrenie",
                    $"{ODPORUCANIE_NA_VYSETRENIE_ARCHETYPE_NAME}{IdOdporucanieNaVysetreniePozadovaneVysetrenie}",
                    false,
                    odporucanieNaVysetrenie.PozadovaneVysetrenie,
                    true).GetNode()
            };

            // One Diagnóza element per entry of Diagnozy, in list order, placed after the
            // requested examination.
            result.TryAddRange(odporucanieNaVysetrenie.Diagnozy?.Select(diagnoza =>
                new EhJruzCodingSchemeEntryElement(
                    "Diagnóza",
                    $"{ODPORUCANIE_NA_VYSETRENIE_ARCHETYPE_NAME}{IdOdporucanieNaVysetrenieDiagnoza}",
                    false,
                    diagnoza,
                    false).GetNode()).Cast<ITEM>().ToList());

            result.Add(new EhJruzCodingSchemeEntryElement(
                "Urgentnosť výmenného lístku",
                $"{ODPORUCANIE_NA_VYSETRENIE_ARCHETYPE_NAME}{IdOdporucanieNaVysetrenieUrgentnostVymennehoListku}",
                false,
                odporucanieNaVysetrenie.UrgentnostVymennehoListku,
                true).GetNode());

            result.Add(new EhSimpleTextElement(
                "Informácia pre pacienta",
                $"{ODPORUCANIE_NA_VYSETRENIE_ARCHETYPE_NAME}{IdOdporucanieNaVysetrenieInformaciaPrePacienta}",
                false,
                odporucanieNaVysetrenie.InformaciaPrePacienta,
                false).GetNode());

            // The Extrakt cluster is added even when ZdravotneZaznamy is null; its children are
            // then passed as null.
            result.Add(
                new EhCluster(
                    "Extrakt",
                    $"{ODPORUCANIE_NA_VYSETRENIE_ARCHETYPE_NAME}{IdOdporucanieNaVysetrenieExtrakt}",
                    false,
                    odporucanieNaVysetrenie.ZdravotneZaznamy?.Select(zdravotnyZaznam =>
                        new EhJruzExtIdElement(
                            "Zdravotný záznam",
                            $"{ODPORUCANIE_NA_VYSETRENIE_ARCHETYPE_NAME}{IdOdporucanieNaVysetrenieExtraktZdravotnyZaznam}",
                            false,
                            zdravotnyZaznam,
                            true).GetNode()).Cast<ITEM>().ToArray(),
                    false).GetNode());

            result.Add(new EhBooleanElement(
                "Potreba sedácie",
                $"{ODPORUCANIE_NA_VYSETRENIE_ARCHETYPE_NAME}{IdOdporucanieNaVysetreniePotrebaSedacie}",
                false,
                odporucanieNaVysetrenie.PotrebaSedacie,
                false).GetNode());

            return result;
        }
        #endregion

        #region Popis - PopisCluster

        /// <summary>
        /// Reads a Popis cluster. Every part is cast to ELEMENT, so a part of another node type
        /// throws InvalidCastException. Text is taken from each SIMPLE_TEXT part before its id is
        /// checked, so with several parts the last one's text wins, and Typ is set only when the id
        /// ends in at0004 or at0002.
        /// </summary>
        public static Popis ParsePopisCluster(CLUSTER popisCluster)
        {
            var popis = new Popis();
            foreach (var ehrExtractItem in popisCluster.parts)
            {
                var element = (ELEMENT)ehrExtractItem;
                if (!(element.value is SIMPLE_TEXT simpleText))
                {
                    Logger?.Warn("Popis - Text nie je typu SIMPLE_TEXT.");
                    continue;
                }

                popis.Text = simpleText.originalText;

                if (element.archetype_id.EndsWith(IdPopisText))
                {
                    popis.Typ = PopisTyp.PlainText;
                }
                else if (element.archetype_id.EndsWith(IdPopisTextHtml))
                {
                    popis.Typ = PopisTyp.Html;
                }
            }
            return popis;
        }

        #endregion

        #region ZmenaStavuZaznamu - ZmenaStavuZaznamuCluster

        /// <summary>
        /// Reads a ZmenaStavuZaznamu cluster: Autor through ParseZdravotnickyPracovnikCluster, the
        /// change time and the reason. The time uses DateTime.Parse, so unreadable text throws
        /// FormatException instead of being skipped the way a wrong type is.
        /// </summary>
        public static ZmenaStavuZaznamu ParseZmenaStavuZaznamuCluster(CLUSTER zmenaStavuZaznamuCluster)
        {
            var result = new ZmenaStavuZaznamu();
            foreach (var zmenaStavuZaznamuItem in zmenaStavuZaznamuCluster.parts)
            {
                if (zmenaStavuZaznamuItem.archetype_id.EndsWith(IdZmenaStavuZaznamuAutor))
                {
                    if (!(zmenaStavuZaznamuItem is CLUSTER autorCluster) || autorCluster.parts == null)
                    {
                        Logger?.Warn("Zmena stavu záznamu - Autor nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                        continue;
                    }
                    result.Autor = ParseZdravotnickyPracovnikCluster(autorCluster);
                }
                else if (zmenaStavuZaznamuItem.archetype_id.EndsWith(IdZmenaStavuZaznamuCasZmenyStavu))
                {
                    if (!(zmenaStavuZaznamuItem is ELEMENT casZmenyElement))
                    {
                        Logger?.Warn("Zmena stavu záznamu - Čas zmeny stavu nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(casZmenyElement.value is TS casZmenyTs))
                    {
                        Logger?.Warn("Hodnota Zmena stavu záznamu - Čas zmeny stavu nie je typu TS.");
                        continue;
                    }
                    result.CasZmenyStavu = DateTime.Parse(casZmenyTs.time);
                }
                else if (zmenaStavuZaznamuItem.archetype_id.EndsWith(IdZmenaStavuZaznamuDovodZmenyStavu))
                {
                    if (!(zmenaStavuZaznamuItem is ELEMENT dovodZmenyElement))
                    {
                        Logger?.Warn("Zmena stavu záznamu - Dôvod zmeny stavu nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(dovodZmenyElement.value is SIMPLE_TEXT dovodZmenyText))
                    {
                        Logger?.Warn("Hodnota Zmena stavu záznamu - Dôvod zmeny stavu nie je typu SIMPLE_TEXT.");
                        continue;
                    }
                    result.DovodZmenyStavu = dovodZmenyText.originalText;
                }
            }
            return result;
        }

        #endregion

        #region Popis

        /// <summary>
        /// Writes a Popis as one element whose id and name depend on Typ: PlainText goes to at0004
        /// as "Text" and Html to at0002 as "Text HTML", which is how ParsePopisCluster tells them
        /// apart. Null input gives null; an undefined Typ is logged and throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static ITEM CreatePopisItem(Popis popis)
        {
            if (popis == null)
            {
                return null;
            }

            ELEMENT result;
            switch (popis.Typ)
            {
                case PopisTyp.PlainText:
                    result = new EhSimpleTextElement("Text", $"{POPIS_ARCHETYPE_NAME}{IdPopisText}", false, popis.Text, true).GetNode();
                    break;
                case PopisTyp.Html:
                    result = new EhSimpleTextElement("Text HTML", $"{POPIS_ARCHETYPE_NAME}{IdPopisTextHtml}", false, popis.Text, true).GetNode();
                    break;
                default:
                    Logger?.Error($"{nameof(CreatePopisItem)}: {nameof(Popis)} nemá validnú hodnotu {nameof(popis.Typ)}: {popis.Typ}, preskakuje sa.");
                    throw new ArgumentOutOfRangeException();
            }

            return result;
        }

        #endregion

        #region RegistrovanyLiek

        /// <summary>
        /// Writes the four RegistrovanyLiek parts, DoplnokNazvu, IdLieku, Nazov and SuklKod, in
        /// that order under the ids ParseRegistrovanyLiekCluster matches; null input gives null.
        /// </summary>
        public static IEnumerable<ITEM> CreateRegistrovanyLiekItems(RegistrovanyLiek liek)
        {
            if (liek == null)
            {
                return null;
            }

            var result = new List<ITEM>();

            result.TryAdd(new EhSimpleTextElement("Doplnok názvu", $"{REGISTROVANY_LIEK_ARCHETYPE_NAME}{IdRegistrovanyLiekDoplnokNazvu}", false, liek.DoplnokNazvu, true).GetNode());
            result.TryAdd(new EhJruzEntityElement("ID lieku", $"{REGISTROVANY_LIEK_ARCHETYPE_NAME}{IdRegistrovanyLiekIdLieku}", false, liek.IdLieku, true).GetNode());
            result.TryAdd(new EhSimpleTextElement("Názov", $"{REGISTROVANY_LIEK_ARCHETYPE_NAME}{IdRegistrovanyLiekNazov}", false, liek.Nazov, true).GetNode());
            result.TryAdd(new EhSimpleTextElement("ŠÚKL kód", $"{REGISTROVANY_LIEK_ARCHETYPE_NAME}{IdRegistrovanyLiekSuklKod}", false, liek.SuklKod, true).GetNode());

            return result;
        }

        /// <summary>
        /// Reads a RegistrovanyLiek cluster by id suffix. Each part must be an ELEMENT with the
        /// expected value type; an IdLieku with a blank extension is skipped. Skipped parts are
        /// logged and leave their field unset, and a repeated id overwrites the earlier value.
        /// </summary>
        public static RegistrovanyLiek ParseRegistrovanyLiekCluster(CLUSTER cluster)
        {
            var result = new RegistrovanyLiek();
            foreach (var ehrExtractItem in cluster.parts)
            {
                if (ehrExtractItem.archetype_id.EndsWith(IdRegistrovanyLiekDoplnokNazvu))
                {
                    if (!(ehrExtractItem is ELEMENT doplnokNazvuElement))
                    {
                        Logger?.Warn("Registrovaný liek - Doplnok názvu nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(doplnokNazvuElement.value is SIMPLE_TEXT doplnokNazvuText))
                    {
                        Logger?.Warn("Hodnota Registrovaný liek - Doplnok názvu nie je typu SIMPLTE_TEXT.");
                        continue;
                    }
                    result.DoplnokNazvu = doplnokNazvuText.originalText;
                }
                else if (ehrExtractItem.archetype_id.EndsWith(IdRegistrovanyLiekIdLieku))
                {
                    if (!(ehrExtractItem is ELEMENT idLiekuElement))
                    {
                        Logger?.Warn("Registrovaný liek - ID Lieku nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(idLiekuElement.value is II idliekuII) || string.IsNullOrWhiteSpace(idliekuII.extension))
                    {
                        Logger?.Warn("Hodnota Registrovaný liek - ID Lieku nie je typu II alebo má prázdny extension.");
                        continue;
                    }
                    result.IdLieku = new JruzEntity(
                        idliekuII.root.oid,
                        idliekuII.extension);
                }
                else if (ehrExtractItem.archetype_id.EndsWith(IdRegistrovanyLiekNazov))
                {
                    if (!(ehrExtractItem is ELEMENT nazovElement))
                    {
                        Logger?.Warn("Registrovaný liek - Názov nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(nazovElement.value is SIMPLE_TEXT nazovSimpleText))
                    {
                        Logger?.Warn("Hodnota Registrovaný liek - Názov nie je typu SIMPLTE_TEXT.");
                        continue;
                    }
                    result.Nazov = nazovSimpleText.originalText;
                }
                else if (ehrExtractItem.archetype_id.EndsWith(IdRegistrovanyLiekSuklKod))
                {
                    if (!(ehrExtractItem is ELEMENT suklKodElement))
                    {
                        Logger?.Warn("Registrovaný liek - ŠÚKL kód nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(suklKodElement.value is SIMPLE_TEXT suklKodText))
                    {
                        Logger?.Warn("Hodnota Registrovaný liek - ŠÚKL kód nie je typu SIMPLTE_TEXT.");
                        continue;
                    }
                    result.SuklKod = suklKodText.originalText;
                }
            }
            return result;
        }

        #endregion

        #region PrevzatieOdporucania

        /// <summary>
        /// Reads a PrevzatieOdporucania cluster: CasPrevzatia, PlatnostSuhlasuDo, and Prevzal
        /// through ParseZdravotnickyPracovnikCluster. Both times use DateTime.Parse and throw on
        /// unreadable text; a Prevzal part that is not a cluster with parts is logged and skipped.
        /// </summary>
        public static PrevzatieOdporucania ParsePrevzatieOdporucaniaCluster(CLUSTER prevzatieOdporucaniaCluster)
        {
            var result = new PrevzatieOdporucania();
            foreach (var ehrExtractItem in prevzatieOdporucaniaCluster.parts)
            {
                if (ehrExtractItem.archetype_id.EndsWith(IdOdporucanieNaVysetreniePrevzatieCasPrevzatia))
                {
                    if (!(ehrExtractItem is ELEMENT casPrevzatiaElement))
                    {
                        Logger?.Warn("Odporúčanie na vyšetrenie - Čas prevzatia nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(casPrevzatiaElement.value is TS casPrevzatiaTs))
                    {
                        Logger?.Warn("Hodnota Odporúčanie na vyšetrenie - Čas prevzatia nie je typu TS.");
                        continue;
                    }
                    result.CasPrevzatia = DateTime.Parse(casPrevzatiaTs.time);
                }
                else if (ehrExtractItem.archetype_id.EndsWith(IdOdporucanieNaVysetreniePrevzatiePlatnostSuhlasuDo))
                {
                    if (!(ehrExtractItem is ELEMENT platnostSuhlasuDoElement))
                    {
                        Logger?.Warn("Odporúčanie na vyšetrenie - Platnosť súhlasu do nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(platnostSuhlasuDoElement.value is TS platnostSuhlasuDoTs))
                    {
                        Logger?.Warn("Hodnota Odporúčanie na vyšetrenie - Platnosť súhlasu do nie je typu TS.");
                        continue;
                    }
                    result.PlatnostSuhlasuDo = DateTime.Parse(platnostSuhlasuDoTs.time);
                }
                else if (ehrExtractItem.archetype_id.EndsWith(IdOdporucanieNaVysetreniePrevzatiePrevzal))
                {
                    if (!(ehrExtractItem is CLUSTER prevzalCluster) || prevzalCluster.parts == null)
                    {
                        Logger?.Warn("Odporúčanie na vyšetrenie - Prevzal nie je typu CLUSTER alebo CLUSTER neobsahuje parts.");
                        continue;
                    }
                    result.Prevzal = ParseZdravotnickyPracovnikCluster(prevzalCluster);
                }
            }
            return result;
        }

        #endregion

        #region PotvrdeniePrePrispevokPriNarodeni

        /// <summary>
        /// Reads a PotvrdeniePrePrispevokPriNarodeni cluster: DatumPorodu, PoradiePorodu and the
        /// two flags. PoradiePorodu arrives as text in an INT value and is read with int.Parse,
        /// which throws on non-numeric text; DatumPorodu is copied from the DATE value as is.
        /// </summary>
        public static PotvrdeniePrePrispevokPriNarodeni ParsePotvrdeniePrePrispevokPriNarodeniCluster(CLUSTER diagnozaCluster)
        {
            var result = new PotvrdeniePrePrispevokPriNarodeni();
            foreach (var diagnozaItem in diagnozaCluster.parts)
            {
                if (diagnozaItem.archetype_id.EndsWith(IdPotvrdPrispPriNarDatumPorodu))
                {
                    if (!(diagnozaItem is ELEMENT datumPorodElement))
                    {
                        Logger?.Warn("Potvrdenie pre príspevok pri narodení - Dátum pôrodu nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(datumPorodElement.value is DATE datumPorodDate))
                    {
                        Logger?.Warn("Potvrdenie pre príspevok pri narodení - Dátum pôrodu nie je typu DATE.");
                        continue;
                    }
                    result.DatumPorodu = datumPorodDate.date;
                }
                else if (diagnozaItem.archetype_id.EndsWith(IdPotvrdPrispPriNarPoradiePorodu))
                {
                    if (!(diagnozaItem is ELEMENT poradiePorodElement))
                    {
                        Logger?.Warn("Potvrdenie pre príspevok pri narodení - Poradie pôrodu nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(poradiePorodElement.value is INT poradiePorodInt))
                    {
                        Logger?.Warn("Hodnota Potvrdenie pre príspevok pri narodení - Poradie pôrodu nie je typu INT.");
                        continue;
                    }
                    result.PoradiePorodu = int.Parse(poradiePorodInt.value);
                }
                else if (diagnozaItem.archetype_id.EndsWith(IdPotvrdPrispPriNarUkoncenieHospBezSuhlasuPzs))
                {
                    if (!(diagnozaItem is ELEMENT ukoncenieElement))
                    {
                        Logger?.Warn("Potvrdenie pre príspevok pri narodení - Ukončenie hospitalizácie bez súhlasu PZS nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(ukoncenieElement.value is BL ukoncenieBl))
                    {
                        Logger?.Warn("Hodnota Potvrdenie pre príspevok pri narodení - Ukončenie hospitalizácie bez súhlasu PZS nie je typu BL.");
                        continue;
                    }
                    result.UkoncenieHospitalizacieBezSuhlasuPzs = ukoncenieBl.value;
                }
                else if (diagnozaItem.archetype_id.EndsWith(IdPotvrdPrispPriNarAbsolvovaniePrehliadok))
                {
                    if (!(diagnozaItem is ELEMENT absolvovaniePrehliadokElement))
                    {
                        Logger?.Warn("Potvrdenie pre príspevok pri narodení - Absolvovanie prehliadok nie je typu ELEMENT.");
                        continue;
                    }
                    if (!(absolvovaniePrehliadokElement.value is BL absolvovaniePrehliadokBl))
                    {
                        Logger?.Warn("Hodnota Potvrdenie pre príspevok pri narodení - Absolvovanie prehliadok nie je typu BL.");
                        continue;
                    }
                    result.AbsolvovaniePrehliadok = absolvovaniePrehliadokBl.value;
                }
            }
            return result;
        }

        /// <summary>
        /// Writes the same four parts ParsePotvrdeniePrePrispevokPriNarodeniCluster reads, each
        /// under the node id it matches; null input gives null.
        /// </summary>
        public static IEnumerable<ITEM> CreatePotvrdeniePrePrispevokPriNarodeniItems(PotvrdeniePrePrispevokPriNarodeni potvrdenie)
        {
            if (potvrdenie == null)
            {
                return null;
            }

            var result = new List<ITEM>
            {
                new EhDateElement(
                    "Dátum pôrodu",
                    $"{POTVRDENIE_PRE_PRISPEVOK_PRI_NARODENI_ARCHETYPE_NAME}{IdPotvrdPrispPriNarDatumPorodu}",
                    false,
                    potvrdenie.DatumPorodu,
                    true).GetNode(),
                new EhIntegerElement(
                    "Poradie pôrodu",
                    $"{POTVRDENIE_PRE_PRISPEVOK_PRI_NARODENI_ARCHETYPE_NAME}{IdPotvrdPrispPriNarPoradiePorodu}",
                    false,
                    potvrdenie.PoradiePorodu,
                    true).GetNode(),
                new EhBooleanElement(
                    "Ukončenie hospitalizácie bez súhlasu PZS",
                    $"{POTVRDENIE_PRE_PRISPEVOK_PRI_NARODENI_ARCHETYPE_NAME}{IdPotvrdPrispPriNarUkoncenieHospBezSuhlasuPzs}",
                    false,
                    potvrdenie.UkoncenieHospitalizacieBezSuhlasuPzs,
                    false).GetNode(),
                new EhBooleanElement(
                    "Absolvovanie prehliadok",
                    $"{POTVRDENIE_PRE_PRISPEVOK_PRI_NARODENI_ARCHETYPE_NAME}{IdPotvrdPrispPriNarAbsolvovaniePrehliadok}",
                    false,
                    potvrdenie.AbsolvovaniePrehliadok,
                    false).GetNode()
            };

            return result;
        }

        #endregion

        #endregion

        #endregion
    }
}
