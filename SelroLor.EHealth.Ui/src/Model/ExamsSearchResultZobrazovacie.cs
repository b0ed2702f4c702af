/*
 * Extends ExamsSearchResult with an imaging exam's description, the examined body part and the
 * modality as coding scheme entries.
 */
using SelroLor.EHealth.Api;

namespace SelroLor.EHealth.Ui.Model
{
  /// <summary>
  /// <see cref="ZobrazovacieVysetrenieEx"/> - ExaminedBodyPart, ReportData - <see cref="ExamsSearchResult"/>.
  /// </summary>
  public class ExamsSearchResultZobrazovacie : ExamsSearchResult
  {
    public Api.Popis EhDescription { get; internal set; }
    public JruzCodingSchemeEntry EhExaminedBodyPart { get; set; }
    public JruzCodingSchemeEntry EhExamModality { get; set; }
  }
}
