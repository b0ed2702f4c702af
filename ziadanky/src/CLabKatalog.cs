using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Xml;

namespace ziadanky
{
    /// <summary>
    /// The lab's catalogue as the forms read it: the request forms of a lab (ZiadankyZoznam), the
    /// definition of one form (ZiadankaExport) and the lab's sample materials (MaterialyLab). Each
    /// answer of the lab service is kept as a file in offline_adresar and read from there when the
    /// service cannot be reached; offline then tells that the copy was used.
    /// </summary>
    public class CLabKatalog
    {
        private CZiadanky ziadanky;
        private string offline_adresar;
        public bool offline = false;

        public CLabKatalog(CZiadanky pziadanky, string poffline_adresar)
        {
            ziadanky = pziadanky;
            offline_adresar = poffline_adresar ?? "";
        }

        /// <summary>
        /// &lt;laboratorium id nazov&gt;&lt;ziadanka id nazov verzia/&gt;…&lt;/laboratorium&gt;
        /// </summary>
        public XmlDocument ZiadankyLab(int pidlab)
        {
            return Nacitaj("ziadanky_" + pidlab + ".xml", () => ziadanky.c.ZiadankyZoznam(pidlab.ToString()));
        }

        /// <summary>
        /// &lt;ziadanka id idlab nazov verzia&gt;&lt;test dasta nazov material materialHodnota/&gt;
        /// &lt;klin dasta nazov jednotka povolene povinne/&gt;…&lt;/ziadanka&gt;
        /// </summary>
        public XmlDocument Ziadanka(int pid)
        {
            return Nacitaj("ziadanka_" + pid + ".xml", () => ziadanky.c.ZiadankaExport(pid));
        }

        /// <summary>
        /// &lt;materialy idlab&gt;&lt;material dasta nazov/&gt;…&lt;/materialy&gt;
        /// </summary>
        public XmlDocument Materialy(int pidlab)
        {
            return Nacitaj("materialy_" + pidlab + ".xml", () => ziadanky.c.MaterialyLab(pidlab.ToString()));
        }

        /// <summary>
        /// Asks the service (when Inicializacia has built the client) and keeps the answer; on any
        /// failure the kept copy is read. Null when neither is there.
        /// </summary>
        private XmlDocument Nacitaj(string psubor, Func<string> pvolanie)
        {
            string cesta = offline_adresar.Length > 0 ? Path.Combine(offline_adresar, psubor) : "";
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            if (ziadanky.c != null)
            {
                try
                {
                    string odpoved = pvolanie();
                    doc.LoadXml(odpoved);
                    if (cesta.Length > 0)
                    {
                        Directory.CreateDirectory(offline_adresar);
                        File.WriteAllText(cesta, odpoved);
                    }
                    return doc;
                }
                catch (Exception)
                {
                }
            }
            if (cesta.Length > 0 && File.Exists(cesta))
            {
                doc.Load(cesta);
                offline = true;
                return doc;
            }
            return null;
        }

        /// <summary>
        /// Attribute text, or "" when the attribute is missing.
        /// </summary>
        public static string Atribut(XmlNode pnode, string pnazov)
        {
            XmlAttribute a = pnode.Attributes?[pnazov];
            return a == null ? "" : a.Value;
        }

        /// <summary>
        /// Runs a select with its values as parameters (@name in the SQL, in order) and returns
        /// the rows; null after an error, which is kept in sql_vynimka.
        /// </summary>
        public static DataTable Nacitaj(CData pdata, string psql, params object[] pmenaHodnoty)
        {
            pdata.sql_vynimka = null;
            pdata.Connection();
            try
            {
                DbCommand command = pdata.connection.CreateCommand();
                command.CommandText = psql;
                for (int i = 0; i + 1 < pmenaHodnoty.Length; i += 2)
                {
                    command.Parameters.Add(pdata.Param(command, pmenaHodnoty[i + 1], (string)pmenaHodnoty[i]));
                }
                pdata.connection.Open();
                DataTable dt = new DataTable();
                dt.Load(command.ExecuteReader());
                pdata.connection.Close();
                return dt;
            }
            catch (Exception ex)
            {
                pdata.sql_vynimka = ex;
                if (pdata.connection.State == ConnectionState.Open)
                {
                    pdata.connection.Close();
                }
                return null;
            }
        }
    }
}
