/*
 * Builds small DRG workbooks with EPPlus and log files in a temp folder for each test instance. It
 * then checks how DrgFileParser finds a sheet's header and rows, and how Cleaner moves old logs
 * into a zip named by their month. Both DRG tests use the same limits for empty rows and columns.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Ionic.Zip;
using OfficeOpenXml;
using SelroLor.Utils.DrgParser;
using Xunit;

namespace SelroLor.Utils.Tests
{
    /// <summary>DRG spreadsheets and the log clean-up, on files in a temp folder.</summary>
    public class FileJobsTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "files-" + Guid.NewGuid().ToString("N"));

        public FileJobsTests() => Directory.CreateDirectory(_dir);

        public void Dispose() => Directory.Delete(_dir, true);

        [Fact]
        public void DrgTablesAreReadFromEverySheetWithTheirHeader()
        {
            var file = Path.Combine(_dir, "drg.xlsx");
            using (var package = new ExcelPackage(new FileInfo(file)))
            {
                var sheet = package.Workbook.Worksheets.Add("DRG");
                // The table starts at B2, after an empty first row and column, and the expected
                // header is still Kód and Názov.
                sheet.Cells[2, 2].Value = "Kód";
                sheet.Cells[2, 3].Value = "Názov";
                sheet.Cells[3, 2].Value = "A01A";
                sheet.Cells[3, 3].Value = "Transplantácia pečene";
                sheet.Cells[4, 2].Value = "B02B";
                sheet.Cells[4, 3].Value = "Kraniotómia";
                package.Save();
            }

            var table = DrgFileParser.ParseDrgTables(file, new TableParsingOptions { MaxEmptyRowsLimit = 5, MaxEmptyColumnsLimit = 3 }).Single();

            Assert.Equal(new[] { "Kód", "Názov" }, table.Header.Cells.Select(c => c.Title));
            // Empty cells read as null are left out before joining, so each expected string lists
            // only the filled cells.
            Assert.Equal(new[] { "A01A|Transplantácia pečene", "B02B|Kraniotómia" },
                table.Rows.Select(r => string.Join("|", r.Cells.Where(c => c.Value != null).Select(c => c.Value))));
        }

        [Fact]
        public void DrgRowWithALongGapDoesNotCutTheColumnsOfLaterRows()
        {
            var file = Path.Combine(_dir, "drg-sparse.xlsx");
            using (var package = new ExcelPackage(new FileInfo(file)))
            {
                var sheet = package.Workbook.Worksheets.Add("DRG");
                var header = new[] { "Kód", "Názov", "Váha", "Dĺžka", "Min", "Max", "Poznámka" };
                for (var c = 0; c < header.Length; c++) sheet.Cells[1, c + 1].Value = header[c];
                // Row 2 has only its first cell, followed by six empty cells, which is more than
                // the MaxEmptyColumnsLimit of 3; row 3 is full.
                sheet.Cells[2, 1].Value = "A01A";
                var full = new[] { "B02B", "Kraniotómia", "1,5", "4", "2", "9", "bez poznámky" };
                for (var c = 0; c < full.Length; c++) sheet.Cells[3, c + 1].Value = full[c];
                package.Save();
            }

            var table = DrgFileParser.ParseDrgTables(file, new TableParsingOptions { MaxEmptyRowsLimit = 5, MaxEmptyColumnsLimit = 3 }).Single();

            // The header keeps all seven cells, and row 3 is expected in full, so the gap in row 2
            // narrows neither.
            Assert.Equal(7, table.Header.Cells.Length);
            Assert.Equal(new[] { "A01A", "B02B|Kraniotómia|1,5|4|2|9|bez poznámky" },
                table.Rows.Select(r => string.Join("|", r.Cells.Where(c => c.Value != null).Select(c => c.Value))));
        }

        [Fact]
        public void CleanerArchivesOldLogsByMonth()
        {
            var old = Path.Combine(_dir, "old.log");
            var fresh = Path.Combine(_dir, "fresh.log");
            File.WriteAllText(old, "old");
            File.WriteAllText(fresh, "fresh");
            // Only old.log is back-dated, to March 2020; fresh.log keeps the current write time.
            var written = new DateTime(2020, 3, 15, 10, 0, 0);
            File.SetLastWriteTime(old, written);

            var cleaner = new Cleaner("logs", _dir, "*.log", 0, 30);
            // Polls HasFinishedAll every 100 ms for at most 100 rounds, about 10 s, before
            // asserting it.
            for (var i = 0; i < 100 && !cleaner.HasFinishedAll; i++) Thread.Sleep(100);

            Assert.True(cleaner.HasFinishedAll);
            // The archive name starts with the year and month of the back-dated write time,
            // 2020-03, and exactly one file may match.
            var archive = Directory.GetFiles(_dir, "2020-03.*.zip").Single();
            using (var zip = ZipFile.Read(archive))
            {
                Assert.Equal(new[] { "old.log" }, zip.Entries.Select(e => e.FileName));
            }

            // The archived log is expected to be gone from the folder, while the recent one stays.
            Assert.False(File.Exists(old));
            Assert.True(File.Exists(fresh));
        }
    }
}
