/*
 * Converts between the API model types and the generated Medikacie schema types, in both
 * directions. The public To... methods copy identifiers, coded values and paging settings into
 * schema objects for outgoing data. FromEHealthMedikacieType on VystupneVarovanie is the entry
 * point for incoming warnings: it walks nested sources, occurrences, dosing schemes, times and
 * quantities through private overloads that share one name and are chosen by the compile-time type
 * of the receiver. No state is kept; a missing optional collection becomes an empty list, a
 * missing optional object becomes null, and ...Specified flags become nullable values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelroLor.EHealth.Api;
using xsdMedikacie = SelroLor.EHealth.Xsd.Medikacie;

namespace SelroLor.EHealth.Extensions
{
    /// <summary>
    /// Holds only stateless extension methods. Because many overloads share one name, adding a new
    /// one with a matching parameter type changes which conversion the existing call sites pick.
    /// </summary>
    internal static class MedikacieExtensions
    {
        /// <summary>
        /// Value becomes extension and Oid is wrapped in a new OID as root; the result is always
        /// the base II type.
        /// </summary>
        public static xsdMedikacie.II ToEhealthMedikacieII(this JruzEntity jruzEntity)
        {
            return new xsdMedikacie.II
            {
                extension = jruzEntity.Value,
                root = new xsdMedikacie.OID {oid = jruzEntity.Oid}
            };
        }

        /// <summary>
        /// Same mapping as the overload above, but builds the II-derived type T, so a schema field
        /// typed as a subclass can be filled without a cast; T needs a public parameterless
        /// constructor.
        /// </summary>
        public static T ToEhealthMedikacieII<T>(this JruzEntity jruzEntity)
            where T : xsdMedikacie.II, new()
        {
            var result = new T
            {
                extension = jruzEntity.Value,
                root = new xsdMedikacie.OID {oid = jruzEntity.Oid}
            };

            return result;
        }

        /// <summary>
        /// JruzExtId maps exactly like JruzEntity: Value goes to extension and Oid to root.oid.
        /// </summary>
        public static xsdMedikacie.II ToEhealthMedikacieII(this JruzExtId jruzExtId)
        {
            return new xsdMedikacie.II
            {
                extension = jruzExtId.Value,
                root = new xsdMedikacie.OID {oid = jruzExtId.Oid}
            };
        }

        /// <summary>
        /// Generic form for JruzExtId, building the II-derived type T the caller names.
        /// </summary>
        public static T ToEhealthMedikacieII<T>(this JruzExtId jruzExtId)
            where T : xsdMedikacie.II, new()
        {
            var result = new T
            {
                extension = jruzExtId.Value,
                root = new xsdMedikacie.OID {oid = jruzExtId.Oid}
            };

            return result;
        }

        /// <summary>
        /// Version is written as text, e.g. 3 becomes "3", which the reverse conversion reads back
        /// with int.TryParse. SchemeName goes to codingSchemeName, which the reverse conversion
        /// does not read, so it is not kept on a round trip.
        /// </summary>
        public static xsdMedikacie.CV ToEhealthMedikacieCV(this JruzCodingSchemeEntry jruzExtId)
        {
            return new xsdMedikacie.CV
            {
                codeValue = jruzExtId.Value,
                codingScheme = new xsdMedikacie.OID {oid = jruzExtId.Oid},
                codingSchemeVersion = jruzExtId.Version.ToString(),
                displayName = jruzExtId.DisplayName,
                codingSchemeName = jruzExtId.SchemeName
            };
        }

        /// <summary>
        /// The unit is converted with T fixed to IdPolozkaCiselnikaMerneJednotky, which selects the
        /// generic CV overload. Jednotka is dereferenced without a null check, so every incoming
        /// quantity must carry its unit. Hodnota is cast to double.
        /// </summary>
        private static Mnozstvo FromEHealthMedikacieType(this xsdMedikacie.Mnozstvo mnozstvo)
        {
            return new Mnozstvo(
                (double)mnozstvo.Hodnota,
                mnozstvo.Jednotka.FromEHealthMedikacieType<xsdMedikacie.IdPolozkaCiselnikaMerneJednotky>());
        }


        /// <summary>
        /// Only oid and extension come from the schema; the two trailing constructor arguments are
        /// null. root must be present, since root.oid is read directly.
        /// </summary>
        private static JruzEntity JruzEntityFromEHealthMedikacieType(this xsdMedikacie.II ii)
        {
            return new JruzEntity(ii.root.oid, ii.extension, null, null);
        }

        /// <summary>
        /// Used for prescription and medication-record ids in occurrences, which the API models as
        /// JruzExtId rather than JruzEntity.
        /// </summary>
        public static JruzExtId JruzExtIdFromEHealthMedikacieType(this xsdMedikacie.II ii)
        {
            return new JruzExtId(ii.root.oid, ii.extension);
        }

        /// <summary>
        /// Version falls back to 1 whenever codingSchemeVersion does not parse as an integer: "2"
        /// gives 2, while "2.1" or null gives 1. The three trailing constructor arguments are null.
        /// The new() constraint is not used in the body, but it restricts T to non-abstract CV
        /// types.
        /// </summary>
        private static JruzCodingSchemeEntry FromEHealthMedikacieType<T>(this T t)
            where T : xsdMedikacie.CV, new()
        {
            return new JruzCodingSchemeEntry(
                t.codingScheme.oid,
                t.codeValue,
                t.displayName,
                int.TryParse(t.codingSchemeVersion, out var v) ? v : 1,
                null, null, null
            );
        }
        
        
        /// <summary>
        /// Generic form of the CV mapping, producing the CV-derived type T with the same five
        /// fields filled.
        /// </summary>
        public static T ToEhealthMedikacieCV<T>(this JruzCodingSchemeEntry jruzExtId)
            where T : xsdMedikacie.CV, new()
        {
            var result = new T
            {
                codeValue = jruzExtId.Value,
                codingScheme = new xsdMedikacie.OID {oid = jruzExtId.Oid},
                codingSchemeVersion = jruzExtId.Version.ToString(),
                displayName = jruzExtId.DisplayName,
                codingSchemeName = jruzExtId.SchemeName
            };

            return result;
        }

        /// <summary>
        /// Index is sent as IndexZaznamu, and VelkostStranky keeps its name.
        /// </summary>
        public static xsdMedikacie.Strankovanie ToEHealthMedikacieType(this Strankovanie strankovanie)
        {
            return new xsdMedikacie.Strankovanie
            {
                IndexZaznamu = strankovanie.Index,
                VelkostStranky = strankovanie.VelkostStranky
            };
        }

        /// <summary>
        /// Cases are tested in order, and the first matching type wins. A null warning matches no
        /// type pattern and falls to default, as does any other subtype, and both throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static VystupneVarovanie FromEHealthMedikacieType(this xsdMedikacie.VystupneVarovanie varovanie)
        {
            switch (varovanie)
            {
                case xsdMedikacie.MedikacneVarovanie mv:
                    return new MedikacneVarovanie {Popis = mv.Popis};
                case xsdMedikacie.VarovanieZnalostnehoSystemu vzs:
                    // TypVarovania is converted without a null check, while the
                    // knowledge-information id is optional and becomes null. A missing Zdroje
                    // gives an empty list, so ZdrojeInformacie can be iterated without a null
                    // check.
                    return new VarovanieZnalostnehoSystemu
                    {
                        Popis = vzs.Popis,
                        TypInfromacie = vzs.TypVarovania.FromEHealthMedikacieType(),
                        IdZnalostnejInformacie = vzs.IdZnalostnejInformacie?.JruzEntityFromEHealthMedikacieType(),
                        ZdrojeInformacie = vzs.Zdroje?
                                               .Select(zdroj => zdroj.FromEHealthMedikacieType())
                                               .ToList() ??
                                           new List<ZdrojInformacieZnalostnehoSystemu>()
                    };

                default:
                    throw new ArgumentOutOfRangeException(nameof(varovanie), varovanie, null);
            }
        }


        /// <summary>
        /// Each schema source subtype maps to its own API subtype, with only the fields that
        /// subtype carries filled in. A null or unmatched source throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static ZdrojInformacieZnalostnehoSystemu FromEHealthMedikacieType(this xsdMedikacie.ZdrojInformacieZS zdroj)
        {
            switch (zdroj)
            {
                case xsdMedikacie.Zdroj_Alergen alergen:
                    // ATC is optional, and a missing NachadzaSaV list becomes an empty Vyskyt
                    // list.
                    return new ZdrojInformacieAlergen
                    {
                        Atc = alergen.ATC?.FromEHealthMedikacieType(),
                        Vyskyt = alergen.NachadzaSaV?.Select(vyskyt => vyskyt.FromEHealthMedikacieType()).ToList() ?? new List<ZnalostnySystemVyskyt>()
                    };

                case xsdMedikacie.Zdroj_LatkaZS latka:
                    // Each coded field is optional and stays null when absent; occurrences follow
                    // the same empty-list rule as allergens.
                    return new ZdrojInformacieLatka
                    {
                        Atc = latka.ATC?.FromEHealthMedikacieType(),
                        Inn = latka.INN?.FromEHealthMedikacieType(),
                        CestaPodania = latka.CestaPodania?.FromEHealthMedikacieType(),
                        LiekovaFormaLieciva = latka.LiekovaFormaLieciva?.FromEHealthMedikacieType(),
                        Vyskyt = latka.NachadzaSaV?.Select(vyskyt => vyskyt.FromEHealthMedikacieType()).ToList() ?? new List<ZnalostnySystemVyskyt>()
                    };

                case xsdMedikacie.Zdroj_StavPacienta stav:
                    // Dojcenie is taken only when DojcenieSpecified is set, so an explicit false
                    // stays distinct from no value, which gives null. The remaining fields each
                    // become null when absent.
                    return new ZdrojInformacieStavPacienta
                    {
                        Diagnoza = stav.Diagnoza?.FromEHealthMedikacieType(),
                        Dojcenie = stav.DojcenieSpecified ? (bool?)stav.Dojcenie : null,
                        Hmotnost = stav.Hmotnost?.FromEHealthMedikacieType(),
                        Pohlavie = stav.Pohlavie?.FromEHealthMedikacieType(),
                        Tehotenstvo = stav.Tehotenstvo?.FromEHealthMedikacieType(),
                        Vek = stav.Vek?.FromEHealthMedikacieType()
                    };
                default:
                    throw new ArgumentOutOfRangeException(nameof(zdroj), zdroj, null);
            }
        }

        private static ZnalostnySystemVyskyt FromEHealthMedikacieType(this xsdMedikacie.NachadzaSaV vyskyt)
        {
            // TypZdroja is required and goes through the TypZdroja enum overload. Each of the four
            // item kinds is converted independently and stays null when its schema element is
            // absent.
            return new ZnalostnySystemVyskyt
            {
                IdEReceptu = vyskyt.IdReceptu?.JruzExtIdFromEHealthMedikacieType(),
                IdMedikacie = vyskyt.IdMedikacnehoZaznamu?.JruzExtIdFromEHealthMedikacieType(),
                TypZdroja = vyskyt.TypZdroja.FromEHealthMedikacieType(),
                Liecivo = vyskyt.Liecivo?.FromEHealthMedikacieType(),
                Liek = vyskyt.Liek?.FromEHealthMedikacieType(),
                FarmaceutickaSurovina = vyskyt.FarmSurovina?.FromEHealthMedikacieType(),
                Magistraliter = vyskyt.MagistraLiter?.FromEHealthMedikacieType()
            };
        }

        private static ZnalostnySystemVyskytMagistraliter FromEHealthMedikacieType(
            this xsdMedikacie.MagistraLiterPreZnalostnySystem magistraliter)
        {
            // The start date is kept only when ZaciatokMedikacieSpecified is true; otherwise the
            // default date left in the unset field would read as a real date.
            return new ZnalostnySystemVyskytMagistraliter
            {
                IdMagistraliter = magistraliter.MagistraLiter?.JruzEntityFromEHealthMedikacieType(),
                ZaciatokMedikacie = magistraliter.ZaciatokMedikacieSpecified ? (DateTime?)magistraliter.ZaciatokMedikacie : null,
                Davkovanie = magistraliter.DavkovanieMagistraliter?.Select(davkovanie => davkovanie.FromEHealthMedikacieType()).ToList() ?? new List<DavkovaciaSchema>()
            };
        }

        private static ZnalostnySystemVyskytFarmaceutickaSurovina FromEHealthMedikacieType(this xsdMedikacie.FarmaceutickaSurovinaPreZnalostnySystem surovina)
        {
            // Unlike the other dosing lists, null entries inside DavkovanieFarmSurovina are kept
            // as null items rather than converted, so this list may contain nulls.
            return new ZnalostnySystemVyskytFarmaceutickaSurovina
            {
                FarmaceutickaSurovina = surovina.FarmaceutickaSurovina?.FromEHealthMedikacieType(),
                ZaciatokMedikacie = surovina.ZaciatokMedikacieSpecified ? (DateTime?)surovina.ZaciatokMedikacie : null,
                CelkoveMnozstvoIpl = surovina.CelkoveMnozstvoIPL?.FromEHealthMedikacieType(),
                MnozstvoSurovinyVIpl = surovina.MnozstvoSurovinyVIPL?.FromEHealthMedikacieType(),
                Davkovanie = surovina.DavkovanieFarmSurovina?.Select(davkovanie => davkovanie != null ? davkovanie.FromEHealthMedikacieType() : null).ToList() ?? new List<DavkovaciaSchema>()
            };
        }

        private static ZnalostnySystemVyskytLiek FromEHealthMedikacieType(this xsdMedikacie.LiekPreZnalostnySystem liek)
        {
            // Dosing schemes are stored in DavkovaciaSchema here, not in a Davkovanie property as
            // in the other occurrence types.
            return new ZnalostnySystemVyskytLiek
            {
                IdLieku = liek.IdentifikatorLieku?.JruzEntityFromEHealthMedikacieType(),
                ZaciatokMedikacie = liek.ZaciatokMedikacieSpecified ? (DateTime?)liek.ZaciatokMedikacie : null,
                DavkovaciaSchema = liek.DavkovanieLieku?.Select(davkovanie => davkovanie.FromEHealthMedikacieType())
                    .ToList() ?? new List<DavkovaciaSchema>()
            };
        }

        private static ZnalostnySystemVyskytLiecivo FromEHealthMedikacieType(this xsdMedikacie.LiecivoPreZnalostnySystem liecivo)
        {
            // The substance identifier is a coded value mapped into AtcLiecivo. Strengths and
            // dosing each default to an empty list when absent.
            return new ZnalostnySystemVyskytLiecivo
            {
                AtcLiecivo = liecivo.IdentifikatorLieciva?.FromEHealthMedikacieType(),
                CestaPodania = liecivo.CestaPodania?.FromEHealthMedikacieType(),
                LiekovaForma = liecivo.LiekovaFormaLieciva?.FromEHealthMedikacieType(),
                ZaciatokMedikacie = liecivo.ZaciatokMedikacieSpecified ? (DateTime?)liecivo.ZaciatokMedikacie : null,
                SilaLieku = liecivo.SilaLieku?.Select(silaLieku => silaLieku.FromEHealthMedikacieType()).ToList() ?? new List<SilaLieku>(),
                Davkovanie = liecivo.DavkovanieLieciva?.Select(davkovanie => davkovanie.FromEHealthMedikacieType()).ToList() ?? new List<DavkovaciaSchema>()
            };
        }

        private static DavkovaciaSchema FromEHealthMedikacieType(this xsdMedikacie.DavkovaciaSchema davkovanie)
        {
            // TypDavkovania is required, while DlzkaUzivania, DoplnokDavkovania and AdManusMedici
            // are copied unchanged. PocetOpakovaniDavky uses its Specified flag, so a repeat count
            // of 0 stays distinct from no count: Specified false with value 0 gives null, and
            // Specified true with 0 gives 0.
            return new DavkovaciaSchema
            {
                Popis = davkovanie.Popis,
                Poradie = davkovanie.Poradie,
                CasyDavkovania = davkovanie.DavkovanieCas?.Select(casDavkovania => casDavkovania.FromEHealthMedikacieType()).ToList()
                                 ?? new List<CasDavkovania>(),
                DlzkaUzitia = davkovanie.DlzkaUzitia?.FromEHealthMedikacieType(),
                DlzkaUzivania = davkovanie.DlzkaUzivania,
                DoplnokDavkovania = davkovanie.DoplnokDavkovania,
                ObdobieDavkovania = davkovanie.DavkovanieObdobie?.FromEHealthMedikacieType(),
                TypDavkovania = davkovanie.TypDavkovania.FromEHealthMedikacieType(),
                AdManusMedici = davkovanie.AdManusMedici,
                CasovyRozostupDavok = davkovanie.DavkovanieCasovyRozostup?.FromEHealthMedikacieType(),
                DavkaMnozstvaDo = davkovanie.DavkovanieMnozstvoDo?.FromEHealthMedikacieType(),
                DavkaMnozstvaOd = davkovanie.DavkovanieMnozstvoOd?.FromEHealthMedikacieType(),
                PocetOpakovaniDavky =
                    davkovanie.DavkovaniePocetOpakovaniSpecified ? (int?)davkovanie.DavkovaniePocetOpakovani : null
            };
        }

        /// <summary>
        /// Maps case by case rather than by numeric value, so the two enums need not share order.
        /// Schema CasovyRozstup becomes CasovyRozostup. Any value outside the five cases, such as
        /// one cast from an integer, throws.
        /// </summary>
        private static TypDavkovania FromEHealthMedikacieType(this xsdMedikacie.TypDavkovania typ)
        {
            switch (typ)
            {
                case xsdMedikacie.TypDavkovania.PodlaPotreby: return TypDavkovania.PodlaPotreby;
                case xsdMedikacie.TypDavkovania.JednorazovePodanie: return TypDavkovania.JednorazovePodanie;
                case xsdMedikacie.TypDavkovania.CasovyRozstup: return TypDavkovania.CasovyRozostup;
                case xsdMedikacie.TypDavkovania.Intervaly: return TypDavkovania.Intervaly;
                case xsdMedikacie.TypDavkovania.PrestavkaVDavkovani: return TypDavkovania.PrestavkaVDavkovani;
                default: throw new ArgumentOutOfRangeException(nameof(typ), typ, null);
            }
        }

        private static CasDavkovania FromEHealthMedikacieType(this xsdMedikacie.DavkovanieCas cas)
        {
            // The exact time becomes nullable through CasPresneSpecified, while the approximate
            // time and the event are copied directly. MnozstvoOd is optional, but MnozstvoDo is
            // converted without a null check, so every time slot needs an upper quantity.
            return new CasDavkovania
            {
                Poradie = cas.Poradie,
                TypCasovehoUdaju = new TypCasovehoUdaju
                {
                    CasPresne = cas.CasPresneSpecified ? (DateTime?)cas.CasPresne : null,
                    CasPriblizne = cas.CasPriblizne,
                    CasUdalost = cas.CasUdalost
                },
                VelkostDavkyOd = cas.MnozstvoOd?.FromEHealthMedikacieType(),
                VelkostDavkyDo = cas.MnozstvoDo.FromEHealthMedikacieType()
            };
        }

        private static SilaLieku FromEHealthMedikacieType(this xsdMedikacie.SilaLieku silaLieku)
        {
            // Both quantities are converted without null checks, so every strength entry needs
            // both JednotkovaDavka and SilaLieciva.
            return new SilaLieku
            {
                JednotkovaDavka = silaLieku.JednotkovaDavka.FromEHealthMedikacieType(),
                SilaDavky = silaLieku.SilaLieciva.FromEHealthMedikacieType()
            };
        }

        private static ZnalostnySystemTypZdroja FromEHealthMedikacieType(this xsdMedikacie.TypZdroja typZdroja)
        {
            // Maps the three source kinds by name; any other value throws.
            switch (typZdroja)
            {
                case xsdMedikacie.TypZdroja.Predpisany: return ZnalostnySystemTypZdroja.Predpisany;
                case xsdMedikacie.TypZdroja.Uzivany: return ZnalostnySystemTypZdroja.Uzivany;
                case xsdMedikacie.TypZdroja.Vstup: return ZnalostnySystemTypZdroja.Vstup;
                default: throw new ArgumentOutOfRangeException(nameof(typZdroja), typZdroja, null);
            }
        }

        private static TypInformacieZnalostnehoSystemu FromEHealthMedikacieType(this xsdMedikacie.TypInformacieZS typInformacie)
        {
            // Schema Preskripcneobmedzenie maps to PreskripcneObmedzenie. A value outside the six
            // cases throws ArgumentOutOfRangeException, which aborts the whole warning conversion.
            switch (typInformacie)
            {
                case xsdMedikacie.TypInformacieZS.Interakcia: return TypInformacieZnalostnehoSystemu.Interakcia;
                case xsdMedikacie.TypInformacieZS.Kontraindikacia: return TypInformacieZnalostnehoSystemu.Kontraindikacia;
                case xsdMedikacie.TypInformacieZS.Upozornenie: return TypInformacieZnalostnehoSystemu.Upozornenie;
                case xsdMedikacie.TypInformacieZS.Alergia: return TypInformacieZnalostnehoSystemu.Alergia;
                case xsdMedikacie.TypInformacieZS.Davkovanie: return TypInformacieZnalostnehoSystemu.Davkovanie;
                case xsdMedikacie.TypInformacieZS.Preskripcneobmedzenie: return TypInformacieZnalostnehoSystemu.PreskripcneObmedzenie;
                default: throw new ArgumentOutOfRangeException(nameof(typInformacie), typInformacie, null);
            }
        }
    }
}
