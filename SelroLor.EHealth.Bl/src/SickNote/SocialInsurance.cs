/*
 * A plain serializable record of one social insurance relationship and its payer, used as the
 * source when creating a SickNoteSocialInsuranceExceptionItem; that creation copies every field
 * except IsChecked.
 */
using System;

namespace SelroLor.EHealth.Bl.SickNote
{
    [Serializable]
    public class SocialInsurance
    {
        public bool IsChecked { get; set; }

        public string ExtId { get; set; }

        public long RelationshipId { get; set; }

        public string RelationshipType { get; set; }

        public DateTime ValidFrom { get; set; }

        public DateTime? ValidTo { get; set; }

        public string InsurancePayerName { get; set; }

        public string InsurancePayerCompanyId { get; set; }

        public long InsurancePayerVariabilSymbol { get; set; }

        public string InsurancePayerTaxId { get; set; }
    }
}
