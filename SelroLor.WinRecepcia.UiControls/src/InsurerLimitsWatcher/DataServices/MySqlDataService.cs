/*
 * Counts bookings in tbl_objednani for the month containing a given date over an ODBC connection,
 * using MySQL's IF and quoted date strings. The public method has the private helper build one
 * SELECT, with an InsurerCODE column per insurer and a closing Empty column. It then reads the
 * single row with Dapper and turns each value into an int.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using System.Data.Odbc;
using SelroLor.WinRecepcia.UiControls.InsurerLimitsWatcher.Model;
using static Dapper.SqlMapper;

namespace SelroLor.WinRecepcia.UiControls.InsurerLimitsWatcher.DataServices
{
    public class MySqlDataService : IDataService
    {
        public string ConnectionString { get; set; }

        /// <summary>
        /// For insurers coded AB and C1 the keys are InsurerAB, InsurerC1 and Empty. The result is
        /// null when the query yields no row.
        /// </summary>
        public IDictionary<string, object> GetBookingsPerInsurer(IList<Insurer> insurers, DateTime currentDate)
        {
            var sql = GetBookingsPerInsurerSql(insurers, currentDate);
            var conn = new OdbcConnection(ConnectionString);
            IDictionary<string, object> bookingsPerInsurer;

            try
            {
                bookingsPerInsurer = (IDictionary<string, object>)conn.Query(sql).FirstOrDefault();

                if (bookingsPerInsurer != null)
                {
                    foreach (var key in bookingsPerInsurer.Keys)
                    {
                        if (bookingsPerInsurer[key] != null)
                        {
                            // Parsing the text gives an int count whichever numeric type the
                            // driver returns for SUM.
                            bookingsPerInsurer[key] = int.Parse(bookingsPerInsurer[key].ToString());
                        }
                        else
                        {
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
                // Runs in finally, so the connection is closed even when the query or a parse
                // throws.
                conn.Close();
            }

            return bookingsPerInsurer;
        }

        private static string GetBookingsPerInsurerSql(IList<Insurer> insurers, DateTime currentDate)
        {
            var sql = "SELECT";

            foreach (var insurer in insurers)
            {
                var code = new string((Convert.ToString(insurer.Code) ?? string.Empty).Where(char.IsLetterOrDigit).ToArray());
                sql += string.Format(" SUM(IF(LEFT(txt_kod_p, 2) = '{0}', 1, 0)) AS Insurer{0},", code);
            }

            // The Empty column always follows the insurer columns, so each one's trailing comma is
            // consumed. With no insurers, only Empty is selected.
            sql += " SUM(IF(txt_kod_p IS NULL OR txt_kod_p = '', 1, 0)) AS Empty FROM tbl_objednani WHERE dat_obj >= '{0}' AND dat_obj < '{1}'";

            // Bounds are unpadded, e.g. April 2024 gives 2024-4-1 up to (not including) 2024-5-1.
            var startDate = $"{currentDate.Year}-{currentDate.Month}-1";
            var nextMonth = currentDate.AddMonths(1);
            var endDate = $"{nextMonth.Year}-{nextMonth.Month}-1";

            return string.Format(sql, startDate, endDate);
        }
    }
}
