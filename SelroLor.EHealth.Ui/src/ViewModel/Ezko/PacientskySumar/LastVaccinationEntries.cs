/*
 * Plain data holders for recently used vaccination entries, with no behavior of their own.
 * LastVaccinationEntries groups the per-code entries, the vaccine entries and a
 * central-vaccination flag. Its two dictionaries are marked obsolete, and their attribute messages
 * name the Codes and Vaccines lists. Each LastVaccinationCodeEntry links a code to a
 * LastVaccineEntry, and both carry a usage count and a usage time.
 */
using System.Collections.Generic;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    public class LastVaccinationEntries
    {
        [System.Obsolete(@"Použiť IList<LastVaccinationCodeEntry> Codes.")]
        public Dictionary<string, LastAtcEntry> Atc { get; set; }
        [System.Obsolete(@"Použiť IList<LastVaccineEntry> Vaccines.")]
        public Dictionary<string, LastVaccineEntry2105> Vaccine { get; set; }
        /// <summary>
        /// Starts as an empty list, so callers can add to it without a null check; the obsolete
        /// dictionaries above start as null.
        /// </summary>
        public IList<LastVaccinationCodeEntry> Codes { get; set; } = new List<LastVaccinationCodeEntry>();
        /// <summary>
        /// Created by default, so NextDosePlannedByHcp reads false until it is set.
        /// </summary>
        public LastCentralVaccinationEntry CentralVaccination { get; set; } = new LastCentralVaccinationEntry();
        public IList<LastVaccineEntry> Vaccines { get; set; } = new List<LastVaccineEntry>();
    }

    [System.Obsolete(@"Použiť LastVaccinationCodeEntry.")]
    public class LastAtcEntry
    {
        public string DisplayName { get; set; }
        public string JruzId { get; set; }
    }
    public class LastVaccinationCodeEntry
    {
        public string Code { get; set; }
        public LastVaccineEntry Vaccine { get; set; }
        public int UsageCount { get; set; }
        public System.DateTime UsageDateTime { get; set; }
    }
    public class LastVaccineEntry2105
    { 
        public string Batch { get; set; }
        public string DisplayName { get; set; }
    }
    public class LastVaccineEntry
    {
        public double AmountValue { get; set; }
        public string AmountUnitJcseValue { get; set; }
        public string Batch { get; set; }
        public string DisplayName { get; set; }
        public string JruzId { get; set; }
        /// <summary>
        /// Not initialized, so this array is null until it is assigned.
        /// </summary>
        public string[] KindsJcseValues { get; set; }
        public string WaAmount { get; set; }
        public string WaApplication { get; set; }
        public string WaBatch { get; set; }
        public string WaKind { get; set; }
        public string WaVaccinationName { get; set; }
        public string WaVaccineName { get; set; }
        public int UsageCount { get; set; }
        public System.DateTime UsageDateTime { get; set; }
    }
    public class LastCentralVaccinationEntry
    {
        public bool NextDosePlannedByHcp { get; set; }
    }
}
