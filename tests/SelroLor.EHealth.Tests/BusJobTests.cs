/*
 * Covers bus jobs in two halves per test. First a request object is built, initialized with a
 * token through Sent, and its message class and body XML are inspected. Then a signed-in client
 * gets an answer queued for the matching RequestType, and the async call is awaited through its
 * Completed event by Answered. Several tests feed the extract produced by Sent back as the answer,
 * so the write serialization and the read parsing are checked as a round trip. The last test
 * switches mocking off in the shared global configuration; the "client" collection keeps xUnit
 * from running these tests in parallel with others in that collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Events;
using SelroLor.EHealth.Params;
using SelroLor.EHealth.Requests;
using Xunit;
using Jruz = SelroLor.EHealth.Xsd.Jruz;

namespace SelroLor.EHealth.Tests
{
    /// <summary>
    /// Jobs 2–9 and 11 on the service bus, which can't be reached here: each is shown by the
    /// request the client builds (the request class, Initialize with the stand-in token) and by the
    /// answer taken through the client's mock path, raising the job's completed event.
    /// </summary>
    [Collection("client")]
    public class BusJobTests
    {
        /// <summary>The message class and the body the request puts in the eHtalk message.</summary>
        private static (string Class, string Body) Sent(EhRequestCore request)
        {
            // Initialize is called before RequestEhTalkMessage is read; job 5 shows the token's
            // assertion then appears inside the body.
            request.Initialize(Env.Token());
            var message = request.RequestEhTalkMessage;
            Assert.Equal("2.0", message.EnvelopeVersion);
            // Only the first element of the body data is returned, as outer XML, together with the
            // header's message class.
            return (message.Header.MessageInfo.Class, message.Body.Data.Any[0].OuterXml);
        }

        /// <summary>
        /// subscribe receives a handler to attach to the job's completed event, and call starts the
        /// request and returns its Guid; the task completes with the event args once raised.
        /// </summary>
        private static Task<RequestCompletedEventArgs<T>> Answered<T>(Action<Action<RequestCompletedEventArgs<T>>> subscribe, Func<Guid> call) =>
            Env.Completed(subscribe, call);

        /// <summary>
        /// Every field is filled so job 4 can compare each one after the write-and-read round trip.
        /// </summary>
        private static OdborneVysetrenie Exam() => new OdborneVysetrenie
        {
            Id = JruzExtId.OdborneVysetrenie("V-2021-0001"),
            Performer = new HealthProfessionalInformations(Env.Doctor, Env.Department, Env.Specialization, null),
            DatumACasVysetrenia = new DateTime(2021, 3, 5, 10, 30, 0),
            NazovVysetrenia = "Kontrola",
            Anamneza = "Bez ťažkostí.",
            Dispenzarizacia = true,
            Popis = new Popis { Typ = PopisTyp.PlainText, Text = "Objektívne bez nálezu." },
            Odporucanie = "Kontrola o rok.",
            Medikacie = new List<Medikacia> { new Medikacia { Popis = "Paralen 500 mg pri bolesti" } }
        };

        [Fact]
        public async Task Job2_JruzLookupsAreAnsweredAndTheIdentifierCached()
        {
            // The request is built directly from department, specialization and input, so checking
            // what is sent needs no signed-in client.
            var (messageClass, body) = Sent(new DajZPrRequest(Env.Department, Env.Specialization, new DajZPrVstup { IdZPr = Env.Doctor, Aktualnost = new DateTime(2021, 3, 5) }));
            Assert.Equal("DajZPr_v1", messageClass);
            Assert.Contains(Env.ZPr, body);
            // The asked-for freshness date goes out with the lookup.
            Assert.Contains("2021-03-05", body);

            var client = await Env.SignedInClientAsync();
            // The place of birth is coded with country and county scheme OIDs; the asserts below
            // check the client maps these codes to Krajina and Kraj.
            client.AddMockResponseXmlString(RequestType.DajZPr, Env.Answer(Env.Xml(new Jruz.DajZPr_Response
            {
                ZdravotnickyPracovnik = new Jruz.ZdravotnickyPracovnik
                {
                    IdZPr = new Jruz.IdZPr { extension = Env.ZPr, root = new Jruz.OID { oid = Env.Doctor.Oid } },
                    PersonData = new Jruz.PersonData { PhysicalPerson = new Jruz.PhysicalPerson { Birth = new Jruz.Birth { PlaceOfBirth = new Jruz.Miesto
                    {
                        Country = new Xsd.SocialnePoistenie.IdPolozkaCiselnikaCountry { codeValue = "703", codingScheme = new Jruz.OID { oid = OidConstants.OidKrajinaOsn }, codingSchemeVersion = "1" },
                        County = new Xsd.SocialnePoistenie.IdPolozkaCiselnikaCounty { codeValue = "SK010", codingScheme = new Jruz.OID { oid = OidConstants.OidSamospravnyKraj }, codingSchemeVersion = "1" }
                    } } } }
                }
            })));
            // The lambda adapts the event's (sender, args) signature to the one-argument handler
            // Answered passes in.
            var zpr = await Answered<DajZPrVystup>(h => client.DajZPrCompleted += (s, e) => h(e), () => client.DajZPrAsync(new DajZPrVstup { IdZPr = Env.Doctor }));
            Assert.Equal(Env.Doctor, zpr.Response.ZdravotnickyPracovnik.IdZPr);
            var placeOfBirth = zpr.Response.ZdravotnickyPracovnik.OsobneUdaje.FyzickaOsoba.NarodenieOsoby.PlaceOfBirth;
            Assert.Equal("703", placeOfBirth.Krajina?.Value);
            Assert.Equal("SK010", placeOfBirth.Kraj?.Value);

            client.AddMockResponseXmlString(RequestType.DajJruzIdentifikator, Env.Answer(Env.Xml(new Jruz.DajJRUZIdentifikator_Response { Id = new Jruz.II { extension = "C7654321" } })));
            var id = await Answered<DajJruzIdentifikatorVystup>(h => client.DajJruzIdentifikatorCompleted += (s, e) => h(e), () => client.DajJruzIdentifikatorZPrAsync("A76543001"));
            Assert.Equal(JruzEntity.ZPr("C7654321"), id.Response.Identifikator);
            // The cache now returns the same entity for the asked-for number with no further
            // answer queued, so the lookup result was stored.
            Assert.Equal(JruzEntity.ZPr("C7654321"), await client.DataProvider.GetJruzEntityFromCacheAsync(JruzType.ZdravotnickyPracovnik, "A76543001"));
        }

        [Fact]
        public async Task Job3_SickNoteIsWrittenAndReadBack()
        {
            // A certificate with a diagnosis, a note and one permitted outing window, each checked
            // after reading back.
            var dpn = new PotvrdenieDocasnejPraceneschopnosti
            {
                Id = JruzExtId.PotvrdenieDocasnejPraceneschopnosti("DPN-1"),
                Performer = new HealthProfessionalInformations(Env.Doctor, Env.Department, Env.Specialization, null),
                DatumVystavenia = new DateTime(2021, 3, 5),
                NeschopnyPraceOd = new DateTime(2021, 3, 4),
                Diagnoza = new DpnDiagnoza { Kod = new JruzCodingSchemeEntry(JruzType.ZoznamDiagnoz, "J06.9", "Akútna infekcia horných dýchacích ciest", 1) },
                Poznamka = "Kľudový režim",
                Vychadzky = new Vychadzky { PovoleneVychadzky = new List<PovolenaVychadzka> { new PovolenaVychadzka { CasOd = new DateTime(2021, 3, 5, 10, 0, 0), CasDo = new DateTime(2021, 3, 5, 12, 0, 0) } } }
            };
            var request = new ZapisPotvrdenieDocasnejPraceneschopnostiRequest(Env.Department, Env.Specialization,
                new ZapisPotvrdenieDocasnejPraceneschopnostiVstup { IdPrZs = JruzEntity.PrZs("1234567890"), PotvrdenieDocasnejPraceneschopnosti = dpn });
            // The body extract is kept and reused below as the service's read answer.
            var (messageClass, extract) = Sent(request);
            Assert.Equal("ZapisPotvrdenieDPN_v1", messageClass);
            Assert.Contains("J06.9", extract);

            // The service answers a read with the extract it stored.
            var client = await Env.SignedInClientAsync();
            client.AddMockResponseXmlString(RequestType.DajPotvrdenieDocasnejPraceneschopnosti, Env.Answer(extract));
            var read = await Answered<DajPotvrdenieDocasnejPraceneschopnostiVystup>(h => client.DajPotvrdenieDocasnejPraceneschopnostiCompleted += (s, e) => h(e),
                () => client.DajPotvrdenieDocasnejPraceneschopnostiAsync(new DajPotvrdenieDocasnejPraceneschopnostiVstup { IdPrZs = JruzEntity.PrZs("1234567890"), IdPotvrdeniaDocasnejPraceneschopnosti = dpn.Id }));
            var back = read.Response.PotvrdenieDocasnejPraceneschopnosti;
            Assert.Equal(dpn.Id, back.Id);
            Assert.Equal(dpn.NeschopnyPraceOd, back.NeschopnyPraceOd);
            Assert.Equal("J06.9", back.Diagnoza.Kod.Value);
            Assert.Equal("Kľudový režim", back.Poznamka);
            // The single outing window's end time survives the round trip.
            Assert.Equal(new DateTime(2021, 3, 5, 12, 0, 0), back.Vychadzky.PovoleneVychadzky.Single().CasDo);

            // A certificate without its id is refused before anything is sent.
            dpn.Id = default(JruzExtId);
            // Sent throws while building the request, before any client exists, and the error code
            // is MissingArgument.
            var missing = Assert.Throws<EhException>(() => Sent(new ZapisPotvrdenieDocasnejPraceneschopnostiRequest(Env.Department, Env.Specialization,
                new ZapisPotvrdenieDocasnejPraceneschopnostiVstup { IdPrZs = JruzEntity.PrZs("1234567890"), PotvrdenieDocasnejPraceneschopnosti = dpn })));
            Assert.Equal(EhErrorCode.MissingArgument, missing.EhError.Code);
        }

        [Fact]
        public async Task Job4_ExamRecordIsWrittenAndReadBack()
        {
            var exam = Exam();
            var (messageClass, extract) = Sent(new ZapisZaznamOVysetreniRequest(Env.Department, Env.Specialization,
                new ZapisZaznamOVysetreniVstup { IdPrZs = JruzEntity.PrZs("1234567890"), ZaznamOVysetreni = exam }));
            Assert.Equal("ZapisZaznamOVysetreni_v7", messageClass);
            // The v7 archetype root in the body goes with the v7 message class asserted above.
            Assert.Contains(ArchetypeRootConstants.ZaznamOOdbornomVysetreniEntryV7, extract);

            var client = await Env.SignedInClientAsync();
            client.AddMockResponseXmlString(RequestType.DajZaznamOVysetreni, Env.Answer(extract));
            var read = await Answered<DajZaznamOVysetreniVystup>(h => client.DajZaznamOVysetreniCompleted += (s, e) => h(e),
                () => client.DajZaznamOVysetreniAsync(new DajZaznamOVysetreniVstup { IdPrZs = JruzEntity.PrZs("1234567890"), IdVysetrenia = exam.Id }));
            // ZaznamOVysetreni is typed more generally, so IsType both checks and narrows it to an
            // exam.
            var back = Assert.IsType<OdborneVysetrenie>(read.Response.ZaznamOVysetreni);
            Assert.Equal(exam.Id, back.Id);
            Assert.Equal(exam.DatumACasVysetrenia, back.DatumACasVysetrenia);
            Assert.Equal(exam.NazovVysetrenia, back.NazovVysetrenia);
            Assert.Equal(exam.Anamneza, back.Anamneza);
            Assert.Equal(true, back.Dispenzarizacia);
            Assert.Equal(exam.Popis.Text, back.Popis.Text);
            Assert.Equal(exam.Odporucanie, back.Odporucanie);
            Assert.Equal("Paralen 500 mg pri bolesti", back.Medikacie.Single().Popis);
            // The performer is read back as the same doctor identifier that was written.
            Assert.Equal(Env.Doctor, back.Performer.HealthProfessional);

            // The service's error answer becomes the client's error (the mock path reports it
            // inside its own EHC-99994).
            client.AddMockResponseXmlString(RequestType.DajZaznamOVysetreni, Env.Answer("", "E100001", "Záznam neexistuje"));
            var refused = await Answered<DajZaznamOVysetreniVystup>(h => client.DajZaznamOVysetreniCompleted += (s, e) => h(e),
                () => client.DajZaznamOVysetreniAsync(new DajZaznamOVysetreniVstup { IdPrZs = JruzEntity.PrZs("1234567890"), IdVysetrenia = exam.Id }));
            // The outer error code comes from the mock path and the client's own error is its
            // inner exception; that error's message includes the service's code.
            Assert.Equal("EHC-99994", ((EhException)refused.Error).EhError.Code);
            var error = ((EhException)refused.Error.InnerException).EhError;
            Assert.Equal("EHC-30403", error.Code);
            Assert.Contains("E100001", error.Message);
        }

        [Fact]
        public async Task Job5_MedicationRecordsAreSearchedAndWritten()
        {
            var patient = JruzEntity.PrZs("1234567890");
            var (messageClass, body) = Sent(new VyhladajMedikacneZaznamyRequest(Env.Department, Env.Specialization,
                new VyhladajMedikacneZaznamyVstup { IdPrZs = patient, AktivnaMedikacia = true, Strankovanie = new Strankovanie(1, 10) }));
            // Contains is used because only part of the message class name is checked.
            Assert.Contains("VyhladajMedikacneZaznamy", messageClass);
            Assert.Contains("AktivnaMedikacia", body);
            // The patient goes out as an eSID, not as the plain identifier.
            Assert.DoesNotContain(">1234567890<", body);
            // An invalidation goes out under its technical message class (the header's Class), as the search and the write do.
            Assert.Equal("ZneplatniMedikacnyZaznam", new ZneplatniMedikacnyZaznamRequest(Env.Department, Env.Specialization, new ZneplatniMedikacnyZaznamVstup()).MessageClassName);

            var client = await Env.SignedInClientAsync();
            // The answer's id root is the medication record OID, so the client can map extension
            // and root to JruzExtId.MedikacnyZaznam("MZ-1").
            client.AddMockResponseXmlString(RequestType.ZapisMedikacnyZaznam, Env.Answer(Env.Xml(new Xsd.Medikacie.ZapisMedikacnyZaznamVystup
            {
                IdMedikacnehoZaznamu = new Xsd.Medikacie.II { extension = "MZ-1", root = new Xsd.Medikacie.OID { oid = JruzExtId.MedikacnyZaznam("MZ-1").Oid } },
                ZapisUspesny = true
            })));
            var written = await Answered<ZapisMedikacnyZaznamVystup>(h => client.ZapisMedikacnyZaznamCompleted += (s, e) => h(e),
                () => client.ZapisMedikacnyZaznamAsync(new ZapisMedikacnyZaznamVstup { IdPrZs = patient, MedikacnyZaznam = new MedikacnyZaznam() }));
            Assert.True(written.Response.ZapisUspesny);
            Assert.Equal(JruzExtId.MedikacnyZaznam("MZ-1"), written.Response.IdMedikacnehoZaznamu);
        }

        [Fact]
        public async Task Job5_DeclinedMedicationIsRecorded()
        {
            var patient = JruzEntity.PrZs("1234567890");
            // The same input is used for the sent request and for the client call below.
            var vstup = new ZapisOdmietnutiaMedikaciaVstup
            {
                IdPacienta = patient, IdPrZs = patient, OdmietnutaMedikacia = JruzEntity.Liek("5402C"),
                Organizacia = Env.Department, PredpisajuciLekar = Env.Doctor, PoznamkaLekara = "Pacient liek odmietol."
            };
            var (messageClass, body) = Sent(new ZapisOdmietnutiaMedikaciaRequest(Env.Department, Env.Specialization, vstup));
            Assert.Equal("ZapisOdmietnutiaMedikacia_v4", messageClass);
            Assert.Contains("5402C", body);
            // The token's assertion goes inside the body.
            Assert.Contains("Assertion", body);

            var client = await Env.SignedInClientAsync();
            client.AddMockResponseXmlString(RequestType.ZapisOdmietnutiaMedikacie, Env.Answer(Env.Xml(new Xsd.Medikacie.ZapisOdmietnutiaMedikaciaVystup_v4
            {
                OdmietnutaMedikacia = new Xsd.Medikacie.II { extension = "OM-1", root = new Xsd.Medikacie.OID { oid = JruzExtId.MedikacnyZaznam().Oid } }
            })));
            var written = await Answered<ZapisOdmietnutiaMedikaciaVystup>(h => client.ZapisOdmietnutiaMedikaciaCompleted += (s, e) => h(e),
                () => client.ZapisOdmietnutiaMedikaciaAsync(vstup));
            Assert.Null(written.Error);
            // The declined medication's id is nested one level deeper, under
            // IdOdmietnutejMedikacie.Id.
            Assert.Equal(JruzExtId.MedikacnyZaznam("OM-1"), written.Response.IdOdmietnutejMedikacie.Id);
        }

        [Fact]
        public async Task Job6_VaccinationsAreSearchedAndWritten()
        {
            var (messageClass, body) = Sent(new VyhladajOckovaniaPacientaRequest(Env.Department, Env.Specialization,
                new VyhladajOckovaniaPacientaVstup { IdPrZs = JruzEntity.PrZs("1234567890"), DatumVykonaniaOd = new DateTime(2021, 1, 1), Strankovanie = new Strankovanie() }));
            Assert.Contains("VyhladajOckovania", messageClass);
            Assert.Contains("2021-01-01", body);

            var client = await Env.SignedInClientAsync();
            // The answer carries only the vaccination id, which the client turns into a
            // vaccination record ext id.
            client.AddMockResponseXmlString(RequestType.ZapisOckovanie, Env.Answer(Env.Xml(new Xsd.Ockovanie.OckovanieID { IdOckovania = "OCK-1" })));
            var written = await Answered<ZapisOckovanieVystup>(h => client.ZapisOckovanieCompleted += (s, e) => h(e),
                () => client.ZapisOckovanieAsync(new ZapisOckovanieVstup { IdPrZs = JruzEntity.PrZs("1234567890"), Ockovanie = new OckovaciZaznam() }));
            Assert.Equal(JruzExtId.ZaznamOOckovani("OCK-1"), written.Response.IdOckovaciehoZaznamu);
        }

        [Fact]
        public async Task Job8_CalendarIsAskedForAndOrdersCreated()
        {
            var (messageClass, body) = Sent(new DajKalendarRequest(Env.Department, Env.Specialization,
                new DajKalendarVstup { IdKalendara = 12, IdZPr = Env.Doctor, IdOupzs = Env.Department }));
            Assert.Contains("DajKalendar", messageClass);
            Assert.Contains(Env.Oupzs, body);
            Assert.Contains("12", body);

            var client = await Env.SignedInClientAsync();
            // One new order state is answered; the client exposes the array as NoveStavyObjednavok
            // under ZmenaStavuObjednavky.
            client.AddMockResponseXmlString(RequestType.VytvorObjednavku, Env.Answer(Env.Xml(new Xsd.Objednania.VytvorObjednavkuResponse
            {
                NovyStavObjednavok = new[] { new Xsd.Objednania.NovyStavObjednavky { IdObjednavky = 501, ExterneId = "OBJ-1" } }
            })));
            // An empty order list is sent, since the queued answer alone decides the result.
            var created = await Answered<VytvorObjednavkuVystup>(h => client.VytvorObjednavkuCompleted += (s, e) => h(e),
                () => client.VytvorObjednavkuAsync(new VytvorObjednavkuVstup { NoveObjednavky = new List<NovaObjednavka>() }));
            var state = created.Response.ZmenaStavuObjednavky.NoveStavyObjednavok.Single();
            Assert.Equal(501, state.IdObjednavky);
            Assert.Equal("OBJ-1", state.ExterneId);
        }

        [Fact]
        public async Task Job7_SummaryEntryIsWrittenAndReadBackConsentIsCached()
        {
            var patient = JruzEntity.PrZs("1234567890");
            var problem = new ZdravotnyProblem
            {
                Id = JruzExtId.PsZdravotnyProblem("ZP-1"),
                Performer = new HealthProfessionalInformations(Env.Doctor, Env.Department, Env.Specialization, null),
                Biohazard = false,
                Diagnoza = new Diagnoza { Kod = new JruzCodingSchemeEntry(JruzType.ZoznamDiagnoz, "I10", "Esenciálna hypertenzia", 1) }
            };
            var (messageClass, extract) = Sent(new ZapisPacientskehoSumaruZdravotneProblemyRequest(Env.Department, Env.Specialization,
                new ZapisPacientskehoSumaruZdravotneProblemyVstup { IdPrZs = patient, ZaznamyZdravotnychProblemov = new List<PacientskySumarZaznamZdravotnehoProblemu> { problem } }));
            Assert.Equal("ZapisPacientskehoSumaruZdravotneProblemy_v2", messageClass);

            var client = await Env.SignedInClientAsync();
            client.AddMockResponseXmlString(RequestType.DajPacientskySumar, Env.Answer(extract));
            var summary = await Answered<DajPacientskySumarVystup>(h => client.DajPacientskySumarCompleted += (s, e) => h(e),
                () => client.DajPacientskySumarAsync(new DajPacientskySumarVstup { IdPrZs = patient }));
            // Single plus IsType checks that exactly one entry came back and that it is a health
            // problem.
            var back = Assert.IsType<ZdravotnyProblem>(Assert.Single(summary.Response.PacientskeSumare));
            Assert.Equal("I10", back.Diagnoza.Kod.Value);
            Assert.Equal(false, back.Biohazard);

            // A coded value that comes without its version is skipped; the rest of the summary is read.
            var device = new PouzivanaZdravotnickaPomocka
            {
                Id = JruzExtId.PsZdravotnickaPomocka("ZP-2"),
                Performer = problem.Performer,
                Druh = new JruzCodingSchemeEntry(OidConstants.OidTriedaZdravotnickejPomocky, "IIb", "Trieda IIb", 1),
                PopisZdravotnickejPomocky = "Inzulínová pumpa"
            };
            var (_, written) = Sent(new ZapisPacientskehoSumaruZdravotneProblemyRequest(Env.Department, Env.Specialization,
                new ZapisPacientskehoSumaruZdravotneProblemyVstup { IdPrZs = patient, ZaznamyZdravotnychProblemov = new List<PacientskySumarZaznamZdravotnehoProblemu> { problem, device } }));
            // The version element is removed only where the IIb code follows it, so only the
            // device's class loses its version and the I10 diagnosis keeps it; for example
            // "<codingSchemeVersion>1</codingSchemeVersion>\n<codeValue>IIb<" becomes
            // "\n<codeValue>IIb<".
            var withoutVersion = Regex.Replace(written, @"<codingSchemeVersion>1</codingSchemeVersion>(\s*<codeValue>IIb<)", "$1");
            // NotEqual proves the pattern matched; otherwise the rest of the test would check an
            // untouched summary.
            Assert.NotEqual(written, withoutVersion);
            client.AddMockResponseXmlString(RequestType.DajPacientskySumar, Env.Answer(withoutVersion));
            var partly = await Answered<DajPacientskySumarVystup>(h => client.DajPacientskySumarCompleted += (s, e) => h(e),
                () => client.DajPacientskySumarAsync(new DajPacientskySumarVstup { IdPrZs = patient }));
            // No error is reported, the problem still reads fully, and the device keeps its
            // description while its Druh is null.
            Assert.Null(partly.Error);
            Assert.Equal("I10", partly.Response.PacientskeSumare.OfType<ZdravotnyProblem>().Single().Diagnoza.Kod.Value);
            var deviceBack = partly.Response.PacientskeSumare.OfType<PouzivanaZdravotnickaPomocka>().Single();
            Assert.Equal("Inzulínová pumpa", deviceBack.PopisZdravotnickejPomocky);
            Assert.Null(deviceBack.Druh);

            // The consent cache starts empty for this patient and type, so the later true results
            // come from the write below.
            Assert.False(client.HasCachedConsent(patient, TypSuhlasu.PacientskySumar));
            client.AddMockResponseXmlString(RequestType.ZapisSuhlasOsobyPrePzs, Env.Answer(Env.Xml(new Xsd.Ezko.IdSuhlasu { suhlasId = 77 })));
            var consent = await Answered<ZapisSuhlasOsobyPrePzsVystup>(h => client.ZapisSuhlasOsobyPrePzsCompleted += (s, e) => h(e),
                () => client.ZapisSuhlasOsobyPrePzsAsync(new ZapisSuhlasOsobyPrePzsVstup { IdPrZs = patient, PrideleneTypySuhlasu = new TypySuhlasuOsoby { PacientskySumar = true, Ockovania = true } }));
            Assert.Equal(77, consent.Response.IdSuhlasu);
            // After the write the cache answers for each granted type and for the granted set, but
            // not for a type that was not granted.
            Assert.True(client.HasCachedConsent(patient, TypSuhlasu.PacientskySumar));
            Assert.True(client.HasCachedConsent(patient, new TypySuhlasuOsoby { PacientskySumar = true, Ockovania = true }));
            Assert.False(client.HasCachedConsent(patient, TypSuhlasu.MedikacnaHistoria));
        }

        [Fact]
        public async Task Job9_MessagesAreListedAndMarkedRead()
        {
            var hpi = new HealthProfessionalInformations(Env.Doctor, Env.Department, Env.Specialization, null);
            // The message id and the doctor's identifier from the professional information both go
            // out in the body.
            var (messageClass, body) = Sent(new ZapisPrecitanieSpravyRequest(Env.Department, Env.Specialization, new ZapisPrecitanieSpravyVstup { IdSpravy = 4711, ZdravotnickyPracovnik = hpi }));
            Assert.Contains("4711", body);
            Assert.Contains(Env.ZPr, body);

            var client = await Env.SignedInClientAsync();
            client.AddMockResponseXmlString(RequestType.DajSpravyPreZdravotnickehoPracovnika, Env.Answer(Env.Xml(new Xsd.Notifikacie.SpravyZoznam_v2
            {
                Sprava = new[] { new Xsd.Notifikacie.DetailSpravy_v2 { IdSpravy = 4711, PredmetSpravy = "Výsledky", TeloSpravy = "Výsledky sú k dispozícii." } }
            })));
            var messages = await Answered<DajSpravyPreZdravotnickehoPracovnikaVystup>(h => client.DajSpravyPreZdravotnickehoPracovnikaCompleted += (s, e) => h(e),
                () => client.DajSpravyPreZdravotnickehoPracovnikaAsync(new DajSpravyPreZdravotnickehoPracovnikaVstup()));
            Assert.Equal("Výsledky", messages.Response.Spravy.Single().PredmetSpravy);

            // An empty answer body is enough for the client to report ZapisUspesny as true.
            client.AddMockResponseXmlString(RequestType.ZapisPrecitanieSpravy, Env.Answer(""));
            var read = await Answered<ZapisPrecitanieSpravyVystup>(h => client.ZapisPrecitanieSpravyCompleted += (s, e) => h(e),
                () => client.ZapisPrecitanieSpravyAsync(new ZapisPrecitanieSpravyVstup { IdSpravy = 4711 }));
            Assert.True(read.Response.ZapisUspesny);
        }

        [Fact]
        public async Task Job11_CovidCertificatesAreFoundButNotDecryptedWithoutCard()
        {
            var client = await Env.SignedInClientAsync();
            // The answer holds only the patient id; the client still gives an empty, not null,
            // certificate list.
            client.AddMockResponseXmlString(RequestType.VyhladajCovidCertifikaty, Env.Answer(Env.Xml(new Xsd.CovidCertifikat.VyhladajCovidCertifikatyResponse
            {
                IdPacienta = new Xsd.CovidCertifikat.IdPrZS { extension = "1234567890" }
            })));
            var found = await Answered<VyhladajCovidCertifikatyVystup>(h => client.VyhladajCovidCertifikatyCompleted += (s, e) => h(e),
                () => client.VyhladajCovidCertifikatyAsync(new VyhladajCovidCertifikatyVstup { IdPacienta = JruzEntity.PrZs("1234567890") }));
            Assert.Equal("1234567890", found.Response.IdPacienta.Value);
            Assert.Empty(found.Response.Certifikaty);

            // The file name has a space and an accented letter, and LocalPath turns the Uri back
            // into the path checked below.
            var file = new Uri(Path.Combine(Env.NewTempDirectory(), "certifikát 1.pdf"));
            // Decrypting needs the doctor's card: with no reader the stand-in refuses and no file is written.
            Assert.Throws<Iam.Client.CryptoController.NoSmartcardReadersException>(() => EHealthClient.WriteCovidCertificateToFile(Convert.ToBase64String(new byte[] { 1, 2, 3 }), file));
            Assert.False(File.Exists(file.LocalPath));
        }

        [Fact]
        public async Task SignedOutClientRefusesToSend()
        {
            // This changes shared global configuration, so the request below is not answered from
            // queued mock responses.
            EHealthClient.GlobalConfiguration.ShouldMockResponses = false;
            var client = new EHealthClient();
            // The refusal is thrown by the call itself, not reported through the completed event,
            // so no Answered wrapper is used; the client is left marked offline.
            var error = Assert.Throws<EhException>(() => client.DajZPrAsync(new DajZPrVstup { IdZPr = Env.Doctor }));
            Assert.Equal("EHC-30205", error.EhError.Code);
            Assert.True(client.IsSystemOffline);
            // The method has no other await; this keeps it an async Task like the other tests.
            await Task.CompletedTask;
        }
    }
}
