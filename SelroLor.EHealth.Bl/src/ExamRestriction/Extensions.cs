/*
 * Maps an edit restriction to the eHealth API record, taking the validity window from DateFrom and
 * DateTo and wrapping both ids as external ids, the exam id typed as a specialized exam.
 */
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Bl.ExamRestriction;

namespace SelroLor.EHealth.Bl.ExamRestriction
{
  public static class Extensions
  {
    public static RestrikcnyZaznam ToEhApi(this ExamRestrictionEdit item)
    {
      var result = new RestrikcnyZaznam
      {
        CasPlatnostiPristupovejPolitiky = new Platnost
        {
          Od = item.DateFrom,
          Do = item.DateTo
        },
        Id = JruzExtId.RestrikcnyZaznam(item.ExtIdValue),
        IdZaznamu = JruzExtId.OdborneVysetrenie(item.ExamExtIdValue)
      };

      return result;

    }
  }
}
