/*
 * Gathers shared read-only values: an envelope version string, a list of error codes, and four
 * lists of specialization entries. Each entry is built from a coding scheme identifier, an
 * eleven-digit code and a Slovak display name. The three Restrictive and ChildbirthAllowance lists
 * also set an internalId. The fields are static readonly and typed as IReadOnlyList, so the
 * interface offers callers no Add or Remove.
 */
using System.Collections.Generic;
using SelroLor.EHealth.Api;

namespace SelroLor.EHealth
{
    public static class GlobalConstants
    {
        /// <summary>
        /// Kept as a string, which matches the string type of the EnvelopeVersion property on
        /// eHtalkMessage.
        /// </summary>
        public const string EnvelopeVersion = "2.0";

        /// <summary>
        /// Chyby, pri ktorych sa masivna message neinjektuje ako calculating.
        /// </summary>
        public static readonly IReadOnlyList<string> QueueableErrors = new[] { "E999989", "E999993", "E999995", "E999999" };

        /// <summary>
        /// All eight entries use the scheme ending in .34 and set no internalId. They cover
        /// psychiatric, psychology, addiction and sexology specialties.
        /// </summary>
        public static readonly IReadOnlyList<JruzCodingSchemeEntry> SensitiveSpecializations = new List<JruzCodingSchemeEntry>
        {
            new JruzCodingSchemeEntry("1.3.158.00165387.100.10.34", "00000462481", "klinická psychológia"),
            new JruzCodingSchemeEntry("1.3.158.00165387.100.10.34", "00000461368", "psychiatria"),
            new JruzCodingSchemeEntry("1.3.158.00165387.100.10.34", "00000461996", "gerontopsychiatria"),
            new JruzCodingSchemeEntry("1.3.158.00165387.100.10.34", "00000462101", "detská psychiatria"),
            new JruzCodingSchemeEntry("1.3.158.00165387.100.10.34", "00000462788", "neuropsychiatria"),
            new JruzCodingSchemeEntry("1.3.158.00165387.100.10.34", "00000463893", "psychiatria pre dospelých"),
            new JruzCodingSchemeEntry("1.3.158.00165387.100.10.34", "00000461988", "medicína drogových závislostí"),
            new JruzCodingSchemeEntry("1.3.158.00165387.100.10.34", "00000464040", "psychiatrická sexuológia")
        };

        /// <summary>
        /// Three of these four codes, for psychiatria, detská psychiatria and klinická psychológia,
        /// also appear in SensitiveSpecializations. Sexuológia 00000463778 appears only here, so a
        /// membership check gives different answers depending on which list it reads.
        /// </summary>
        public static readonly IReadOnlyList<JruzCodingSchemeEntry> RestrictiveZprSpecializations = new List<JruzCodingSchemeEntry>
        {
            new JruzCodingSchemeEntry("1.3.158.00165387.100.10.34", "00000461368", "psychiatria", internalId: "005"),
            new JruzCodingSchemeEntry("1.3.158.00165387.100.10.34", "00000462101", "detská psychiatria", internalId: "105"),
            new JruzCodingSchemeEntry("1.3.158.00165387.100.10.34", "00000463778", "sexuológia", internalId: "340"),
            new JruzCodingSchemeEntry("1.3.158.00165387.100.10.34", "00000462481", "klinická psychológia", internalId: "144")
        };

        /// <summary>
        /// These thirteen entries use the scheme ending in .39, whose codes differ from the .34
        /// codes even for the same name. For example, psychiatria is 00000351353 here and
        /// 00000461368 in the ZPR list. The internalId values still match across both lists: 005
        /// psychiatria, 105 detská psychiatria, 144 klinická psychológia and 340 sexuológia.
        /// </summary>
        public static readonly IReadOnlyList<JruzCodingSchemeEntry> RestrictiveOupzsSpecializations = new List<JruzCodingSchemeEntry>
        {
            new JruzCodingSchemeEntry("1.3.158.00165387.100.10.39", "00000351353", "psychiatria", internalId: "005"),
            new JruzCodingSchemeEntry("1.3.158.00165387.100.10.39", "00000351874", "gynekologická sexuológia", internalId: "067"),
            new JruzCodingSchemeEntry("1.3.158.00165387.100.10.39", "00000351932", "gerontopsychiatria", internalId: "074"),
            new JruzCodingSchemeEntry("1.3.158.00165387.100.10.39", "00000352849", "neuropsychiatria", internalId: "223"),
            new JruzCodingSchemeEntry("1.3.158.00165387.100.10.39", "00000352252", "klinická psychológia", internalId: "144"),
            new JruzCodingSchemeEntry("1.3.158.00165387.100.10.39", "00000353581", "sexuológia", internalId: "340"),
            new JruzCodingSchemeEntry("1.3.158.00165387.100.10.39", "00000353417", "andrológia", internalId: "302"),
            new JruzCodingSchemeEntry("1.3.158.00165387.100.10.39", "00000353789", "psychiatrická sexuológia", internalId: "367"),
            new JruzCodingSchemeEntry("1.3.158.00165387.100.10.39", "00000352989", "psychoterapia", internalId: "241"),
            new JruzCodingSchemeEntry("1.3.158.00165387.100.10.39", "00000354860", "JIS psychiatrická", internalId: "709"),
            new JruzCodingSchemeEntry("1.3.158.00165387.100.10.39", "00000354340", "drogové závislosti", internalId: "578"),
            new JruzCodingSchemeEntry("1.3.158.00165387.100.10.39", "00000351924", "medicína drogových závislostí", internalId: "073"),
            new JruzCodingSchemeEntry("1.3.158.00165387.100.10.39", "00000352021", "detská psychiatria", internalId: "105")
        };

        /// <summary>
        /// A single entry under the .34 scheme, gynecology and obstetrics, with internalId 009.
        /// </summary>
        public static readonly IReadOnlyList<JruzCodingSchemeEntry> ChildbirthAllowanceSpecializations = new List<JruzCodingSchemeEntry>
        {
            new JruzCodingSchemeEntry("1.3.158.00165387.100.10.34", "00000461400", "gynekológia a pôrodníctvo", internalId: "009")
        };
    }
}
