/*
 * MySQL implementation of CData built on MySqlConnection. Query and Param follow the same pattern
 * as the other providers. VytvorDB can create the database itself: it takes the database name from
 * the connection string, connects to the server without it, issues CREATE SCHEMA, then reconnects
 * with the full string and runs the createscript resource inside a transaction. For a
 * table-related error it runs only the table script. VytvorTabulky commits or rolls back and
 * closes the connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Data;
using FirebirdSql.Data.Isql;

using  System.Data.Common;






namespace ziadanky
{
    public class CDataMySQL : CData
    {
        public CDataMySQL(string pconnString)
            : base(pconnString)
        {
            MyConString = pconnString;
            Connection();

        }

        /// <summary>
        /// Empty, so no schema changes are applied for MySQL.
        /// </summary>
        public override void Oprava()
        {

            
          

        }

        public override void Connection()
        {
            connection = new MySqlConnection(MyConString);
        }



        /// <summary>
        /// Returns 1 when the tables were created, and -1 when creation failed or the login or host
        /// lookup failed. It returns 2 when the user declines, when no database name can be read
        /// from the connection string, or when the error is not recognised.
        /// </summary>
        public override int VytvorDB(Exception ex1)
        {



            // The match ignores case, and the inner exception must also name the same database
            // before anything is created.
            if (ex1.Message.ToLower().Contains(("Unknown database").ToLower()))
            {

                DbTransaction trans = null;

                try
                {
                    
                    // The name is found only when "DATABASE=" is not at the very start of the
                    // string and a ';' follows it. Example: "server=h;database=lab;uid=u;" gives
                    // temp "lab;uid=u;" and database "lab".
                    if (MyConString.ToUpper().IndexOf("DATABASE=") > 0)
                    {
                        string temp = MyConString.Substring(MyConString.ToUpper().IndexOf("DATABASE=") + "DATABASE=".Length);
                        if (temp.ToUpper().IndexOf(";") > 0)
                        {
                            string database = temp.Substring(0, temp.ToUpper().IndexOf(";"));
                            if ((ex1.InnerException != null) && ex1.InnerException.Message.ToLower().Contains(("Unknown database").ToLower()) && ex1.InnerException.Message.ToLower().Contains(database.ToLower()))
                            {
                                DialogResult result = MessageBox.Show("Databáza pre modul elektronických žiadaniek sa na serveri nechachádza, chcete ju vytvoriť ?",
                                            "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                                // create database
                                if (result == DialogResult.Yes)
                                {
                                    // Removes the span "database=lab;", whose length is
                                    // "DATABASE=" plus the name plus ';'. In the example this
                                    // leaves "server=h;uid=u;", which reaches the server without
                                    // naming the missing database.
                                    string conStr = MyConString.Remove(MyConString.ToUpper().IndexOf("DATABASE="), ("DATABASE=" + database + ";").Length);
                                    connection = new MySqlConnection(conStr);
                                    connection.Open();
                                    DbCommand command = connection.CreateCommand();
                                    // Backticks in the name are doubled so it stays a single
                                    // quoted identifier.
                                    command.CommandText = "CREATE SCHEMA `" + database.Replace("`", "``") + "` DEFAULT CHARACTER SET utf8 COLLATE utf8_slovak_ci;";

                                    // A positive affected count is taken as success. Connection()
                                    // then rebuilds the shared field from the original string,
                                    // which names the new database, and the tables are created in
                                    // a new transaction.
                                    if (command.ExecuteNonQuery() > 0)
                                    {
                                        Connection();
                                        connection.Open();
                                        trans = connection.BeginTransaction();

                                        return VytvorTabulky(connection, trans);
                                     

                                    }
                                    else
                                    {
                                        MessageBox.Show("Databázu sa nepodarilo nainštalovať", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        connection.Close();
                                        return -1;
                                    }

                                }
                            }
                        }

                    }

                }
                catch (Exception e1)
                {
                    // Rollback runs only once a transaction has begun. A failure in CREATE SCHEMA
                    // or in the reconnect leaves trans null.
                    if (trans != null)
                    {
                        trans.Rollback();
                    }
                    connection.Close();
                    MessageBox.Show("Databázu sa nepodarilo nainštalovať: " + e1.Message, "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    return -1;
                }
            }
            else if (ex1.Message.ToLower().Contains(("Table").ToLower()))
            {
                // The connection and transaction are opened before asking; a No or Cancel answer
                // rolls back, closes the connection and returns 2.
                Connection();
                connection.Open();
                DbTransaction trans = connection.BeginTransaction();

                try
                {
                    DialogResult result = MessageBox.Show("Vytvoriť tabulky pre modul elektronických žiadaniek ?",
                                         "Vytvorenie tabuliek", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {

                        return VytvorTabulky(connection, trans);

                    }
                    trans.Rollback();
                    connection.Close();
                }
                catch (Exception e1)
                {
                    if (trans != null)
                    {
                        trans.Rollback();
                    }
                    connection.Close();
                    MessageBox.Show("Databázu sa nepodarilo nainštalovať: " + e1.Message);
                    return -1;

                }

            }
            else  // neznama chyba
            {
                                 

                // The login and server shown in these messages are the UID and server keys passed
                // to ParsujConStr.
                if (ex1.InnerException != null && ex1.InnerException.Message.Contains("Access denied for user"))
                {
                    MessageBox.Show("Nepodarilo sa prihlasiť na databazový server, pravdepodobne ste zadali zlé prihlasovacie údaje, login=" + ParsujConStr("UID") + ", server=" + ParsujConStr("server"), "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return -1;
                }
                else if (ex1.InnerException != null && ex1.InnerException.Message.Contains("No such host is known"))
                {
                    MessageBox.Show("Nepodarilo sa pripojiť na databazový server, login=" + ParsujConStr("UID") + ", server=" + ParsujConStr("server"), "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return -1;
                }


                return 2;
            }

            return 2;
        }


        /// <summary>
        /// Runs the createscript resource as one command, with line breaks removed. A non-negative
        /// count commits and a negative one rolls back; the connection is closed either way. It has
        /// no catch of its own, so an exception reaches the calling VytvorDB branch, which rolls
        /// back and closes.
        /// </summary>
        public int VytvorTabulky(DbConnection connection, DbTransaction trans)
        {
            DbCommand command = connection.CreateCommand();
            command.CommandText = Properties.Resources.createscript.Replace(Environment.NewLine, "");

            if (command.ExecuteNonQuery() >= 0)
            {
                trans.Commit();
                connection.Close();
                MessageBox.Show("Databáza bola úspešne nainštalovaná", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return 1;
            }
            else
            {
                trans.Rollback();
                connection.Close();
                MessageBox.Show("Databázu sa nepodarilo nainštalovať", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return -1;
            }
        }

        /// <summary>
        /// Follows the same open-read-close cycle as the Firebird Query. It returns a DataTable on
        /// success, or null with sql_vynimka set and an optional message box on failure.
        /// </summary>
        public override DataTable Query(string pSql,bool pTestNaDB=false)
        {
            sql_vynimka = null;
            try
            {
                MySqlCommand command = ((MySqlConnection)(connection)).CreateCommand();
                command.CommandText = pSql;
                connection.Open();
                MySqlDataReader r = null;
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
            // below needs a MySQL command.
            if (nazov.Length == 0)
            {
                MessageBox.Show("Zly param");
            }
            return (MySqlParameter)param;
        }

    }
}
