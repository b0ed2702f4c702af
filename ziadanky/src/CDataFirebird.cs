/*
 * Firebird implementation of the CData base: the constructor builds an FbConnection from the
 * connection string, Query opens and closes that one shared connection around each SQL text and
 * returns a filled DataTable or null, and Param builds Firebird parameters. VytvorDB reads the
 * text of a failed connection or query exception and, if the user agrees, either creates the
 * database file and runs the fb resource script or runs the scriptfirebird resource script on the
 * existing database. Oprava applies a one-time column change through Query, guarded by a marker
 * row in prm.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using FirebirdSql.Data.Isql;
using MySql.Data.MySqlClient;
using Npgsql;
using System.Data.Common;




namespace ziadanky
{
    public class CDataFirebird : CData
    {
        public CDataFirebird(string pconnString)
            : base(pconnString)
        {
            // Connection() has to come after this assignment because it reads MyConString.
            MyConString = pconnString;
            Connection();

        }

        public override void Oprava()
        {

            // The prm row with t_pro ZIADANKY and nazov Oprava1 marks the change as done. On the
            // first run no row matches, so both columns are widened to VARCHAR(45) and the marker
            // is inserted. Later runs find the row and skip the ALTERs.
            DataTable hodnota = Query("select * from prm where t_pro='ZIADANKY' and nazov='Oprava1'");
            if (hodnota.Rows.Count == 0)
            {
                Query("ALTER TABLE ziadanky_odoslane_s ALTER COLUMN odpor_meno TYPE VARCHAR(45)");
                Query("ALTER TABLE ziadanky_odoslane_s ALTER COLUMN odpor_nazovpzs TYPE VARCHAR(45)");
                Query("INSERT INTO prm(t_pro,nazov,obsah,nadp,vol) VALUES('ZIADANKY','Oprava1','','','')");

            }


        }

        public void OpravaDatabazy()
        {
            // This public entry point only forwards to Oprava.
            Oprava();
        }

        public override void Connection()
        {
            connection = new FbConnection(MyConString);
        }

        /// <summary>
        /// Returns 1 after a successful install and -1 when the install fails or the server rejects
        /// the login or cannot be reached. Every other case returns 2, including a No or Cancel
        /// answer and an inner message containing "Unknown database".
        /// </summary>
        public override int VytvorDB(Exception ex)
        {
            // A database with that name does not exist

            if ((ex.Message.Contains("I/O error during")))
            {
                DialogResult result = MessageBox.Show("Databáza pre modul elektronických žiadaniek sa na serveri nechachádza, chcete ju vytvoriť ?",
                        "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // create database
                if (result == DialogResult.Yes)
                {
                    try
                    {
                        // Creates the database file named by the connection string with a
                        // 4096-byte page size. The fb resource script is then parsed and run
                        // statement by statement on the shared connection.
                        FbConnection.CreateDatabase(this.connection.ConnectionString, 4096, true, false);
                        FbScript sqlScript = new FbScript(Properties.Resources.fb);
                        sqlScript.Parse();  // Parses the script
                        FbBatchExecution fbe = new FbBatchExecution((FbConnection)connection);
                        fbe.AppendSqlStatements(sqlScript);
                        fbe.Execute(true);
                        // This leaves the shared connection closed, since Query calls Open on it
                        // for each statement.
                        connection.Close();
                        MessageBox.Show("Databáza bola úspešne nainštalovaná", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return 1;
                    }
                    catch (Exception e1)
                    {
                        MessageBox.Show("Databáza sa nepodarilo nainštalovať " + e1.Message, "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                        return -1;

                    }
                }

            }
            else if (ex.InnerException != null)
            {
                // This branch is only reached when an inner exception exists. It runs the
                // scriptfirebird schema script against the existing database without creating it.
                if (ex.Message.Contains("Table unknown"))
                {
                    // Table unknown
                    DialogResult result = MessageBox.Show("Schéma pre modul elektronických žiadaniek sa na serveri nechachádza, chcete ju vytvoriť ?",
                        "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        try
                        {
                            FbScript sqlScript = new FbScript(Properties.Resources.scriptfirebird);
                            sqlScript.Parse();  // Parses the script
                            FbBatchExecution fbe = new FbBatchExecution((FbConnection)connection);
                            fbe.AppendSqlStatements(sqlScript);
                            fbe.Execute(true);
                            connection.Close();
                            MessageBox.Show("Schéma bola úspešne nainštalovaná", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return 1;
                        }
                        catch (Exception e1)
                        {
                            MessageBox.Show("Schému sa nepodarilo nainštalovať " + e1.Message, "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                            return -1;

                        }
                    }


                
                }
                else if (!ex.InnerException.Message.Contains("Unknown database"))
                {
                    // These are plain substring matches on the inner message, so only these two
                    // server texts give -1. Any other inner message returns 2.
                    if (ex.InnerException.Message.Contains("Your user name and password are not defined"))
                    {
                        MessageBox.Show("Nepodarilo sa prihlasiť na databazový server, pravdepodobne ste zadali zlé prihlasovacie údaje, login=" + ParsujConStr("User") + ", server=" + ParsujConStr("DataSource"), "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return -1;
                    }
                    else if (ex.InnerException.Message.Contains("Unable to complete network request to host"))
                    {
                        MessageBox.Show("Nepodarilo sa pripojiť na databazový server, login=" + ParsujConStr("User") + ", server=" + ParsujConStr("DataSource"), "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return -1;
                    }



                    return 2;
                }


            }

            return 2;
        }



        /// <summary>
        /// Each call opens the shared connection, loads the whole result and closes it again, so a
        /// caller must not leave the connection open around a Query. On failure it returns null,
        /// stores the exception in sql_vynimka and shows the SQL and the error unless pTestNaDB is
        /// true.
        /// </summary>
        public override DataTable Query(string pSql, bool pTestNaDB = false)
        {
            // Cleared first so an exception from an earlier call is not read as this call's.
            sql_vynimka = null;
            try
            {
                FbCommand command = ((FbConnection)(connection)).CreateCommand();
                command.CommandText = pSql; 
                connection.Open();

                FbDataReader r = null;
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
                    System.Windows.Forms.MessageBox.Show("Nepodarilo sa vykonať SQL príkaz: " + pSql +" "+ ex.Message, "UPOZORNENIE", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                
                }
                sql_vynimka = ex;               
                // The failure may happen before or after Open succeeds, so the connection is
                // closed only if it is still open.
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
            // The cast throws InvalidCastException unless the command came from the Firebird
            // provider.
            return (FbParameter)param;
        }

    }
}
