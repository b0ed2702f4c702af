/*
 * Converts between the library's Api contact-data objects and the generated XML types aliased as
 * Kontaktje, in both directions. The To methods build request objects from Api objects by nesting
 * the identifier, coding-scheme entry, address and name conversions. Those for stored records also
 * stamp the EhrSystem UID read from EHealthClient.GlobalConfiguration. The From methods rebuild
 * Api objects from response types. A coded value travels as a JruzCodingSchemeEntry whose version
 * is written with ToString on the way out and parsed back as an int on the way in; optional
 * children are converted only when present, while record identifiers must be present.
 */
using System;
using SelroLor.EHealth.Api;
using Kontaktje = SelroLor.EHealth.Xsd.KontaktneUdaje;

namespace SelroLor.EHealth.Extensions
{
    /// <summary>
    /// Every method here is an extension method. The overloads named ToEHealthKontaktneUdajeType
    /// are told apart only by the Api type of their argument, and the From overloads only by the
    /// generated type they take.
    /// </summary>
    internal static class KontaktneUdajeExtensions
    {
       #region Extensions 

       /// <summary>
       /// Builds a JruzExtId from the root OID and the extension value of an II identifier. root
       /// must not be null, because its oid is read directly. Every From method for a stored record
       /// uses this to read RcId.
       /// </summary>
       public static JruzExtId JruzExtIdFromEHealthKontaktneUdajeType(this Kontaktje.II ii)
         {
           return new JruzExtId(ii.root.oid, ii.extension);

         }

       /// <summary>
       /// Builds the same identifier as an entity, passing null for the two extra constructor
       /// arguments so that only OID and value are carried. Used for Autor, IdZdrPrac and
       /// IdPracovnika.
       /// </summary>
       public static JruzEntity JruzEntityFromEHealthKontaktneUdajeType(this Kontaktje.II ii)
       {
         return new JruzEntity(ii.root.oid, ii.extension, null, null);
       }


       public static JruzCodingSchemeEntry FromEHealthKontaktneUdajeCv(this Kontaktje.CV cv)
       {

         // codingSchemeVersion is text, and TryParse never throws: it leaves version at 0 when the
         // text is null, empty or not an integer. So "2" gives 2, but "2.1" gives 0.
         int.TryParse(cv.codingSchemeVersion, out int version);

         return new JruzCodingSchemeEntry(cv.codingScheme.oid, cv.codeValue, cv.displayName,version );
       }

       /// <summary>
       /// Reverse of JruzEntityFromEHealthKontaktneUdajeType: Value becomes the extension and Oid
       /// the root. Nothing else the entity holds is written.
       /// </summary>
       public static Kontaktje.II ToEHealthKontaktneUdajeType(this JruzEntity jruzEntity)

       {
         return  new Kontaktje.II{extension = jruzEntity.Value, root = new Kontaktje.OID{oid = jruzEntity.Oid}};

       }

       /// <summary>
       /// Same shape for JruzExtId, used to send a record's ExtIdZaznamu as RcId.
       /// </summary>
       public static Kontaktje.II ToEHealthKontaktneUdajeType(this JruzExtId jruzExtId)
       {
         return new Kontaktje.II { extension = jruzExtId.Value, root = new Kontaktje.OID { oid = jruzExtId.Oid } };
       }



        // Kodované položky

       public static Kontaktje.IdPolozkaCiselnikaType ToEHealthKontaktneUdajeIdPolozkaCiselnikaType(this JruzCodingSchemeEntry jruzCodingSchemeEntry)
         {
           // Wraps the coded entry in the outer IdPolozkaCiselnikaType element used by the address
           // fields and leaves the inner mapping to ToEHealthKontaktneUdajeIdPolozkaCiselnika.
           return new Kontaktje.IdPolozkaCiselnikaType
           {
             IdPolozkaCiselnika = jruzCodingSchemeEntry.ToEHealthKontaktneUdajeIdPolozkaCiselnika()
           };
         }

       public static JruzCodingSchemeEntry? FromEHealthKontaktneUdajeIdPolozkaCiselnikaType(this Kontaktje.IdPolozkaCiselnikaType idPolotkaCiselnikaType)
       {
         var idPolozkaCiselnika = idPolotkaCiselnikaType.IdPolozkaCiselnika;
         // A wrapper with no inner IdPolozkaCiselnika yields null rather than an entry, so callers
         // get null both for a missing element and for an empty one.
         return idPolozkaCiselnika?.FromEHealthKontaktneUdajeIdPolozkaCiselnika();
       }


        public static Kontaktje.IdPolozkaCiselnika ToEHealthKontaktneUdajeIdPolozkaCiselnika(this JruzCodingSchemeEntry jruzCodingSchemeEntry)
        {
          // The version goes out as its ToString text, which the From methods parse back with
          // int.TryParse. A version of 3 is sent as "3" and read back as 3.
          return new Kontaktje.IdPolozkaCiselnika
          {
            codingScheme = new Kontaktje.OID
            {
              oid = jruzCodingSchemeEntry.Oid
            },
            codeValue = jruzCodingSchemeEntry.Value,
            displayName = jruzCodingSchemeEntry.DisplayName,
            codingSchemeVersion = jruzCodingSchemeEntry.Version.ToString()
          };
        }




       public static JruzCodingSchemeEntry FromEHealthKontaktneUdajeIdPolozkaCiselnika(this Kontaktje.IdPolozkaCiselnika idPolotkaCiselnika)
       {
         // Same parsing rule as in FromEHealthKontaktneUdajeCv: a missing or unparsable version
         // becomes 0.
         int.TryParse(idPolotkaCiselnika.codingSchemeVersion, out int version);

         return new JruzCodingSchemeEntry(idPolotkaCiselnika.codingScheme.oid, idPolotkaCiselnika.codeValue, idPolotkaCiselnika.displayName, version);
       }


       /// <summary>
       /// Contact-type codes use their own pair of generated types. This mirrors the
       /// IdPolozkaCiselnikaType wrapper, with IdPolozkaCiselnikaTypKontaktuType as the inner
       /// element.
       /// </summary>
       public static Kontaktje.IdPolozkaCiselnikaTypKontaktu ToEHealthKontaktneUdajeTypKontaktu(this JruzCodingSchemeEntry jruzCodingSchemeEntry)
       {
         return new Kontaktje.IdPolozkaCiselnikaTypKontaktu
         {
           IdPolozkaCiselnika = jruzCodingSchemeEntry.ToEHealthKontaktneUdajeTypKontaktuType()
         };
       }



       public static JruzCodingSchemeEntry? FromEHealthKontaktneUdajeTypKontaktu(this Kontaktje.IdPolozkaCiselnikaTypKontaktu idPolotkaCiselnika)
       {
         var idPolozkaCiselnika = idPolotkaCiselnika.IdPolozkaCiselnika;
         // Returns null when the wrapper holds no inner element, just as
         // FromEHealthKontaktneUdajeIdPolozkaCiselnikaType does.
         return idPolozkaCiselnika?.FromEHealthKontaktneUdajeTypKontaktuType();
       }



       public static Kontaktje.IdPolozkaCiselnikaTypKontaktuType ToEHealthKontaktneUdajeTypKontaktuType
         (this JruzCodingSchemeEntry jruzCodingSchemeEntry)
       {
            // Copies the coded entry field for field, exactly as
            // ToEHealthKontaktneUdajeIdPolozkaCiselnika does, but produces the contact-type
            // element.
            return new Kontaktje.IdPolozkaCiselnikaTypKontaktuType
         {
           codingScheme = new Kontaktje.OID
           {
             oid = jruzCodingSchemeEntry.Oid
           },
           codeValue = jruzCodingSchemeEntry.Value,
           displayName = jruzCodingSchemeEntry.DisplayName,
           codingSchemeVersion = jruzCodingSchemeEntry.Version.ToString()
         };
       }


       public static JruzCodingSchemeEntry FromEHealthKontaktneUdajeTypKontaktuType(this Kontaktje.IdPolozkaCiselnikaTypKontaktuType idPolotkaCiselnika)
       {
         // Version text that does not parse as an int becomes 0.
         int.TryParse(idPolotkaCiselnika.codingSchemeVersion, out int version);

         return new JruzCodingSchemeEntry(idPolotkaCiselnika.codingScheme.oid, idPolotkaCiselnika.codeValue, idPolotkaCiselnika.displayName, version);
       }


       public static Kontaktje.AdresaOsoby_v4 ToEHealthKontaktneUdajeType(this Adresa adresa)
        {
          // Maps the four coded address parts through the IdPolozkaCiselnikaType wrapper, leaving
          // each null when absent; the Api SamospravnyKraj is sent as UzemnospravnaJednotka.
          // Street and house number are copied as plain text.
          return new Kontaktje.AdresaOsoby_v4
          {
            Ulica = adresa.Ulica,
            CisloPopisne = adresa.CisloPopisne,
            Krajina = adresa.Krajina?.ToEHealthKontaktneUdajeIdPolozkaCiselnikaType(),
            Mesto = adresa.Mesto?.ToEHealthKontaktneUdajeIdPolozkaCiselnikaType(),
            PSC = adresa.Psc?.ToEHealthKontaktneUdajeIdPolozkaCiselnikaType(),
            UzemnospravnaJednotka = adresa.SamospravnyKraj?.ToEHealthKontaktneUdajeIdPolozkaCiselnikaType()
          };
        }

        public static Kontaktje.InformacieOPacientovi_v4 ToEHealthKontaktneUdajeType(
            this InformacieOPacientovi info)
        {
          // EhrSystem comes from the global configuration, not from the argument: when EhSystemUid
          // is null, the ?? throws ArgumentException and nothing is returned. IdZaznamuSpecified
          // follows the XmlSerializer Specified convention and is true only when IdZaznamu is set,
          // so a record without IdZaznamu is sent without that element. ExtIdZaznamu must not be
          // null, because its conversion reads Value and Oid directly.
          return new Kontaktje.InformacieOPacientovi_v4
            {
              EhrSystem = EHealthClient.GlobalConfiguration.EhSystemUid?.ToEHealthKontaktneUdajeType() ?? throw new ArgumentException("Nie je vyplnené EhrSystem UID."),
              RcId = info.ExtIdZaznamu.ToEHealthKontaktneUdajeType(),
              AdresaPacienta = info.Adresa?.ToEHealthKontaktneUdajeType(),
              Poznamka = info.Poznamka,
              EmailPacienta = info.KontaktneInformacie?.Email,
              TelefonPacienta = info.KontaktneInformacie?.Telefon,
              IdZaznamu = info.IdZaznamu,
              IdZaznamuSpecified = info.IdZaznamu != null
            };
        }

        public static Kontaktje.CeleMenoOsoby ToEHealthKontaktneUdajeType(
            this CeleMenoOsoby meno)
        {
          return new Kontaktje.CeleMenoOsoby
          {
                KrstneMeno = meno.KrstneMeno,
                Priezvisko = meno.Priezvisko
          };

        }

        public static Kontaktje.KontaktnaOsoba_v4 ToEHealthKontaktneUdajeType(
            this KontaktnaOsoba kontaktnaOsoba)
        {
            
          // Same EhrSystem and IdZaznamuSpecified rules as for patient information. The contact
          // type goes through the TypKontaktu wrapper, and email and telephone stay null when
          // KontaktneInformacie is absent.
          return new Kontaktje.KontaktnaOsoba_v4
            {
              EhrSystem = EHealthClient.GlobalConfiguration.EhSystemUid?.ToEHealthKontaktneUdajeType() ?? throw new ArgumentException("Nie je vyplnené EhrSystem UID."),
              RcId = kontaktnaOsoba.ExtIdZaznamu.ToEHealthKontaktneUdajeType(),
              Meno = kontaktnaOsoba.CeleMenoOsoby?.ToEHealthKontaktneUdajeType(),
              TypKontaktu = kontaktnaOsoba.TypKontaktu?.ToEHealthKontaktneUdajeTypKontaktu(),
              Email = kontaktnaOsoba.KontaktneInformacie?.Email,
              Telefon = kontaktnaOsoba.KontaktneInformacie?.Telefon,
              Poznamka = kontaktnaOsoba.Poznamka,
              IdZaznamu = kontaktnaOsoba.IdZaznamu,
              IdZaznamuSpecified = kontaktnaOsoba.IdZaznamu != null
           };
        }

        public static Kontaktje.PreferovanyZdravotnickyPracovnik_v4 ToEHealthKontaktneUdajeType(
            this PreferovanyZdravotnickyPracovnik preferovanyZdravotnickyPracovnik)
        {
          // Address parts use the IdPolozkaCiselnikaType wrapper, but ZdravotnickaOdbornost is
          // written as a bare IdPolozkaCiselnika to fit the generated property. A missing global
          // EhSystemUid throws ArgumentException here as well.
          return new Kontaktje.PreferovanyZdravotnickyPracovnik_v4
            {
              EhrSystem = EHealthClient.GlobalConfiguration.EhSystemUid?.ToEHealthKontaktneUdajeType() ?? throw new ArgumentException("Nie je vyplnené EhrSystem UID."),
              RcId = preferovanyZdravotnickyPracovnik.ExtIdZaznamu.ToEHealthKontaktneUdajeType(),
              Adresa = preferovanyZdravotnickyPracovnik.Adresa?.ToEHealthKontaktneUdajeType(),
              MenoAPriezvisko =
                          preferovanyZdravotnickyPracovnik.CeleMenoOsoby?.ToEHealthKontaktneUdajeType(),
              Email = preferovanyZdravotnickyPracovnik.KontaktneInformacie?.Email,
              Telefon = preferovanyZdravotnickyPracovnik.KontaktneInformacie?.Telefon,
              Poznamka = preferovanyZdravotnickyPracovnik.Poznamka,
              IdPracovnika = preferovanyZdravotnickyPracovnik.IdPracovnika?.ToEHealthKontaktneUdajeType(),
              Kod = preferovanyZdravotnickyPracovnik.Kod,
              UdajePZS = preferovanyZdravotnickyPracovnik.UdajePzs?.ToEHealthKontaktneUdajeType(),
              IdZaznamu = preferovanyZdravotnickyPracovnik.IdZaznamu,
              IdZaznamuSpecified = preferovanyZdravotnickyPracovnik.IdZaznamu != null,
              ZdravotnickaOdbornost = preferovanyZdravotnickyPracovnik.ZdravotnickaOdbornost?.ToEHealthKontaktneUdajeIdPolozkaCiselnika()
            };
        }

      public static Kontaktje.UdajePZS ToEHealthKontaktneUdajeType(this UdajePzs udajePzs)
        {
          // Copies code and name; the optional activity type is sent as a bare IdPolozkaCiselnika.
          return new Kontaktje.UdajePZS
          {
            Kod = udajePzs.Kod,
            DruhOdbornejCinnosti = udajePzs.DruhOdbornejCinnosti?.ToEHealthKontaktneUdajeIdPolozkaCiselnika(),
            Nazov = udajePzs.Nazov
          };
        }


        public static Kontaktje.RadenieKontaktnychOsob ToEHealthKontaktneUdajeType(
            this RadenieKontaktnychOsob radenie)
        {
          // ZoradenieVzostupne is true only for TypRadenia.Vzostupne; every other value is sent as
          // false.
          return new Kontaktje.RadenieKontaktnychOsob
            {
              AtributRadenia = radenie.RaditPodla.ToEHealthKontaktneUdajeType(),
              ZoradenieVzostupne = radenie.TypRadenia == TypRadenia.Vzostupne
            };
        }

        public static Kontaktje.RadenieKontaktnychOsobAtributRadenia ToEHealthKontaktneUdajeType(
            this AtributRadeniaKontaktnychOsob atributRadenia)
        {
            // Only DatumVytvorenia has a counterpart in the generated enum, and any other
            // attribute throws ArgumentOutOfRangeException. A sort attribute added to the Api enum
            // therefore needs a new case here.
            switch (atributRadenia)
            {
              case AtributRadeniaKontaktnychOsob.DatumVytvorenia:
                return Kontaktje.RadenieKontaktnychOsobAtributRadenia.DatumVytvorenia;
              default:
                throw new ArgumentOutOfRangeException(nameof(atributRadenia), atributRadenia, null);
            }
        }

        public static Kontaktje.RadeniePreferovanychZprac ToEHealthKontaktneUdajeType(
            this RadenieZdravotnickychPracovnikov radenie)
        {
          // Same ascending rule as for contact persons: only TypRadenia.Vzostupne gives true.
          return new Kontaktje.RadeniePreferovanychZprac
            {
              AtributRadenia = radenie.RaditPodla.ToEHealthKontaktneUdajeType(),
              ZoradenieVzostupne = radenie.TypRadenia == TypRadenia.Vzostupne
            };
        }

        public static Kontaktje.RadeniePreferovanychZpracAtributRadenia ToEHealthKontaktneUdajeType(
            this AtributRadeniaZdravotnickychPracovnikov atributRadenia)
        {
            // As for contact persons, any attribute other than DatumVytvorenia throws
            // ArgumentOutOfRangeException.
            switch (atributRadenia)
            {
              case AtributRadeniaZdravotnickychPracovnikov.DatumVytvorenia:
                return Kontaktje.RadeniePreferovanychZpracAtributRadenia.DatumVytvorenia;
              default:
                throw new ArgumentOutOfRangeException(nameof(atributRadenia), atributRadenia, null);
            }
        }

        public static Kontaktje.Strankovanie ToEHealthKontaktneUdajeType(this Strankovanie strankovanie)
        {
          // Passes the record index and page size through unchanged; no range check is made here.
          return new Kontaktje.Strankovanie
            {
              indexZaznamu = strankovanie.Index,
              velkostStranky = strankovanie.VelkostStranky
            };
        }



        public static KontaktneUdajeZmluvnyLekar FromEHealthKontaktneUdajeType(this Kontaktje.ZmluvnyLekar_v4 lekar)
        {
          // Coded fields arrive as CV values and are read with FromEHealthKontaktneUdajeCv, so a
          // missing or non-numeric version becomes 0. IdZdrPrac keeps only its OID and extension,
          // and the address parts are plain text.
          return new KontaktneUdajeZmluvnyLekar
          {
            CisloOrientacne = lekar.CisloOrientacne,
            CisloPopisne = lekar.CisloPopisne,
            DruhOdbornejCinnosti = lekar.DruhOdbornejCinnosti?.FromEHealthKontaktneUdajeCv(),
            Email = lekar.Email,
            Autor = lekar.Autor,
            IdZdrPrac = lekar.IdZdrPrac?.JruzEntityFromEHealthKontaktneUdajeType(),
            KodOupzs = lekar.KodOUPZS,
            KodZPr = lekar.KodZPr,
            Kraj = lekar.Kraj,
            Meno = lekar.Meno,
            Mesto = lekar.Mesto,
            NazovOupzs = lekar.NazovOUPZS,
            NazovPzs = lekar.NazovPZS,
            Okres = lekar.Okres,
            Priezvisko = lekar.Priezvisko,
            Psc = lekar.PSC,
            Stat = lekar.Stat,
            Telefon = lekar.Telefon,
            Ulica = lekar.Ulica,
            DatumZaznamenania = lekar.DatumZaznamenania,
            ZdravotnickaOdbornost = lekar.ZdravotnickaOdbornost?.FromEHealthKontaktneUdajeCv()


            };

        }

        public static Api.PreferovanyZdravotnickyPracovnik FromEHealthKontaktneUdajeType(
            this Kontaktje.PreferovanyZdravotnickyPracovnik_v4 zpr)
        {
          // RcId must be present. KontaktneInformacie is always created, even when email and
          // telephone are both null. LenNaCitanie becomes null when the response marks it as not
          // specified, rather than taking the generated field's default of false.
          return new PreferovanyZdravotnickyPracovnik
            {
              ExtIdZaznamu = zpr.RcId.JruzExtIdFromEHealthKontaktneUdajeType(),
              Adresa = zpr.Adresa?.FromEHealthKontaktneUdajeType(),
              Autor = zpr.Autor?.JruzEntityFromEHealthKontaktneUdajeType(),
              CeleMenoOsoby = zpr.MenoAPriezvisko?.FromEHealthKontaktneUdajeType(),
              DatumZaznamenania = zpr.DatumZaznamenania,
              IdPracovnika = zpr.IdPracovnika?.JruzEntityFromEHealthKontaktneUdajeType(),
              IdZaznamu = zpr.IdZaznamu,
              Kod = zpr.Kod,
              KontaktneInformacie =
                          new KontaktneInformacie
                    {
                       Email = zpr.Email,
                       Telefon = zpr.Telefon
                    },
              LenNaCitanie = zpr.LenNaCitanieSpecified ? zpr.LenNaCitanie : (bool?)null,
              Poznamka = zpr.Poznamka,
              UdajePzs = zpr.UdajePZS?.FromEHealthKontaktneUdajeType(),
              ZdravotnickaOdbornost = zpr.ZdravotnickaOdbornost?.FromEHealthKontaktneUdajeCv()
            };
        }

        public static UdajePzs FromEHealthKontaktneUdajeType(this Kontaktje.UdajePZS udajePzs)
        {
          // The activity type comes back from a CV value, with the version-to-0 rule of
          // FromEHealthKontaktneUdajeCv.
          return new UdajePzs
            {
              DruhOdbornejCinnosti = udajePzs.DruhOdbornejCinnosti?.FromEHealthKontaktneUdajeCv(),
              Kod = udajePzs.Kod,
              Nazov = udajePzs.Nazov
            };
        }

        public static CeleMenoOsoby FromEHealthKontaktneUdajeType(this Kontaktje.CeleMenoOsoby meno)
        {
          return new CeleMenoOsoby
            {
              KrstneMeno = meno.KrstneMeno,
              Priezvisko = meno.Priezvisko
            };
        }


        public static Adresa FromEHealthKontaktneUdajeType(this Kontaktje.AdresaOsoby_v4 adresa)
        {
          // Reverse of the address conversion: UzemnospravnaJednotka comes back as
          // SamospravnyKraj, and a coded part whose wrapper is empty comes back as null.
          return new Adresa
          {
            CisloPopisne = adresa.CisloPopisne,
            Krajina = adresa.Krajina?.FromEHealthKontaktneUdajeIdPolozkaCiselnikaType(),
            Mesto = adresa.Mesto?.FromEHealthKontaktneUdajeIdPolozkaCiselnikaType(),
            Psc = adresa.PSC?.FromEHealthKontaktneUdajeIdPolozkaCiselnikaType(),
            SamospravnyKraj = adresa.UzemnospravnaJednotka?.FromEHealthKontaktneUdajeIdPolozkaCiselnikaType(),
            Ulica = adresa.Ulica
          };
        }


        public static InformacieOPacientovi FromEHealthKontaktneUdajeType(this Kontaktje.InformacieOPacientovi_v4 info)
        {
          // DatumZaznamenania and LenNaCitanie become null when their Specified flags are false,
          // so the generated fields' default values are not returned as data. The patient-specific
          // email and telephone fields go into a KontaktneInformacie that is always created.
          return new InformacieOPacientovi
            {
              ExtIdZaznamu = info.RcId.JruzExtIdFromEHealthKontaktneUdajeType(),
              Adresa = info.AdresaPacienta?.FromEHealthKontaktneUdajeType(),
              Autor = info.Autor?.JruzEntityFromEHealthKontaktneUdajeType(),
              DatumZaznamenania = info.DatumZaznamenaniaSpecified ? info.DatumZaznamenania : (DateTime?)null,
              IdZaznamu = info.IdZaznamu,
              KontaktneInformacie = new KontaktneInformacie
                    {
                        Email = info.EmailPacienta,
                        Telefon = info.TelefonPacienta
                    },
              LenNaCitanie = info.LenNaCitanieSpecified ? info.LenNaCitanie : (bool?)null,
              Poznamka = info.Poznamka
            };
        }

        public static KontaktnaOsoba FromEHealthKontaktneUdajeType(
            this Kontaktje.KontaktnaOsoba_v4 osoba)
        {
          // Follows the same pattern as patient information. TypKontaktu is unwrapped through the
          // contact-type wrapper and is null when the wrapper is absent or empty.
          return new KontaktnaOsoba
            {
              ExtIdZaznamu = osoba.RcId.JruzExtIdFromEHealthKontaktneUdajeType(),
              Autor = osoba.Autor?.JruzEntityFromEHealthKontaktneUdajeType(),
              CeleMenoOsoby = osoba.Meno?.FromEHealthKontaktneUdajeType(),
              DatumZaznamenania = osoba.DatumZaznamenaniaSpecified ? osoba.DatumZaznamenania : (DateTime?)null,
              IdZaznamu = osoba.IdZaznamu,
              KontaktneInformacie = new KontaktneInformacie
                    {
                        Email = osoba.Email,
                        Telefon = osoba.Telefon
                    },
              LenNaCitanie = osoba.LenNaCitanieSpecified ? osoba.LenNaCitanie : (bool?)null,
              Poznamka = osoba.Poznamka,
              TypKontaktu =  osoba.TypKontaktu?.FromEHealthKontaktneUdajeTypKontaktu()
            };
        }

        #endregion
    }
}
