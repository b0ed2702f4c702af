namespace SelroLor.EHealth.Bl.ExamRestriction
{
    /// <summary>
    /// Typy pri načítaní obmedzení. 
    /// </summary>
    public enum ExamRestrictionSearchType
    {
        /// <summary>
        /// Chooses which restrictions are loaded: every one for the patient, the current exam's, or
        /// one external identifier.
        /// </summary>
        AllForCurrentPatient,
        ForCurrentExam,
        ForExtId
    }
}
