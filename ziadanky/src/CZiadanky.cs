/*
 * A COM-visible component loads an initialization XML that describes the doctor, the patient, the
 * lab servers, the database and two data files. It stores the results in public fields, then opens
 * forms to list requests or to fill in one request, and returns the outcome to the COM caller.
 * ZoznamZiadaniek must run first, since it is the only method here that sets data, lekar, pacient
 * and the file paths that ZobrazZiadanku, ZobrazNastavenia and Dump rely on. Inicializacia
 * separately builds the web-service client from the ZiadankyServer setting. A finished request
 * comes back as a small XML string and can also be written to a file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ziadanky.ServiceReference1;
using System.ServiceModel;
using System.Xml;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;

using System.Data;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using Npgsql;
using MySql.Data.MySqlClient;

namespace ziadanky
{
    [ComVisible(true)]
    [Guid("5C3E2B71-9A4F-4D86-8E1B-2F7A0C6D9B13")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ziadanky.CZiadanky")]
    public class CZiadanky : IAxlab_ziadanky_com_v2
    {
        /// <summary>
        /// Set from nastavenia/offline_adresar in ZoznamZiadaniek and passed to both the list form
        /// and the request form. Until then it keeps its initial empty string.
        /// </summary>
        public string offline_adresar = "";
        /// <summary>
        /// Database backend picked in ZoznamZiadaniek from the server element (mysql, firebird,
        /// mssql or postgresql) and opened with the db element's text. It stays unset if either
        /// element is missing, and every Query, NacitajNastavenia and BackUp call here goes through
        /// it.
        /// </summary>
        public CData data;
        /// <summary>
        /// Overwritten from the database at the start of every ZobrazZiadanku call, so it reflects
        /// the settings current when each form opens.
        /// </summary>
        public SNastavenia nastavenia;
        public Minenia_LiekyPortTypeClient c;
        /// <summary>
        /// Both are built at the end of ZoznamZiadaniek from the lekar and pacient sections and
        /// handed to each new SLabZiadanka.
        /// </summary>
        public SLekar lekar;
        public SPacient pacient;
        /// <summary>
        /// Two string columns, Kód and Názov, filled from the first two ';' fields of each line of
        /// the diagncsv file.
        /// </summary>
        public DataTable zoznamdiagnoz;
        /// <summary>
        /// One SIP per nastaveniaLab/lab element, in document order, made from its server, id and
        /// dasta_verzia children.
        /// </summary>
        public List<SIP> zoznamIP;
        /// <summary>
        /// Taken from nastavenia/adresar_temp, or the literal "TEMP" when that element is absent.
        /// </summary>
        public string adresar_tmp;
        /// <summary>
        /// Empty when nastavenia/vystupny_subor is absent. When it is non-empty, ZobrazZiadanku
        /// also writes its result XML to this path.
        /// </summary>
        public string vystupny_subor;
        /// <summary>
        /// Becomes true only when the biele_pozadie element's text is exactly "true".
        /// </summary>
        public bool biele_pozadie = false;
        /// <summary>
        /// Path of a comma-separated file with four fields per line, which ZoznamZiadaniek parses
        /// into io.
        /// </summary>
        public string subor_io_am;
        /// <summary>
        /// Rebuilt on every ZoznamZiadaniek call, one SIO per line of the subor_io_am file.
        /// </summary>
        public List<SIO> io;

        /// <summary>
        /// The component version (the assembly version).
        /// </summary>
        public string Verzia()
        {
            return typeof(CZiadanky).Assembly.GetName().Version.ToString();
        }

        /// <summary>
        /// COM entry for a new request of form pid; the archive is opened by ZobrazZiadankuArchiv.
        /// </summary>
        string IAxlab_ziadanky_com_v2.ZobrazZiadanku(int pid)
        {
            // Forwards with idarchiv left at its default of 0, so the form opens for a new request
            // rather than an archived one.
            return ZobrazZiadanku(pid);
        }

        /// <summary>
        /// Builds the WCF client in code rather than from a config file. The binding uses TLS for
        /// an https address and plain HTTP for an http one, allows up to 10 minutes per operation,
        /// and accepts very large buffered messages.
        /// </summary>
        public void Inicializacia()
        {
            BasicHttpBinding ciframacieska = new BasicHttpBinding();
            ciframacieska.Name = "binding1";
            ciframacieska.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
            ciframacieska.Security.Mode = new Uri(Properties.Settings.Default.ZiadankyServer).Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None;
            ciframacieska.CloseTimeout = new TimeSpan(0, 10, 0);
            ciframacieska.BypassProxyOnLocal = false;
            ciframacieska.ReceiveTimeout = new TimeSpan(0, 10, 0);
            ciframacieska.SendTimeout = new TimeSpan(0, 10, 0);
            ciframacieska.CloseTimeout = new TimeSpan(0, 10, 0);
            ciframacieska.AllowCookies = false;
            // These are byte limits of about 953 MB. In buffered transfer mode WCF requires
            // MaxBufferSize and MaxReceivedMessageSize to be equal, so change them together.
            ciframacieska.MaxBufferPoolSize = 999999999;
            ciframacieska.MaxBufferPoolSize = 999999999;
            ciframacieska.MaxBufferSize = 999999999;
            ciframacieska.MaxReceivedMessageSize = 999999999;
            ciframacieska.TextEncoding = Encoding.UTF8;
            ciframacieska.TransferMode = TransferMode.Buffered;
            ciframacieska.UseDefaultWebProxy = true;
            ciframacieska.MessageEncoding = WSMessageEncoding.Text;
            // Nesting is capped at 32 levels, while string, array, per-read and name-table limits
            // are raised to int.MaxValue so large replies are not rejected while being parsed.
            XmlDictionaryReaderQuotas quotas = new XmlDictionaryReaderQuotas();
            quotas.MaxDepth = 32;
            quotas.MaxStringContentLength = int.MaxValue;
            quotas.MaxArrayLength = int.MaxValue;
            quotas.MaxBytesPerRead = int.MaxValue;
            quotas.MaxNameTableCharCount = int.MaxValue;
            ciframacieska.ReaderQuotas = quotas;
            EndpointAddress address = new EndpointAddress(Properties.Settings.Default.ZiadankyServer);
            // The client is stored in the field c. Build it before anything uses that field, and
            // calling this again replaces it with a new instance.
            c = new Minenia_LiekyPortTypeClient(ciframacieska, address);
        }

        public void ZobrazZiadanku2(int id, string pVstupXML, string pVystupXML, string pVstupNastavenia) {
              

        }
        /// <summary>
        /// Passes -1 as id, so only idarchiv &gt; 0 lets ZobrazZiadanku's guard pass, and the form
        /// gets both values. The return is the same XML string, or "" if nothing was sent.
        /// </summary>
        public string ZobrazZiadankuArchiv(int id)
        {
           return ZobrazZiadanku(-1, id);
        }


        /// <summary>
        /// Returns every row of the parameter table whose t_pro contains oprava as a substring.
        /// Null is treated as "", which gives LIKE '%%' and matches any non-null t_pro. Single
        /// quotes are doubled, so O'x becomes O''x inside the literal, while '%' and '_' in oprava
        /// keep their LIKE meaning.
        /// </summary>
        public DataTable ZobrazNastavenia(string oprava)
        {
            return data.Query("SELECT * from " + data.prm_tabulka + " where t_pro like '%" + (oprava ?? "").Replace("'", "''") + "%'", false);
        }
        /// <summary>
        /// A positive id opens a new request and a positive idarchiv opens an archived one; if both
        /// are 0 or less it shows a message and returns "". It builds an SLabZiadanka from the
        /// current lekar, pacient and freshly loaded settings and shows the request form modally.
        /// It returns the result XML only when the form reports the request as sent, and ""
        /// otherwise. Any exception is shown in a message box and also yields "".
        /// </summary>
        public string ZobrazZiadanku(int id,int idarchiv = 0)
        {
            if (id > 0 || idarchiv > 0)
            {
                try
                {
                    SLabZiadanka Z;
                    // Settings are reloaded from the database for each form into the nastavenia
                    // field.
                    nastavenia = data.NacitajNastavenia();

                    // lekar and pacient are the instances ZoznamZiadaniek built; if it has not
                    // run, both are still unset here.
                    Z = new SLabZiadanka(lekar, pacient, null, nastavenia);

                    // The form receives this component so it can reach its public fields, plus the
                    // same data connection and offline directory.
                    f_ziadanka frm = new f_ziadanka(this, id, Z, data, idarchiv, offline_adresar);
                    // ShowDialog blocks until the form closes, so every read of frm below sees the
                    // values it left at close.
                    frm.ShowDialog();

                 

                    //Pozrem ako bolo nastavene v parametroch

                    if (frm.odoslana == true)
                    {
                        //***************************** Pridam do XML parametre ********************
                        bool PodSeba = false;
                        bool DoDekurzu = false;
                        // Reads the ZIADANKY rows of the parameter table. Each row's nazov picks a
                        // flag, and obsah is parsed as an integer then turned into a boolean: "1"
                        // gives true and "0" gives false. If a row is missing, its flag stays
                        // false. With duplicate rows the last one wins, and a non-numeric obsah
                        // throws into the outer catch, which returns "".
                        DataTable dd = data.Query("SELECT * from " + data.prm_tabulka + " where t_pro='ZIADANKY'", false);
                        for (int i = 0; i < dd.Rows.Count; i++)
                        {
                            switch (dd.Rows[i]["nazov"].ToString())
                            {
                                case "DoDekurzu":
                                    DoDekurzu  = Convert.ToBoolean(Convert.ToInt32(dd.Rows[i]["obsah"]));
                                    break;
                                case "PodSeba":
                                    PodSeba = Convert.ToBoolean(Convert.ToInt32(dd.Rows[i]["obsah"]));
                                    break;
                            }
                        }

                        XmlDocument doc = new XmlDocument();
                        doc.CreateXmlDeclaration("1.0", "UTF-8", null);

                        // The declaration is appended before the root element, so InnerXml begins
                        // with <?xml version="1.0" encoding="UTF-8"?>.
                        XmlNode docNode = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
                        doc.AppendChild(docNode);

                        // Root element vystup. Its children are added in a fixed order: id,
                        // material, testy, pod_seba, zapisat_po.
                        XmlNode productsNode = doc.CreateElement("vystup");

                        // The id element holds the autoid0 the form stored the request under.
                        XmlNode id0 = doc.CreateElement("id");
                        id0.InnerText = Z.udaje.idziadanky_odoslane_s.ToString();
                        productsNode.AppendChild(id0);

                        XmlNode materialNode = doc.CreateElement("material");
                        // material and testy carry the form's output strings unchanged. InnerText
                        // escapes markup characters such as '<'.
                        materialNode.InnerText = frm.vystupZoznamMaterialov;
                        productsNode.AppendChild(materialNode);

                        XmlNode testynode = doc.CreateElement("testy");
                        testynode.InnerText = frm.vystupZoznamTestov;
                        productsNode.AppendChild(testynode);

                        XmlNode podsebe = doc.CreateElement("pod_seba");
                        // bool.ToString writes "True" or "False" with a capital letter, and
                        // readers of this XML see exactly that.
                        podsebe.InnerText = PodSeba.ToString();
                        productsNode.AppendChild(podsebe);

                        XmlNode dododekurzu = doc.CreateElement("zapisat_po");
                        dododekurzu.InnerText = DoDekurzu.ToString();
                        productsNode.AppendChild(dododekurzu);

                        // The root is attached only after all children exist, making it the
                        // document's single element.
                        doc.AppendChild(productsNode);

                        // The file write is an extra output. If it fails, a message is shown but
                        // the XML is still returned to the caller.
                        if (vystupny_subor != "")
                        {
                            try
                            {
                                // WriteAllText replaces any existing file and, by default, writes
                                // UTF-8 without a byte-order mark.
                                File.WriteAllText(vystupny_subor, doc.InnerXml);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Nepodarilo sa uložiť výstupný súbor " + ex.Message, "Elektronické žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                        return doc.InnerXml;
                    }
                    else
                        return "";
                }
                catch (Exception ex)
                {
                    // Covers failures in settings loading, the form, the flag parsing and the XML
                    // building alike; the caller only sees "".
                    MessageBox.Show("Nepodarilo sa spracovať XML dáta,,,, " + ex.Message, "Elektronické žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
            }
            else
            {
                MessageBox.Show("Chýba ID žiadanky");
                return "";
            }
        }

        /// <summary>
        /// Refuses to overwrite: if the path already exists it shows a message and returns false
        /// without touching data. Otherwise it returns whatever data.BackUp reports, so data must
        /// already be set by ZoznamZiadaniek.
        /// </summary>
        public bool Dump(string pCesta)
        {
            if (File.Exists(pCesta))
            {
                MessageBox.Show("Zalohu nie je možné vykonať, súbor už existuje: " + pCesta, "UPOZORNENIE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else
                return data.BackUp(pCesta);
        }


        /// <summary>
        /// Loads the initialization XML into the fields, then either shows the request list or
        /// stops. It returns -1 on any error, 0 when ibaNastavParametre is true and loading
        /// succeeded, or otherwise the id the list form reports. Most missing elements only show a
        /// message and set chyba, so one pass reports every gap. A missing subor_io_am, a missing
        /// IO file, a malformed IO line or an unknown server type return -1 at once and leave the
        /// later fields unset.
        /// </summary>
        public int ZoznamZiadaniek(string pVstupXML, bool ibaNastavParametre=false)
        {
            // This check happens before any parsing, so no field changes when the file is absent.
            if (!File.Exists(pVstupXML))
            {
                MessageBox.Show("Nie je možné spustiť elektronické žiadanky, nepodarilo sa načitať konfiguračný súbor " + pVstupXML, "Žiadaniek", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
            bool chyba = false;


            try
            {
                XmlDocument vstupnyxml = new XmlDocument();
                // With no resolver, external resources referenced from the file, such as a DTD,
                // are not fetched during Load.
                vstupnyxml.XmlResolver = null;
                vstupnyxml.Load(pVstupXML);

                //lekar
                string meno = "";
                string priezvisko = "";
                string kodLek = "";
                string pzs = "";
                string ulica = "";
                string mesto = "";
                string psc = "";
                string ais = "";
                string aisv = "";

                //pacient
                string rodnec = "";
                string priezviskopacient = "";
                string menopacient = "";
                string pohlavie = "";
                string cudzi = "";
                string cisloukds = "";
                string upcudzi = "";
                string cisloparlekara = "";
                string poistovna = "";
                string datnarodenia = "";
                string vyska = "";
                string vaha = "";
                string email = "";
                string mobil = "";
                string mestopacient = "";
                string adresa = "";
                string psc_pacient = "";

                //id_amb ziadanky_odoslane_s
                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//lekar//id_amb") != null)
                {
                    // id_amb is optional. When present it must be an integer; otherwise the
                    // conversion throws into the outer catch and the call returns -1. It is stored
                    // in the static CGlobals, so its value outlives this instance.
                    CGlobals.id_amb = Convert.ToInt32(vstupnyxml.SelectSingleNode("//ziadankaInicializacia//lekar//id_amb").InnerText);
                }

                // Every lookup uses descendant axes, so an element may sit at any depth below its
                // section, and SelectSingleNode returns the first match in document order.
                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//nastavenia//ais") != null)
                {
                    ais = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//nastavenia//ais").InnerText;
                }
                else
                {
                    MessageBox.Show("V inicializačnom XML chýba ais lekára", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }
                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//nastavenia//verzia") != null)
                {
                    aisv = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//nastavenia//verzia").InnerText;
                }
                else
                {
                    MessageBox.Show("V inicializačnom XML chýba verzia lekára", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }
                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//lekar//priezvisko") != null)
                {
                    priezvisko = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//lekar//priezvisko").InnerText;
                }
                else
                {
                    MessageBox.Show("V inicializačnom XML chýba priezvisko lekára", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }
                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//lekar//meno") != null)
                {
                    meno = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//lekar//meno").InnerText;
                }
                else
                {
                    MessageBox.Show("V inicializačnom XML chýba meno lekára", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }

                // Holds the text of every kodlek under ambulancia in document order. It stays
                // empty when that section is absent and is passed into SLekar.
                List<string> far = new List<string>();

                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//ambulancia") != null)
                {
                    XmlNodeList pp = vstupnyxml.SelectNodes("//ziadankaInicializacia//ambulancia//kodlek");
                    for (int i = 0; i < pp.Count; i++)
                    {
                        far.Add(pp[i].InnerText);
                    }
                }

                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//lekar//kodLek") != null)
                {
                    kodLek = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//lekar//kodLek").InnerText;

                    // Only a minimum length is enforced: an 8-character code is rejected, while 9
                    // or more characters pass without further checks.
                    if (kodLek.Length < 9)
                    {
                        MessageBox.Show("V inicializačnom XML je krátky kód lekára", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        chyba = true;
                    }

                }
                else
                {
                    MessageBox.Show("V inicializačnom XML chýba kód lekára", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }

                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//lekar//PZS") != null)
                {
                    pzs = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//lekar//PZS").InnerText;
                }
                else
                {
                    MessageBox.Show("V inicializačnom XML chýba kód pzs lekára", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }
                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//lekar//ulica") != null)
                {
                    ulica = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//lekar//ulica").InnerText;
                }
                else
                {
                    MessageBox.Show("V inicializačnom XML chýba ulica lekára", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }
                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//lekar//mesto") != null)
                {
                    mesto = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//lekar//mesto").InnerText;
                }
                else
                {
                    MessageBox.Show("V inicializačnom XML chýba mesto lekára", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }
                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//lekar//psc") != null)
                {
                    psc = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//lekar//psc").InnerText;
                }
                else
                {
                    MessageBox.Show("V inicializačnom XML chýba psč lekára", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }


                //nastavenia lab
                XmlNodeList ff = vstupnyxml.SelectNodes("//ziadankaInicializacia//nastaveniaLab//lab");

                // Zero lab elements is an error. Otherwise each lab must contain server, id and
                // dasta_verzia, and id must be an integer; a missing child or bad id throws into
                // the outer catch.
                if (ff.Count == 0)
                {
                    MessageBox.Show("V inicializačnom XML chýbajú IP", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }
                else
                {
                    // The list is replaced only when at least one lab exists, so with zero labs
                    // the previous list, if any, remains.
                    zoznamIP = new List<SIP>();
                    for (int i = 0; i < ff.Count; i++)
                    {
                        zoznamIP.Add(new SIP(ff[i].SelectSingleNode("server").InnerText, Convert.ToInt32(ff[i].SelectSingleNode("id").InnerText), ff[i].SelectSingleNode("dasta_verzia").InnerText));
                    }
                }

                //nastavenia ziadanky
                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//nastavenia//vystupny_subor")== null)
                {
                    vystupny_subor = "";
                }
                else
                {
                    vystupny_subor = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//nastavenia//vystupny_subor").InnerText;
                }


                // If the element is absent the flag is reset to false. If it is present with any
                // text other than "true" (for example "True"), the flag keeps whatever value it
                // already had.
                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//nastavenia//biele_pozadie") == null)
                {
                    biele_pozadie = false;
                }
                else if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//nastavenia//biele_pozadie").InnerText == "true")
                {
                    biele_pozadie = true;

                }


                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//nastavenia//subor_io_am") == null)
                {
                    MessageBox.Show("V inicializačnom XML chýba nastavenie súboru pre IO Labor Nova", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                    // Returning here skips all later steps, so adresar_tmp, data, the diagnoses,
                    // lekar and pacient keep their earlier values.
                    return -1;
                }
                else
                {
                    subor_io_am = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//nastavenia//subor_io_am").InnerText;
                }

                // Cleared before reading so that repeated initialization does not pile up entries
                // from earlier calls.
                io = new List<SIO>();

                if (!File.Exists(subor_io_am))
                {
                    MessageBox.Show("Nenašiel som súbor pre IO Labor Nova", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                    return -1;
                }

                // Each line must split into exactly four comma fields. A blank line yields one
                // field and aborts with -1, and io keeps only the lines before it.
                var riadky = File.ReadAllLines(subor_io_am);

                for (int i = 0; i < riadky.Length; i++)
                {
                    string[] polia = riadky[i].Split(',');


                    if (polia.Length != 4)
                    {
                        MessageBox.Show("Nekorektný riadok pre IO Labor Nova " + riadky[i], "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        chyba = true;
                        return -1;
                    }

                    // The third field lists analyte names separated by ';', each trimmed. "a; b"
                    // gives "a" and "b".
                    List<string> nameofanalyte = polia[2].Split(';').ToList<string>();
                        for (int j = 0; j < nameofanalyte.Count; j++)
                        {
                            nameofanalyte[j] = nameofanalyte[j].Trim();

                        }

                    // Two parallel lists are built from the fourth field. kody gets the values with
                    // '%' removed. kody18 keeps the '%' for entries longer than one character. For
                    // example, " 5% " gives "5" in kody and "5%" in kody18. A one-character entry
                    // such as " x" is trimmed only in kody, while kody18 keeps " x" as it was.
                    List<string> kody = polia[3].Split(';').ToList<string>();
                    List<string> kody18 = polia[3].Split(';').ToList<string>();

                    for (int j=0; j<kody.Count;j++ )
                    {
      
                        if (kody[j].Trim().Length == 1)
                        {
                            kody[j] = kody[j].Trim();
                        }
                        else
                        {
                           kody18[j] = kody[j].Trim();
                            kody[j] = kody[j].Replace("%", "").Trim();
                        }
                    }
                   

                    // Argument order is analytes, kody, kody18, then the trimmed first and second
                    // fields.
                    io.Add(new SIO(nameofanalyte, kody, kody18, polia[0].Trim(), polia[1].Trim()));
                }

                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//nastavenia//adresar_temp") == null)
                {
                    adresar_tmp = "TEMP";
                }
                else
                {
                    adresar_tmp = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//nastavenia//adresar_temp").InnerText;
                }

                //offline data adresar je nutne
                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//nastavenia//offline_adresar") == null)
                {
                    MessageBox.Show("V inicializačnom XML chýba nastavenie offline data adresára", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }
                else
                {
                    // The db element's text is passed unchanged to the chosen backend's
                    // constructor. The server type is lower-cased first, so "MySQL" and "mysql"
                    // select the same backend.
                    offline_adresar = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//nastavenia//offline_adresar").InnerText;
                    if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//nastavenia//db") == null)
                    {
                        MessageBox.Show("V inicializačnom XML chýba nastavenie DB", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        chyba = true;
                    }
                    else
                    {

                        if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//nastavenia//server") == null)
                        {
                            MessageBox.Show("V inicializačnom XML chýba nastavenie typu servera", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            chyba = true;
                        }

                        else if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//nastavenia//server").InnerText.ToLower() == "mysql")
                        {
                            data = new CDataMySQL(vstupnyxml.SelectSingleNode("//ziadankaInicializacia//nastavenia//db").InnerText);
                        }
                        else if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//nastavenia//server").InnerText.ToLower() == "firebird")
                        {
                            data = new CDataFirebird(vstupnyxml.SelectSingleNode("//ziadankaInicializacia//nastavenia//db").InnerText);
                        }
                        else if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//nastavenia//server").InnerText.ToLower() == "mssql")
                        {
                            data = new CDataMSSQL(vstupnyxml.SelectSingleNode("//ziadankaInicializacia//nastavenia//db").InnerText);
                        }
                        else if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//nastavenia//server").InnerText.ToLower() == "postgresql")
                        {
                            data = new CDataPostgre(vstupnyxml.SelectSingleNode("//ziadankaInicializacia//nastavenia//db").InnerText);
                        }

                        else
                        {
                            // An unrecognized type is the one database problem that returns
                            // immediately; a missing db or server element only sets chyba.
                            MessageBox.Show("V inicializačnom XML je zlý typ servera " + vstupnyxml.SelectSingleNode("//ziadankaInicializacia//nastavenia//server").InnerText, "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            chyba = true;
                            return -1;
                        }

                    }
                }

                //nacitanie diagnóz do tabuľky
                DataTable fg = null;
                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//nastavenia//diagncsv") != null)
                {
                    if (File.Exists(vstupnyxml.SelectSingleNode("//ziadankaInicializacia//nastavenia//diagncsv").InnerText))
                    {
                        // The file is read line by line. Each line must have at least two ';'
                        // fields; extra fields are ignored.
                        StreamReader f = new StreamReader(File.OpenRead(vstupnyxml.SelectSingleNode("//ziadankaInicializacia//nastavenia//diagncsv").InnerText));
                        List<string> listB = new List<string>();
                        List<string> listC = new List<string>();

                        fg = new DataTable();
                        fg.Columns.Add("Kód", typeof(string));
                        fg.Columns.Add("Názov", typeof(string));

                        try
                        {


                            while (!f.EndOfStream)
                            {
                                String line = f.ReadLine();
                                string[] values = line.Split(';');
                                // "A00;Name;x" adds the row (A00, Name). A line without a ';'
                                // throws IndexOutOfRangeException, which the inner catch reports.
                                // The rows read so far are kept, the table is still assigned, and
                                // chyba is not set.
                                fg.Rows.Add(new object[] { values[0], values[1] });

                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Nepodarilo sa spracovať diagnózy " + ex.Message);

                        }

                        zoznamdiagnoz = fg;
                    }
                    else
                    {
                        MessageBox.Show("Nenašiel som súbor " + vstupnyxml.SelectSingleNode("//ziadankaInicializacia//nastavenia//diagncsv").InnerText, "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        chyba = true;
                    }
                }
                else
                {
                    MessageBox.Show("V inicializačnom XML chýba diagncsv", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }




                //LEKAR
                lekar = new SLekar(meno, priezvisko, kodLek, pzs, ulica, mesto, psc, "", ais, aisv,far);


                //PACIENT
                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//rodnec") != null)
                {
                    rodnec = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//rodnec").InnerText;
                }
                else
                {
                    MessageBox.Show("V inicializačnom XML chýba rc pacienta", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }
                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//priezvisko") != null)
                {
                    priezviskopacient = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//priezvisko").InnerText;
                }
                else
                {
                    MessageBox.Show("V inicializačnom XML chýba priezvisko pacienta", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }
                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//meno") != null)
                {
                    menopacient = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//meno").InnerText;
                }
                else
                {
                    MessageBox.Show("V inicializačnom XML chýba meno pacienta", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }
                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//pohlavie") != null)
                {
                    pohlavie = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//pohlavie").InnerText;
                }
                else
                {
                    MessageBox.Show("V inicializačnom XML chýba pohlavie pacienta", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }
                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//cudzi") != null)
                {
                    cudzi = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//cudzi").InnerText;
                }
                else
                {
                    MessageBox.Show("V inicializačnom XML chýba cudzi pacienta", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }
                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//cudzi_cislo") != null)
                {
                    cisloukds = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//cudzi_cislo").InnerText;
                }
                else
                {
                    MessageBox.Show("V inicializačnom XML chýba cudzi cislo pacienta", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }
                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//cudzi_stat") != null)
                {
                    upcudzi = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//cudzi_stat").InnerText;
                }
                else
                {
                    MessageBox.Show("V inicializačnom XML chýba cudzi_stat pacienta", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }
                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//samoplatca") != null)
                {
                    // The samoplatca element's text is kept in cisloparlekara and later converted
                    // to an integer.
                    cisloparlekara = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//samoplatca").InnerText;
                }
                else
                {
                    MessageBox.Show("V inicializačnom XML chýba samoplatca pacienta", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }
                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//poistovna") != null)
                {
                    poistovna = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//poistovna").InnerText;
                }
                else
                {
                    MessageBox.Show("V inicializačnom XML chýba poistovna pacienta", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }
                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//datnar") != null)
                {
                    datnarodenia = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//datnar").InnerText;
                }
                else
                {
                    MessageBox.Show("V inicializačnom XML chýba datum narodenia pacienta", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }
                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//vyska") != null)
                {
                    vyska = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//vyska").InnerText;
                }
                else
                {
                    MessageBox.Show("V inicializačnom XML chýba vyska pacienta", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }
                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//vaha") != null)
                {
                    vaha = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//vaha").InnerText;
                }
                else
                {
                    MessageBox.Show("V inicializačnom XML chýba vaha pacienta", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }
                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//email") != null)
                {
                    email = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//email").InnerText;
                }
                else
                {
                    MessageBox.Show("V inicializačnom XML chýba email pacienta", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }
                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//mobil") != null)
                {
                    mobil = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//mobil").InnerText;
                }
                else
                {
                    MessageBox.Show("V inicializačnom XML chýba mobil pacienta", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }

                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//mesto") != null)
                {
                    mestopacient = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//mesto").InnerText;
                }
                else
                {
                    MessageBox.Show("V inicializačnom XML chýba mesto pacienta", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }

                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//psc") != null)
                {
                    psc_pacient = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//psc").InnerText;
                }
                else
                {
                    MessageBox.Show("V inicializačnom XML chýba PSČ pacienta", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }


                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//adresa") != null)
                {
                    adresa = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//adresa").InnerText;
                }
                else
                {
                    MessageBox.Show("V inicializačnom XML chýba adresa pacienta", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }

                //identifikacia
                string identifikacia = "";
                // identifikacia is required like the other patient values and becomes the first
                // SPacient argument.
                if (vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//identifikacia") != null)
                {
                    identifikacia = vstupnyxml.SelectSingleNode("//ziadankaInicializacia//pacient//identifikacia").InnerText;
                }
                else
                {
                    MessageBox.Show("V inicializačnom XML chýba identifikacia pacienta", "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chyba = true;
                }



             


                // cudzi, samoplatca, vyska and vaha must be whole-number strings. "175" works, but
                // "175.5" or a missing value left as "" throws FormatException. datnar is parsed
                // with the current culture. Any such failure lands in the catch below, which shows
                // a second message and makes the call return -1.
                pacient = new SPacient(identifikacia, rodnec, priezviskopacient, menopacient, pohlavie, Convert.ToInt32(cudzi), upcudzi, cisloukds, Convert.ToInt32(cisloparlekara), Convert.ToDateTime(datnarodenia), poistovna, Convert.ToInt32(vyska), Convert.ToInt32(vaha), mobil, email, mestopacient, adresa, psc_pacient);
            }
            catch (Exception ex)
            {
                // Covers malformed XML, unreadable files and every conversion above. chyba is set,
                // so the call returns -1.
                MessageBox.Show("Nepodarilo sa načítať inicializačné XML: " + pVstupXML + ", " + ex.Message, "Inicializácia modulu Laboratórne žiadanky", MessageBoxButtons.OK, MessageBoxIcon.Error);
                chyba = true;
            }


            if (!chyba)
            {
                if (!ibaNastavParametre)
                {
                    // The list form gets this component and the offline directory. Its id_ziadanky
                    // after closing is returned to the COM caller.
                    f_zoznam frm = new f_zoznam(this, offline_adresar);
                    frm.ShowDialog();
                    return frm.id_ziadanky;
                }
                else
                {
                    // 0 signals that the parameters were loaded and no list was shown, so a later
                    // ZobrazZiadanku call can rely on the fields.
                    return 0;
                }
            }
            else
                return -1;
        }

        /// <summary>
        /// Shows the list form with the offline directory and other state left by an earlier
        /// ZoznamZiadaniek call, and returns the id the form reports.
        /// </summary>
        public int ZoznamZiadaniek2(string pVstupXML, bool ibaNastavParametre = false) {

            f_zoznam frm = new f_zoznam(this, offline_adresar);
            frm.ShowDialog();
            return frm.id_ziadanky;
        }

    }
}
