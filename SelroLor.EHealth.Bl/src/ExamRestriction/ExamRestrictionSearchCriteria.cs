/*
 * Mutable search criteria for restriction records that convert to and from the eHealth API input
 * VyhladajMojeRestrikcieZaznamovVstup. FromEhApi derives SearchType from whichever ids the input
 * carries. ToEhApi sends an id only when SearchType selects it and its value is not blank, so
 * switching the type drops the other filter from the request without clearing its field.
 */
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Dal.ExamRestriction;
using SelroLor.EHealth.Params;
using System;

namespace SelroLor.EHealth.Bl.ExamRestriction
{
  public class ExamRestrictionSearchCriteria
  {
    public ExamRestrictionSearchCriteria()
    {
      // Default paging and empty sorting apply until FromEhApi or a caller replaces them.
      Paging = new Strankovanie(1, 15);
      Sorting = new Triedenie(string.Empty, string.Empty);
    }

    public ExamRestrictionSearchCriteria(VyhladajMojeRestrikcieZaznamovVstup restrictionSearchCriteria) : this()
    {
      FromEhApi(restrictionSearchCriteria);
    }

    public JruzExtId? ExamExtId { get; set; }

    public string ExtIdValue { get; set; }

    public Strankovanie Paging { get; set; }

    public string PatientJruzIdValue { get; set; }

    public DateTime? RestrictionDate { get; set; }

    public Triedenie Sorting { get; set; }

    public ExamRestrictionSearchType SearchType { get; set; }

    public bool ShallIncludeDisplayExam { get; set; } = true;

    public bool ShallIncludeLeavingReport { get; set; } = true;

    public bool ShallIncludeSpecializedExam { get; set; } = true;

    public void FromEhApi(VyhladajMojeRestrikcieZaznamovVstup input)
    {
      if (input is null)
      {
        return;
      }

      RestrictionDate = input.DatumRestrikcie;
      // An exam id or a restriction id in the input selects that filter, so ToEhApi sends it
      // again; the date is sent with every search type.
      SearchType = input.IdZaznamuZVysetrenia.HasValue ? ExamRestrictionSearchType.ForCurrentExam
        : input.IdRestrikcnehoZaznamu.HasValue ? ExamRestrictionSearchType.ForExtId : ExamRestrictionSearchType.AllForCurrentPatient;
      PatientJruzIdValue = input.Pacient.Value;
      ExtIdValue = input.IdRestrikcnehoZaznamu?.Value ?? null;
      ExamExtId = input.IdZaznamuZVysetrenia;
      // A missing TypyHladanychVysetreni, or a null flag inside it, means that exam type is
      // included.
      ShallIncludeDisplayExam = input.TypyHladanychVysetreni?.ZobrazovacieVysetrenie ?? true;
      ShallIncludeLeavingReport = input.TypyHladanychVysetreni?.LekarskaPrepustaciaSprava ?? true;
      ShallIncludeSpecializedExam = input.TypyHladanychVysetreni?.OdborneVysetrenie ?? true;
      // Null paging in the input keeps the current value, the constructor default when called from
      // there.
      Paging = input.Strankovanie ?? Paging;
    }

    public VyhladajMojeRestrikcieZaznamovVstup ToEhApi()
    {
      // Example: SearchType ForExtId with ExtIdValue of only spaces sends no restriction id and no
      // exam id, so the request is filtered only by patient, date, exam types and paging.
      var result = new VyhladajMojeRestrikcieZaznamovVstup
      {
        DatumRestrikcie = RestrictionDate,
        Pacient = JruzEntity.PrZs(PatientJruzIdValue),
        IdRestrikcnehoZaznamu = (SearchType == ExamRestrictionSearchType.ForExtId) && !string.IsNullOrWhiteSpace(ExtIdValue) ?
          JruzExtId.RestrikcnyZaznam(ExtIdValue) : (JruzExtId?)null,
        IdZaznamuZVysetrenia = (SearchType == ExamRestrictionSearchType.ForCurrentExam) && !string.IsNullOrWhiteSpace(ExamExtId?.Value) ?
          ExamExtId : null,
        TypyHladanychVysetreni = new HladanyTypVysetrenia
        {
          LekarskaPrepustaciaSprava = ShallIncludeLeavingReport,
          OdborneVysetrenie = ShallIncludeSpecializedExam,
          ZobrazovacieVysetrenie = ShallIncludeDisplayExam
        },
        Strankovanie = Paging
      };

      return result;
    }
  }
}
