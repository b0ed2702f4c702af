using System;
using System.IO;
using System.Reflection;
using System.Windows;
using LekarOnlineRest.Model;

namespace LekarOnlineRest
{
    /// <summary>
    /// Trieda pre log
    /// </summary>
    public class Logger
    {
        private string cesta = "";
        private readonly string adresar = "";
        private readonly string subor = "";

        /// <summary>
        /// Trieda pre tvorbu logu pre vypisanie aktivit v programe.
        /// </summary>
        /// <param name="adresar">Adresár pre uloženie logu, ak je null, uloží sa to aktuálneho adresára pod názvom temp</param>
        /// <param name="subor">Názov súboru s logmo, ak je null, tak sa tovorí názov aplikácie.log</param>
        public Logger(string adresar, string subor)
        {
            // A null folder becomes "temp" under the app folder and a null file becomes "<assembly
            // name>.log"; an empty string is kept and means the working directory.
            this.adresar = adresar ?? AppDomain.CurrentDomain.BaseDirectory + "/temp";
            this.subor = subor ?? Assembly.GetExecutingAssembly().GetName().Name + ".log";
            if (this.adresar.Trim().Length > 0)
                this.cesta = this.adresar + "/" + this.subor;
            else
                this.cesta = this.subor ?? "";

            // Both paths are made absolute so later writes do not depend on the current directory.
            if (this.adresar.Trim().Length > 0)
                this.adresar = Path.GetFullPath(this.adresar);
            this.cesta = Path.GetFullPath(this.cesta);

            // Creates the folder and an empty file up front, so the first write needs no setup.
            if (!File.Exists(cesta))
                this.VytvorNovyLog();
        }

        /// <summary>
        /// Trieda pre tvorbu logu pre vypisanie aktivit v programe.
        /// </summary>
        public Logger()
        {
            this.adresar = AppDomain.CurrentDomain.BaseDirectory + "/temp";
            this.subor = Assembly.GetExecutingAssembly().GetName().Name + ".log";
            if (this.adresar.Trim().Length > 0)
                this.cesta = this.adresar + "/" + this.subor;
            else
                this.cesta = this.subor ?? "";

            this.adresar = Path.GetFullPath(this.adresar);
            this.cesta = Path.GetFullPath(this.cesta);

            if (!File.Exists(cesta))
                this.VytvorNovyLog();
        }
        /// <summary>
        /// Uloží klasickú správu INFO interakcia s užívateľom:API okolie,
        /// </summary>
        /// <param name="sprava">Mať na pamäti že je to chod programu a interakcia</param>
        public void Info(string sprava, string procedura)
        {
            try
            {
                // The file is recreated if it was deleted while running.
                if (!File.Exists(cesta))
                    this.VytvorNovyLog();
                // Each entry opens and closes the file, so nothing stays locked between writes and
                // an entry is on disk once the call returns.
                using (StreamWriter w = File.AppendText(this.cesta))
                {
                    w.WriteLine();
                    // Entry layout: blank line, timestamp, level and procedure in parentheses,
                    // message, two blank lines.
                    w.WriteLine(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + "   INFO (" + procedura + ")");
                    w.Write(sprava);
                    w.WriteLine();
                    w.WriteLine();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uloží správu typu Waring, prípady znezenia výkonnosti:nedostatok zdrojov, atď.
        /// </summary>
        public void Warning()
        {

        }

        /// <summary>
        /// Uloží aplikačná chybu, chyby spôsobené používateľom, napr. neplatný vstup
        /// </summary>
        /// <param name="sprava"> Mať na pamäti že je to chod programu a interakcia</param>
        public void ErrorAplikacna(string sprava, string procedura)
        {
            try
            {
                if (!File.Exists(cesta))
                    this.VytvorNovyLog();
                using (StreamWriter w = File.AppendText(this.cesta))
                {
                    w.WriteLine();
                    w.WriteLine(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + "   ERRORAPP (" + procedura + ")");
                    w.Write(sprava);
                    w.WriteLine();
                    w.WriteLine();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uloží aplikačná chybu, chyby typu Class Level Errors:nezachytená chyba
        /// </summary>
        /// <param name="sprava">Mať na pamäti že je to chod programu a interakcia</param>
        public void Error(string sprava, Exception e, string procedura)
        {
            try
            {
                if (!File.Exists(cesta))
                {
                    this.VytvorNovyLog();
                }
                using (StreamWriter w = File.AppendText(this.cesta))
                {
                    w.WriteLine();
                    w.WriteLine(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + "   ERROR (" + procedura + ")");
                    w.Write(sprava);
                    w.WriteLine();
                    w.WriteLine();
                    // Each exception detail is written in its own try, so a failure in one still
                    // lets the following ones be written.
                    try
                    {
                        // Reads the Data entry whose key is the integer 0; any other key is not
                        // written.
                        w.Write(e.Data[0]?.ToString());
                        w.WriteLine();
                        w.WriteLine();
                    }
                    catch { }
                    try
                    {
                        w.Write(e.Source?.ToString());
                        w.WriteLine();
                        w.WriteLine();
                    }
                    catch { }
                    try
                    {
                        // The null-conditional operators write an empty line pair when there is no
                        // inner exception.
                        w.Write(e.InnerException?.Source?.ToString());
                        w.WriteLine();
                        w.WriteLine();
                    }
                    catch { }
                    try
                    {
                        w.Write(e.StackTrace?.ToString());
                        w.WriteLine();
                        w.WriteLine();
                    }
                    catch { }
                    try
                    {
                        w.Write(e.InnerException?.StackTrace?.ToString());
                        w.WriteLine();
                        w.WriteLine();
                    }
                    catch { }
                    try
                    {
                        w.Write(e.Message?.ToString());
                        w.WriteLine();
                        w.WriteLine();
                    }
                    catch { }
                    try
                    {
                        w.Write(e.InnerException?.Message?.ToString());
                        w.WriteLine();
                        w.WriteLine();
                    }
                    catch { }
                    try
                    {
                        w.Write(e.ToString());
                        w.WriteLine();
                        w.WriteLine();
                    }
                    catch { }
                    try
                    {
                        w.Write(e.InnerException?.ToString());
                        w.WriteLine();
                        w.WriteLine();
                    }
                    catch { }
                }
            }
            catch { }

        }

        /// <summary>
        /// Pomenej log
        /// </summary>
        public void PremenujLog()
        {

        }

        /// <summary>
        /// Zmaže log
        /// </summary>
        public void ZmazLog()
        {

        }

        /// <summary>
        /// Vytvorí nový log súbor pod sadou zadaný adresár a názov súboru
        /// </summary>
        private void VytvorNovyLog()
        {
            if (this.adresar.Trim().Length > 0)
            {
                // CreateDirectory does nothing if the folder already exists.
                Directory.CreateDirectory(this.adresar);
                // The path is rebuilt here without GetFullPath, so after this call it may be
                // relative again.
                this.cesta = this.adresar + "/" + this.subor;
            }
            else
                this.cesta = this.subor ?? "";

            // An existing file is never overwritten, so earlier entries are kept.
            if (!File.Exists(this.cesta))
            {
                using (StreamWriter sw = File.CreateText(this.cesta))
                {
                    sw.WriteLine();
                }
            }
        }
    }
}
