/*
 * SQL Server implementation of CData. It wraps a SqlConnection and runs each Query with an
 * open-read-close cycle that returns a DataTable or null. On a missing-object error it runs the
 * mssql resource script to create the tables.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using System.Data;

using System.Data.Common;
using System.Data.SqlClient;



namespace ziadanky
{
    public class CDataMSSQL : CData
    {
        public CDataMSSQL(string pconnString)
            : base(pconnString)
        {
            MyConString = pconnString;
            Connection();

            // Sets the inherited prm_tabulka to ziadanky_prm_s, whereas the Firebird class leaves
            // it as set by the base.
            prm_tabulka = "ziadanky_prm_s";

        }

        /// <summary>
        /// Empty, so no schema changes are applied for SQL Server.
        /// </summary>
        public override void Oprava()
        {

           
          

        }

        public override void Connection()
        {
            connection = new SqlConnection(MyConString);
        }

        /// <summary>
        /// The database itself is never created here; only missing tables are. Returns the result
        /// of VytvorTabulky when tables were missing, otherwise -1.
        /// </summary>
        public override int VytvorDB(Exception ex1)
        {


            // Both checks are substring matches on the top-level message. "Cannot open database"
            // only shows a notice before falling through to -1.
            if (ex1.Message.Contains("Cannot open database"))
            {
                MessageBox.Show("Databázu nie je možné vytvárať pre MSSQL");
                // vytvorenie DB musi riesit administrator  alebo uzivatel s plnymi pravami
            }
            else if (ex1.Message.Contains("Invalid object name"))
            {
                return VytvorTabulky(connection);
            }
            return -1;
        }

        public int VytvorTabulky(DbConnection connection)  // connection esm dal preto v pripade viacerych otvorenych ea edditov sa nepople tabulka
        {
            try
            {
                DbCommand command = connection.CreateCommand();
                // Line breaks are removed and the whole resource is sent as one batch in a single
                // ExecuteNonQuery. Lines are joined with nothing between them, so the script must
                // not rely on a line end to separate tokens.
                command.CommandText = Properties.Resources.mssql.Replace(Environment.NewLine, "");
                connection.Open();
                command.ExecuteNonQuery();
                connection.Close();
                MessageBox.Show("Databáza bola úspešne nainštalovaná", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return 1;
            }
            catch (Exception e1)
            {
                MessageBox.Show("Databázu sa nepodarilo nainštalovať", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // The error may occur after Open, so the connection is closed here as well.
                connection.Close();
                return -1;
            }
        }

        /// <summary>
        /// The connection is opened before the command is created. The method returns a DataTable
        /// on success, or null with sql_vynimka set on failure.
        /// </summary>
        public override DataTable Query(string pSql, bool pTestNaDB=false)
        {
            sql_vynimka = null;
            try
            {
                connection.Open();
               SqlCommand command = ((SqlConnection)(connection)).CreateCommand();
                command.CommandText = pSql;             
                SqlDataReader r = null;
                DataTable dt = null;
                r = command.ExecuteReader();
                dt = new DataTable();
                dt.Load(r);               
                connection.Close();
                return dt;
            }
            catch (Exception ex)
            {
                 if (!pTestNaDB)
                {
                    System.Windows.Forms.MessageBox.Show("Nepodarilo sa vykonať SQL príkaz: " + pSql +" " + ex.Message, "UPOZORNENIE", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                   
                }
                sql_vynimka = ex;    
                if ((connection != null) && (connection.State == ConnectionState.Open))
                {
                    connection.Close();
                }
                return null;
            }
        }

        public override DbParameter Param(DbCommand command, object o, string nazov)
        {
            DbParameter param = command.CreateParameter();
            param.Value = o;
            param.ParameterName = nazov;
           // An empty name only shows a warning, and the parameter is still returned. The cast
           // below needs a SqlClient command.
           if(nazov.Length==0)
            {
              MessageBox.Show("Zly param");
            }
            return (SqlParameter)param;
        }

    }
}
