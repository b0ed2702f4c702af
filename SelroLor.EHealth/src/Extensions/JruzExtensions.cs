/*
 * Turns the generated XML schema types from the EHealth.Xsd.Jruz and EHealth.Xsd.SocialnePoistenie
 * namespaces into the Api model types, and builds three identifier types in the other direction.
 * Conversion is recursive: a top-level call such as the PrijimatelZS overload hands its person
 * data, insurance, doctors and contacts to nested overloads, which in turn reach names, birth,
 * death, addresses and codes. Missing optional children become null, and repeated children become
 * lists that are empty rather than null when absent. Every coded value ends in FromEHealthJruzCv,
 * whose integer parse of the scheme version can throw out of any enclosing conversion. The methods
 * keep no state; they share only the birth-number constant.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelroLor.EHealth.Api;

namespace SelroLor.EHealth.Extensions
{
    /// <summary>
    /// Static extension methods only, so conversions can be chained as
    /// source.FromEHealthJruzType(); overload resolution on the static source type picks the
    /// matching mapping.
    /// </summary>
    static class JruzExtensions
    {
        /// <summary>
        /// Compared with each ID entry's IdentifierType.codeValue in the PersonData conversion: the
        /// entry that matches becomes RodneCislo, and every entry that does not match goes to
        /// IneIdentifikatory.
        /// </summary>
        public const string BirthNumberJruzId = "00000000182";
        /// <summary>
        /// Copies root.oid and extension. It dereferences ii.root, so an II without a root throws
        /// NullReferenceException; ToEHealthJruzType(JruzExtId) builds the same two fields back.
        /// </summary>
        public static JruzExtId JruzExtIdFromEHealthJruzType(this EHealth.Xsd.Jruz.II ii)
        {
            return new JruzExtId(ii.root.oid, ii.extension);
        }

        /// <summary>
        /// Reads the same two source fields as JruzExtIdFromEHealthJruzType, but builds a
        /// JruzEntity whose last two constructor arguments are null. Every entity-shaped identifier
        /// below goes through it: PrZS, OUPZS, ZP, branch and card ids.
        /// </summary>
        public static JruzEntity JruzEntityFromEHealthJruzType(this EHealth.Xsd.Jruz.II ii)
        {
            return new JruzEntity(ii.root.oid, ii.extension, null, null);
        }

        public static JruzCodingSchemeEntry FromEHealthJruzCv(this EHealth.Xsd.Jruz.CV cv)
        {
            // int.Parse turns codingSchemeVersion "3" into 3. A null version throws
            // ArgumentNullException and text such as "3a" throws FormatException, and both
            // propagate through every caller in this class. The three trailing constructor
            // arguments are always null here.
            return new JruzCodingSchemeEntry(cv.codingScheme.oid, cv.codeValue, cv.displayName, int.Parse(cv.codingSchemeVersion), null, null, null);
        }

        /// <summary>
        /// Only Value and Oid are written back, into extension and root.oid, so any other
        /// JruzEntity data is dropped on the way out.
        /// </summary>
        public static EHealth.Xsd.Jruz.II ToEHealthJruzType(this JruzEntity jruz)
        {
            return new EHealth.Xsd.Jruz.II { extension = jruz.Value, root = new EHealth.Xsd.Jruz.OID { oid = jruz.Oid } };
        }

        /// <summary>
        /// Same field mapping as the II overload above, but it yields the IdPrZS schema type for
        /// places that need that element type rather than a plain II.
        /// </summary>
        public static EHealth.Xsd.Jruz.IdPrZS ToEHealthJruzIdPrZS(this JruzEntity jruz)
        {
            return new EHealth.Xsd.Jruz.IdPrZS { extension = jruz.Value, root = new EHealth.Xsd.Jruz.OID { oid = jruz.Oid } };
        }

        /// <summary>
        /// Mirror of JruzExtIdFromEHealthJruzType, so converting an II to JruzExtId and back keeps
        /// the oid and extension pair unchanged.
        /// </summary>
        public static EHealth.Xsd.Jruz.II ToEHealthJruzType(this JruzExtId jruz)
        {
            return new EHealth.Xsd.Jruz.II { extension = jruz.Value, root = new EHealth.Xsd.Jruz.OID { oid = jruz.Oid } };
        }

        /// <summary>
        /// Body matches the CV overload; it exists because this schema type is a distinct class,
        /// and it keeps the same integer-parse rule for the scheme version.
        /// </summary>
        public static JruzCodingSchemeEntry FromEHealthJruzCv(this EHealth.Xsd.Jruz.CVPolozkaCiselnikaPravnaSposobilost cv)
        {
            return new JruzCodingSchemeEntry(cv.codingScheme.oid, cv.codeValue, cv.displayName, int.Parse(cv.codingSchemeVersion), null, null, null);
        }

        public static Platnost FromEHealthJruzType(this EHealth.Xsd.SocialnePoistenie.Platnost platnost)
        {
            // A null period maps to null. The same method serves validity periods and suspension
            // periods (PozastaveniePlatnosti, Pozastavenie) across all the mappings below.
            if (platnost == null)
                return null;

            return new Platnost
            {
                Do = platnost.DatumDo,
                Od = platnost.DatumOd,
            };
        }

        public static IdentifikacnyPredmet FromEHealthJruzType(this EHealth.Xsd.Jruz.IdentifikacnyPredmet identifikacnyPredmet)
        {
            if (identifikacnyPredmet == null)
                return null;

            // Each optional child is tested for null before conversion, and the nullable casts
            // give both branches of every conditional one type that can hold null.
            return new IdentifikacnyPredmet
            {
                Identifikator = identifikacnyPredmet.IdIDPredmet == null ? null : (JruzEntity?)JruzEntityFromEHealthJruzType(identifikacnyPredmet.IdIDPredmet),
                Cislo = identifikacnyPredmet.Cislo,
                JeElektronicky = identifikacnyPredmet.Elektronicky,
                KrajinaVydania = identifikacnyPredmet.KrajinaVydania == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(identifikacnyPredmet.KrajinaVydania),
                Platnost = identifikacnyPredmet.Platnost == null ? null : FromEHealthJruzType(identifikacnyPredmet.Platnost),
                TypIdentifikacnehoPredmetu = identifikacnyPredmet.TypIdentifikacnehoPredmetu == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(identifikacnyPredmet.TypIdentifikacnehoPredmetu),
            };
        }

        public static ZPrKod FromEHealthJruzType(this EHealth.Xsd.Jruz.KodZPr kodZPr)
        {
            if (kodZPr == null)
                return null;

            // KodZPr1 is copied as the code. Both Platnost and PozastaveniePlatnosti go through
            // the Platnost overload, so a suspension is represented as just another Od/Do period.
            return new ZPrKod
            {
                Kod = kodZPr.KodZPr1,
                Platnost = kodZPr.Platnost == null ? null : FromEHealthJruzType(kodZPr.Platnost),
                PozastaveniePlatnosti = kodZPr.PozastaveniePlatnosti == null ? null : FromEHealthJruzType(kodZPr.PozastaveniePlatnosti),
                ZdravotnickaOdbornost = kodZPr.ZdravotnickaOdbornost == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(kodZPr.ZdravotnickaOdbornost),
            };
        }

        public static IdSubjektu FromEHealthJruzType(this EHealth.Xsd.SocialnePoistenie.ID id)
        {
            if (id == null)
                return null;

            // IdentifierValue becomes Id. A missing IdentifierType leaves TypId null instead of
            // failing, which is how IDs without a type still appear among the other identifiers of
            // a person.
            return new IdSubjektu
            {
                Id = id.IdentifierValue,
                TypId = id.IdentifierType == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(id.IdentifierType),
            };
        }

        public static ZPrOdbornaSposobilost FromEHealthJruzType(this EHealth.Xsd.Jruz.OdbornaSposobilost odbornaSposobilost)
        {
            if (odbornaSposobilost == null)
                return null;

            // Each of the four coded fields is optional on its own, so any subset may be null in
            // the result; only Platnost is a period.
            return new ZPrOdbornaSposobilost()
            {
                LegislativnyPredpis = odbornaSposobilost.LegislativnyPredpis == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(odbornaSposobilost.LegislativnyPredpis),
                Platnost = odbornaSposobilost.Platnost == null ? null : FromEHealthJruzType(odbornaSposobilost.Platnost),
                Povolanie = odbornaSposobilost.Povolanie == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(odbornaSposobilost.Povolanie),
                SpecifikaciaOdboru = odbornaSposobilost.SpecifikaciaOdboru == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(odbornaSposobilost.SpecifikaciaOdboru),
                ZdravotnickaOdbornost = odbornaSposobilost.ZdravotnickaOdbornost == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(odbornaSposobilost.ZdravotnickaOdbornost),
            };
        }

        public static OsobneUdaje FromEHealthJruzType(this EHealth.Xsd.Jruz.PersonData personData)
        {
            if (personData == null)
                return null;
            // SingleOrDefault yields null for no match, the entry for one match, and throws
            // InvalidOperationException when two entries carry the birth-number code. The ?.
            // guards let null entries, and entries without IdentifierType, pass through the filter
            // without throwing; they just don't match. A null ID array also gives null.
            var birthNumber = personData.ID?.Where(x => x?.IdentifierType?.codeValue == BirthNumberJruzId).SingleOrDefault();
            // Remains null unless a matching entry was found, so RodneCislo is absent rather than
            // empty for people without a birth-number ID.
            BirthNumber? birthNo = null;
            if (birthNumber != null)
            {
                // Only IdentifierValue is kept; the entry's type is implied by the constant it
                // matched.
                birthNo = new BirthNumber(birthNumber.IdentifierValue);
            }

            // IneIdentifikatory uses the negated filter, so the two fields split ID between them.
            // Example: ID holds a birth-number entry and one other; RodneCislo comes from the
            // first and IneIdentifikatory holds one IdSubjektu. A null entry has a null codeValue,
            // which differs from the constant, so it lands in IneIdentifikatory as a null element.
            // Every list falls back to an empty list when its source array is null.
            return new OsobneUdaje
            {
                FyzickaOsoba = personData.PhysicalPerson == null ? null : FromEHealthJruzType(personData.PhysicalPerson),
                RodneCislo = birthNo,
                Adresy = personData.PhysicalAddress?.Select(physicalAddress => FromEHealthJruzType(physicalAddress))?.ToList() ?? new List<AdresaOsoby>(),
                IneIdentifikatory = personData?.ID?.Where(x => x?.IdentifierType?.codeValue != BirthNumberJruzId)?.Select(id => FromEHealthJruzType(id))?.ToList() ?? new List<IdSubjektu>(),
                InternetovaAdresa = personData.InternetAddress?.Select(email => FromEHealthJruzType(email))?.ToList() ?? new List<InternetovaAdresa>(),
                TelefonneCisla = personData.TelephoneAddress?.Select(phone => FromEHealthJruzType(phone))?.ToList() ?? new List<TelefonneCislo>(),
                KontaktnaOsoba = personData.KontaktnaOsoba == null ? null : FromEHealthJruzType(personData.KontaktnaOsoba),
            };
        }

        public static FyzickaOsoba FromEHealthJruzType(this EHealth.Xsd.Jruz.PhysicalPerson person)
        {
            if (person == null)
                return null;

            // Ethnicity and Nationality elements go straight to FromEHealthJruzCv, which
            // dereferences its argument, so a null element there throws. The other lists use
            // overloads that turn a null element into a null list entry.
            return new FyzickaOsoba
            {
                AlternativeName = person.AlternativeName,
                Confession = person.Confession,
                Etnika = person.Ethnicity?.Select(ethnicity => FromEHealthJruzCv(ethnicity))?.ToList() ?? new List<JruzCodingSchemeEntry>(),
                MenoOsoby = person.PersonName?.Select(name => FromEHealthJruzType(name))?.ToList() ?? new List<MenoOsoby>(),
                NarodenieOsoby = person.Birth == null ? null : FromEHealthJruzType(person.Birth),
                Narodnosti = person.Nationality?.Select(nationality => FromEHealthJruzCv(nationality))?.ToList() ?? new List<JruzCodingSchemeEntry>(),
                Pohlavie = person.Sex == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(person.Sex),
                PravneSposobilosti = person.PravnaSposobilost?.Select(sposobilost => FromEHealthJruzType(sposobilost))?.ToList() ?? new List<PravnaSposobilostOsoby>(),
                PribuzneOsoby = person.RelatedPerson?.Select(relative => FromEHealthJruzType(relative))?.ToList() ?? new List<PribuznaOsoba>(),
                RodinnyStav = person.MaritalStatus == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(person.MaritalStatus),
                SmrtOsoby = person.Death == null ? null : FromEHealthJruzType(person.Death),
                ZakonniZastupcovia = person.ZakonnyZastupca?.Select(zastupca => FromEHealthJruzType(zastupca))?.ToList() ?? new List<ZakonnyZastupca>(),
            };
        }

        public static ZakonnyZastupca FromEHealthJruzType(this EHealth.Xsd.Jruz.ZakonnyZastupca zastupca)
        {
            if (zastupca == null)
                return null;

            // Zastupca is the representative's identifier converted to IdSubjektu. Just the
            // reference is carried, not the representative's personal data.
            return new ZakonnyZastupca
            {
                Platnost = zastupca.Platnost == null ? null : FromEHealthJruzType(zastupca.Platnost),
                TypZastupcu = zastupca.TypZakonnehoZastupcu == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(zastupca.TypZakonnehoZastupcu),
                Zastupca = zastupca.ID == null ? null : FromEHealthJruzType(zastupca.ID),
            };
        }

        public static SmrtOsoby FromEHealthJruzType(this EHealth.Xsd.Jruz.Death death)
        {
            if (death == null)
                return null;

            // The Specified flag decides whether DateOfDeath counts: when it is false the result
            // is null whatever DateOfDeath holds, so absence is never mistaken for a real date.
            return new SmrtOsoby
            {
                DateOfDeath = death.DateOfDeathSpecified ? (DateTime?)death.DateOfDeath : null,
                PlaceOfDeath = death.PlaceOfDeath == null ? null : FromEHealthJruzType(death.PlaceOfDeath),
                Status = death.status,
            };
        }

        public static PribuznaOsoba FromEHealthJruzType(this EHealth.Xsd.SocialnePoistenie.RelatedPerson relative)
        {
            if (relative == null)
                return null;

            // Only an identifier and the relation code are kept; the relative is not expanded into
            // a full person record.
            return new PribuznaOsoba
            {
                Id = relative.ID == null ? null : FromEHealthJruzType(relative.ID),
                TypPribuzenstva = relative.TypeOfRelation == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(relative.TypeOfRelation),
            };
        }

        public static PravnaSposobilostOsoby FromEHealthJruzType(this EHealth.Xsd.Jruz.PravnaSposobilostOsoby sposobilost)
        {
            if (sposobilost == null)
                return null;

            // RozsahObmedzenia is copied as is, while the capacity type code and its validity
            // period stay null when absent.
            return new PravnaSposobilostOsoby
            {
                Platnost = sposobilost.Platnost == null ? null : FromEHealthJruzType(sposobilost.Platnost),
                RozsahObmedzenia = sposobilost.RozsahObmedzenia,
                TypPravnejSposobiosti = sposobilost.TypPravnejSposobilosti == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(sposobilost.TypPravnejSposobilosti),
            };
        }

        public static NarodenieOsoby FromEHealthJruzType(this EHealth.Xsd.Jruz.Birth birth)
        {
            if (birth == null)
                return null;

            // Same Specified rule as for death: DateOfBirthSpecified false gives a null
            // DateOfBirth. The place of birth uses the Miesto overload.
            return new NarodenieOsoby
            {
                DateOfBirth = birth.DateOfBirthSpecified ? (DateTime?)birth.DateOfBirth : null,
                PlaceOfBirth = birth.PlaceOfBirth == null ? null : FromEHealthJruzType(birth.PlaceOfBirth),
            };
        }

        public static Miesto FromEHealthJruzType(this EHealth.Xsd.Jruz.Miesto miesto)
        {
            if (miesto == null)
                return null;

            // Here County feeds Kraj, whereas the address mapping sends County to Okres and Region
            // to Kraj, so match these fields by the initializer pairs, not by name.
            return new Miesto
            {
                Kraj = miesto.County == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(miesto.County),
                Krajina = miesto.Country == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(miesto.Country),
                Samosprava = miesto.Municipality == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(miesto.Municipality),
            };
        }

        public static MenoOsoby FromEHealthJruzType(this EHealth.Xsd.Jruz.PersonName name)
        {
            if (name == null)
                return null;

            // GivenName is copied into a new list of strings. FamilyName and GivenFamilyName take
            // Value from each element, so family names "A" and "B" give Priezvisko ["A", "B"], and
            // a null element throws NullReferenceException.
            return new MenoOsoby
            {
                FormattedName = name.FormattedName,
                KrstneMeno = name.GivenName?.ToList() ?? new List<string>(),
                LegalName = name.LegalName,
                IneMeno = name.OtherName,
                PreferovaneKrstneMeno = name.PreferredGivenName,
                Priezvisko = name.FamilyName?.Select(familyName => familyName.Value)?.ToList() ?? new List<string>(),
                RodnePriezvisko = name.GivenFamilyName?.Select(familyName => familyName.Value)?.ToList() ?? new List<string>(),
            };
        }

        public static AdresaOsoby FromEHealthJruzType(this EHealth.Xsd.Jruz.PhysicalAddress physicalAddress)
        {
            if (physicalAddress == null)
                return null;

            // Field names differ between the two sides (District feeds Oblast, BuildingNumber
            // feeds PopisneCislo, PropertyRegistrationNumber feeds RegistracneCisloPozemku), so
            // check each pair before renaming either side. Free-text parts are copied as they are,
            // and coded parts go through FromEHealthJruzCv.
            return new AdresaOsoby
            {
                AddressLine = physicalAddress.AddressLine,
                BuildingIndex = physicalAddress.BuildingIndex,
                Okres = physicalAddress.County == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(physicalAddress.County),
                Krajina = physicalAddress.Country == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(physicalAddress.Country),
                NazovUlice = physicalAddress.StreetName,
                Oblast = physicalAddress.District,
                PopisneCislo = physicalAddress.BuildingNumber,
                Kraj = physicalAddress.Region == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(physicalAddress.Region),
                RegistracneCisloPozemku = physicalAddress.PropertyRegistrationNumber,
                Obec = physicalAddress.Municipality == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(physicalAddress.Municipality),
                TypAdresy = physicalAddress.TypAdresy == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(physicalAddress.TypAdresy),
                Unit = physicalAddress.Unit,
            };
        }

        public static ZPrRegistraciaVKomore FromEHealthJruzType(this EHealth.Xsd.Jruz.RegistraciaVKomore registracia)
        {
            if (registracia == null)
                return null;

            // Platnost and Pozastavenie both become periods, and RegistracneCislo becomes an
            // IdSubjektu, so the registration number keeps its identifier type code.
            return new ZPrRegistraciaVKomore()
            {
                DovodDocasnehoPozastaveniaRegistracie = registracia.DovodDocasnehoPozastaveniaRegistracie == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(registracia.DovodDocasnehoPozastaveniaRegistracie),
                DovodUkonceniaRegistracie = registracia.DovodUkonceniaRegistracie == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(registracia.DovodUkonceniaRegistracie),
                Komora = registracia.Komora == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(registracia.Komora),
                Platnost = registracia.Platnost == null ? null : FromEHealthJruzType(registracia.Platnost),
                Povolanie = registracia.Povolanie == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(registracia.Povolanie),
                Pozastavenie = registracia.Pozastavenie == null ? null : FromEHealthJruzType(registracia.Pozastavenie),
                RegistracneCislo = registracia.RegistracneCislo == null ? null : FromEHealthJruzType(registracia.RegistracneCislo),
            };
        }

        public static ZPrTituly FromEHealthJruzType(this EHealth.Xsd.Jruz.TitulyZPr tituly)
        {
            if (tituly == null)
                return null;

            // All three title lists are independent, and each becomes an empty list when its
            // source array is missing.
            return new ZPrTituly
            {
                ProfTitulZPrPodlaOs = tituly.ProfTitulZPrPodlaOS?.Select(titul => FromEHealthJruzCv(titul))?.ToList() ?? new List<JruzCodingSchemeEntry>(),
                TitulPredMenomZPr = tituly.TitulPredMenomZPr?.Select(titul => FromEHealthJruzCv(titul))?.ToList() ?? new List<JruzCodingSchemeEntry>(),
                TitulZaMenomZPr = tituly.TitulZaMenomZPr?.Select(titul => FromEHealthJruzCv(titul))?.ToList() ?? new List<JruzCodingSchemeEntry>(),
            };
        }

        public static ZPrPravnyVztahSubjekt FromEHealthJruzType(this EHealth.Xsd.Jruz.PravnyVztahZPr_Subjekt vztah)
        {
            if (vztah == null)
                return null;

            // Id goes through the ID overload, while PracovnyUvazok is copied unconverted. Null
            // elements in VykonavanaPraca become null list entries, because that overload returns
            // null for null.
            return new ZPrPravnyVztahSubjekt
            {
                Id = vztah.ID == null ? null : FromEHealthJruzType(vztah.ID),
                Platnost = vztah.Platnost == null ? null : FromEHealthJruzType(vztah.Platnost),
                PracovnyUvazok = vztah.PracovnyUvazok,
                TypPravnehoVztahu = vztah.TypPravnehoVztahu == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(vztah.TypPravnehoVztahu),
                VykonavanePrace = vztah.VykonavanaPraca?.Select(praca => FromEHealthJruzType(praca))?.ToList() ?? new List<VykonavanaPraca>(),
                ZaradenieDoEvidPoctu = vztah.ZaradenieDoEvidPoctu == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(vztah.ZaradenieDoEvidPoctu),
            };
        }

        public static VykonavanaPraca FromEHealthJruzType(this EHealth.Xsd.Jruz.VykonavanaPraca praca)
        {
            if (praca == null)
                return null;

            // CleneniePracovnehoUvazkuSpecified false gives null, so an unset share is not read as
            // a zero share.
            return new VykonavanaPraca
            {
                CleneniePracovnehoUvazku = praca.CleneniePracovnehoUvazkuSpecified ? (decimal?)praca.CleneniePracovnehoUvazku : null,
                Funkcia = praca.Funkcia == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(praca.Funkcia),
                IdOupzs = praca.IdOUPZS == null ? null : (JruzEntity?)JruzEntityFromEHealthJruzType(praca.IdOUPZS),
                MiestoVykonu = praca.MiestoVykonu == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(praca.MiestoVykonu),
                Platnost = praca.Platnost == null ? null : FromEHealthJruzType(praca.Platnost),
                PoskytovanieZSvOdbore = praca.PoskytovanieZSvOdbore == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(praca.PoskytovanieZSvOdbore),
                Povolanie = praca.Povolanie == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(praca.Povolanie),
                ZdravotnickaOdbornost = praca.ZdravotnickaOdbornost == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(praca.ZdravotnickaOdbornost),
            };
        }

        public static ZPrZmluvnyVztahOupzsZp FromEHealthJruzType(this EHealth.Xsd.Jruz.ZmluvnyVztahZPr_OUPZS_ZP vztah)
        {
            if (vztah == null)
                return null;

            // LekarskeMiesto follows the same Specified rule and becomes null when the flag is
            // false.
            return new ZPrZmluvnyVztahOupzsZp
            {
                IdOupzs = vztah.IdOUPZS == null ? null : (JruzEntity?)JruzEntityFromEHealthJruzType(vztah.IdOUPZS),
                IdZp = vztah.IdZP == null ? null : (JruzEntity?)JruzEntityFromEHealthJruzType(vztah.IdZP),
                LekarskeMiesto = vztah.LekarskeMiestoSpecified ? (decimal?)vztah.LekarskeMiesto : null,
                PozastaveniePlatnosti = vztah.PozastaveniePlatnosti == null ? null : FromEHealthJruzType(vztah.PozastaveniePlatnosti),
            };
        }

        public static PrijimatelZs FromEHealthJruzType(this EHealth.Xsd.Jruz.PrijimatelZS prijimatelZs)
        {
            // There is no null check on prijimatelZs, so callers must pass an instance. A missing
            // KontaktneUdaje block leaves Adresa and InternetovaAdresa null and TelefonneCisla
            // empty. The null test inside the ZmluvnyLekar lambda is needed because that overload
            // dereferences its argument; with the test, null doctors stay null entries.
            return new PrijimatelZs
            {
                IdPrZs = prijimatelZs.IdPrZS == null ? null : (JruzEntity?)JruzEntityFromEHealthJruzType(prijimatelZs.IdPrZS),
                OsobneUdaje = prijimatelZs.PersonData == null ? null : FromEHealthJruzType(prijimatelZs.PersonData),
                IdentifikacnePredmety = prijimatelZs.IdentifikacnyPredmetPrZS?.Select(identPredmet => FromEHealthJruzType(identPredmet))?.ToList() ?? new List<IdentifikacnyPredmet>(),
                Adresa = prijimatelZs.KontaktneUdaje?.PhysicalAddress == null ? null : FromEHealthJruzType(prijimatelZs.KontaktneUdaje.PhysicalAddress),
                InternetovaAdresa = prijimatelZs.KontaktneUdaje?.InternetAddress == null ? null : FromEHealthJruzType(prijimatelZs.KontaktneUdaje.InternetAddress),
                TelefonneCisla = prijimatelZs.KontaktneUdaje?.TelephoneAddress?.Select(number => FromEHealthJruzType(number))?.ToList() ?? new List<TelefonneCislo>(),
                ZdravotnePoistenie = prijimatelZs.ZdravotnePoistenie == null ? null : FromEHealthJruzType(prijimatelZs.ZdravotnePoistenie),
                ZmluvniLekari = prijimatelZs.ZmluvnyLekar?.Select(zmluvnyLekar => zmluvnyLekar == null ? null : (PrZsZmluvnyLekar)FromEHealthJruzType(zmluvnyLekar))?.ToList() ?? new List<PrZsZmluvnyLekar>(),
            };
        }

        public static PrZsZmluvnyLekar FromEHealthJruzType(this EHealth.Xsd.Jruz.ZmluvnyLekar lekar)
        {
            // Dereferences lekar without a check, so a non-null argument is required. The
            // ZdravotnickaOdbornost code is stored under the name IdSpecializacia.
            return new PrZsZmluvnyLekar
            {
                IdZPr = lekar.IdZPr == null ? null : (JruzEntity?)JruzEntityFromEHealthJruzType(lekar.IdZPr),
                IdOupzs = lekar.IdOUPZS == null ? null : (JruzEntity?)JruzEntityFromEHealthJruzType(lekar.IdOUPZS),
                IdSpecializacia = lekar.ZdravotnickaOdbornost == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(lekar.ZdravotnickaOdbornost),
                Platnost = lekar.Platnost == null ? null : FromEHealthJruzType(lekar.Platnost),
            };
        }

        public static ZdravotnePoistenie FromEHealthJruzType(this EHealth.Xsd.Jruz.ZdravotnePoistenie poistenie)
        {
            // There is no null check on poistenie. The only caller here tests it first.
            // EuropskyPreukazZP and IdPoistencaZP elements are dereferenced directly, so their
            // elements must be non-null. KodZP and NazovZP yield null when absent. Payer elements
            // get the same null test as doctors because the PlatitelZP overload does not guard.
            // UhradenePoistneSpecified false gives null, so an unset flag is not read as false.
            return new ZdravotnePoistenie
            {
                DatumRegistracie = poistenie.DatumRegistracie,
                DovodUkonceniaZdravotnehoPoistenia = poistenie.DovodUkonceniaZdrPoistenia == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(poistenie.DovodUkonceniaZdrPoistenia),
                EuropskePreukazyZp = poistenie.EuropskyPreukazZP?.Select(epzp => JruzEntityFromEHealthJruzType(epzp))?.ToList() ?? new List<JruzEntity>(),
                IdentifikatorPobockyZp = poistenie.IdPobockaZP == null ? null : (JruzEntity?)JruzEntityFromEHealthJruzType(poistenie.IdPobockaZP),
                IdentifikatoryPoistencaZdravotnejPoistovne = poistenie.IdPoistencaZP?.Select(idpoi => idpoi.Value)?.ToList() ?? new List<string>(),
                KodZdravotnejPoistovne = poistenie.KodZP?.IdentifierValue,
                NazovZdravotnejPoistovne = poistenie.NazovZP?.Value,
                PlatiteliaZp = poistenie.PlatitelZP?.Select(platitelZp => platitelZp == null ? null : (PlatitelZp)FromEHealthJruzType(platitelZp))?.ToList() ?? new List<PlatitelZp>(),
                Platnost = poistenie.Platnost == null ? null : FromEHealthJruzType(poistenie.Platnost),
                PreukazZp = poistenie.PreukazZP == null ? null : (JruzEntity?)JruzEntityFromEHealthJruzType(poistenie.PreukazZP),
                TypZdravotnehoPoistenia = poistenie.TypZdrPoistenia == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(poistenie.TypZdrPoistenia),
                UhradenePoistne = poistenie.UhradenePoistneSpecified ? (bool?)poistenie.UhradenePoistne : null,
            };
        }

        public static PlatitelZp FromEHealthJruzType(this EHealth.Xsd.Jruz.PlatitelZP platitleZp)
        {
            // Only IDPlatitela's IdentifierValue is kept, and it is null when IDPlatitela is
            // missing; the identifier's type is dropped.
            return new PlatitelZp
            {
                IdPlatitela = platitleZp.IDPlatitela?.IdentifierValue,
                Platnost = platitleZp.Platnost == null ? null : FromEHealthJruzType(platitleZp.Platnost),
                TypPlatitela = platitleZp.TypPlatitelaZP == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(platitleZp.TypPlatitelaZP),
            };
        }

        public static InternetovaAdresa FromEHealthJruzType(this EHealth.Xsd.Jruz.InternetAddress email)
        {
            // Does not check email for null. The PersonData mapping passes InternetAddress
            // elements straight in, so a null element there throws NullReferenceException.
            return new InternetovaAdresa
            {
                Address = email.Address,
                DsigKeyInfo = email.DsigKeyInfo,
            };
        }

        public static TelefonneCislo FromEHealthJruzType(this EHealth.Xsd.Jruz.TelephoneAddress number)
        {
            // Every part of the number uses Number?., so a missing Number gives a TelefonneCislo
            // whose number fields are all null, and only TypCisla can be set.
            return new TelefonneCislo
            {
                TypCisla = number.TelephoneType == null ? null : (JruzCodingSchemeEntry?)FromEHealthJruzCv(number.TelephoneType),
                AreaCityCode = number.Number?.AreaCityCode,
                Extension = number.Number?.Extension,
                FormattedNumber = number.Number?.FormattedNumber,
                InternationalCountryCode = number.Number?.InternationalCountryCode,
                NationalNumber = number.Number?.NationalNumber,
                SubscriberNumber = number.Number?.SubscriberNumber,
            };
        }
    }
}
