/*
 * Turns an exam search result into one HTML string for display through WPF data binding. Convert
 * picks a builder by the result's runtime type, and each builder creates a fresh HtmlAgilityPack
 * document and appends sections to its root node in a fixed order. Every section helper either
 * appends nothing when its data is null, empty or whitespace, or appends a bold label followed by
 * an encoded value or a list. After all sections are added, the serialized markup goes through
 * TextToHtml, which turns line breaks and runs of spaces into visible HTML. The helpers share no
 * state beyond the node passed to them, so the order of calls inside a builder is the order of
 * sections on screen.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using HtmlAgilityPack;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Database;
using SelroLor.EHealth.Ui.Model;
using SelroLor.EHealth.Ui.ViewModel;

namespace SelroLor.EHealth.Ui.Utils.Converters
{
    /// <summary>
    /// One-way value converter used from XAML bindings; only Convert does work, and every path
    /// through it returns a string, either HTML or a plain message.
    /// </summary>
    public class ExamsSearchResultToHtmlConverter : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// The binding value is cast to ExamsSearchResultBase and matched by type pattern, so each
        /// case reaches its own CreateDocument overload; a null value or any other type fails the
        /// cast and lands in the default branch.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var result = value as ExamsSearchResultBase;
            switch (result)
            {
                case ExamsSearchResultLekarska _:
                {
                    return CreateDocument(result as ExamsSearchResultLekarska);
                }
                case ExamsSearchResultOdborne _:
                {
                    return CreateDocument(result as ExamsSearchResultOdborne);
                }
                case ExamsSearchResultZobrazovacie _:
                {
                    return CreateDocument(result as ExamsSearchResultZobrazovacie);
                }
                case ExamsSearchResultRestricted _:
                {
                    return CreateDocument(result as ExamsSearchResultRestricted);
                }
                // Returned for a null binding value or an unsupported result type, so the bound
                // view shows plain text instead of HTML.
                default:
                    return  "Neznámy typ dokumentu.";
            }
        }

        /// <summary>
        /// Restricted results render only a red access note, a header and the examiner block,
        /// because the other record fields are not used for this type.
        /// </summary>
        private static string CreateDocument(ExamsSearchResultRestricted searchResult)
        {
            var htmlDocument = CreateHtmlDocument();
            var docNode = htmlDocument.DocumentNode;

            AddRestrictedNote(searchResult, docNode);
            AddExamHeaderWithDate("Záznam o vyšetrení",searchResult.EhExamDate,  docNode);
            AddHealthProIfNotEmpty(searchResult.SpExaminerDoctor, searchResult.SpExaminerDepartment, searchResult.SpExaminerSpecialization, docNode);
            return TextToHtml(htmlDocument.DocumentNode.OuterHtml);
        }

        /// <summary>
        /// The sequence of Add calls below sets the section order of the medical report; each
        /// helper skips itself when its data is missing, so the order stays the same whatever
        /// subset of fields is filled.
        /// </summary>
        private static string CreateDocument(ExamsSearchResultLekarska searchResult)
        {
            var htmlDocument = CreateHtmlDocument();
            var docNode = htmlDocument.DocumentNode;

            AddDraftNote(searchResult, docNode);
            AddCancellationNote(searchResult.EhCancellation, JruzType.LekarskaPrepustaciaSprava, docNode);
            AddExamHeaderWithDate("Lekárska správa",searchResult.EhExamDate,  docNode);
            AddHealthProIfNotEmpty(searchResult.SpExaminerDoctor, searchResult.SpExaminerDepartment, searchResult.SpExaminerSpecialization, docNode);
            AddHealthProIfNotEmpty(searchResult.SpProfessionalDoctor, searchResult.SpProfessionalDepartment, searchResult.SpProfessionalSpecialization, docNode, "Odborný zástupca:");
            AddLabelValueParagraphIfNotEmpty(searchResult.EhExamName, "Názov vyšetrenia:", docNode);
            AddLabelValueParagraphIfNotEmpty(searchResult.EhCaseIdentificator, "Identifikátor hospitalizačného prípadu:", docNode);
            // Arguments are deliberately in label/value order reversed: the urgency display name
            // becomes the bold label and "vyšetrenie" the value, so the paragraph reads as
            // "<urgency> vyšetrenie"; when DisplayName is empty the label is just empty and the
            // line still appears.
            AddLabelValueParagraphIfNotEmpty("vyšetrenie", searchResult.EhUrgent.DisplayName, docNode);
            AddLabelValueParagraphIfNotEmpty(FormatDateSafe(searchResult.EhEstimatedBirthTerm, "d"), "Predpokladaný dátum pôrodu:", docNode);
            AddLabelValueParagraphIfNotEmpty(FormatDateSafe(searchResult.EhArriveDate), "Dátum prijatia:", docNode);
            AddLabelValueParagraphIfNotEmpty(searchResult.EhArriveResult, "Záver pri prijatí:", docNode);
            AddAlergensIfNotEmpty(searchResult.EhAlergens, docNode);
            AddLabelValueParagraphIfNotEmpty(searchResult.EhAnamnesis, "Anamnéza:", docNode);
            AddLabelValueParagraphIfNotEmpty(searchResult.EhPresentIllness, "Terajšie ochorenie:", docNode);
            AddLabelValueParagraphIfNotEmpty(searchResult.EhObjectiveFinding, "Objektívny nález:", docNode);
            AddLabelValueParagraphIfNotEmpty(searchResult.EhEpicrisis, "Epikríza:", docNode);
            AddActionsIfNotEmpty(searchResult.EhActions, docNode);
            AddDescriptionIfNotEmpty(searchResult.EhExamResult, "Výsledok vyšetrenia:", docNode);
            AddImplantedHelpersIfNotEmpty(searchResult.EhImplantedHelpers, docNode);
            AddLabelValueParagraphIfNotEmpty(searchResult.EhRecommendation, "Odporúčanie:", docNode);
            AddDiagnosticResultsIfNotEmpty(searchResult, docNode);
            AddMedicationsIfNotEmpty(searchResult.EhMedications, docNode);
            AddBirthGrantIfNotEmpty(searchResult.EhBirthGrant, docNode);
            AddLabelValueParagraphIfNotEmpty(searchResult.EhInternalNote, "Interná poznámka:", docNode);
            AddLabelValueParagraphIfNotEmpty(searchResult.EhExchangeDocExtId?.Value, "Na základe výmenného lístka:", docNode);
            AddLabelValueParagraphIfNotEmpty(FormatDateSafe(searchResult.EhSentDate), "Dátum odoslania:", docNode);
            AddHealthProIfNotEmpty(searchResult.SpSenderDoctor, searchResult.SpSenderDepartment, searchResult.SpSenderSpecialization, docNode, "Odosielajúci lekár:");
            AddSentDiagnosisIfNotEmpty(searchResult, docNode);
            return TextToHtml(htmlDocument.DocumentNode.OuterHtml);
        }

        /// <summary>
        /// Specialist exam builder; unlike the medical report it also lists issued exchange
        /// documents and the dispensarization flag.
        /// </summary>
        private static string CreateDocument(ExamsSearchResultOdborne searchResult)
        {
            var htmlDocument = CreateHtmlDocument();
            var docNode = htmlDocument.DocumentNode;

            AddDraftNote(searchResult, docNode);
            AddCancellationNote(searchResult.EhCancellation, JruzType.ZaznamOOdbornomVysetreni, docNode);
            // EhExchangeDocOnly is compared with true, so null and false both choose the ordinary
            // specialist header.
            if (searchResult.EhExchangeDocOnly == true)
            {
                AddExamHeaderWithDate("Výmenný lístok",searchResult.EhExamDate,  docNode);
            }
            else
            {
                AddExamHeaderWithDate("Odborné vyšetrenie",searchResult.EhExamDate,  docNode);
            }
            AddHealthProIfNotEmpty(searchResult.SpExaminerDoctor, searchResult.SpExaminerDepartment, searchResult.SpExaminerSpecialization, docNode);
            AddLabelValueParagraphIfNotEmpty(searchResult.EhExamName, "Názov vyšetrenia:", docNode);
            AddLabelValueParagraphIfNotEmpty("vyšetrenie", searchResult.EhUrgent.DisplayName, docNode);
            // This paragraph always appears, because both "áno" and "nie" are non-empty; a null
            // flag shows as "nie".
            AddLabelValueParagraphIfNotEmpty(searchResult.EhDispensarized == true? "áno": "nie", "Dispenzarizovaný:", docNode);
            AddLabelValueParagraphIfNotEmpty(FormatDateSafe(searchResult.EhEstimatedBirthTerm, "d"), "Predpokladaný dátum pôrodu:", docNode);
            AddAlergensIfNotEmpty(searchResult.EhAlergens, docNode);
            AddLabelValueParagraphIfNotEmpty(searchResult.EhAnamnesis, "Anamnéza:", docNode);
            AddDescriptionIfNotEmpty(searchResult.EhDescription, "Popis:", docNode);
            AddImplantedHelpersIfNotEmpty(searchResult.EhImplantedHelpers, docNode);
            AddLabelValueParagraphIfNotEmpty(searchResult.EhRecommendation, "Odporúčanie:", docNode);
            AddDiagnosticResultsIfNotEmpty(searchResult, docNode);
            AddMedicationsIfNotEmpty(searchResult.EhMedications, docNode);
            AddLabelValueParagraphIfNotEmpty(searchResult.EhInternalNote, "Interná poznámka:", docNode);
            AddBirthGrantIfNotEmpty(searchResult.EhBirthGrant, docNode);
            AddExchangeDocsIfNotEmpty(searchResult.EhExchangeDocs, docNode);
            AddLabelValueParagraphIfNotEmpty(searchResult.EhExchangeDocExtId?.Value, "Na základe výmenného lístka:", docNode);
            AddLabelValueParagraphIfNotEmpty(FormatDateSafe(searchResult.EhSentDate), "Dátum odoslania:", docNode);
            AddHealthProIfNotEmpty(searchResult.SpSenderDoctor, searchResult.SpSenderDepartment, searchResult.SpSenderSpecialization, docNode, "Odosielajúci lekár:");
            AddSentDiagnosisIfNotEmpty(searchResult, docNode);
            return TextToHtml(htmlDocument.DocumentNode.OuterHtml);
        }

        /// <summary>
        /// Imaging exam builder; it adds modality and examined body part and has no allergy,
        /// medication or birth grant sections.
        /// </summary>
        private static string CreateDocument(ExamsSearchResultZobrazovacie ehExam)
        {
            var htmlDocument = CreateHtmlDocument();
            var docNode = htmlDocument.DocumentNode;

            AddDraftNote(ehExam, docNode);
            AddCancellationNote(ehExam.EhCancellation, JruzType.ZaznamOZobrazovacomVysetreni, docNode);
            AddExamHeaderWithDate("Zobrazovacie vyšetrenie", ehExam.EhExamDate, docNode);
            AddHealthProIfNotEmpty(ehExam.SpExaminerDoctor, ehExam.SpExaminerDepartment, ehExam.SpExaminerSpecialization, docNode);
            AddLabelValueParagraphIfNotEmpty(ehExam.EhExamName, "Názov vyšetrenia:", docNode);
            AddLabelValueParagraphIfNotEmpty("vyšetrenie", ehExam.EhUrgent.DisplayName, docNode);
            // The entry is compared with its default value, and in that case an empty string is
            // passed so the paragraph is skipped rather than showing a default display name.
            AddLabelValueParagraphIfNotEmpty(ehExam.EhExamModality != default(JruzCodingSchemeEntry)? ehExam.EhExamModality.DisplayName: string.Empty, "Modalita:", docNode);
            AddLabelValueParagraphIfNotEmpty(ehExam.EhExaminedBodyPart != default(JruzCodingSchemeEntry)? ehExam.EhExaminedBodyPart.DisplayName: string.Empty, "Vyšetrovaný orgán:", docNode);
            AddDescriptionIfNotEmpty(ehExam.EhDescription, "Popis:", docNode);
            AddDiagnosticResultsIfNotEmpty(ehExam, docNode);
            AddLabelValueParagraphIfNotEmpty(ehExam.EhInternalNote, "Interná poznámka:", docNode);
            AddLabelValueParagraphIfNotEmpty(ehExam.EhExchangeDocExtId?.Value, "Na základe výmenného lístka:", docNode);
            AddLabelValueParagraphIfNotEmpty(FormatDateSafe(ehExam.EhSentDate), "Dátum odoslania:", docNode);
            AddHealthProIfNotEmpty(ehExam.SpSenderDoctor, ehExam.SpSenderDepartment, ehExam.SpSenderSpecialization, docNode, "Odosielajúci lekár:");
            AddSentDiagnosisIfNotEmpty(ehExam, docNode);
            return TextToHtml(htmlDocument.DocumentNode.OuterHtml);
        }

        /// <summary>
        /// Adds nothing when there is no state change; otherwise it writes a red "cancelled"
        /// paragraph followed by the cancellation time and reason as bold-label lines.
        /// </summary>
        private static void AddCancellationNote(ZmenaStavuZaznamu cancellation, JruzType recordType, HtmlNode docNode)
        {
            if(cancellation != null)
            {
                var recordTitle = "záznam";
                var recordState = "Stornovaný";
                // The noun and the adjective ending must agree in grammatical gender, so both are
                // chosen together; any record type not listed keeps the generic "Stornovaný
                // záznam" pair.
                switch (recordType)
                {
                    case JruzType.ZaznamOOdbornomVysetreni:
                        recordTitle = "odborné vyšetrenie";
                        recordState = "Stornované";
                        break;
                    case JruzType.LekarskaPrepustaciaSprava:
                        recordTitle = "lekárska prepúšťacia správa";
                        recordState = "Stornovaná";
                        break;
                    case JruzType.ZaznamOZobrazovacomVysetreni:
                        recordTitle = "zobrazovacie vyšetrenie";
                        recordState = "Stornované";
                        break;
                    case JruzType.VymennyListok:
                        recordTitle = "výmenný lístok";
                        recordState = "Stornovaný";
                        break;
                }
                // The state is passed as the label and the title as the value, so it renders as,
                // for example, "<b>Stornované</b> odborné vyšetrenie" in the red exclamation
                // style.
                AddLabelValueParagraphIfNotEmpty(recordTitle, recordState, docNode, true);
                // Uses the "g" format of the current culture (short date plus short time); a blank
                // reason makes the last line skip itself.
                AddLabelValueLineIfNotEmpty(cancellation.CasZmenyStavu.ToString("g"), "Dátum stornovania:", docNode);
                AddLabelValueLineIfNotEmpty(cancellation.DovodZmenyStavu, "Dôvod:", docNode);
            }
        }

        /// <summary>
        /// Draft records get a red "DRAFT (rozpracované vyšetrenie)" paragraph at the top;
        /// non-drafts get nothing.
        /// </summary>
        private static void AddDraftNote(ExamsSearchResult searchResult, HtmlNode docNode)
        {
            if (searchResult.EhIsDraft)
            {
                AddLabelValueParagraphIfNotEmpty("(rozpracované vyšetrenie)", "DRAFT" ,docNode, true);
            }
        }

        /// <summary>
        /// The note text is constant, so it is shown for every restricted result regardless of
        /// field values.
        /// </summary>
        private static void AddRestrictedNote(ExamsSearchResultRestricted searchResult, HtmlNode docNode)
        {
            AddLabelValueParagraphIfNotEmpty("(záznam je možné načítať len s uvedením dôvodu)", "Obmedzený prístup" ,docNode, true);
        }

        /// <summary>
        /// Writes the heading paragraph first and then a single &lt;ul&gt; whose items are built as
        /// a string, each action HTML-encoded.
        /// </summary>
        private static void AddActionsIfNotEmpty(IList<string> actions, HtmlNode parent)
        {
            if (actions == null || actions.Count == 0)
            {
                return;
            }

            var html = "<p><b>Operačné výkony:</b></p>";
            parent.AppendChild(HtmlNode.CreateNode(html));

            html = string.Empty;
            foreach (var item in actions)
            {
                html += $"<li>{Encode(item)}</li>";
            }

            parent.AppendChild(HtmlNode.CreateNode($"<ul>{html}</ul>"));
        }

        /// <summary>
        /// Same heading-plus-list layout as the other list sections; each item reads "&lt;allergy
        /// type&gt;: &lt;allergen display name&gt;".
        /// </summary>
        private static void AddAlergensIfNotEmpty(IList<Alergen> alergens, HtmlNode parent)
        {
            if (alergens == null || alergens.Count == 0)
            {
                return;
            }

            var html = "<p><b>Alergény:</b></p>";
            parent.AppendChild(HtmlNode.CreateNode(html));

            html = string.Empty;
            foreach (var alergen in alergens)
            {
                // GetAlergyType returns plain text, and it is encoded here together with the
                // display name, so the angle brackets of the unknown-type text show literally.
                var text = $"{GetAlergyType(alergen.Typ)}";
                html += $"<li>{Encode(text)}: {Encode(alergen.Identifikator.DisplayName)}</li>";
            }

            parent.AppendChild(HtmlNode.CreateNode($"<ul>{html}</ul>"));
        }

        /// <summary>
        /// Maps the allergen type to a Slovak phrase; any value other than Latka or Liecivo keeps
        /// the "&lt;neznámy typ alergie&gt;" fallback.
        /// </summary>
        private static string GetAlergyType(AlergenTyp typ)
        {
            var text = "<neznámy typ alergie>";
            switch (typ)
            {
                case AlergenTyp.Latka:
                    text = "alergia na látku";
                    break;
                case AlergenTyp.Liecivo:
                    text = "alergia na liečivo";
                    break;

            }

            return text;
        }

        /// <summary>
        /// Description text is rendered according to its declared type, so HTML descriptions keep
        /// their markup while plain text is encoded.
        /// </summary>
        private static void AddDescriptionIfNotEmpty(Popis ehDescription, string label, HtmlNode parent)
        {
            if (ehDescription == null)
            {
                return;
            }

            // A description type other than Html or PlainText produces no output.
            if (ehDescription.Typ == PopisTyp.Html)
            {
                // Html text is parsed as markup and appended without encoding.
                AddHtmlParagraphIfNotEmpty(ehDescription.Text, label, parent);
            }
            else if (ehDescription.Typ == PopisTyp.PlainText)
            {
                AddLabelValueParagraphIfNotEmpty(ehDescription.Text, label, parent);
            }

        }

        /// <summary>
        /// Lists diagnostic conclusions with the main ones first and a bold prefix that states
        /// which flags each one carries.
        /// </summary>
        private static void AddDiagnosticResultsIfNotEmpty(ExamsSearchResult searchResult, HtmlNode parent)
        {
            if (searchResult.SpDiagnosticResults == null || searchResult.SpDiagnosticResults.Count == 0)
            {
                return;
            }

            var html = "<p><b>Diagnostické závery:</b></p>";
            parent.AppendChild(HtmlNode.CreateNode(html));

            html = string.Empty;
            // OrderByDescending on the IsMain flag puts the entries whose flag is true first; LINQ
            // ordering is stable, so entries with equal flags keep their original order.
            foreach (var item in searchResult.SpDiagnosticResults.OrderByDescending(x => x.IsMain))
            {
                html += "<li>";
                // The opening <b> goes into the prefix here so that the closing </b> added further
                // down wraps the whole prefix.
                var prefix = item.IsMain == true
                    ? "<b>Hlavná"
                    : string.Empty;

                // When the prefix is still empty the phrase starts with a capital "Ž" and its own
                // <b>; otherwise ", ž" continues it, so main plus life-affecting gives "<b>Hlavná,
                // život ovplyvňujúca diagnóza:</b> ".
                prefix += item.IsLifeAffecting == true
                    ? ((string.IsNullOrWhiteSpace(prefix)? "<b>Ž" : ", ž")+ "ivot ovplyvňujúca")
                    : string.Empty;

                // Only a non-empty prefix is closed with " diagnóza:</b> ", which keeps plain
                // diagnoses free of any bold text.
                if (!string.IsNullOrWhiteSpace(prefix))
                {
                    prefix += " diagnóza:</b> ";
                }
                // Each item reads "code, name" and adds " (specification)" only when a
                // specification is present; for example code A, name B and specification C give
                // "A, B (C)".
                html += $"{prefix}{Encode(item.Diagnose.Code)}, {Encode(item.Diagnose.DisplayName)}" + (string.IsNullOrWhiteSpace(item.Diagnose.Specification) ? string.Empty : $" ({Encode(item.Diagnose.Specification)})") + "</li>";
            }

            parent.AppendChild(HtmlNode.CreateNode($"<ul>{html}</ul>"));
        }

        /// <summary>
        /// With no date the header is just the exam type; with a date it reads "&lt;type&gt; z dňa
        /// &lt;b&gt;date&lt;/b&gt;" using the "g" format.
        /// </summary>
        private static void AddExamHeaderWithDate(string examType, DateTime? examDate, HtmlNode parent)
        {
            var html = !examDate.HasValue
                ? $"<p>{examType}</p>"
                : $"<p>{examType} z dňa <b>{FormatDateSafe(examDate)}</b>";

            parent.AppendChild(HtmlNode.CreateNode(html));
        }

        /// <summary>
        /// Builds up to three lines (doctor, department, specialization) for a health professional;
        /// with a label they go under a bold heading inside a list, and without one the lines
        /// themselves are shown bold.
        /// </summary>
        private static void AddHealthProIfNotEmpty(CodingSchemeConversion doctor,
                                                   CodingSchemeConversion department,
                                                   JruzCodingSchemeEntry? specialization,
                                                   HtmlNode parent, string label = "")
        {
            var line1 = Encode(GetDoctorLine(doctor));
            var line2 = Encode(GetDepartmentLine(department));
            var line3 = Encode(specialization?.DisplayName);
            // Lines are joined with "\n", and Trim removes leading and trailing line breaks before
            // they become <br/>, so a doctor with no department or specialization yields just the
            // doctor line.
            var html = (line1 + "\n" + line2 + "\n" + line3).Trim().Replace("\n", "<br/>");
            if (!string.IsNullOrWhiteSpace(html))
            {
                // All empty lines produce no output, so an absent professional leaves no empty
                // heading.
                if (!string.IsNullOrWhiteSpace(label))
                {
                    parent.AppendChild(HtmlNode.CreateNode($"<p><b>{label}</b></p>"));
                    parent.AppendChild(HtmlNode.CreateNode($"<ul><p>{html}</p></ul>"));
                }
                else
                {
                    parent.AppendChild(HtmlNode.CreateNode($"<p><b>{html}</b></p>"));
                }
            }
        }

        /// <summary>
        /// Unlike the label-value helpers, the label is not encoded here and the value is parsed as
        /// HTML, so both are expected to contain markup.
        /// </summary>
        private static void AddHtmlParagraphIfNotEmpty(string value, string label, HtmlNode parent)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return;
            }

            parent.AppendChild(HtmlNode.CreateNode($"<p><b>{label}</b></p>"));
            parent.AppendChild(HtmlNode.CreateNode(value));
        }

        /// <summary>
        /// Each implanted device item shows "&lt;kind&gt;: &lt;description&gt;", and the kind part
        /// is left out when Druh is null.
        /// </summary>
        private static void AddImplantedHelpersIfNotEmpty(IList<ImplantovanaZdravotnickaPomocka> helpers, HtmlNode parent)
        {
            if (helpers == null || helpers.Count == 0)
            {
                return;
            }

            var html = "<p><b>Implantované zdravotnícke pomôcky:</b></p>";
            parent.AppendChild(HtmlNode.CreateNode(html));

            html = string.Empty;
            foreach (var item in helpers)
            {
                html += "<li>";
                if (item.Druh != null)
                {
                    html += $"{Encode(item.Druh?.DisplayName)}: ";
                }
                html += $"{Encode(item.Popis)}" + "</li>";
            }

            parent.AppendChild(HtmlNode.CreateNode($"<ul>{html}</ul>"));
        }

        /// <summary>
        /// Central paragraph helper: a blank value suppresses the whole paragraph, and both label
        /// and value are HTML-encoded before the node is created.
        /// </summary>
        private static void AddLabelValueParagraphIfNotEmpty(string value, string label, HtmlNode parent, bool isExclamationStyle = false)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return;
            }

            // The exclamation style makes cancellation, draft and restricted notes red and larger
            // than regular paragraphs.
            var style = isExclamationStyle ? " style=\"color:red;font-size:20px\"" : string.Empty;
            var html = $"<p{style}><b>{Encode(label)}</b> {Encode(value)}</p>";
            parent.AppendChild(HtmlNode.CreateNode(html));
        }

        /// <summary>
        /// Same rules as the paragraph helper, but it emits a bold label, a text node and a
        /// &lt;br/&gt; without a &lt;p&gt;, which suits content inside list items.
        /// </summary>
        private static void AddLabelValueLineIfNotEmpty(string value, string label, HtmlNode parent, bool isExclamationStyle = false)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return;
            }

            var style = isExclamationStyle ? " style=\"color:red;font-size:20px\"" : string.Empty;
            parent.AppendChild(HtmlNode.CreateNode($"<b{style}>{Encode(label)}</b>"));
            parent.AppendChild(HtmlNode.CreateNode($" {Encode(value)}"));
            parent.AppendChild(HtmlNode.CreateNode("<br/>"));
        }

        /// <summary>
        /// Each medication item is built from the medication record value and the description; an
        /// item with neither renders as an empty &lt;li&gt;.
        /// </summary>
        private static void AddMedicationsIfNotEmpty(IList<Medikacia> medications, HtmlNode parent)
        {
            if (medications == null || medications.Count == 0)
            {
                return;
            }

            var html = "<p><b>Medikačné záznamy:</b></p>";
            parent.AppendChild(HtmlNode.CreateNode(html));

            html = string.Empty;
            foreach (var item in medications)
            {
                var name = string.Empty;
                // MedikacnyZaznam is a nullable wrapper whose inner Value holds the text, hence
                // the double Value access.
                if (item.MedikacnyZaznam.HasValue)
                {
                    name = item.MedikacnyZaznam.Value.Value;
                }

                if (!string.IsNullOrWhiteSpace(item.Popis))
                {
                    if (!string.IsNullOrWhiteSpace(name))
                    {
                        name += "(" + name + "): ";
                    }
                    name += item.Popis;
                }
                html += $"<li>{Encode(name)}</li>";
            }

            parent.AppendChild(HtmlNode.CreateNode($"<ul>{html}</ul>"));
        }

        /// <summary>
        /// Renders the birth grant confirmation as a heading and one &lt;ul&gt;, with a separate
        /// &lt;li&gt; for each fact; the paragraph helper fills each item, so a missing date leaves
        /// its &lt;li&gt; empty.
        /// </summary>
        private static void AddBirthGrantIfNotEmpty(PotvrdeniePrePrispevokPriNarodeni birthGrant, HtmlNode parent)
        {
            if (birthGrant == null)
            {
                return;
            }

            var html = "<p><b>Potvrdenie pre príspevok pri narodení:</b></p>";
            parent.AppendChild(HtmlNode.CreateNode(html));
            // AppendChild returns the appended node, so rootUl points at the list inside the
            // document and later items go into it.
            var rootUl = parent.AppendChild(HtmlNode.CreateNode("<ul></ul>"));

            var li = rootUl.AppendChild(HtmlNode.CreateNode("<li></li>"));
            AddLabelValueParagraphIfNotEmpty(FormatDateSafe(birthGrant.DatumPorodu), "Dátum pôrodu:", li);
            li = rootUl.AppendChild(HtmlNode.CreateNode("<li></li>"));
            AddLabelValueParagraphIfNotEmpty($"{birthGrant.PoradiePorodu}", "Poradie pôrodu:", li);
            li = rootUl.AppendChild(HtmlNode.CreateNode("<li></li>"));
            // The exam attendance flag has three states: null writes "NEVEDNO", false
            // "NEABSOLVOVALA" and true "Absolvovala", each followed by the same phrase as value.
            if(birthGrant.AbsolvovaniePrehliadok == null)
            {
                AddLabelValueParagraphIfNotEmpty(", či absolvovala prehliadky počas tehotenstva", "NEVEDNO", li);
            }
            else
            {
                if (birthGrant.AbsolvovaniePrehliadok == false)
                {
                    AddLabelValueParagraphIfNotEmpty(" prehliadky počas tehotenstva", "NEABSOLVOVALA", li);
                }
                else
                {
                    AddLabelValueParagraphIfNotEmpty(" prehliadky počas tehotenstva", "Absolvovala", li);
                }
            }
            // The fourth item exists only when hospitalization ended without consent; null and
            // false add nothing.
            if (birthGrant.UkoncenieHospitalizacieBezSuhlasuPzs == true)
            {
                li = rootUl.AppendChild(HtmlNode.CreateNode("<li></li>"));
                AddLabelValueParagraphIfNotEmpty(".", "Ukončila hospitalizáciu bez súhlasu PZS", li);
            }
        }

        /// <summary>
        /// Issued exchange documents share one &lt;ul&gt;, appended before it is filled; each
        /// document becomes its own &lt;li&gt; through AddExchangeDocListItem.
        /// </summary>
        private static void AddExchangeDocsIfNotEmpty(IList<OdporucanieNaVysetrenieEx> exchangeDocs, HtmlNode parent)
        {
            if (exchangeDocs == null || exchangeDocs.Count == 0)
            {
                return;
            }

            var html = "<p><b>Vystavené výmenné lístky:</b></p>";
            parent.AppendChild(HtmlNode.CreateNode(html));
            var ulContainer = HtmlNode.CreateNode($"<ul></ul>");
            parent.AppendChild(ulContainer);

            foreach (var item in exchangeDocs)
            {
                AddExchangeDocListItem(item, ulContainer);
            }
        }

        /// <summary>
        /// Builds the list item detached, fills it with bold-label lines in a fixed order, and
        /// appends it to the list only at the end.
        /// </summary>
        private static void AddExchangeDocListItem(OdporucanieNaVysetrenieEx item, HtmlNode parent)
        {
            var liContainer = HtmlNode.CreateNode($"<li></li>");
            AddCancellationNote(item.ZmenaStavuZaznamu, JruzType.VymennyListok, liContainer);
            AddLabelValueLineIfNotEmpty(item.OdborneZameranie.DisplayName, "Odborné zameranie:", liContainer);
            AddLabelValueLineIfNotEmpty(item.DruhSpecializovanehoUtvaru.DisplayName, "Druh špecializovaného útvaru:", liContainer);
            // As in the builders, the urgency display name is the label and "vyšetrenie" the
            // value.
            AddLabelValueLineIfNotEmpty("vyšetrenie", item.UrgentnostVymennehoListku.DisplayName, liContainer);
            // Only when sedation is needed is the value non-empty, giving "Nutná sedácia";
            // otherwise the line is skipped.
            AddLabelValueLineIfNotEmpty(item.PotrebaSedacie == true ? "sedácia" : string.Empty, "Nutná", liContainer);
            AddLabelValueLineIfNotEmpty(item.SpModality, "Modalita:", liContainer);
            AddLabelValueLineIfNotEmpty(item.SpExaminedBodyPart, "Vyšetrovaný orgán:", liContainer);
            AddLabelValueLineIfNotEmpty(item.PozadovaneVysetrenie, "Požadované vyšetrenie:", liContainer);
            AddJruzCodingSchemeEntriesLinesIfNotEmpty(item.Diagnozy, liContainer, "Diagnózy", AdditionalVisibleFields.Abbreviation | AdditionalVisibleFields.Description);
            AddLabelValueLineIfNotEmpty(item.InformaciaPrePacienta, "Informácia pre pacienta:", liContainer);
            // A null collection falls back to "0", so both count lines always appear.
            AddLabelValueLineIfNotEmpty(item.Vysledky?.Count.ToString() ?? "0", "Počet výsledkov:", liContainer);
            AddLabelValueLineIfNotEmpty(item.ZdravotneZaznamy?.Count.ToString() ?? "0", "Počet záznamov:", liContainer);
            AddExchangeDocAcceptedBy(item, liContainer);
            AddLabelValueLineIfNotEmpty(item.IdVymennehoListku.Value, "Ext ID:", liContainer);
            parent.AppendChild(liContainer);
        }

        /// <summary>
        /// Takeover data is shown only when PrevzatieOdporucania exists; the accepting professional
        /// is then listed under "Prevzal:".
        /// </summary>
        private static void AddExchangeDocAcceptedBy(OdporucanieNaVysetrenieEx item, HtmlNode listItem)
        {
            if (item?.PrevzatieOdporucania == null)
            {
                return;
            }

            AddLabelValueLineIfNotEmpty(FormatDateSafe(item.PrevzatieOdporucania.CasPrevzatia), "Dátum prevzatia:", listItem);
            AddHealthProIfNotEmpty(item.SpAcceptedByDoctor, item.SpAcceptedByDepartment, item.SpAcceptedBySpecialization, listItem, "Prevzal:");
        }

        /// <summary>
        /// Lists coding scheme entries under a bold label; the flags choose whether the
        /// abbreviation and the description are shown next to the display name.
        /// </summary>
        private static void AddJruzCodingSchemeEntriesLinesIfNotEmpty(ICollection<JruzCodingSchemeEntry> entries, HtmlNode parent,
            string label, AdditionalVisibleFields fields = AdditionalVisibleFields.Abbreviation)
        {
            if(entries == null || entries.Count == 0)
            {
                return;
            }

            parent.AppendChild(HtmlNode.CreateNode($"<b>{label}:</b>"));
            parent.AppendChild(HtmlNode.CreateNode($"<br/>"));
            var html = string.Empty;
            foreach (var item in entries)
            {
                // With the default flags an entry reads "ABC, Name"; adding Description gives
                // "ABC, Name (Desc)", and with no abbreviation it becomes "Name (Desc)".
                var entryText = (fields & AdditionalVisibleFields.Abbreviation) == AdditionalVisibleFields.Abbreviation
                    ? item.Abbreviation
                    : string.Empty;

                entryText += string.IsNullOrWhiteSpace(entryText)
                    ? item.DisplayName
                    : ", " + item.DisplayName;

                // The description is added only when its flag is set and the text is non-blank; it
                // stands alone only if both abbreviation and display name are empty.
                entryText += (fields & AdditionalVisibleFields.Description) != AdditionalVisibleFields.Description ||
                             string.IsNullOrWhiteSpace(item.Description)
                    ? string.Empty
                    : (string.IsNullOrWhiteSpace(entryText)
                        ? item.Description
                        : $" ({item.Description})");;
                
                // The whole composed entry is encoded at once, so the separators stay plain text.
                html += $"<li>{Encode(entryText)}</li>";
            }

            parent.AppendChild(HtmlNode.CreateNode($"<ul>{html}</ul>"));
        }

        /// <summary>
        /// Same item format as the diagnostic conclusions ("code, name (specification)") but with
        /// no main or life-affecting prefixes and in source order.
        /// </summary>
        private static void AddSentDiagnosisIfNotEmpty(ExamsSearchResult searchResult, HtmlNode parent)
        {
            if (searchResult.SpSentDiagnoses == null || searchResult.SpSentDiagnoses.Count == 0)
            {
                return;
            }

            var html = "<p><b>Diagnózy pri odoslaní:</b></p>";
            parent.AppendChild(HtmlNode.CreateNode(html));

            html = string.Empty;
            foreach (var item in searchResult.SpSentDiagnoses)
            {
                html += $"<li>{Encode(item.Code)}, {Encode(item.DisplayName)}" + (string.IsNullOrWhiteSpace(item.Specification) ? string.Empty : $" ({Encode(item.Specification)})") + "</li>";
            }

            parent.AppendChild(HtmlNode.CreateNode($"<ul>{html}</ul>"));
        }

        /// <summary>
        /// Returns "name, id", or whichever part is non-empty: for name A and id B the join "A\nB"
        /// becomes "A, B", while an empty id leaves "A\n", trimmed to "A".
        /// </summary>
        private static string GetDoctorLine(CodingSchemeConversion doctor)
        {
            if (doctor == null)
            {
                return string.Empty;
            }

            var result = (doctor.DisplayName + "\n" + doctor.IsPzsId).Trim().Replace("\n", ", ");
            return result;
        }

        /// <summary>
        /// Same join and trim rules as GetDoctorLine, applied to the department.
        /// </summary>
        private static string GetDepartmentLine(CodingSchemeConversion department)
        {
            if (department == null)
            {
                return string.Empty;
            }

            var result = (department.DisplayName + "\n" + department.IsPzsId).Trim().Replace("\n", ", ");
            return result;
        }

        /// <summary>
        /// Every builder starts from this skeleton, which declares UTF-8 so the Slovak characters
        /// display correctly; sections are appended to the document root after it.
        /// </summary>
        private static HtmlDocument CreateHtmlDocument()
        {
            var result = new HtmlDocument();
            result.DocumentNode.AppendChild(HtmlNode.CreateNode("<html>"+
                                                                "<head><meta charset=\"UTF-8\"></head>"+
                                                                "<body></body>"+
                                                                "</html>"));
            return result;
        }

        /// <summary>
        /// Accepts any object and encodes its ToString result.
        /// </summary>
        private static string Encode(object value)
        {
            return WebUtility.HtmlEncode(value?.ToString());
        }

        /// <summary>
        /// A null date returns an empty string, which makes the calling label-value helper skip its
        /// line; non-null dates use the current culture with "g" (date and time) by default or "d"
        /// (date only).
        /// </summary>
        private static string FormatDateSafe(DateTime? examDate, string formatString = "g")
        {
            if (!examDate.HasValue)
            {
                return string.Empty;
            }
            return examDate?.ToString(formatString);
        }

        /// <summary>
        /// Runs on the final serialized HTML, so line breaks anywhere in it, including inside
        /// encoded values, become visible &lt;br&gt; breaks.
        /// </summary>
        private static string TextToHtml(string text)
        {
            // CRLF is collapsed first so that one Windows line break yields one <br> instead of
            // two; for example "a\r\nb" ends as "a<br>\r\nb".
            text = text.Replace("\r\n", "\r"); // collapse the carriage return/line feed
            text = text.Replace("\n", "\r"); // convert solitary line feeds to carriage returns
            text = text.Replace("\r", "<br>\r\n"); // convert carriage returns to HTML breaks
            // Pairs are replaced left to right without overlap, so three spaces become " &nbsp; ",
            // which keeps the spacing visible in HTML.
            text = text.Replace("  ", " &nbsp;"); // convert sequential spaces to non-breaking spaces
            return text;
        }
        /// <summary>
        /// The converter is one-way; a two-way binding that writes back throws here.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
