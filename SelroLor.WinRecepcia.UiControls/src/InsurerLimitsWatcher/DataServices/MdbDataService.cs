/*
 * Counts bookings in tbl_objednani for the calendar month containing a given date, over an OLE DB
 * connection using Access syntax with IIF and #date# literals. GetBookingsPerInsurer has the
 * private helper build one SELECT, with a column per insurer plus an Empty column. It then runs
 * that SELECT with Dapper and turns the single result row into int counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using System.Data.OleDb;
using SelroLor.WinRecepcia.UiControls.InsurerLimitsWatcher.Model;
using static Dapper.SqlMapper;

namespace SelroLor.WinRecepcia.UiControls.InsurerLimitsWatcher.DataServices
{
    public class MdbDataService : IDataService
    {
        public string ConnectionString { get; set; }

        public IDictionary<string, object> GetBookingsPerInsurer(IList<Insurer> insurers, DateTime currentDate)
        {
            var sql = GetBookingsPerInsurerSql(insurers, currentDate);
            var conn = new OleDbConnection(ConnectionString);
            IDictionary<string, object> bookingsPerInsurer;

            try
            {
                // Dapper's untyped rows implement IDictionary<string, object>, so the cast holds.
                // When the query yields no row, the result stays null and is returned as it is.
                bookingsPerInsurer = (IDictionary<string, object>)conn.Query(sql).FirstOrDefault();

                if (bookingsPerInsurer != null)
                {
                    foreach (var key in bookingsPerInsurer.Keys)
                    {
                        if (bookingsPerInsurer[key] != null)
                        {
                            // Parsing the value's text gives an int whatever numeric type the
                            // provider returns for SUM. Text that is not a whole number makes
                            // int.Parse throw.
                            bookingsPerInsurer[key] = int.Parse(bookingsPerInsurer[key].ToString());
                        }
                        else
                        {
                            // SUM over no matching rows is NULL, so a month with no bookings
                            // reports 0.
                            bookingsPerInsurer[key] = 0;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                conn.Close();
            }

            return bookingsPerInsurer;
        }

        private static string GetBookingsPerInsurerSql(IList<Insurer> insurers, DateTime currentDate)
        {
            var sql = "SELECT";

            foreach (var insurer in insurers)
            {
                // Keeps only letters and digits, so "A-1" becomes "A1" and fits both the quoted
                // literal and the alias. The code is compared with two characters, so a longer
                // code never matches.
                var code = new string((Convert.ToString(insurer.Code) ?? string.Empty).Where(char.IsLetterOrDigit).ToArray());
                sql += string.Format(" SUM(IIF(LEFT(txt_kod_p, 2) = '{0}', 1, 0)) AS Insurer{0},", code);
            }

            sql += " SUM(IIF(txt_kod_p IS NULL OR txt_kod_p = '', 1, 0)) AS Empty FROM tbl_objednani WHERE dat_obj >= #{0}# AND dat_obj < #{1}#";

            // Month and day are not zero-padded; for March 2024 this gives 2024-3-1 up to (not including) 2024-4-1.
            var startDate = $"{currentDate.Year}-{currentDate.Month}-1";
            // AddMonths rolls the year over, so December 2024 ends at 2025-1-1.
            var nextMonth = currentDate.AddMonths(1);
            var endDate = $"{nextMonth.Year}-{nextMonth.Month}-1";

            return string.Format(sql, startDate, endDate);
        }
    }
}
