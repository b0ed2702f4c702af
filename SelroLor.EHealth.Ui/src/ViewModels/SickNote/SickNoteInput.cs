/*
 * Carries sick-note input values as plain settable properties: an optional DTO and display item,
 * exam and note ids, patient identity and insurer fields, and a flag for creating a continuation
 * note.
 */
using SelroLor.EHealth.Bl.SickNote;
using SelroLor.EHealth.Dal.SickNote;

namespace SelroLor.EHealth.Ui.ViewModels.SickNote
{
    public class SickNoteInput
    {
        #region Properties

        public SickNoteDto DtoItem { get; set; }

        public SickNoteDisplay DisplayItem { get; set; }

        public int ExamId { get; set; }

        public int Id { get; set; }

        public string PatientBirthNumber { get; set; }

        public string PatientFirstName { get; set; }

        public int PatientId { get; set; }

        public string PatientInsurerCode { get; set; }

        public string PatientLastName { get; set; }

        public bool ShallCreateContinued { get; set; }

        #endregion
    }
}
