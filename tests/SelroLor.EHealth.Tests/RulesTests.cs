using System;
using System.Linq;
using SelroLor.EHealth.Api;
using Xunit;

namespace SelroLor.EHealth.Tests
{
    /// <summary>The rules the jobs rest on: birth numbers, the OID maps, error messages.</summary>
    public class RulesTests
    {
        [Theory]
        [InlineData("900101/1239", 1990, 1, 1)]    // ten digits: 1900s from 54, 2000s below
        [InlineData("905101/1233", 1990, 1, 1)]    // a woman: month + 50
        [InlineData("052101/1238", 2005, 1, 1)]    // issued after 2004: month + 20
        [InlineData("057101/1232", 2005, 1, 1)]    // a woman, after 2004: month + 70
        [InlineData("530101/123", 1953, 1, 1)]     // nine digits: before 1954
        public void BirthNumberGivesTheBirthDate(string value, int year, int month, int day)
        {
            var birthNumber = new BirthNumber(value);
            Assert.Equal(new DateTime(year, month, day), birthNumber.BirthDate);
            Assert.Equal(value.Replace("/", ""), birthNumber.NormalizedValue);
        }

        [Fact]
        public void BirthNumberChecks()
        {
            Assert.Equal("EHC-10103", Assert.Throws<EhException>(() => new BirthNumber("12ab")).EhError.Code);
            Assert.Equal("EHC-10104", new BirthNumber("9001011235", checkValidity: true).Error.Code);
            Assert.True(new BirthNumber("9001011239", checkValidity: true).IsValid);
            Assert.Equal("900101/1239", new BirthNumber("9001011239").Value);
            // A letter in the check-digit place is a wrong check digit, not a crash.
            Assert.Equal("EHC-10104", new BirthNumber("900101123A", checkValidity: true).Error.Code);
        }

        [Fact]
        public void ParseReadsBackWhatToStringWrites()
        {
            var extId = JruzExtId.OdborneVysetrenie("V-2021-0001");
            Assert.Equal(extId, JruzExtId.Parse(extId.ToString()));
            Assert.True(Env.Specialization.EqualsStrict(JruzCodingSchemeEntry.Parse(Env.Specialization.ToString())));
            Assert.Equal(Env.Doctor, JruzEntity.Parse(Env.Doctor.ToString()));
            var birthNumber = new BirthNumber("900101/1239");
            Assert.Equal(birthNumber, BirthNumber.Parse(birthNumber.ToString()));
        }

        [Fact]
        public void EveryOidMapsBackToItsType()
        {
            // Two types may share one OID; every OID the client writes must still be read back.
            foreach (var pair in OidConstants.OidFromJruzType.Where(p => p.Key != JruzType.Unspecified))
                Assert.NotEqual(JruzType.Unspecified, OidConstants.GetJruzTypeFromOid(pair.Value));
            Assert.Equal(JruzType.DovodPravocnejNeschopnosti, OidConstants.GetJruzTypeFromOid("1.3.158.00165387.100.10.265"));
        }

        [Fact]
        public void ReferralIdIsWrittenAndReadUnderItsOwnName()
        {
            // Like its sibling ids (IdPotvrdeniaDPN, ...), the referral id is the root element of its own name.
            var xml = Env.Xml(new Xsd.Dpn.IdOdporucaniaNaVysetrenie { extension = "VL-1" });
            Assert.StartsWith("<IdOdporucaniaNaVysetrenie ", xml);
            Assert.Equal(Env.Xml(new Xsd.Ockovanie.IdOdporucaniaNaVysetrenie { extension = "VL-1" }), xml);
            Assert.StartsWith("<IdOdporucaniaNaVysetrenie ", Env.Xml(new Xsd.Vysetrenia.IdOdporucaniaNaVysetrenie { extension = "VL-1" }));
            using (var reader = new System.IO.StringReader(xml))
                Assert.Equal("VL-1", ((Xsd.Dpn.IdOdporucaniaNaVysetrenie)new System.Xml.Serialization.XmlSerializer(typeof(Xsd.Dpn.IdOdporucaniaNaVysetrenie)).Deserialize(reader)).extension);
        }

        [Fact]
        public void AbuseTypeWithoutSchemeVersionIsSkippedAndTheEntryStillRead()
        {
            var entry = new Xsd.EhrExtract.ENTRY
            {
                items = new Xsd.EhrExtract.ITEM[]
                {
                    new Xsd.EhrExtract.ELEMENT { archetype_id = "CEN-EN13606-ENTRY.Abuzy_zivotospravy.v2/at0004",
                        value = new Xsd.EhrExtract.CV { codingScheme = new Xsd.EhrExtract.OID { oid = "1.3.158.00165387.100.10.1" }, codeValue = "1" } },
                    new Xsd.EhrExtract.ELEMENT { archetype_id = "CEN-EN13606-ENTRY.Abuzy_zivotospravy.v2/at0003",
                        value = new Xsd.EhrExtract.SIMPLE_TEXT { originalText = "Fajčí" } }
                }
            };

            var abuzus = Helpers.SocialnaAnamnezaHelper.ParseAbuzusEntry(entry);

            Assert.Equal(default(JruzCodingSchemeEntry), abuzus.TypAbuz);
            Assert.Equal("Fajčí", abuzus.Poznamka);
        }

        [Fact]
        public void ErrorMessagesAreFormattedFromTheirCode()
        {
            var error = EhErrorManager.GetErrorFromCode("EHC-30403", "E100001", "Pacient neexistuje");
            Assert.Equal("Odpoveď zo servera NCZI sa vrátila s chybou s kódom E100001. Podrobnosti: Pacient neexistuje", error.Message);
            Assert.Contains("{0}", EhErrorManager.GetErrorFromCode("EHC-30403").Message);
            Assert.Equal(EhErrorManager.GetErrorMessage("unknown"), EhErrorManager.GetErrorFromCode("EHC-00000").Message);
        }
    }
}
