/*
 * String helpers for pulling text out from between two markers, comparing and cleaning strings,
 * and loading XML into a DataSet. StrExtract and StrExtractNekonvertujAltZnaky both locate their
 * markers through CustomIndexOf, which finds the n-th occurrence of a substring. VfpXmlToDataset
 * runs its input through the shared _invalidXMLChars pattern before parsing, so characters that
 * XML forbids do not stop the read. Most helpers return a fallback value instead of throwing: an
 * unchanged string, null or an empty string.
 */
using System;
using System.Linq;
using System.Data;
using System.Xml;
using System.IO;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Text;

namespace LekarOnlineRest.Extension {
    public static class Extension {
        /// <summary>
        /// Matches unpaired surrogate halves, control characters other than tab, LF and CR, DEL and
        /// the C1 range, and U+FEFF, U+FFFE and U+FFFF. It is compiled once and shared by every
        /// call.
        /// </summary>
        static Regex _invalidXMLChars = new Regex(@"(?<![\uD800-\uDBFF])[\uDC00-\uDFFF]|[\uD800-\uDBFF](?![\uDC00-\uDFFF])|[\x00-\x08\x0B\x0C\x0E-\x1F\x7F-\x9F\uFEFF\uFFFE\uFFFF]", RegexOptions.Compiled);

        /// <summary>
        /// Removes slashes, then adds the integers in the first five and the last five characters,
        /// so "123456/7890" gives 12345 + 67890 = "80235". A part that fails to parse counts as 0.
        /// Fewer than five characters after the slashes are removed makes Substring throw.
        /// </summary>
        public static string HashRodneCislo(this string hodnota) {
            string rodneCislo = hodnota.Replace("/", "");
            int.TryParse(rodneCislo.Substring(0, 5), out var a);
            int.TryParse(rodneCislo.Substring(rodneCislo.Length - 5), out var b);
            return (a + b).ToString();
        }
        /// <summary>
        /// Uses Enumerable.Contains with default equality, so reference types match by their
        /// Equals.
        /// </summary>
        public static bool InList<T>(this T hodnota,params T[] zoznam) {
            return zoznam.Contains(hodnota);
        }

        /// <summary>
        /// Compares both values trimmed and upper-cased in the current culture. A null hodnota or
        /// hodnotaNaPorovananie throws.
        /// </summary>
        public static string Iif(this string hodnota,string hodnotaNaPorovananie, string trueHodnota, string falseHodnota) {
            if(hodnota.Trim().ToUpper() == hodnotaNaPorovananie.Trim().ToUpper()) {
                return trueHodnota;
            }
            else {
                return falseHodnota;
            }
        }
        /// <summary>
        /// Returns the text between the poradie-th retazec1 and retazec2, after first decoding
        /// &amp;lt; and &amp;gt;. For example, "a[x]b[y]" with "[", "]" and 2 finds positions 4 and
        /// 6 and returns "y". The end marker is counted from the start of the string, not from kde.
        /// With caseInsesitive, positions are found on upper-cased copies but the text is cut from
        /// the decoded original.
        /// </summary>
        public static string StrExtract(this string retazec, string retazec1, string retazec2, int poradie, bool caseInsesitive = false, bool vratNullAkJeNenajdeny = true) {
            retazec = retazec.Replace("&lt;","<").Replace("&gt;",">");
            string inRetazec = retazec;
            string inRetazec1 = retazec1;
            string inRetazec2 = retazec2;
            if (caseInsesitive) {
                inRetazec = inRetazec.ToUpper();
                inRetazec1 = inRetazec1.ToUpper();
                inRetazec2 = inRetazec2.ToUpper();
            }

            int kde;
            int kde2;
            // When both markers are equal, the closing one is the next occurrence after the
            // opening one.
            if(inRetazec1 == inRetazec2) {
                kde = CustomIndexOf(inRetazec, inRetazec1, poradie);
                kde2 = CustomIndexOf(inRetazec, inRetazec2, poradie + 1);
            }
            else {
                 kde = CustomIndexOf(inRetazec, inRetazec1, poradie);
                 kde2 = CustomIndexOf(inRetazec, inRetazec2, poradie);
            }

            // An empty end marker means extract up to the end of the string.
            if (inRetazec2 == "") {
                kde2 = retazec.Length;
            }
            if (kde >= 0 && kde2 >= 0 && kde2 > kde){
                retazec = retazec.Substring(kde + retazec1.Length, kde2 - kde - retazec1.Length);
            } else {
                // Missing markers, or an end that comes before the start, give null or ""
                // depending on vratNullAkJeNenajdeny.
                if (vratNullAkJeNenajdeny == true) {
                    retazec = null;
                } else {
                    retazec = "";
                }
            }
            return retazec;
        }
        /// <summary>
        /// Works like StrExtract but leaves &amp;lt; and &amp;gt; undecoded, so positions refer to
        /// the raw input.
        /// </summary>
        public static string StrExtractNekonvertujAltZnaky(this string retazec, string retazec1, string retazec2, int poradie, bool caseInsesitive = false, bool vratNullAkJeNenajdeny = true) {
            string inRetazec = retazec;
            string inRetazec1 = retazec1;
            string inRetazec2 = retazec2;
            if(caseInsesitive) {
                inRetazec = inRetazec.ToUpper();
                inRetazec1 = inRetazec1.ToUpper();
                inRetazec2 = inRetazec2.ToUpper();
            }

            int kde;
            int kde2;
            if(inRetazec1 == inRetazec2) {
                kde = CustomIndexOf(inRetazec,inRetazec1,poradie);
                kde2  = CustomIndexOf(inRetazec,inRetazec2,poradie+1);
            }
            else {
                 kde = CustomIndexOf(inRetazec,inRetazec1,poradie);
                kde2  = CustomIndexOf(inRetazec,inRetazec2,poradie);
            }

            if(inRetazec2 == "") {
                kde2 = retazec.Length;
            }
            if(kde >= 0 && kde2 >= 0 && kde2 > kde) {
                retazec = retazec.Substring(kde + retazec1.Length,kde2 - kde - retazec1.Length);
            }
            else {
                if(vratNullAkJeNenajdeny == true) {
                    retazec = null;
                }
                else {
                    retazec = "";
                }
            }
            return retazec;
        }

        /// <summary>
        /// Returns the index of the position-th occurrence (1-based), or -1. Each search starts one
        /// character past the previous match, so matches may overlap: "aaa", "aa", 2 gives 1. A
        /// position of 0 or less returns -1.
        /// </summary>
        public static int CustomIndexOf(this string source, string toFind, int position) {
            int i = -1;
            for(int c=0;c<position;c++) {
                i = source.IndexOf(toFind,i + 1);
                if(i == -1) {
                    break;
                }
            }
            return i;
        }

        /// <summary>
        /// Only these five named entities are decoded; numeric character references are left as
        /// they are.
        /// </summary>
        public static string KonvertujSpecialneZnaky(this string hodnota) {
            // &amp; is decoded last, so "&amp;lt;" ends as "&lt;" rather than "<".
            return hodnota.Replace("&quot;","\"").Replace("&apos;","'").Replace("&lt;","<").Replace("&gt;",">").Replace("&amp;","&");
        }
        /// <summary>
        /// FormD splits letters like "č" into "c" plus a combining mark, and the marks are then
        /// dropped. Any exception returns the input unchanged.
        /// </summary>
        public static string OdstranDiakritiku(this string hodnota) {
            try { 
            String normalizedString = hodnota.Normalize(System.Text.NormalizationForm.FormD);
                var stringBuilder = normalizedString.Where(c => (char.GetUnicodeCategory(c) != System.Globalization.UnicodeCategory.NonSpacingMark));
                string noDiakritory =new string(stringBuilder.ToArray());
                return noDiakritory;
            }  catch{
                return hodnota;
            }
        }
        /// <summary>
        /// Forbids DTDs and uses no resolver. ReadSchema takes the table layout from a schema
        /// inside the XML. Any failure, including null input, returns null.
        /// </summary>
        public static System.Data.DataSet VfpXmlToDataset(this string hodnota) {
            try { 
                StringReader strReader = new StringReader(_invalidXMLChars.Replace(hodnota,""));
                XmlReader xmlReader = XmlReader.Create(strReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null });
                System.Data.DataSet objDS = new System.Data.DataSet();
                objDS.ReadXml(xmlReader,System.Data.XmlReadMode.ReadSchema);
                return objDS;
            } catch {
                return null;
            }
        }
    }
}
