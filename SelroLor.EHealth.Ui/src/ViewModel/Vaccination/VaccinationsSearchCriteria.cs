/*
 * Holds the filters, paging and sorting for a vaccination search as plain settable properties with
 * no checks between them. The constructor gives Paging and Sorting non-null starting objects, so a
 * caller can run a search without setting them; every other property starts at its type's default,
 * which for the nullable filters is null.
 */
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Database;
using System;

namespace SelroLor.EHealth.Ui.ViewModel.Vaccination
{
    public class VaccinationsSearchCriteria
    {
        /// <summary>
        /// Ukazuje na typ výberu v hľadaní očkovaní
        /// </summary>
        public VaccinationSearchType VaccinationSearchType { get; set; }

        /// <summary>
        /// The three ShallUse flags are plain booleans beside the matching date ranges; this class
        /// does not link a flag to its range.
        /// </summary>
        public bool ShallUseSentDate { get; set; }

        public bool ShallUseVaccinationDate { get; set; }

        public bool ShallUseReactionDate { get; set; }

        public JruzCodingSchemeEntry? AtcGroup { get; set; }

        public LiekDbPoco Vaccine { get; set; }

        public bool? IncludingCanceledRecords { get; set; }

        public JruzCodingSchemeEntry? Kind { get; set; }

        public bool? OnlyWithReaction { get; set; }

        public bool? OwnRecordsOnly { get; set; }

        public Strankovanie Paging { get; set; }

        public JruzEntity PatientJruz { get; set; }

        public DateTime? ReactionDateFrom { get; set; }

        public DateTime? ReactionDateTo { get; set; }

        public DateTime? SentDateFrom { get; set; }

        public DateTime? SentDateTo { get; set; }

        public Triedenie Sorting { get; set; }

        public JruzCodingSchemeEntry? Type { get; set; }

        public DateTime? VaccinationDateFrom { get; set; }

        public DateTime? VaccinationDateTo { get; set; }

        public VaccinationsSearchCriteria()
        {
            Paging = new Strankovanie(1, 15);
            Sorting = new Triedenie(string.Empty, string.Empty);
        }
    }
}
