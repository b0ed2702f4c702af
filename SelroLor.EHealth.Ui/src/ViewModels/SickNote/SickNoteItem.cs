/*
 * Groups one sick note with its allowed leaves and social insurance exceptions as a single item.
 */
using System.Collections.Generic;
using SelroLor.EHealth.Dal.SickNote;


namespace SelroLor.EHealth.Ui.ViewModels.SickNote
{
    public class SickNoteItem
    {
        /// <summary>
        /// No constructor or initializer sets these properties, so each stays null until assigned.
        /// </summary>
        public SickNoteDto SickNote { get; set; }
        public IList<SickNoteAllowedLeaveDto> AllowedLeaves { get; set; }
        public IList<SickNoteSocialInsuranceExceptionDto> SocialInsuranceExceptions { get; set; }

    }
}
