/*
 * Extends ExamsSearchResult with the data of one specialist exam: allergens, anamnesis, birth
 * grant, description, dispensarization and exchange-document flags, medications and implanted
 * aids. Referrals are held as OdporucanieNaVysetrenieEx, which needs the originating exam when it
 * is built. The description and recommendation can only be set from within this assembly.
 */
using CommunityToolkit.Mvvm;
using CommunityToolkit.Mvvm.ComponentModel;
using ServiceStack;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Database;
using System;
using System.Collections.Generic;

namespace SelroLor.EHealth.Ui.Model
{
  /// <summary>
  /// <see cref="SelroLor.EHealth.Api.OdborneVysetrenieEx"/> - <see cref="ExamsSearchResult"/> - EhSentData.
  /// </summary>
  public class ExamsSearchResultOdborne : ExamsSearchResult
  {
    public IList<Api.Alergen> EhAlergens { get; set; }
    public string EhAnamnesis { get; set; }
    public Api.PotvrdeniePrePrispevokPriNarodeni EhBirthGrant { get; set; }
    public Api.Popis EhDescription { get; internal set; }
    /// <summary>
    /// Nullable, so an unknown status is kept apart from false.
    /// </summary>
    public bool? EhDispensarized { get; set; }
    public DateTime? EhEstimatedBirthTerm { get; set; }
    public bool? EhExchangeDocOnly { get; set; }
    public IList<Api.ImplantovanaZdravotnickaPomocka> EhImplantedHelpers { get; set; }
    public IList<Api.Medikacia> EhMedications { get; set; }
    public string EhRecommendation { get; internal set; }
    /// <summary>
    /// Each entry carries sender data copied from the exam by the OdporucanieNaVysetrenieEx
    /// constructor.
    /// </summary>
    public IList<OdporucanieNaVysetrenieEx> EhExchangeDocs { get; set; }
    public IList<Api.MedikacnyZaznam> EhMedicationEntries { get; set; }
  }
}
