/*
 * Extends ExamsSearchResult with the data of one exam report. The Eh-prefixed properties hold
 * eHealth API types such as allergens, medications, implanted aids and the birth grant. The
 * Sp-prefixed properties hold the professional, the department and the specialization, mapped to
 * local CodingSchemeConversion values. Apart from the result, every property can be set by any
 * caller.
 */
using System;
using System.Collections.Generic;
using ServiceStack;
using SelroLor.EHealth.Database;

namespace SelroLor.EHealth.Ui.Model
{
  /// <summary>
  /// <see cref="SelroLor.EHealth.Api.LekarskaSpravaEx"/> + <see cref="ExamsSearchResult"/>.
  /// </summary>
  public class ExamsSearchResultLekarska : ExamsSearchResult
  {
    public IList<Api.Alergen> EhAlergens { get; set; }
    public string EhAnamnesis { get; set; }
    public IList<string> EhActions { get; set; }
    public DateTime? EhArriveDate { get; set; }
    public string EhArriveResult { get; set; }
    public Api.PotvrdeniePrePrispevokPriNarodeni EhBirthGrant { get; set; }
    public string EhCaseIdentificator { get; set; }
    public string EhEpicrisis { get; set; }
    public DateTime? EhEstimatedBirthTerm { get; set; }
    /// <summary>
    /// The internal setter means only this assembly can assign the exam result.
    /// </summary>
    public Api.Popis EhExamResult { get; internal set; }
    public IList<Api.ImplantovanaZdravotnickaPomocka> EhImplantedHelpers { get; set; }
    public IList<Api.Medikacia> EhMedications { get; set; }
    public string EhObjectiveFinding { get; set; }
    public Api.ZdravotnickyPracovnikOdbornehoUtvaru EhProfessional { get; set; }
    public string EhPresentIllness { get; set; }
    public string EhRecommendation { get; set; }
    public IList<Api.MedikacnyZaznam> EhMedicationEntries { get; set; }
    public SelroLor.EHealth.Database.CodingSchemeConversion SpProfessionalDoctor { get; set; }
    public SelroLor.EHealth.Database.CodingSchemeConversion SpProfessionalDepartment { get; set; }
    /// <summary>
    /// Declared nullable, so a missing specialization can be represented.
    /// </summary>
    public Api.JruzCodingSchemeEntry? SpProfessionalSpecialization { get; set; }
  }
}
