/*
 * Reads the files that three insurers, coded 24, 25 and 27 in the messages, deliver about
 * registered people and about people leaving, and turns them into the common CapitationFileEntry
 * and TransfersFileEntry records. The 24 and 27 files are semicolon-separated text in code page
 * 1250, and the 25 files are legacy Excel sheets read through XlsHandling; in every format,
 * columns are located by their header text. Each per-insurer method first checks the path and
 * extension and throws ArgumentException on failure. The two aggregate methods call all three
 * parsers in the order 24, 25, 27 and wrap any other failure with the insurer code and path. Birth
 * numbers come out with a slash after the sixth character.
 */
using NLog;
using ServiceStack.Text;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SelroLor.Utils.CapitationParser
{
    /// <summary>
    /// Common record that every capitation parser emits. BirthNumber already carries the slash
    /// inserted after six characters. InsuranceCompanyCode is the constant of the insurer whose
    /// file the row came from, not a value read from the file.
    /// </summary>
    public class CapitationFileEntry
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string BirthNumber { get; set; }
        public string InsuranceCompanyCode { get; set; }
    }

    /// <summary>
    /// Holds only static methods. The only state they share is the logger and the process-wide CSV
    /// settings, which ParseDoveraCapitationFile changes for the length of one read.
    /// </summary>
    public class CapitationFileParser
    {
        /// <summary>
        /// Each validation failure and each wrapped exception is logged here. Calls go through ?.
        /// so a null logger only skips the logging.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Concatenates the capitation entries of insurers 24, 25 and 27 in that order and returns
        /// them as an array. The files are read one after another, so a failure in a later file
        /// discards the entries already read from earlier ones; no partial result is returned.
        /// </summary>
        public static IEnumerable<CapitationFileEntry> ParseCapitationEntries(string doveraCsvFile, string vszpXlsFile, string unionCsvFile)
        {
            List<CapitationFileEntry> entries = new List<CapitationFileEntry>();

            try
            {
                entries.AddRange(ParseDoveraCapitationFile(doveraCsvFile));
            }
            catch (ArgumentException e)
            {
                // ArgumentException and its subclasses are rethrown with their stack trace and
                // skip the generic catch, so validation errors already logged by the parser are
                // neither logged twice nor wrapped. An ArgumentOutOfRangeException raised while
                // parsing also leaves here unlogged and unwrapped.
                throw;
            }
            catch (Exception e)
            {
                // Any other failure, such as an unreadable file or an IndexOutOfRangeException
                // from a short CSV line, is logged and rethrown as a plain Exception. Its message
                // names insurer 24 and the path, and its inner exception is the original.
                string message = "Chyba pri spracovaní súboru s kapitáciami poisťovne 24 " + doveraCsvFile + ": " + e.Message;
                Logger?.Error(e, message);
                throw new Exception(message, e);
            }

            try
            {                                
                entries.AddRange(ParseVszpCapitationFile(vszpXlsFile));
            }
            catch (ArgumentException e)
            {
                throw;
            }
            catch (Exception e)
            {
                string message = "Chyba pri spracovaní súboru s kapitáciami poisťovne 25 " + vszpXlsFile + ": " + e.Message;
                Logger?.Error(e, message);
                throw new Exception(message, e);
            }

            try
            {
                entries.AddRange(ParseUnionCapitationFile(unionCsvFile));
            }
            catch (ArgumentException e)
            {
                throw;
            }
            catch (Exception e)
            {
                string message = "Chyba pri spracovaní súboru s kapitáciami poisťovne 27 " + unionCsvFile + ": " + e.Message;
                Logger?.Error(e, message);
                throw new Exception(message, e);
            }

            return entries.ToArray();
        }

        /// <summary>
        /// Same flow as ParseCapitationEntries, for transfer records: insurers 24, 25 and 27 in
        /// that order, ArgumentException passed through, and anything else logged and wrapped with
        /// a message naming the insurer and the transfer file path.
        /// </summary>
        public static IEnumerable<TransfersFileEntry> ParseTransferEntries(string doveraCsvFile, string vszpXlsFile, string unionCsvFile)
        {
            List<TransfersFileEntry> entries = new List<TransfersFileEntry>();

            try
            {
                entries.AddRange(ParseDoveraTransfersFile(doveraCsvFile));
            }
            catch (ArgumentException e)
            {
                throw;
            }
            catch (Exception e)
            {
                string message = "Chyba pri spracovaní súboru s odídencami poisťovne 24 " + doveraCsvFile + ": " + e.Message;
                Logger?.Error(e, message);
                throw new Exception(message, e);
            }

            try
            {
                entries.AddRange(ParseVszpTransfersFile(vszpXlsFile));
            }
            catch (ArgumentException e)
            {
                throw;
            }
            catch (Exception e)
            {
                string message = "Chyba pri spracovaní súboru s odídencami poisťovne 25 " + vszpXlsFile + ": " + e.Message;
                Logger?.Error(e, message);
                throw new Exception(message, e);
            }

            try
            {
                entries.AddRange(ParseUnionTransfersFile(unionCsvFile));
            }
            catch (ArgumentException e)
            {
                throw;
            }
            catch (Exception e)
            {
                string message = "Chyba pri spracovaní súboru s odídencami poisťovne 27 " + unionCsvFile + ": " + e.Message;
                Logger?.Error(e, message);
                throw new Exception(message, e);
            }

            return entries.ToArray();
        }

        // Funkcia na načítanie kapitačnej dávky od Dôvery
        public static IEnumerable<CapitationFileEntry> ParseDoveraCapitationFile(string doveraCsv)
        {
            // Checks run in this order, and each logs and then throws ArgumentException naming the
            // parameter: blank path, missing file, then an extension other than exactly .csv. The
            // comparison is case-sensitive, so a file ending in .CSV is rejected even though it
            // exists.
            if (string.IsNullOrWhiteSpace(doveraCsv))
            {
                Logger?.Error("Nebol zadaný súbor s kapitáciami pre poisťovňu 24.");
                throw new ArgumentException("Nebol zadaný súbor s kapitáciami pre poisťovňu 24.", nameof(doveraCsv));
            }

            if (!File.Exists(doveraCsv))
            {
                string message = "Súbor s kapitáciami pre poisťovňu 24 " + doveraCsv + " nebol nájdený.";
                Logger?.Error(message);
                throw new ArgumentException(message, nameof(doveraCsv));
            }

            if (Path.GetExtension(doveraCsv) != ".csv")
            {
                string message = "Súbor s kapitáciami pre poisťovňu 24 " + doveraCsv + " musí byť vo formáte CSV (prípona .csv).";
                Logger?.Error(message);
                throw new ArgumentException(message, nameof(doveraCsv));
            }

            List<DoveraCsvEntry> entries;
            // The whole file is deserialized into DoveraCsvEntry objects by ServiceStack, which
            // maps columns through the header row, instead of being split by hand as the other CSV
            // readers do.
            using (var stream = File.OpenRead(doveraCsv))
            {
                // The CSV settings are global: the previous ones are put back after this file.
                var separator = CsvConfig.ItemSeperatorString;
                var encoding = CsvSerializer.UseEncoding;
                try
                {
                    // This file is semicolon-separated and encoded in code page 1250. If that code
                    // page is not available to the runtime, Encoding.GetEncoding throws before any
                    // row is read.
                    CsvConfig.ItemSeperatorString = ";";
                    CsvSerializer.UseEncoding = Encoding.GetEncoding("Windows-1250");
                    entries = CsvSerializer.DeserializeFromStream<List<DoveraCsvEntry>>(stream);
                }
                finally
                {
                    CsvConfig.ItemSeperatorString = separator;
                    CsvSerializer.UseEncoding = encoding;
                }
            }

            // Only rows whose State is exactly P are kept; any other value, including an empty
            // one, drops the row. Names are copied as deserialized, and the insurer code is always
            // the constant for 24.
            return entries
                .Where(entry => entry.State == "P")
                .Select(entry => new CapitationFileEntry()
                {
                    FirstName = entry.FirstName,
                    LastName = entry.LastName,
                    BirthNumber = FormatBirthNumber(entry.BirthNumber),
                    InsuranceCompanyCode = InsuranceCompanyCodes.Dovera
                })
                .ToList();
        }

        // Birth number with the slash after the date part; a value too short for it is kept as it is, so one bad
        // line does not stop the whole file.
        private static string FormatBirthNumber(string birthNumber)
        {
            // For 1234567890 the length 10 is above 6, so the result is 123456/7890. A value of
            // exactly 6 characters, such as 123456, stays unchanged. A null value throws
            // NullReferenceException, which the aggregate methods wrap.
            return birthNumber.Length > 6 ? birthNumber.Insert(6, "/") : birthNumber;
        }

        // Toto je uplne uzasna funkcia; Dovera naozaj nediokoval ked posielal "csv subor" v ktorom je datum ukoncenia zoolovky daco co sa neda
        // vypluzit z CSV serializera -> celkove mam fenomenalny pocit z celej situacie - nutnost ist po CELY cas robit cudacinu, od toho ze
        // nejde by default citat CSV s oddelovacom ";" az po fakt, ze takto by vyzeral XLS format hodny programatora, ale zvysok normalneho sveta musi robit toto
        private static string CleanDoveraShittyCsvValues(string value)
        {
            // kedze sa do CSV serializeru neda zaimplementovat prilezita informacia, ze namiesto ukoncenia zoolovky by mal params zober tento treti stlpec ako string (aj tak sa to nebude parsovat)
            // pouzijeme teda tuto metodu na to, aby sme upratali hodnoty zo stlpca
            if (value.StartsWith("=\"") && value.EndsWith("\""))
            {
                // Strips a formula-style wrapper. For ="0801" (7 characters), Substring(2, 4)
                // yields 0801, dropping the leading =" and the trailing quote. A value without
                // both markers is returned untouched.
                return value.Substring(2, value.Length - 3);
            }
            else
                return value;
        }

        // Funkcia na načítanie dávky odídencov od Dôvery
        public static IEnumerable<TransfersFileEntry> ParseDoveraTransfersFile(string doveraCsv)
        {
            // Validated the same way as the capitation file of insurer 24: blank path, missing
            // file, then the case-sensitive .csv check.
            if (string.IsNullOrWhiteSpace(doveraCsv))
            {
                Logger?.Error("Nebol zadaný súbor s odídencami pre poisťovňu 24.");
                throw new ArgumentException("Nebol zadaný súbor s odídencami pre poisťovňu 24.", nameof(doveraCsv));
            }

            if (!File.Exists(doveraCsv))
            {
                string message = "Súbor s odídencami pre poisťovňu 24 " + doveraCsv + " nebol nájdený.";
                Logger?.Error(message);
                throw new ArgumentException(message, nameof(doveraCsv));
            }

            if (Path.GetExtension(doveraCsv) != ".csv")
            {
                string message = "Súbor s odídencami pre poisťovňu 24 " + doveraCsv + " musí byť vo formáte CSV (prípona .csv).";
                Logger?.Error(message);
                throw new ArgumentException(message, nameof(doveraCsv));
            }

            // Read as raw lines in code page 1250 and split by hand, so each cell can pass through
            // CleanDoveraShittyCsvValues. The ServiceStack settings play no part here.
            var lines = File.ReadAllLines(doveraCsv, Encoding.GetEncoding("Windows-1250"));
            // An empty file gives an empty array. A file with only the header line gives an empty
            // list further down.
            if (lines.Length == 0)
                return Array.Empty<TransfersFileEntry>();

            // Splits on every semicolon with no quote handling, so a semicolon inside a value
            // shifts all later cells of that line.
            var headers = lines[0].Split(';');
            // Each index stays 0 unless its exact, case-sensitive header is found, so a missing
            // column silently reads column 0. A header repeated in the line takes its later
            // position.
            int fnIndex = 0, lnIndex = 0, bnIndex = 0, edIndex = 0, icIndex = 0;
            {
                int i = 0;
                foreach (var header in headers)
                {
                    switch (header)
                    {
                        case "rodnecislo":
                            bnIndex = i;
                            break;
                        case "meno":
                            fnIndex = i;
                            break;
                        case "priezvisko":
                            lnIndex = i;
                            break;
                        case "datumukonceniaPV":
                            edIndex = i;
                            break;
                        case "nasledujucaZPKod":
                            icIndex = i;
                            break;
                    }
                    // i counts every header, matched or not, so the indexes are positions in the
                    // split data lines.
                    i++;
                }
            }

            // Every line after the header becomes one entry, with no state filter. A line with
            // fewer cells than the largest index throws IndexOutOfRangeException; a blank trailing
            // line, for example, splits into one empty cell. ToList runs the whole query here, so
            // the failure surfaces inside this method.
            var results = lines
                .Skip(1)
                .Select(line => line.Split(';'))
                .Select(values =>
                {
                    // The previous insurer is always 24, because this is its file. The next
                    // insurer code is the cleaned cell text as it stands, not mapped to a
                    // constant.
                    var result = new TransfersFileEntry()
                    {
                        FirstName = CleanDoveraShittyCsvValues(values[fnIndex]),
                        LastName = CleanDoveraShittyCsvValues(values[lnIndex]),
                        BirthNumber = FormatBirthNumber(CleanDoveraShittyCsvValues(values[bnIndex])),
                        PreviousInsuranceCompanyCode = InsuranceCompanyCodes.Dovera,
                        NextInsuranceCompanyCode = CleanDoveraShittyCsvValues(values[icIndex])
                    };

                    // The end date must match d. M. yyyy H:mm:ss exactly: day and month with one
                    // or two digits, each followed by a dot and a space, then a 24-hour time with
                    // seconds. A cell in any other shape, or an empty one, leaves InsuranceEndDate
                    // at default(DateTime), which is DateTime.MinValue, so MinValue stands for an
                    // unreadable date.
                    if (!DateTime.TryParseExact(CleanDoveraShittyCsvValues(values[edIndex]),
                        "d. M. yyyy H:mm:ss",
                        CultureInfo.InvariantCulture,
                        DateTimeStyles.None, out DateTime endDate))
                        result.InsuranceEndDate = default(DateTime);
                    else
                        result.InsuranceEndDate = endDate;

                    return result;
                })
                .ToList();

            return results;
        }

        // Funkcia na načítanie kapitačnej dávky od VŠZP
        public static IEnumerable<CapitationFileEntry> ParseVszpCapitationFile(string vszpXlsx)
        {
            // Same three checks as the CSV readers, but the extension must be exactly .xls, so an
            // .xlsx workbook is rejected despite the parameter name.
            if (string.IsNullOrWhiteSpace(vszpXlsx))
            {
                Logger?.Error("Nebol zadaný súbor s kapitáciami pre poisťovňu 25.");
                throw new ArgumentException("Nebol zadaný súbor s kapitáciami pre poisťovňu 25.", nameof(vszpXlsx));
            }

            if (!File.Exists(vszpXlsx))
            {
                string message = "Súbor s kapitáciami pre poisťovňu 25 " + vszpXlsx + " nebol nájdený.";
                Logger?.Error(message);
                throw new ArgumentException(message, nameof(vszpXlsx));
            }

            if (Path.GetExtension(vszpXlsx) != ".xls")
            {
                string message = "Súbor s kapitáciami pre poisťovňu 25 " + vszpXlsx + " musí byť vo formáte XLS (prípona .xls).";
                Logger?.Error(message);
                throw new ArgumentException(message, nameof(vszpXlsx));
            }

            var entries = new List<CapitationFileEntry>();

            // The Jet 4.0 provider with Excel 8.0 reads the legacy binary workbook format. HDR=NO
            // keeps header text as ordinary rows, which the header search below depends on, and
            // IMEX=1 reads columns with mixed content as text. The using block disposes
            // XlsHandling once the rows are read.
            using (var xls = new XlsHandling(vszpXlsx, @"Provider=Microsoft.Jet.OLEDB.4.0;data source={0};Mode=Read;Extended Properties='Excel 8.0;HDR=NO;IMEX=1'"))
            {
                // Only the table for sheet index 0 is read.
                var table = xls.GetSheetTable(0);

                // Column positions are unknown until a header cell is seen. first turns true once
                // both are known, and every later row is then treated as data.
                int? nameColumn = null;
                int? birthnumberColumn = null;
                bool first = false;


                foreach (System.Data.DataRow row in table.Rows)
                {
                    if (first)
                    {
                        try
                        {
                            string firstName = "";
                            string lastName = "";
                            string birthNumber = "";
                            // The name cell holds the surname and then the first name, separated
                            // by single spaces. For A B C the split gives three parts, so LastName
                            // is "A B" and FirstName is C; a single part becomes the surname only.
                            // Split(' ') returns at least one element, and doubled spaces yield
                            // empty parts that stay in the joined surname.
                            if (row.ItemArray[nameColumn.Value] != DBNull.Value)
                            {
                                var nameString = row.ItemArray[nameColumn.Value].ToString();
                                var splitString = nameString.Split(' ');
                                switch (splitString.Length)
                                {
                                    case 0:
                                        break;
                                    case 1:
                                        lastName = splitString[0];
                                        break;
                                    case 2:
                                        lastName = splitString[0];
                                        firstName = splitString[1];
                                        break;
                                    default:
                                        // Nazvyslie moze obsahovat medzery
                                        lastName = string.Join(" ", splitString, 0, splitString.Length - 1);
                                        firstName = splitString[splitString.Length - 1];
                                        break;
                                }
                            }
                            if (row.ItemArray[birthnumberColumn.Value] != DBNull.Value)
                            {
                                birthNumber = row.ItemArray[birthnumberColumn.Value].ToString();
                            }
                            // Rows without a birth number, such as footers or blank rows after the
                            // data, produce no entry even when a name is present.
                            if (!string.IsNullOrWhiteSpace(birthNumber))
                            {
                                // Insert(6, "/") has no length guard here. A birth number shorter
                                // than 6 characters throws ArgumentOutOfRangeException, which the
                                // catch below turns into a skipped row.
                                entries.Add(new CapitationFileEntry()
                                {
                                    FirstName = firstName,
                                    LastName = lastName,
                                    BirthNumber = birthNumber.Insert(6, "/"),
                                    InsuranceCompanyCode = InsuranceCompanyCodes.Vszp
                                });
                            }
                        }
                        catch (Exception)
                        {
                            // Any failure in a data row, including a row narrower than the found
                            // column indexes, drops only that row, without logging.
                            continue;
                        }
                    }
                    else
                    {
                        // Header search: every non-empty cell of a pre-data row is compared with
                        // the two header texts. Matches persist across rows, so the headers may be
                        // spread over several rows. Data starts with the row after the one that
                        // completes the pair.
                        for (int i = 0; i < row.ItemArray.Length; i++)
                        {
                            object item = row.ItemArray[i];
                            if (item == DBNull.Value)
                                continue;

                            // Once both indexes are known, no further cell can overwrite them, so
                            // the earliest occurrence of each header wins.
                            if (!nameColumn.HasValue || !birthnumberColumn.HasValue)
                            {                                
                                switch (item.ToString())
                                {
                                    case "Rodné číslo poistenca":
                                        birthnumberColumn = i;
                                        break;
                                    case "Priezvisko a meno poistenca":
                                        nameColumn = i;
                                        break;
                                }
                            }
                            if (nameColumn.HasValue && birthnumberColumn.HasValue)
                            {
                                first = true;
                            }
                        }
                    }
                }
            }

            // If the headers never appear, first stays false and the result is an empty list, with
            // no error.
            return entries;
        }

        // Funkcia na načítanie dávky odídencov od VŠZP
        public static IEnumerable<TransfersFileEntry> ParseVszpTransfersFile(string vszpXlsx)
        {
            // Validation mirrors ParseVszpCapitationFile, including the exact .xls extension
            // check.
            if (string.IsNullOrWhiteSpace(vszpXlsx))
            {
                Logger?.Error("Nebol zadaný súbor s odídencami pre poisťovňu 25.");
                throw new ArgumentException("Nebol zadaný súbor s odídencami pre poisťovňu 25.", nameof(vszpXlsx));
            }

            if (!File.Exists(vszpXlsx))
            {
                string message = "Súbor s odídencami pre poisťovňu 25 " + vszpXlsx + " nebol nájdený.";
                Logger?.Error(message);
                throw new ArgumentException(message, nameof(vszpXlsx));
            }

            if (Path.GetExtension(vszpXlsx) != ".xls")
            {
                string message = "Súbor s odídencami pre poisťovňu 25 " + vszpXlsx + " musí byť vo formáte XLS (prípona .xls).";
                Logger?.Error(message);
                throw new ArgumentException(message, nameof(vszpXlsx));
            }

            var entries = new List<TransfersFileEntry>();

            using (var xls = new XlsHandling(vszpXlsx, @"Provider=Microsoft.Jet.OLEDB.4.0;data source={0};Mode=Read;Extended Properties='Excel 8.0;HDR=NO;IMEX=1'"))
            {
                var table = xls.GetSheetTable(0);

                // All four columns must be found before any row is read as data, so a sheet
                // lacking one of them yields an empty list.
                int? nameColumn = null;
                int? birthnumberColumn = null;
                int? dateColumn = null;
                int? insuranceColumn = null;
                bool first = false;


                foreach (System.Data.DataRow row in table.Rows)
                {
                    if (first)
                    {
                        try
                        {
                            string firstName = "";
                            string lastName = "";
                            string birthNumber = "";
                            string date = "";
                            string insurance = "";

                            if (row.ItemArray[nameColumn.Value] != DBNull.Value)
                            {
                                var nameString = row.ItemArray[nameColumn.Value].ToString();
                                var splitString = nameString.Split(' ');
                                switch (splitString.Length)
                                {
                                    case 0:
                                        break;
                                    case 1:
                                        lastName = splitString[0];
                                        break;
                                    case 2:
                                        lastName = splitString[0];
                                        firstName = splitString[1];
                                        break;
                                    default:
                                        // Nazvyslie moze obsahovat medzery
                                        lastName = string.Join(" ", splitString, 0, splitString.Length - 1);
                                        firstName = splitString[splitString.Length - 1];
                                        break;
                                }
                            }
                            if (row.ItemArray[birthnumberColumn.Value] != DBNull.Value)
                            {
                                birthNumber = row.ItemArray[birthnumberColumn.Value].ToString();
                            }
                            if (row.ItemArray[dateColumn.Value] != DBNull.Value)
                            {
                                date = row.ItemArray[dateColumn.Value].ToString();
                            }
                            if (row.ItemArray[insuranceColumn.Value] != DBNull.Value)
                            {
                                insurance = row.ItemArray[insuranceColumn.Value].ToString();
                            }
                            // A row is kept only when the reason text contains one of the two
                            // insurer names or the third marker in this condition. Any other
                            // reason skips the row before its birth number is looked at.
                            if (!insurance.Contains("Dôvera") && !insurance.Contains("Union") && !insurance.Contains("Úmrtie"))
                                continue;
                            if (!string.IsNullOrWhiteSpace(birthNumber))
                            {
                                // The next insurer code is the constant for whichever insurer name
                                // the reason contains, checked in this order; a row kept only
                                // through the third marker gets an empty code. The date text is
                                // tried against d.M.yyyy and then dd.MM.yyyy, falling back to
                                // default(DateTime). A birth number shorter than six characters
                                // throws here and the row is skipped.
                                entries.Add(new TransfersFileEntry()
                                {
                                    FirstName = firstName,
                                    LastName = lastName,
                                    BirthNumber = birthNumber.Insert(6, "/"),
                                    PreviousInsuranceCompanyCode = InsuranceCompanyCodes.Vszp,
                                    NextInsuranceCompanyCode = insurance.Contains("Dôvera") ? InsuranceCompanyCodes.Dovera : insurance.Contains("Union") ? InsuranceCompanyCodes.Union : "",
                                    InsuranceEndDate = DateTime.TryParseExact(date,
                                        "d.M.yyyy",
                                        CultureInfo.InvariantCulture,
                                        DateTimeStyles.None,
                                        out DateTime endDate1)
                                    ? endDate1
                                    : DateTime.TryParseExact(date,
                                        "dd.MM.yyyy",
                                        CultureInfo.InvariantCulture,
                                        DateTimeStyles.None,
                                        out DateTime endDate2)
                                    ? endDate2
                                    : default(DateTime)
                                });
                            }
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < row.ItemArray.Length; i++)
                        {
                            object item = row.ItemArray[i];
                            if (item == DBNull.Value)
                                continue;

                            if (!nameColumn.HasValue || !birthnumberColumn.HasValue || !dateColumn.HasValue || !insuranceColumn.HasValue)
                            {                                
                                switch (item.ToString())
                                {
                                    case "Rodné číslo poistenca":
                                        birthnumberColumn = i;
                                        break;
                                    case "Priezvisko a meno poistenca":
                                        nameColumn = i;
                                        break;
                                    case "Dátum ukončenia":
                                        dateColumn = i;
                                        break;
                                    case "Dôvod":
                                        insuranceColumn = i;
                                        break;
                                }
                            }
                            if (nameColumn.HasValue && birthnumberColumn.HasValue && dateColumn.HasValue && insuranceColumn.HasValue)
                            {
                                first = true;
                            }
                        }
                    }
                }
            }

            return entries;
        }

        // Funkcia na načítanie kapitačnej dávky od Únie
        public static IEnumerable<CapitationFileEntry> ParseUnionCapitationFile(string unionCsv)
        {
            // Validated like the other CSV readers. Insurer 27's files are split by hand in code
            // page 1250, with no cell cleaning.
            if (string.IsNullOrWhiteSpace(unionCsv))
            {
                Logger?.Error("Nebol zadaný súbor s kapitáciami pre poisťovňu 27.");
                throw new ArgumentException("Nebol zadaný súbor s kapitáciami pre poisťovňu 27.", nameof(unionCsv));
            }

            if (!File.Exists(unionCsv))
            {
                string message = "Súbor s kapitáciami pre poisťovňu 27 " + unionCsv + " nebol nájdený.";
                Logger?.Error(message);
                throw new ArgumentException(message, nameof(unionCsv));
            }

            if (Path.GetExtension(unionCsv) != ".csv")
            {
                string message = "Súbor s kapitáciami pre poisťovňu 27 " + unionCsv + " musí byť vo formáte CSV (prípona .csv).";
                Logger?.Error(message);
                throw new ArgumentException(message, nameof(unionCsv));
            }

            var lines = File.ReadAllLines(unionCsv, Encoding.GetEncoding("Windows-1250"));
            if (lines.Length == 0)
                return Array.Empty<CapitationFileEntry>();

            var headers = lines[0].Split(';');
            // Indexes default to 0, so a missing header makes that field read column 0. Headers
            // are compared exactly, and a repeated header takes its later position.
            int fnIndex = 0, lnIndex = 0, bnIndex = 0;
            {
                for (int i = 0; i < headers.Length; i++)
                {
                    if (headers[i] == "Rodné číslo")
                    {
                        bnIndex = i;
                    }
                    if (headers[i] == "Meno poistenca")
                    {
                        fnIndex = i;
                    }
                    if (headers[i] == "Priezvisko poistenca")
                    {
                        lnIndex = i;
                    }
                }
            }

            // Every line after the header becomes an entry, with no filtering. A line with too few
            // cells, such as a blank trailing line, throws IndexOutOfRangeException, which the
            // aggregate method wraps.
            var results = lines
                .Skip(1)
                .Select(line => line.Split(';'))
                .Select(values => new CapitationFileEntry()
                {
                    FirstName = values[fnIndex],
                    LastName = values[lnIndex],
                    BirthNumber = FormatBirthNumber(values[bnIndex]),
                    InsuranceCompanyCode = InsuranceCompanyCodes.Union
                })
                .ToList();

            return results;
        }

        // Funkcia na načítanie dávky odídencov od Únie
        public static IEnumerable<TransfersFileEntry> ParseUnionTransfersFile(string unionCsv)
        {
            if (string.IsNullOrWhiteSpace(unionCsv))
            {
                Logger?.Error("Nebol zadaný súbor s odídencami pre poisťovňu 27.");
                throw new ArgumentException("Nebol zadaný súbor s odídencami pre poisťovňu 27.", nameof(unionCsv));
            }

            if (!File.Exists(unionCsv))
            {
                string message = "Súbor s odídencami pre poisťovňu 27 " + unionCsv + " nebol nájdený.";
                Logger?.Error(message);
                throw new ArgumentException(message, nameof(unionCsv));
            }

            if (Path.GetExtension(unionCsv) != ".csv")
            {
                string message = "Súbor s odídencami pre poisťovňu 27 " + unionCsv + " musí byť vo formáte CSV (prípona .csv).";
                Logger?.Error(message);
                throw new ArgumentException(message, nameof(unionCsv));
            }

            var lines = File.ReadAllLines(unionCsv, Encoding.GetEncoding("Windows-1250"));
            if (lines.Length == 0)
                return Array.Empty<TransfersFileEntry>();

            var headers = lines[0].Split(';');
            // dIndex points at the description column, whose free text holds both the end date and
            // the next insurer code.
            int fnIndex = 0, lnIndex = 0, bnIndex = 0, dIndex = 0;
            {
                for (int i = 0; i < headers.Length; i++)
                {
                    if (headers[i] == "Rodné číslo")
                    {
                        bnIndex = i;
                    }
                    if (headers[i] == "Meno poistenca")
                    {
                        fnIndex = i;
                    }
                    if (headers[i] == "Priezvisko poistenca")
                    {
                        lnIndex = i;
                    }
                    if (headers[i] == "Popis")
                    {
                        dIndex = i;
                    }
                }
            }

            var results = lines
                .Skip(1)
                .Select(line => line.Split(';'))
                .Select(values =>
                {
                    string nextInsuranceCompanyCode = "";
                    DateTime endDate = default(DateTime);
                    if (values[dIndex] != null)
                    {
                        // Group 1 is the first date shaped like d.m.yyyy, found by the lazy
                        // prefix. The greedy .* then pushes group 2 to the last two adjacent
                        // digits in the rest of the text. For a description ending "... code 25"
                        // after the date, group 2 is 25; with no two digits after the date, the
                        // match fails.
                        var regex = new Regex(@".*?(\d{1,2}\.\d{1,2}\.\d{4}).*(\d{2})", RegexOptions.Compiled | RegexOptions.IgnoreCase);
                        var match = regex.Match(values[dIndex]);
                        // A failed match leaves both group values empty, so neither parse succeeds
                        // and the entry keeps the default end date and an empty next code.
                        if (match.Groups.Count == 3)
                        {
                            if (!DateTime.TryParseExact(match.Groups[1].Value,
                                "d.M.yyyy",
                                CultureInfo.InvariantCulture,
                                DateTimeStyles.None, out DateTime endDate1))
                            {
                                if (!DateTime.TryParseExact(match.Groups[1].Value,
                                    "dd.MM.yyyy",
                                    CultureInfo.InvariantCulture,
                                    DateTimeStyles.None, out DateTime endDate2))
                                    endDate = default(DateTime);
                                else
                                    endDate = endDate2;
                            }
                            else
                                endDate = endDate1;

                            // The next insurer code is the two captured digits as they stand, not
                            // looked up in InsuranceCompanyCodes.
                            nextInsuranceCompanyCode = match.Groups[2].Value;
                        }
                    }

                    // The previous insurer is always 27's constant, and the birth number gets the
                    // same guarded slash as in the other CSV readers.
                    return new TransfersFileEntry()
                    {
                        FirstName = values[fnIndex],
                        LastName = values[lnIndex],
                        BirthNumber = FormatBirthNumber(values[bnIndex]),
                        PreviousInsuranceCompanyCode = InsuranceCompanyCodes.Union,
                        NextInsuranceCompanyCode = nextInsuranceCompanyCode,
                        InsuranceEndDate = endDate
                    };
                })
                .ToList();

            return results;
        }
    }
}
