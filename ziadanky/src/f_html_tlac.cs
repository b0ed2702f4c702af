/*
 * Builds a printable daily summary of lab requests sent to one laboratory on one day, shows it in
 * an embedded browser and lets the user print it. The constructor does all the work. It builds SQL
 * filters from its arguments and queries the request headers. For each request it then runs three
 * more queries for materials, tests and clinical values, writes a Code 128 barcode image into TEMP
 * and appends one HTML table row to htmlkod. The finished HTML gets a header resource in front, is
 * loaded into webBrowser1 and is also written to a TEMP file, while the id of every listed request
 * is kept in zoznamTlacene.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
namespace ziadanky
{
    public class f_html_tlac : Form
    {
        /// <summary>
        /// Collects one table row per request; after the loop it is wrapped in a heading and a
        /// header row, and the resource header is placed in front.
        /// </summary>
        private string htmlkod = "";
        public bool ok = false;

        /// <summary>
        /// Filled with the autoid0 of each row shown, in send-time order; it stays empty when the
        /// query matches nothing.
        /// </summary>
        public List<int> zoznamTlacene = null;

        private bool ibaAktualnyPacient = false;
        private string nazov = null;
        string rndfile = "";

        private IContainer components = null;
        private Panel panel1;
        private Button button3;
        private Button button2;
        private WebBrowser webBrowser1;

        public f_html_tlac(CZiadanky pdata, DateTime pdatum,string pLab, bool pVsetko, bool pIbaAktualnyPacient, string ambul)
        {
            InitializeComponent();

            ibaAktualnyPacient = pIbaAktualnyPacient;

            // Same text as the caption below, with labels for a signature and a stamp added at the
            // end.
            nazov = "Žiadanky - sumár za deň: " + pdatum.ToShortDateString() + " - " + pLab + " - Lekár: " + pdata.lekar.kodLek + " " + pdata.lekar.PZS + " " + pdata.lekar.priezvisko + " " + pdata.lekar.meno + "                   Podpis:                         Pečiatka:";

            Text = "Žiadanky - sumár za deň: " + pdatum.ToShortDateString() + " - " + pLab + " - Lekár: " + pdata.lekar.kodLek + " " + pdata.lekar.PZS + " " + pdata.lekar.priezvisko + " " + pdata.lekar.meno;

            // The two bounds cover the whole day as text, from 00:00:00 to 23:59:59 inclusive, and
            // are compared with odoslane in the query.
            string odoslaneOd = pdatum.ToString("yyyy-MM-dd 00:00:00");
            string odoslaneDo = pdatum.ToString("yyyy-MM-dd 23:59:59");
            string ambulStr = "";
            // An empty ambulance name or "Spolu" leaves out the ambulance filter, so requests from
            // every ambulance are listed.
            if (ambul.Length > 0 && ambul != "Spolu") 
            {
                ambulStr = " AND ambul='" + SqlText(ambul) + "' ";
			}

            string aktPacient = "";

            if (ibaAktualnyPacient)
            {
                // Limits the summary to the birth number of the patient held in pdata.
                aktPacient = " AND rc='" + SqlText(pdata.pacient.rodnecislo) + "'";
            }

            string nasadenie = "";
            // A positive CGlobals.id_amb narrows the rows to that id_amb; zero or less adds no
            // filter.
            if (CGlobals.id_amb > 0)
            {
                nasadenie = " AND id_amb=" + CGlobals.id_amb.ToString() + " ";
            }

            // Joins sent requests with their request and laboratory rows by id, filters by lab
            // name, day window and the optional clauses, and orders by odoslane so rows appear in
            // send order.
            string sql0 = "select idnavrat,autoid0,diagnozy,rc,idc,poistovna,samoplekar,samoplpaci,ambul,lekar,priezvisko,meno,datn,cas_vzorky,poznamky from ziadanky_odoslane_s,ziadanky_ziadanka,ziadanky_laboratorium WHERE idziadanky_laboratorium=idlaboratorium AND idziadanky_ziadanka=id_ziad AND ziadanky_laboratorium.nazov='" + SqlText(pLab) + "' AND odoslane>='" + odoslaneOd + "' AND odoslane<='" + odoslaneDo + "' AND odoslane IS NOT NULL " + aktPacient + nasadenie + ambulStr + " ORDER BY odoslane";

            if (pVsetko==false)
            {
                // Same query with the extra condition sumar IS NULL, so when pVsetko is false only
                // requests whose sumar column is still empty are listed.
                sql0 = "select idnavrat,autoid0,diagnozy,rc,idc,poistovna,samoplekar,samoplpaci,ambul,lekar,priezvisko,meno,datn,cas_vzorky,poznamky from ziadanky_odoslane_s,ziadanky_ziadanka,ziadanky_laboratorium WHERE idziadanky_laboratorium=idlaboratorium AND idziadanky_ziadanka=id_ziad AND ziadanky_laboratorium.nazov='" + SqlText(pLab) + "' AND odoslane>='" + odoslaneOd + "' AND odoslane<='" + odoslaneDo + "' AND odoslane IS NOT NULL AND sumar IS NULL " + aktPacient + nasadenie + ambulStr + " ORDER BY odoslane";
			}

			pdata.data.Connection();
			DataTable dt = pdata.data.Query(sql0, false);
            zoznamTlacene = new List<int>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string vaha = "";
                string vyska = "";
                string faza = "";
                string diagnozy = "";
                string diureza_ml = "";
                string diureza_h = "";
                string vsetky = "";

                diagnozy = dt.Rows[i]["diagnozy"].ToString();
                // Diagnoses stored with '|' separators become a comma list, e.g. "A01|B02 " turns
                // into "A01 B02" after Replace and Trim, then "A01, B02", and is then
                // HTML-encoded.
                diagnozy = WebUtility.HtmlEncode(diagnozy.Replace("|", " ").Trim().Replace(" ", ", "));

                int id = Convert.ToInt32(dt.Rows[i]["autoid0"]);
                zoznamTlacene.Add(id);

				// Each request runs three more queries, for materials, tests and clinical values,
				// all keyed by its autoid0.
				sql0 = "SELECT * FROM ziadanky_material WHERE idziadanka=" + id.ToString();
				DataTable dtMaterial = pdata.data.Query(sql0, false);

				for (int j = 0; j < dtMaterial.Rows.Count; j++)
				{
					// Each material becomes "value (name)" followed by bar separators, and the
					// tests below are appended to the same string, so both end up in one Testy
					// cell.
					vsetky += WebUtility.HtmlEncode(dtMaterial.Rows[j]["hodnota"].ToString()) + " (" + WebUtility.HtmlEncode(dtMaterial.Rows[j]["nazov"].ToString()) + ") | ";

					if (j + 1 < dtMaterial.Rows.Count)
					{
						vsetky += " | ";
					}
				}

				sql0 = "SELECT * FROM ziadanky_testy WHERE idziadanka=" + id.ToString();
				DataTable dtTesty = pdata.data.Query(sql0, false);

                for (int j = 0; j < dtTesty.Rows.Count; j++)
                {
                    vsetky += WebUtility.HtmlEncode(dtTesty.Rows[j]["nazov"].ToString());

					if (j + 1 < dtTesty.Rows.Count)
					{
						vsetky += " | ";
					}
				}

                sql0 = "SELECT * FROM ziadanky_klin WHERE idziadanka=" + id.ToString();
				DataTable dtKlin = pdata.data.Query(sql0, false);

				for (int j = 0; j < dtKlin.Rows.Count; j++)
				{
					// Names are matched after Trim, and collection time is accepted with or
					// without a trailing colon; any other name is ignored.
					switch (dtKlin.Rows[j]["nazov"].ToString().Trim())
					{
						case "Výška v cm":
							vyska = dtKlin.Rows[j]["hodnota"].ToString();
							break;
						case "Hmotnosť v kg":
							vaha = dtKlin.Rows[j]["hodnota"].ToString();
							break;
						case "Fáza menštruacného cyklu":
							faza = dtKlin.Rows[j]["hodnota"].ToString();
							break;
						case "Množstvo moča v ml":
							diureza_ml = dtKlin.Rows[j]["hodnota"].ToString();
							break;
						case "Doba zberu moča:":
							diureza_h = dtKlin.Rows[j]["hodnota"].ToString();
							break;
						case "Doba zberu moča":
							diureza_h = dtKlin.Rows[j]["hodnota"].ToString();
							break;
					}
				}
				string rc = dt.Rows[i]["rc"].ToString();

                // A non-blank idc replaces the birth number as the patient identifier shown.
                if (dt.Rows[i]["idc"].ToString().Trim().Length > 0)
                {
                    rc = dt.Rows[i]["idc"].ToString();
				}

				string poistovna = dt.Rows[i]["poistovna"].ToString();
                if (Convert.ToInt32(dt.Rows[i]["samoplekar"]) == 1)
                {
                    poistovna = "Samoplatca lekár";
				}

                // Checked after the doctor flag, so when both flags are 1 the row shows Samoplatca
                // pacient.
                if (Convert.ToInt32(dt.Rows[i]["samoplpaci"]) == 1)
                {
                    poistovna = "Samoplatca pacient";
				}

                string nc = "";

                if (dt.Rows[i]["idnavrat"] != null)
                {
                    nc = dt.Rows[i]["idnavrat"].ToString();
				}

                // Barcode setup: Code 128, 250×80 pixels, with the encoded text printed below it.
                BarcodeLib.Barcode bl = new BarcodeLib.Barcode();
                bl.IncludeLabel = true;
                bl.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                bl.LabelFont = new Font("Arial", 7);
                bl.BackColor = Color.White;
                bl.EncodedType = BarcodeLib.TYPE.CODE128;
                bl.Height = 80;
                bl.Width = 250;

                // A new GUID file name for each row keeps images from overwriting each other, both
                // within one opening and across openings.
                var name = Guid.NewGuid().ToString("n");

                if (nc == null)
                {
                    nc = "123";
				}
                if(nc =="")
                {
                    nc = "123";
                }

                if (name ==null)
                {
                    name = "123";
                }

                try
                {
                    bl.Encode(BarcodeLib.TYPE.CODE128, nc);
                    // The path is relative to the working directory, where the HTML points the
                    // image.
                    bl.SaveImage("TEMP\\" + name + ".jpg", BarcodeLib.SaveTypes.JPG);
                }
                catch (Exception v)
                {
                    // The error is only reported; the row is still built, and its img points at
                    // the file name even when no image was written.
                    MessageBox.Show("Čiarový kód sa nepodarilo vygenerovať " + v.Message);
				}

				string left = WebUtility.HtmlEncode(dt.Rows[i]["ambul"]?.ToString()) + "<p>" + WebUtility.HtmlEncode(dt.Rows[i]["lekar"]?.ToString());
                string right = WebUtility.HtmlEncode(dt.Rows[i]["priezvisko"].ToString()) + "<p>" + WebUtility.HtmlEncode(dt.Rows[i]["meno"].ToString()) + " " + WebUtility.HtmlEncode(rc);
                string extra = "";
                if (vaha != "") extra += "Vaha:" + WebUtility.HtmlEncode(vaha) + ", ";
                if (vyska != "") extra += "Výška:" + WebUtility.HtmlEncode(vyska) + ", ";
                if (faza != "") extra += "Faza:" + WebUtility.HtmlEncode(faza) + ", ";
                if (diureza_ml != "") extra += "diureza_ml:" + WebUtility.HtmlEncode(diureza_ml) + ", ";
                if (diureza_h != "") extra += "diureza_h:" + WebUtility.HtmlEncode(diureza_h) + ", ";
                // Even rows (i = 0, 2, …) put ambulance and doctor in the first column and the
                // barcode last, while odd rows swap them, so the barcode switches sides down the
                // page.
                if (i % 2 == 0)
                {
					// The img src is the absolute form of the TEMP path the image was saved to,
					// built from the current directory.
					htmlkod += "<tr><td>" + left + "<td>" + right + "<td>" + WebUtility.HtmlEncode(poistovna) + "<td>" + diagnozy + "<td>" + vsetky + "<td>" + WebUtility.HtmlEncode(dt.Rows[i]["poznamky"].ToString()) + "<td>"+extra+"<td>" + "<img src=\"" + Directory.GetCurrentDirectory() + "\\TEMP\\" + name + ".jpg\">" ;
				}
                else
                {
                    htmlkod += "<tr><td><img src=\"" + Directory.GetCurrentDirectory() + "\\TEMP\\" + name + ".jpg\">"  + "<td>" + right + "<td>" + WebUtility.HtmlEncode(poistovna) + "<td>" + diagnozy + "<td>" + vsetky + "<td>" + WebUtility.HtmlEncode(dt.Rows[i]["poznamky"].ToString()) + "<td>" + extra + "<td>" + left;
				}
            }
            // Wraps the rows in a heading with the full date-time and lab name, and in a header
            // row whose eight columns match the eight cells of each row.
            htmlkod = "<left><strong> Žiadanky - sumár za deň: " + pdatum.ToString() + " </ strong> -  <strong>" + WebUtility.HtmlEncode(pLab) + "</ strong></ left><table width = 100 % style = font-size:11><tr><td> Lekár / ID <td> Pacient <td> Poisť.<td> Diag.<td> Testy <td> Pozn.<td> Klin.info <td> Lekár / ID" + htmlkod + "</table>";
            // The HTML header resource goes in front of everything else, ahead of the heading.
            htmlkod = (ziadanky.Properties.Resources.hlavickahtml) + htmlkod;
            webBrowser1.DocumentText = htmlkod;

            // Each opening writes a new file with a random name into TEMP, and the barcode images
            // stay there as well.
            // One backslash: Mono's MONO_IOMAP maps a single backslash to '/', not a doubled one.
            File.WriteAllText("TEMP\\" + Guid.NewGuid().ToString("n") + ".html", htmlkod);
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; null becomes an empty string.
        /// </summary>
        private static string SqlText(string hodnota)
        {
            return hodnota == null ? "" : hodnota.Replace("'", "''");
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Prints whatever the browser is showing, which is the generated summary.
            webBrowser1.Print();
        }

        private void f_html_tlac_Load(object sender, EventArgs e)
        {
        }

        private void f_html_tlac_Shown(object sender, EventArgs e)
        {
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: a bottom panel with Print docked left and Close docked right, and the browser
        /// filling the rest of the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.button3 = new Button();
            this.button2 = new Button();
            this.webBrowser1 = new WebBrowser();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 601);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(10);
            this.panel1.Size = new Size(952, 53);
            this.panel1.TabIndex = 0;
            // 
            // button3
            // 
            this.button3.Dock = DockStyle.Left;
            this.button3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.button3.Location = new Point(10, 10);
            this.button3.Name = "button3";
            this.button3.Size = new Size(91, 33);
            this.button3.TabIndex = 15;
            this.button3.Text = "&Tlačiť";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Dock = DockStyle.Right;
            this.button2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.button2.Location = new Point(851, 10);
            this.button2.Name = "button2";
            this.button2.Size = new Size(91, 33);
            this.button2.TabIndex = 14;
            this.button2.Text = "&Zavrieť";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.Location = new Point(0, 0);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new Size(952, 601);
            this.webBrowser1.TabIndex = 1;
            // 
            // f_html_tlac
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(952, 654);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "f_html_tlac";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "f_html_tlac";
            this.Load += new EventHandler(this.f_html_tlac_Load);
            this.Shown += new EventHandler(this.f_html_tlac_Shown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
