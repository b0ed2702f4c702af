/*
 * Stores a laboratory request module's data through an ADO.NET DbConnection held in a shared
 * field: laboratories, per-laboratory login rows, request forms with their tests, materials and
 * clinical values, templates of test codes, settings and print stamps, plus an XML backup of the
 * module's tables. Provider-specific work (preparing the connection, running a query into a
 * DataTable, building parameters and creating a missing schema) is left to subclasses through
 * abstract members. Writing methods build one DbCommand per statement, open the connection, run it
 * and close it. The multi-statement saves wrap their steps in one transaction and commit only when
 * each step succeeded. Failures are mostly shown in a MessageBox and returned as -1 or false, and
 * text is cut to column widths by Ret before binding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Data.Common;

namespace ziadanky
{
    /// <summary>
    /// Every SQL statement in this class is provider-neutral text with @-named placeholders; a
    /// subclass makes it run by supplying Connection, Query and Param for its own database.
    /// </summary>
    public abstract class CData
    {
        /// <summary>
        /// NacitajNastavenia reads this after Query returns null: while it is null the method
        /// returns null, otherwise the exception is handed to VytvorDB to repair the schema.
        /// </summary>
        public Exception sql_vynimka = null;
        /// <summary>
        /// Shared by every method that runs a command. Each such method opens it for its own
        /// statements and closes it on its normal path, so two of these methods must not run on it
        /// at the same time.
        /// </summary>
        public DbConnection connection;
        /// <summary>
        /// Read by ParsujConStr and MyConStringRet; the constructor below does not assign it.
        /// </summary>
        public String MyConString;

        /// <summary>
        /// Name of the settings table, concatenated into the SQL text of UlozNastavenia; rows in it
        /// are told apart by t_pro = 'ZIADANKY' and by nazov.
        /// </summary>
        public string prm_tabulka = "prm";

        /// <summary>
        /// Called by most writing methods right before they use the connection field.
        /// </summary>
        public abstract void Connection();
        public abstract void Oprava();
        /// <summary>
        /// A null result is how callers learn the query failed: BackUp stops, and
        /// NacitajNastavenia, which passes pTestNaDB as true, goes on to inspect sql_vynimka.
        /// </summary>
        public abstract DataTable Query(String pSql,Boolean pTestNaDB=false);
        /// <summary>
        /// Builds a parameter on the given command under the given name; the caller adds it to
        /// command.Parameters itself. It is used for every value bound in this class, including
        /// DBNull.Value.
        /// </summary>
        public abstract DbParameter Param(DbCommand command, object o, string nazov);
        /// <summary>
        /// NacitajNastavenia treats -1 as failure (no settings), 2 as a case where the original
        /// query error is still shown to the user, and any other value as success with an empty
        /// account list.
        /// </summary>
        public abstract int VytvorDB(Exception ex);

          /// <summary>
          /// The body ignores pconnString, so nothing about the connection is set up by this
          /// constructor.
          /// </summary>
          public CData(string pconnString)
        {


        }
        /// <summary>
        /// Does no work and always returns 1.
        /// </summary>
        public int NacitajZiadanku()
        {

            return 1;
        }
        /// <summary>
        /// Inserts a laboratory row with the given id and a name cut to 45 characters. Returns the
        /// affected row count from ExecuteNonQuery, or -1 after a message box if any step throws.
        /// </summary>
        public int PridajLaboratorium(int pIdLab, string pNazov)
        {



            try
            {
                // There is no Connection() call here, so the field must already hold a connection;
                // a null field throws at this line and ends in the catch with -1.
                DbCommand command = connection.CreateCommand();
                // Parameters are added in the order their placeholders appear in the SQL text, as
                // in every statement of this class. Keep that order when editing, since a provider
                // that binds by position rather than by name would otherwise pair values with the
                // wrong columns.
                command.CommandText = "INSERT INTO ziadanky_laboratorium (idziadanky_laboratorium, nazov) VALUES(@idziadanky_laboratorium, @nazov)";
                command.Parameters.Add(Param(command,pIdLab, "idziadanky_laboratorium"));
                command.Parameters.Add(Param(command,Ret(pNazov,45), "nazov"));

                connection.Open();
                int vysledok = command.ExecuteNonQuery();
                connection.Close();
                return vysledok;
            }
            catch (Exception ax)
            {
                // -1 is returned rather than 0 so callers can tell a failure from an insert that
                // changed no rows.
                MessageBox.Show("Nepodarilo sa vykonať SQL príkaz:" + ax.Message, "UPOZORNENIE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return -1;
            }


        }
        /// <summary>
        /// Writes the module's tables, with their schema, into one XML file at pCesta. Returns false
        /// when a table can't be read (Query has shown why) or the file can't be written.
        /// </summary>
        public bool BackUp(string pCesta)
        {
            // Each name is both read with SELECT * and used as the DataTable name, so it becomes
            // the element name for that table's rows in the XML.
            string[] tabulky = { "ziadanky_laboratorium", "ziadanky_prihlasovacie_udaje", "ziadanky_ziadanka", "ziadanky_sablona", "ziadanky_sablona_test", "ziadanky_odoslane_s", "ziadanky_testy", "ziadanky_testy_volitelne", "ziadanky_material", "ziadanky_klin" };
            DataSet zaloha = new DataSet("ziadanky");
            foreach (string tabulka in tabulky)
            {
                // The first table that cannot be read aborts the whole backup; tables read so far
                // are dropped with the DataSet and no file is written.
                DataTable dt = Query("SELECT * FROM " + tabulka);
                if (dt == null)
                    return false;
                // A DataSet needs distinct table names, and setting each one to its source table
                // keeps them distinct and recognisable in the file.
                dt.TableName = tabulka;
                zaloha.Tables.Add(dt);
            }
            try
            {
                // WriteSchema puts the XSD inline ahead of the data, so DataSet.ReadXml can later
                // rebuild the tables with their column types and not just as strings.
                zaloha.WriteXml(pCesta, XmlWriteMode.WriteSchema);
                return true;
            }
            catch (Exception ax)
            {
                MessageBox.Show("Zálohu sa nepodarilo zapísať: " + ax.Message, "UPOZORNENIE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
        }

        /// <summary>
        /// Renames the laboratory with the given id, name cut to 45 characters, and returns the
        /// affected row count: 0 when no laboratory has that id. Like PridajLaboratorium it uses
        /// the field as it stands without calling Connection(), and it has no catch, so exceptions
        /// reach the caller.
        /// </summary>
        public int UpravLaboratorium(int pIdLab, string pNazov)
        {


            DbCommand command = connection.CreateCommand();
            command.CommandText = "UPDATE ziadanky_laboratorium SET nazov=@nazov WHERE idziadanky_laboratorium=@idziadanky_laboratorium";
            command.Parameters.Add(Param(command,Ret(pNazov,45), "nazov"));
            command.Parameters.Add(Param(command,pIdLab, "idziadanky_laboratorium"));

            connection.Open();
            int vysledok = command.ExecuteNonQuery();
            connection.Close();
            return vysledok;


        }
        /// <summary>
        /// Returns the value of one key=value pair from MyConString, matching the key
        /// case-insensitively. For "Server=host;Database=lab;Uid=u" and param "database",
        /// "DATABASE=" is found at index 12, the value starts at 12 + 9 = 21, giving "lab;Uid=u",
        /// and cutting at the ';' leaves "lab".
        /// </summary>
        public String ParsujConStr(String param)
        {

            // IndexOf runs on the upper-cased copy, but both strings have the same length, so the
            // index found there is used to cut the original string and the value keeps its own
            // letter case.
            String Value = MyConString.Substring(MyConString.ToUpper().IndexOf(param.ToUpper() + "=") + (param + "=").Length);
            // With no ';' after the value (the last pair, e.g. "Uid=u"), everything to the end of
            // the string is returned.
            if (Value.ToUpper().IndexOf(";") > 0)
            {
                Value = Value.Substring(0, Value.ToUpper().IndexOf(";"));
            }
            return Value;
        }

        /// <summary>
        /// Builds the settings object from the login table, keeping only accounts whose zapnute is
        /// above 0. Returns null when the query failed and no exception was recorded, or when
        /// VytvorDB returned -1; otherwise it returns the object, possibly with an empty account
        /// list.
        /// </summary>
        public SNastavenia NacitajNastavenia()
        {

            // The account list is replaced with a new empty list, so callers can iterate ucty even
            // when no row qualifies.
            SNastavenia s1 = new SNastavenia(null);
            s1.ucty = new List<SUcet>();

           
                // pTestNaDB is passed as true here only; this query doubles as the check that the
                // module's tables exist.
                DataTable tabulka = Query("select * from ziadanky_prihlasovacie_udaje", true);
                if (tabulka != null)
                {
                    foreach (DataRow riadok in tabulka.Rows)
                    {
                        // Convert.ToInt32 throws on DBNull, and there is no catch in this method,
                        // so a row with a null idlaboratorium or zapnute reaches the caller as an
                        // exception.
                        int idlaboratorium = Convert.ToInt32(riadok["idlaboratorium"]);
                        String login = riadok["login"].ToString();
                        String heslo = riadok["heslo"].ToString();
                        int zapnute = Convert.ToInt32(riadok["zapnute"]);
                        // Disabled accounts are skipped: rows with zapnute 0 and 1 give a list
                        // with only the second account.
                        if (zapnute > 0)
                        {
                            s1.ucty.Add(new SUcet(login, heslo, idlaboratorium, zapnute));

                        }
                    }

                }
                else
                {//skuska na porusenu strukturu databazy
                    // A null result with no stored exception is taken as a failure that a schema
                    // rebuild cannot help.
                    if (sql_vynimka == null)
                    {
                        return null;
                    }
                    else
                    {
                        // After VytvorDB the method does not query again, so even on success the
                        // accounts read in this call stay empty.
                        int vysledok = VytvorDB(sql_vynimka);
                        if (vysledok == -1)
                        {
                            s1 = null;
                        }
                        else
                        {
                            if (vysledok == 2)
                            {
                                MessageBox.Show("Nepodarilo sa vykonať SQL príkaz: select * from ziadanky_prihlasovacie_udaje " + sql_vynimka.Message, "UPOZORNENIE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        }

                    }
                }
            
            return s1;
        }

        /// <summary>
        /// Saves template number pidsablona of request form pidziadanka as a name plus a list of
        /// test codes, in one transaction. The parent form row is created as a blank placeholder if
        /// missing, or has its datum refreshed if present. Then the template row is inserted or
        /// renamed and its test list rewritten. Returns 1 when committed, -1 otherwise.
        /// </summary>
        public int UlozSablonu(int pidziadanka, int pidsablona, String pnazov, List<String> pzoznam_dasta,int idlaboratorium)
        {
            Connection();
            connection.Open();
            // The transaction is started before the try, so an error opening the connection is not
            // caught here and reaches the caller.
            DbTransaction trans = connection.BeginTransaction();



            Boolean chyba = false;
            try
            {
                DbCommand command = connection.CreateCommand();
                // Every command below is given trans; providers such as SqlClient refuse to run a
                // command on a connection that has a pending transaction unless the command is
                // enlisted in it.
                command.Transaction = trans;
                command.CommandText = "select count(*) as pocet from ziadanky_ziadanka where idziadanky_ziadanka=@idziadanky_ziadanka";
                command.Parameters.Add(Param(command,pidziadanka, "idziadanky_ziadanka"));
                DbDataReader reader = command.ExecuteReader();
                // count(*) always yields one row, so Read is not checked here. The reader must be
                // closed before the next command runs, because a connection normally allows only
                // one open reader, which is why each branch closes it first.
                reader.Read();

                // 0 means no form with this id exists yet, so a placeholder row is inserted to
                // hold the template.
                if (reader.GetInt32(0) == 0)
                {
                    reader.Close();
                    command = connection.CreateCommand();
                    command.Transaction = trans;
                    command.CommandText = "INSERT INTO ziadanky_ziadanka(idziadanky_ziadanka,nazov,idlaboratorium,datum,xmldata,verzia) VALUES(@idziadanky_ziadanka,@nazov,@idlaboratorium,@datum,@xmldata,@verzia)";
                    command.Parameters.Add(Param(command,pidziadanka, "idziadanky_ziadanka"));
                    // Placeholder form rows get empty name, XML data and version; UlozZiadanku
                    // fills them later when the form itself is saved.
                    command.Parameters.Add(Param(command,"", "nazov"));
                    command.Parameters.Add(Param(command,idlaboratorium, "idlaboratorium"));
                    command.Parameters.Add(Param(command,DateTime.Now, "datum"));
                    command.Parameters.Add(Param(command,"", "xmldata"));
                    command.Parameters.Add(Param(command,"", "verzia"));
                    
                    
                }
                else
                {
                    reader.Close();
                    command = connection.CreateCommand();
                    command.Transaction = trans;
                    // An existing form keeps its content; only datum is set to now.
                    command.CommandText = "UPDATE ziadanky_ziadanka SET datum=@datum WHERE idziadanky_ziadanka=@idziadanky_ziadanka";
                    command.Parameters.Add(Param(command,DateTime.Now, "datum"));
                    command.Parameters.Add(Param(command,pidziadanka, "idziadanky_ziadanka"));
                }
                // Each later step runs only when the step before it changed at least one row; when
                // nothing was changed here, the template part is skipped entirely.
                if (command.ExecuteNonQuery() > 0)
                {
                    command = connection.CreateCommand();
                    // A template is identified by the pair (form id, template number), and autoid0
                    // is its row key, used below as the parent key of its test rows.
                    command.CommandText = "select autoid0 from ziadanky_sablona where idziadanka=@idziadanka and cislo_sablony=@cislo_sablony";
                    command.Transaction = trans;
                    command.Parameters.Add(Param(command,pidziadanka, "idziadanka"));
                    command.Parameters.Add(Param(command,pidsablona, "cislo_sablony"));
                    reader = command.ExecuteReader();
                    // -1 marks "no template yet": it selects the INSERT branch below and then the
                    // re-read of the new key.
                    int autoidsablona_koncova = -1;
                    if (reader.Read())
                    {
                        autoidsablona_koncova = reader.GetInt32(0);

                    }
                    reader.Close();
                    // New templates get only form id, name (cut to 45) and number; autoid0 is not
                    // supplied, so the database assigns it.
                    if (autoidsablona_koncova == -1)
                    {
                        command = connection.CreateCommand();
                        command.Transaction = trans;
                        command.CommandText = "INSERT INTO ziadanky_sablona (idziadanka, nazov, cislo_sablony) VALUES(@idziadanka, @nazov, @cislo_sablony)";
                        command.Parameters.Add(Param(command,pidziadanka, "idziadanka"));
                        command.Parameters.Add(Param(command,Ret(pnazov,45), "nazov"));
                        command.Parameters.Add(Param(command,pidsablona, "cislo_sablony"));
                    }
                    else
                    {
                        command = connection.CreateCommand();
                        command.Transaction = trans;
                        command.CommandText = "UPDATE ziadanky_sablona SET nazov=@nazov WHERE autoid0=@autoid0";
                        command.Parameters.Add(Param(command,Ret(pnazov,45), "nazov"));
                        command.Parameters.Add(Param(command,autoidsablona_koncova, "autoid0"));
                    }

                    if (command.ExecuteNonQuery() > 0)
                    {
                        // After an insert, the key the database assigned is read back by the same
                        // (form, number) pair, so the test rows can point to it.
                        if (autoidsablona_koncova == -1)
                        {
                            command = connection.CreateCommand();
                            command.Transaction = trans;
                            // No Read check here: the row was inserted just above in the same
                            // transaction, so one row is expected.
                            command.CommandText = "select autoid0 from ziadanky_sablona where idziadanka=@idziadanka and cislo_sablony=@cislo_sablony";
                            command.Parameters.Add(Param(command,pidziadanka, "idziadanka"));
                            command.Parameters.Add(Param(command,pidsablona, "cislo_sablony"));
                            reader = command.ExecuteReader();
                            reader.Read();
                            autoidsablona_koncova = reader.GetInt32(0);
                            reader.Close();
                        }
                        else
                        {
                            // For an existing template the old test list is removed first, so the
                            // inserts below replace it rather than add to it. A new template has
                            // no tests to remove.
                            command = connection.CreateCommand();
                            command.Transaction = trans;
                            command.CommandText = "DELETE FROM ziadanky_sablona_test where idsablona=@idsablona";
                            command.Parameters.Add(Param(command,autoidsablona_koncova, "idsablona"));
                            if (command.ExecuteNonQuery() < 0)
                            {
                                chyba = true;
                            }
                        }


                        // One row per entry of pzoznam_dasta, each code cut to 20 characters; an
                        // empty list leaves the template with no tests.
                        for (int k = 0; k < pzoznam_dasta.Count; k++)
                        {
                            command = connection.CreateCommand();
                            command.Transaction = trans;
                            command.CommandText = "INSERT INTO ziadanky_sablona_test (idsablona, dasta) VALUES(@idsablona,@dasta)";
                            command.Parameters.Add(Param(command,autoidsablona_koncova, "idsablona"));
                            command.Parameters.Add(Param(command,Ret(pzoznam_dasta[k],20), "dasta"));
                            if (command.ExecuteNonQuery() < 0)
                            {
                                chyba = true;
                            }
                        }

                    }


                }
                // A negative count from any delete or insert keeps the transaction uncommitted,
                // and the method returns -1.
                if (!chyba) { trans.Commit(); }
            }

            catch (Exception ax)
            {

                MessageBox.Show(ax.Message);
                trans.Rollback();
                chyba = true;
            }

            connection.Close();
            // Return is 1 or -1 only; the template's row key is not passed back to the caller.
            if (!chyba)
            {
                return 1;
            }
            else
            {
                return -1;
            }

        }

        /// <summary>
        /// Returns the stored connection string as it is.
        /// </summary>
        public string MyConStringRet()
        {
            return MyConString;
        }

        /// <summary>
        /// Keeps one login row per laboratory: inserts when none exists for pLab, otherwise
        /// overwrites login, password, enabled flag and datum. Login and password are cut to 255
        /// characters. Returns the affected row count, or -1 after a message box if anything
        /// throws.
        /// </summary>
        public int UlozPrihlasovacieUdaje(int pLab, String pLogin, String pHeslo, int pZapnute)
        {
            try
            {
              
                Connection();
                DbCommand command = connection.CreateCommand();
                // The count decides between INSERT and UPDATE, so the table is expected to hold at
                // most one row per idlaboratorium; with several, the UPDATE changes them all.
                command.CommandText = "select count(*) as pocet from ziadanky_prihlasovacie_udaje where idlaboratorium=@idlaboratorium";
                command.Parameters.Add(Param(command,pLab, "idlaboratorium"));
                connection.Open();
                DbDataReader reader = command.ExecuteReader();
                reader.Read();
                if (reader.GetInt32(0) == 0)
                {
                    reader.Close();
                    command = connection.CreateCommand();
                    command.CommandText = "INSERT INTO ziadanky_prihlasovacie_udaje (idlaboratorium, login, heslo, datum,zapnute) VALUES(@idlaboratorium, @login, @heslo, @datum,@zapnute)";
                    command.Parameters.Add(Param(command,pLab, "idlaboratorium"));
                    command.Parameters.Add(Param(command,Ret(pLogin,255), "login"));
                    command.Parameters.Add(Param(command,Ret(pHeslo,255), "heslo"));
                    command.Parameters.Add(Param(command,DateTime.Now, "datum"));
                    command.Parameters.Add(Param(command,pZapnute, "zapnute"));

                }
                else
                {
                    reader.Close();
                    command = connection.CreateCommand();
                    command.CommandText = "UPDATE ziadanky_prihlasovacie_udaje SET login=@login,heslo=@heslo,datum=@datum,zapnute=@zapnute WHERE idlaboratorium=@idlaboratorium";
                    command.Parameters.Add(Param(command,Ret(pLogin,255), "login"));
                    command.Parameters.Add(Param(command,Ret(pHeslo,255), "heslo"));
                    command.Parameters.Add(Param(command,DateTime.Now, "datum"));
                    command.Parameters.Add(Param(command,pZapnute, "zapnute"));
                    command.Parameters.Add(Param(command,pLab, "idlaboratorium"));

                }
                // The same call runs whichever branch built the command; the connection is closed
                // only on this path.
                int result = command.ExecuteNonQuery();
                connection.Close();
                return result;
            }

            catch (Exception ax)
            {
                MessageBox.Show(ax.Message);
                return -1;

            }

        }

        /// <summary>
        /// Stores one named setting of this module in the settings table: inserts the row if
        /// absent, otherwise replaces its value. The name is stored cut to 10 characters and the
        /// value to 50. Returns 1 once the write has run, or -1 after a message box if anything
        /// throws.
        /// </summary>
        public int UlozNastavenia(String pNazov, String pHodnota)
        {
            try
            {


                Connection();
                DbCommand command = connection.CreateCommand();
                // Only the table name is spliced into the text; the setting name is still bound as
                // a parameter.
                command.CommandText = "select count(*) as pocet from " + prm_tabulka + " where t_pro='ZIADANKY' AND nazov=@nazov";
                command.Parameters.Add(Param(command,pNazov, "nazov"));
                connection.Open();
                DbDataReader reader = command.ExecuteReader();
                reader.Read();
                if (reader.GetInt32(0) == 0)
                {
                    reader.Close();
                    command = connection.CreateCommand();
                    // nadp and vol are not used by this module and are written as empty strings so
                    // the row carries values in every listed column.
                    command.CommandText = "INSERT INTO " + prm_tabulka + " (t_pro, nazov, obsah, nadp, vol) VALUES(@t_pro, @nazov, @obsah, @nadp, @vol)";
                    command.Parameters.Add(Param(command,"ZIADANKY", "t_pro"));
                    command.Parameters.Add(Param(command,Ret(pNazov,10), "nazov"));
                    command.Parameters.Add(Param(command,Ret(pHodnota,50), "obsah"));
                    command.Parameters.Add(Param(command,"", "nadp"));
                    command.Parameters.Add(Param(command,"", "vol"));


                }
                else
                {
                    reader.Close();
                    command = connection.CreateCommand();
                    command.CommandText = "UPDATE " + prm_tabulka + " SET obsah=@obsah WHERE t_pro=@t_pro and nazov=@nazov";
                    command.Parameters.Add(Param(command,Ret(pHodnota,50), "obsah"));
                    command.Parameters.Add(Param(command,"ZIADANKY", "t_pro"));
                    command.Parameters.Add(Param(command,Ret(pNazov,10), "nazov"));

                }
                int result = command.ExecuteNonQuery();
                connection.Close();
                // The affected row count is not passed back; any write that does not throw returns
                // 1.
                return 1;
            }

            catch (Exception ax)
            {
                MessageBox.Show(ax.Message);
                return -1;

            }
        }

        /// <summary>
        /// Marks a sent form as deleted instead of removing it: when exactly one
        /// ziadanky_odoslane_s row has this autoid0, its vymazana column is set to now. Returns the
        /// update's row count, 1 when there is no such row, or -1 after a message box on error.
        /// </summary>
        public int VymazZiadanku(int idziadanky)
        {

            try
            {
                int pocetrec = -1;
                Connection();
                DbCommand command = connection.CreateCommand();
                command.CommandText = "select count(*) as pocet from ziadanky_odoslane_s where autoid0=@autoid0";
                command.Parameters.Add(Param(command,idziadanky, "autoid0"));
                connection.Open();
                DbDataReader reader = command.ExecuteReader();
                reader.Read();
                int pocetrecords = reader.GetInt32(0);
                reader.Close();

                // autoid0 is the row key, so the count is 0 or 1; only 1 leads to the update.
                if (pocetrecords == 1)
                {
                    command = connection.CreateCommand();
                    command.CommandText = "UPDATE ziadanky_odoslane_s SET vymazana=@vymazana where autoid0=@autoid0";
                    command.Parameters.Add(Param(command,DateTime.Now, "vymazana"));
                    command.Parameters.Add(Param(command,idziadanky, "autoid0"));
                    pocetrec = command.ExecuteNonQuery();
                }
                else
                {
                    // A form that was never stored is reported as done (1), since there is nothing
                    // to mark.
                    pocetrec = 1;
                }
                connection.Close();
                return pocetrec;
            }


            catch (Exception ax)
            {
                MessageBox.Show(ax.Message);
                return -1;

            }

        }

        /// <summary>
        /// Stamps the print date into sumar of every listed sent form, in one transaction. Returns
        /// true when committed; an empty list shows a message and returns false without touching
        /// the database.
        /// </summary>
        public Boolean UlozTlac(List<int> pZoznam,DateTime pdatumTlace)
        {
            // Only the non-empty branch opens the connection, so the empty-list case needs no
            // cleanup.
            if (pZoznam.Count > 0)
            {
                Connection();
                connection.Open();
                DbTransaction trans = connection.BeginTransaction();
                DbCommand command = null;

                Boolean chyba = false;

                // Ids that match no row give a count of 0, which is not counted as an error, so
                // unknown ids are passed over quietly.
                for (int f = 0; f < pZoznam.Count; f++)
                {
                    command = connection.CreateCommand();
                    command.Transaction = trans;
                    command.CommandText = "UPDATE ziadanky_odoslane_s SET sumar=@sumar WHERE autoid0=@autoid0";
                    command.Parameters.Add(Param(command,pdatumTlace, "sumar"));
                    command.Parameters.Add(Param(command, pZoznam[f], "autoid0"));
                    // Setting f to Count ends the loop after the first negative result, so no
                    // further rows are updated.
                    if (command.ExecuteNonQuery() < 0)
                    {
                        f = pZoznam.Count;
                        chyba = true;
                    }
                }
                // Commit happens only when no update reported a negative count; the transaction
                // and connection are not used after Close.
                if (!chyba) { trans.Commit(); }
                connection.Close();
                if (!chyba)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            else
            {
                MessageBox.Show("Ziadne data");
                return false;
            }


        }

        /// <summary>
        /// Cuts text to at most dlzka characters before it is bound, so values fit their column
        /// width: Ret("ABCDEFGHIJKL", 10) gives "ABCDEFGHIJ", and shorter text comes back
        /// unchanged. The length counts UTF-16 characters, not bytes, and a null string throws, so
        /// every value passed through it must be non-null.
        /// </summary>
        String Ret(String retazec,int dlzka)
        {
            if (retazec.Length > dlzka)
            {
                return retazec.Substring(0,dlzka);
            }
            else
            {
                return retazec;
            }
        }

        /// <summary>
        /// Saves a request form in one transaction: the form row in ziadanky_ziadanka, then the
        /// sent-form record in ziadanky_odoslane_s (inserted or updated), then its child rows in
        /// four tables, rewritten from scratch. Returns the sent-form record's autoid0 when
        /// committed, or -1. For a form that was not sent and has no tests, it returns VytvorDB's
        /// sibling VymazZiadanku result instead, which is not a row key.
        /// </summary>
        public int UlozZiadanku(SLabZiadanka pziadanka, Boolean uspesne_odoslanie)
        {
            int idlabziadanka = -1;

            // An unsent form with no tests that was stored before is marked deleted rather than
            // saved. This happens before the connection is opened below, because VymazZiadanku
            // opens and closes the shared connection itself. Example: sending failed, testy is
            // empty and idziadanky_odoslane_s is 42, so row 42 gets vymazana = now.
            if (uspesne_odoslanie == false && pziadanka.udaje.testy.Count == 0 && pziadanka.udaje.idziadanky_odoslane_s > 0)
            {
                return VymazZiadanku(pziadanka.udaje.idziadanky_odoslane_s);

            }


            // From here on there is a single transaction; on any exception it is rolled back in
            // the catch and -1 is returned.
            Connection();
            connection.Open();
            DbTransaction trans = connection.BeginTransaction();

            try
            {
                DbCommand command = connection.CreateCommand();
                command.Transaction = trans;
                command.CommandText = "select count(*) as pocet from ziadanky_ziadanka where idziadanky_ziadanka=@idziadanky_ziadanka";
                // The form row is keyed by id_ziad; the count picks INSERT for a new form and
                // UPDATE (name, laboratory, date, XML, version) for an existing one.
                command.Parameters.Add(Param(command,pziadanka.udaje.id_ziad, "idziadanky_ziadanka"));
                DbDataReader reader = command.ExecuteReader();
                reader.Read();

                // count(*) always yields one row, so Read needs no check; the reader is closed
                // before the next command in either branch.
                if (reader.GetInt32(0) == 0)
                {
                    reader.Close();
                        command = connection.CreateCommand();
                        command.Transaction = trans;
                        command.CommandText = "INSERT INTO ziadanky_ziadanka(idziadanky_ziadanka,nazov,idlaboratorium,datum,xmldata,verzia) VALUES(@idziadanky_ziadanka,@nazov,@idlaboratorium,@datum,@xmldata,@verzia)";
                        command.Parameters.Add(Param(command,pziadanka.udaje.id_ziad, "idziadanky_ziadanka"));
                        command.Parameters.Add(Param(command,Ret(pziadanka.udaje.nazov_ziadanky,45), "nazov"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.idlaboratorium, "idlaboratorium"));
                        command.Parameters.Add(Param(command,DateTime.Now, "datum"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.dataxml, "xmldata"));
                        command.Parameters.Add(Param(command,Ret(pziadanka.udaje.verzia,20), "verzia"));
                    
                    
                }
                else
                {
                    reader.Close();

                        command = connection.CreateCommand();
                        command.Transaction = trans;
                        command.CommandText = "UPDATE ziadanky_ziadanka SET nazov=@nazov,idlaboratorium=@idlaboratorium,datum=@datum,xmldata=@xmldata,verzia=@verzia WHERE idziadanky_ziadanka=@idziadanky_ziadanka";
                        command.Parameters.Add(Param(command,Ret(pziadanka.udaje.nazov_ziadanky,45), "nazov"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.idlaboratorium, "idlaboratorium"));
                        command.Parameters.Add(Param(command,DateTime.Now, "datum"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.dataxml, "xmldata"));
                        command.Parameters.Add(Param(command,Ret(pziadanka.udaje.verzia,20), "verzia"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.id_ziad, "idziadanky_ziadanka"));
                }
                // The sent-form part runs only when the form row write changed a row; otherwise
                // nothing is committed and -1 is returned.
                if (command.ExecuteNonQuery() > 0)
                {
                    command = connection.CreateCommand();
                    command.Transaction = trans;
                    // idziadanky_odoslane_s is 0 or unknown for a form not stored before, which
                    // makes the count 0 and selects the INSERT branch.
                    command.CommandText = "select count(*) as pocet from ziadanky_odoslane_s where autoid0=@autoid0";
                    command.Parameters.Add(Param(command,pziadanka.udaje.idziadanky_odoslane_s, "autoid0"));
                    reader = command.ExecuteReader();
                    reader.Read();
                    int pocetrec = reader.GetInt32(0);

                    reader.Close();

                    if (pocetrec == 0)
                    {
                        command = connection.CreateCommand();
                        command.Transaction = trans;
                        // cr is written as the literal 0 instead of a parameter, so it has no
                        // entry in the list below. Birth number (rc), ckz, sex, address, phone,
                        // e-mail, id_amb and vytvorena are set only here; the UPDATE branch leaves
                        // them as first stored.
                        command.CommandText = "INSERT INTO ziadanky_odoslane_s(id_ziad,id_amb,lekar,ambul,kodpzs,rc,idc,priezvisko,meno,datn,poistovna,diagnozy,cas_vzorky,poznamky,verzia,ident,odoslane,rozrobena,vysl_prij,samoplekar,samoplpaci,idnavrat,termin,deleg_kodlek,deleg_kodpzs,deleg_menolek,vytvorena,cr,drg,dasta_verzia,ckz,pohlavie,psc,mesto,bydlisko,mobil,email,offline,odpor_kodlek,odpor_kodpzs,odpor_meno,odpor_nazovpzs) VALUES(@id_ziad,@id_amb,@lekar,@ambul,@kodpzs,@rc,@idc,@priezvisko,@meno,@datn,@poistovna,@diagnozy,@cas_vzorky,@poznamky,@verzia,@ident,@odoslane,@rozrobena,@vysl_prij,@samoplekar,@samoplpaci,@idnavrat,@termin,@deleg_kodlek,@deleg_kodpzs,@deleg_menolek,@vytvorena,0,@drg,@dasta_verzia,@ckz,@pohlavie,@psc,@mesto,@bydlisko,@mobil,@email,@offline,@odpor_kodlek,@odpor_kodpzs,@odpor_meno,@odpor_nazovpzs)";
                        command.Parameters.Add(Param(command,pziadanka.udaje.id_ziad, "id_ziad"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.id_amb, "id_amb"));
                        command.Parameters.Add(Param(command,Ret(pziadanka.lekar.priezvisko + " " + pziadanka.lekar.meno,50), "lekar"));
                        command.Parameters.Add(Param(command,Ret(pziadanka.lekar.kodLek,10), "ambul"));
                        command.Parameters.Add(Param(command,Ret(pziadanka.lekar.PZS,12), "kodpzs"));
                        command.Parameters.Add(Param(command,Ret(pziadanka.pacient.rodnecislo,12), "rc"));
                        command.Parameters.Add(Param(command,Ret(pziadanka.udaje.idc,30), "idc"));
                        command.Parameters.Add(Param(command,Ret(pziadanka.udaje.priezvisko,30), "priezvisko"));
                        command.Parameters.Add(Param(command,Ret(pziadanka.udaje.meno,25), "meno"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.datn, "datn"));
                        command.Parameters.Add(Param(command,Ret(pziadanka.udaje.poistovna,4), "poistovna"));
                        command.Parameters.Add(Param(command,Ret(pziadanka.udaje.diagnozy,100), "diagnozy"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.cas_vzorky, "cas_vzorky"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.poznamky, "poznamky"));

                        command.Parameters.Add(Param(command,Ret(pziadanka.udaje.verzia,20), "verzia"));
                        command.Parameters.Add(Param(command,Ret(pziadanka.pacient.identifikacia,16), "ident"));
                        // odoslane holds the send time only when sending succeeded and is null
                        // otherwise, while rozrobena is 0 in both cases.
                        if (uspesne_odoslanie)
                        {
                            command.Parameters.Add(Param(command,DateTime.Now, "odoslane"));
                            command.Parameters.Add(Param(command,0, "rozrobena"));

                        }
                        else
                        {
                            command.Parameters.Add(Param(command,DBNull.Value, "odoslane"));
                            command.Parameters.Add(Param(command,0, "rozrobena"));
                        }
                        // vysl_prij and termin both get the current time on every save.
                        command.Parameters.Add(Param(command,DateTime.Now, "vysl_prij"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.samoplekar, "samoplekar"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.samoplpaci, "samoplpaci"));
                        command.Parameters.Add(Param(command,Ret(pziadanka.udaje.idnavrat,50), "idnavrat"));

                        command.Parameters.Add(Param(command,DateTime.Now, "termin"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.deleg_kod, "deleg_kodlek"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.deleg_pzs, "deleg_kodpzs"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.deleg_meno, "deleg_menolek"));




                        command.Parameters.Add(Param(command,DateTime.Now, "vytvorena"));

                        command.Parameters.Add(Param(command,pziadanka.udaje.drg, "drg"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.dasta_verzia, "dasta_verzia"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.ckz, "ckz"));
                        command.Parameters.Add(Param(command,pziadanka.pacient.pohlavie, "pohlavie"));
                        command.Parameters.Add(Param(command,pziadanka.pacient.psc, "psc"));
                        command.Parameters.Add(Param(command,pziadanka.pacient.mesto, "mesto"));
                        command.Parameters.Add(Param(command,pziadanka.pacient.adresa, "bydlisko"));
                        command.Parameters.Add(Param(command,pziadanka.pacient.mobil, "mobil"));
                        command.Parameters.Add(Param(command,pziadanka.pacient.email, "email"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.offline, "offline"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.odpor_kodlek, "odpor_kodlek"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.odpor_kodpzs, "odpor_kodpzs"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.odpor_meno, "odpor_meno"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.odpor_nazovpzs, "odpor_nazovpzs"));




                    }
                    else
                    {

                        // Updates the existing record found by autoid0; the columns set only on
                        // insert are left as they were.
                        command = connection.CreateCommand();
                        command.Transaction = trans;
                        command.CommandText = "UPDATE ziadanky_odoslane_s SET lekar=@lekar,ambul=@ambul,kodpzs=@kodpzs,idc=@idc,priezvisko=@priezvisko,meno=@meno,datn=@datn,poistovna=@poistovna,diagnozy=@diagnozy,cas_vzorky=@cas_vzorky,poznamky=@poznamky,verzia=@verzia,ident=@ident,odoslane=@odoslane,rozrobena=@rozrobena,vysl_prij=@vysl_prij,samoplekar=@samoplekar,samoplpaci=@samoplpaci,idnavrat=@idnavrat,termin=@termin,deleg_kodlek=@deleg_kodlek,deleg_kodpzs=@deleg_kodpzs,deleg_menolek=@deleg_menolek,drg=@drg,dasta_verzia=@dasta_verzia,offline=@offline,odpor_kodlek=@odpor_kodlek,odpor_kodpzs=@odpor_kodpzs,odpor_meno=@odpor_meno,odpor_nazovpzs=@odpor_nazovpzs WHERE autoid0=@autoid0";
                        command.Parameters.Add(Param(command,Ret(pziadanka.lekar.priezvisko + " " + pziadanka.lekar.meno,50), "lekar"));
                        command.Parameters.Add(Param(command,Ret(pziadanka.lekar.kodLek,10), "ambul"));
                        command.Parameters.Add(Param(command,Ret(pziadanka.lekar.PZS,12), "kodpzs"));

                        command.Parameters.Add(Param(command,Ret(pziadanka.udaje.idc,30), "idc"));
                        command.Parameters.Add(Param(command,Ret(pziadanka.udaje.priezvisko,30), "priezvisko"));
                        command.Parameters.Add(Param(command,Ret(pziadanka.udaje.meno,25), "meno"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.datn, "datn"));
                        command.Parameters.Add(Param(command,Ret(pziadanka.udaje.poistovna,4), "poistovna"));
                        command.Parameters.Add(Param(command,Ret(pziadanka.udaje.diagnozy,100), "diagnozy"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.cas_vzorky, "cas_vzorky"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.poznamky, "poznamky"));

                        command.Parameters.Add(Param(command,Ret(pziadanka.udaje.verzia,20), "verzia"));
                        command.Parameters.Add(Param(command,Ret(pziadanka.pacient.identifikacia,16), "ident"));
                        if (uspesne_odoslanie)
                        {
                            command.Parameters.Add(Param(command,DateTime.Now, "odoslane"));
                            command.Parameters.Add(Param(command,0, "rozrobena"));

                        }
                        else
                        {
                            command.Parameters.Add(Param(command,DBNull.Value, "odoslane"));
                            command.Parameters.Add(Param(command,0, "rozrobena"));
                        }
                        command.Parameters.Add(Param(command,DateTime.Now, "vysl_prij"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.samoplekar, "samoplekar"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.samoplpaci, "samoplpaci"));
                        command.Parameters.Add(Param(command,Ret(pziadanka.udaje.idnavrat,50), "idnavrat"));

                        command.Parameters.Add(Param(command,DateTime.Now, "termin"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.deleg_kod, "deleg_kodlek"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.deleg_pzs, "deleg_kodpzs"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.deleg_meno, "deleg_menolek"));


                        command.Parameters.Add(Param(command,pziadanka.udaje.drg, "drg"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.dasta_verzia, "dasta_verzia"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.offline, "offline"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.odpor_kodlek, "odpor_kodlek"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.odpor_kodpzs, "odpor_kodpzs"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.odpor_meno, "odpor_meno"));
                        command.Parameters.Add(Param(command,pziadanka.udaje.odpor_nazovpzs, "odpor_nazovpzs"));


                        command.Parameters.Add(Param(command,pziadanka.udaje.idziadanky_odoslane_s, "autoid0"));



                    }
                    // The child tables are rewritten only when the record write changed a row.
                    if (command.ExecuteNonQuery() > 0)
                    {

                        // The child rows are keyed by the edited row's own autoid0; after an
                        // insert, by the highest autoid0 for this birth number and request form,
                        // which is the row just inserted.
                        int idlisty_ziadanky = pziadanka.udaje.idziadanky_odoslane_s;
                        if (pocetrec == 0)
                        {
                            command = connection.CreateCommand();
                            command.Transaction = trans;
                            // rc and id_ziad are bound without the truncation used on insert, so
                            // values longer than 12 characters for rc would not match what was
                            // stored.
                            command.CommandText = "select MAX(autoid0) as maxcislo from ziadanky_odoslane_s where rc=@rc and id_ziad=@id_ziad";
                            command.Parameters.Add(Param(command,pziadanka.pacient.rodnecislo, "rc"));
                            command.Parameters.Add(Param(command,pziadanka.udaje.id_ziad, "id_ziad"));
                            reader = command.ExecuteReader();

                            reader.Read();
                            idlisty_ziadanky = reader.GetInt32(0);
                            reader.Close();
                        }
                        // A non-positive key skips the child rows, so idlabziadanka stays -1 and
                        // nothing is committed.
                        if (idlisty_ziadanky > 0)
                        {

                            command = connection.CreateCommand();
                            command.Transaction = trans;
                            command.CommandText = "DELETE FROM ziadanky_testy where idziadanka=@idziadanka";
                            command.Parameters.Add(Param(command,idlisty_ziadanky, "idziadanka"));
                            // The four child tables are cleared in turn before anything is
                            // inserted; each delete must report a count of 0 or more for the next
                            // step to run.
                            if (command.ExecuteNonQuery() >= 0)
                            {
                                command = connection.CreateCommand();
                                command.Transaction = trans;
                                command.CommandText = "DELETE FROM ziadanky_testy_volitelne where idziadanka=@idziadanka";
                                command.Parameters.Add(Param(command,idlisty_ziadanky, "idziadanka"));
                                if (command.ExecuteNonQuery() >= 0)
                                {
                                    command = connection.CreateCommand();
                                    command.Transaction = trans;
                                    command.CommandText = "DELETE FROM ziadanky_material where idziadanka=@idziadanka";
                                    command.Parameters.Add(Param(command,idlisty_ziadanky, "idziadanka"));
                                    if (command.ExecuteNonQuery() >= 0)
                                    {
                                        command = connection.CreateCommand();
                                        command.CommandText = "DELETE FROM ziadanky_klin where idziadanka=@idziadanka";
                                        command.Transaction = trans;
                                        command.Parameters.Add(Param(command,idlisty_ziadanky, "idziadanka"));
                                        if (command.ExecuteNonQuery() >= 0)
                                        {
                                            // Set by any insert that reports a negative count; the
                                            // inserts still go on, but the form id is then not
                                            // taken, so the transaction is not committed.
                                            Boolean chyba = false;
                                            // One row per ordered test, with code cut to 20
                                            // characters and name and material texts to 255.
                                            for (int f = 0; f < pziadanka.udaje.testy.Count; f++)
                                            {
                                                command = connection.CreateCommand();
                                                command.Transaction = trans;
                                                command.CommandText = "INSERT INTO ziadanky_testy (idziadanka, dasta, nazov,material_nazov,material_kod) VALUES(@idziadanka, @dasta, @nazov,@material_nazov,@material_kod)";

                                                command.Parameters.Add(Param(command, idlisty_ziadanky, "idziadanka"));
                                                command.Parameters.Add(Param(command,Ret(pziadanka.udaje.testy[f].dastaID,20), "dasta"));
                                                command.Parameters.Add(Param(command,Ret(pziadanka.udaje.testy[f].nazov,255), "nazov"));
                                                command.Parameters.Add(Param(command,Ret(pziadanka.udaje.testy[f].material,255), "material_nazov"));
                                                command.Parameters.Add(Param(command,Ret(pziadanka.udaje.testy[f].materialHodnota,255), "material_kod"));



                                                if (command.ExecuteNonQuery() < 0)
                                                {
                                                    chyba = true;
                                                }

                                            }
                                                       // Optional tests go to their own table with the same
                                                       // columns plus poradie, which is always written as
                                                       // 1.
                                                       for (int f = 0; f < pziadanka.udaje.volitelne_testy.Count; f++)
                                            {
                                                command = connection.CreateCommand();
                                                command.Transaction = trans;
                                                // poradie is a literal in the SQL, so the parameter
                                                // list has no entry for it.
                                                command.CommandText = "INSERT INTO ziadanky_testy_volitelne (idziadanka, dasta, nazov,material_nazov,material_kod,poradie) VALUES(@idziadanka, @dasta, @nazov,@material_nazov,@material_kod,1)";
                                                command.Parameters.Add(Param(command,idlisty_ziadanky, "idziadanka"));
                                                  command.Parameters.Add(Param(command,Ret(pziadanka.udaje.volitelne_testy[f].dastaID,20), "dasta"));
                                                  command.Parameters.Add(Param(command,Ret(pziadanka.udaje.volitelne_testy[f].nazov,255), "nazov"));
                                                  command.Parameters.Add(Param(command,Ret(pziadanka.udaje.volitelne_testy[f].material,255), "material_nazov"));
                                                  command.Parameters.Add(Param(command,Ret(pziadanka.udaje.volitelne_testy[f].materialHodnota,255), "material_kod"));
                                                if (command.ExecuteNonQuery() < 0)
                                                {
                                                    chyba = true;
                                                }
                                            }
                                            for (int f = 0; f < pziadanka.udaje.material.Count; f++)
                                            {
                                                // Materials with an empty value, or a value equal to
                                                // "FALSE" in any letter case, are not stored: of "",
                                                // "false", "False" and "1", only "1" is inserted.
                                                // Value and name are cut to 45 characters.
                                                if (pziadanka.udaje.material[f].hodnota.Length > 0 && pziadanka.udaje.material[f].hodnota.ToUpper() != "FALSE")
                                                {


                                                    command = connection.CreateCommand();
                                                    command.Transaction = trans;
                                                    command.CommandText = "INSERT INTO ziadanky_material (idziadanka, dasta, hodnota,nazov) VALUES(@idziadanka, @dasta, @hodnota,@nazov)";
 command.Parameters.Add(Param(command,idlisty_ziadanky, "idziadanka"));
                                                  command.Parameters.Add(Param(command,Ret(pziadanka.udaje.material[f].dasta,20), "dasta"));
                                                  command.Parameters.Add(Param(command,Ret(pziadanka.udaje.material[f].hodnota,45), "hodnota"));
                                                  command.Parameters.Add(Param(command,Ret(pziadanka.udaje.material[f].nazov,45), "nazov"));

                                                    if (command.ExecuteNonQuery() < 0)
                                                    {
                                                        chyba = true;
                                                    }
                                                }

                                            }
                                            for (int f = 0; f < pziadanka.udaje.klin.Count; f++)
                                            {
                                                // Clinical values are stored only when non-empty,
                                                // with code, value and name each cut to 20
                                                // characters.
                                                if (pziadanka.udaje.klin[f].hodnota.Length > 0)
                                                {


                                                    command = connection.CreateCommand();
                                                    command.Transaction = trans;
                                                    // Replace turns the placeholder @idziadanky into
                                                    // @idziadanka, so it matches the name of the
                                                    // parameter added on the next line.
                                                    command.CommandText = "INSERT INTO ziadanky_klin (idziadanka, dasta, hodnota,nazov) VALUES(@idziadanky, @dasta, @hodnota,@nazov)".Replace("@idziadanky,", "@idziadanka,");
 command.Parameters.Add(Param(command,idlisty_ziadanky, "idziadanka"));
                                                  command.Parameters.Add(Param(command,Ret(pziadanka.udaje.klin[f].dasta,20), "dasta"));
                                                  command.Parameters.Add(Param(command,Ret(pziadanka.udaje.klin[f].hodnota,20), "hodnota"));
                                                  command.Parameters.Add(Param(command,Ret(pziadanka.udaje.klin[f].nazov,20), "nazov"));
                                                    if (command.ExecuteNonQuery() < 0)
                                                    {
                                                        chyba = true;
                                                    }
                                                }
                                            }

                                            // Only a fully successful child rewrite makes the
                                            // return value the record's key.
                                            if (chyba == false)
                                            {
                                                idlabziadanka = idlisty_ziadanky;
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
                // Any path that left idlabziadanka at -1 ends without Commit or Rollback, and the
                // connection is simply closed below.
                if (idlabziadanka > 0)
                {
                    trans.Commit();
                }
            }

            catch (Exception ax)
            {
                // The rollback undoes every statement of this save, including the form row and the
                // deletes of child rows.
                MessageBox.Show("Nepodarilo sa uložit žiadanku do databázy" + ax.Message, "Uloženie žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                trans.Rollback();
            }

            // The shared connection is closed on the normal and the exception path alike, so the
            // next method can open it again.
            connection.Close();
            return idlabziadanka;
        }

    }
}
