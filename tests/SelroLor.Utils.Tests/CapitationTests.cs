/*
 * Writes small insurer files into a temp folder that each test instance creates and deletes. It
 * then checks what CapitationFileParser reads from them: capitated persons from the Dôvera and
 * Union capitation files, leavers from their transfer files, and the wrapped error for a VšZP .xls
 * file. Birth numbers are expected with a slash after the sixth digit.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using SelroLor.Utils.CapitationParser;
using Xunit;

namespace SelroLor.Utils.Tests
{
    public class CapitationTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "capitation-" + Guid.NewGuid().ToString("N"));

        public CapitationTests() => Directory.CreateDirectory(_dir);

        public void Dispose() => Directory.Delete(_dir, true);

        /// <summary>
        /// Writes the lines in Windows-1250, so the Slovak letters in names and headers reach the
        /// parser in that encoding.
        /// </summary>
        private string Write(string name, params string[] lines)
        {
            var path = Path.Combine(_dir, name);
            File.WriteAllLines(path, lines, Encoding.GetEncoding("Windows-1250"));
            return path;
        }

        [Fact]
        public void CapitationFilesOfDoveraAndUnionGiveTheInsuredPersons()
        {
            var dovera = Write("24.csv", "PoistenecMeno;PoistenecPriezvisko;PoistenecRC;Stav",
                "Ján;Novák;8001011234;P", "Eva;Malá;8551011234;O", "Ľubo;Krátky;12345;P");
            // The Union file puts the surname before the first name; the expected result still
            // gives Žofia as FirstName.
            var union = Write("27.csv", "Priezvisko poistenca;Meno poistenca;Rodné číslo", "Šťastná;Žofia;9062151234");

            var doveraEntries = CapitationFileParser.ParseDoveraCapitationFile(dovera).ToList();
            var unionEntry = CapitationFileParser.ParseUnionCapitationFile(union).Single();

            // Only state P is capitated; a birth number too short for the slash is kept as it is.
            Assert.Equal(new[] { "Ján Novák 800101/1234 24", "Ľubo Krátky 12345 24" },
                doveraEntries.Select(x => $"{x.FirstName} {x.LastName} {x.BirthNumber} {x.InsuranceCompanyCode}"));
            Assert.Equal("Žofia Šťastná 906215/1234 27", $"{unionEntry.FirstName} {unionEntry.LastName} {unionEntry.BirthNumber} {unionEntry.InsuranceCompanyCode}");
            // The global CSV separator is put back after the Dôvera file.
            Assert.Equal(",", ServiceStack.Text.CsvConfig.ItemSeperatorString);
        }

        [Fact]
        public void TransferFilesOfDoveraAndUnionGiveTheLeavers()
        {
            // Each Dôvera transfer cell is wrapped as ="…" and the end date is written as day,
            // month, year and time; the expected entry has plain values and 2023-12-31.
            var dovera = Write("24t.csv", "rodnecislo;meno;priezvisko;datumukonceniaPV;nasledujucaZPKod",
                "=\"8001011234\";=\"Ján\";=\"Novák\";=\"31. 12. 2023 0:00:00\";=\"25\"");
            // The Union row has no separate date or next-insurer column, so the expected end date
            // 2024-06-30 and next code 24 both come from the Popis text.
            var union = Write("27t.csv", "Rodné číslo;Meno poistenca;Priezvisko poistenca;Popis",
                "9062151234;Žofia;Šťastná;Ukončenie k 30.6.2024, nová ZP 24");

            var d = CapitationFileParser.ParseDoveraTransfersFile(dovera).Single();
            var u = CapitationFileParser.ParseUnionTransfersFile(union).Single();

            Assert.Equal("Ján Novák 800101/1234 24>25 2023-12-31", $"{d.FirstName} {d.LastName} {d.BirthNumber} {d.PreviousInsuranceCompanyCode}>{d.NextInsuranceCompanyCode} {d.InsuranceEndDate:yyyy-MM-dd}");
            Assert.Equal("Žofia Šťastná 906215/1234 27>24 2024-06-30", $"{u.FirstName} {u.LastName} {u.BirthNumber} {u.PreviousInsuranceCompanyCode}>{u.NextInsuranceCompanyCode} {u.InsuranceEndDate:yyyy-MM-dd}");
        }

        /// <summary>
        /// Assert.Throws&lt;Exception&gt; passes only when the thrown type is exactly Exception,
        /// not a subclass; NoInlining keeps this helper as its own frame on the call stack.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Exception Parse(string dovera, string vszp, string union) =>
            Assert.Throws<Exception>(() => CapitationFileParser.ParseCapitationEntries(dovera, vszp, union));

        [Fact]
        public void VszpXlsFailsAsTheCodeSaysWhenJetIsMissing()
        {
            var dovera = Write("24.csv", "PoistenecMeno;PoistenecPriezvisko;PoistenecRC;Stav", "Ján;Novák;8001011234;P");
            var vszp = Write("25.xls", "not read here");
            var union = Write("27.csv", "Rodné číslo;Meno poistenca;Priezvisko poistenca", "8001011234;Ján;Novák");

            var e = Parse(dovera, vszp, union);
            // The message prefix names insurer 25, which ties the failure to the VšZP file rather
            // than to the other two.
            Assert.StartsWith("Chyba pri spracovaní súboru s kapitáciami poisťovne 25", e.Message);
            Assert.IsType<NotImplementedException>(e.InnerException);
        }
    }
}
