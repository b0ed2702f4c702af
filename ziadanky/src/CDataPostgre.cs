/*
 * PostgreSQL implementation of CData over NpgsqlConnection, with the shared open-read-close Query
 * and a Param that warns on empty names. VytvorDB never creates the database itself. When a
 * relation is missing, it runs the ps resource script once on the shared connection and reports
 * the outcome in a message box.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using Npgsql;


namespace ziadanky
{
    public class CDataPostgre : CData
    {
        public CDataPostgre(string pconnString)
            : base(pconnString)
        {
            MyConString = pconnString;
            Connection();
            // Uses ziadanky_prm_s for the inherited prm_tabulka, as the SQL Server class does.
            prm_tabulka = "ziadanky_prm_s";


        }

        public override void Oprava()
        {




        }

        public override void Connection()
        {
            connection = new NpgsqlConnection(MyConString);
        }

        public override int VytvorDB(Exception ex1)
        {


            // Both tests are substring checks on the top-level message. A missing database shows a
            // notice and returns -1, a missing relation starts table creation, and any other error
            // also returns -1.
            if (ex1.Message.Contains("database") && ex1.Message.Contains("does not exist"))
            {
                MessageBox.Show("Databázu nie je možné vytvárať pre PostgreSQL","Upozornenie",MessageBoxButtons.OK,MessageBoxIcon.Hand);

            }
            else if (ex1.Message.Contains("relation") && ex1.Message.Contains("does not exist"))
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
                // Unlike the SQL Server and MySQL scripts, the ps resource is sent with its line
                // breaks intact, in a single ExecuteNonQuery.
                command.CommandText = Properties.Resources.ps;
              
                connection.Open();
                command.ExecuteNonQuery();
                connection.Close();
                MessageBox.Show("Databáza bola úspešne nainštalovaná", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return 1;
            }
            catch (Exception e1)
            {
                MessageBox.Show("Databázu sa nepodarilo nainštalovať", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // The error may come after Open succeeded, so the connection is closed here too.
                connection.Close();
                return -1;
            }
        }

        /// <summary>
        /// The connection is opened before the command is created. The method returns a DataTable
        /// on success, or null with sql_vynimka set; it shows the SQL and the error unless
        /// pTestNaDB is true.
        /// </summary>
        public override DataTable Query(string pSql, bool pTestNaDB = false)
        {


            sql_vynimka = null;
            try
            {
                connection.Open();
                NpgsqlCommand command = ((NpgsqlConnection)(connection)).CreateCommand();
                command.CommandText = pSql;             
                NpgsqlDataReader r = null;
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
            // below needs an Npgsql command.
            if (nazov.Length == 0)
            {
                MessageBox.Show("Zly param");
            }
            return (NpgsqlParameter)param;
        }

    }
}
