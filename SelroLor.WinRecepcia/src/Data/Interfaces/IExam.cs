/*
 * Read-write shape of an exam record. It holds provider, description, EhState and ExtId as
 * strings, start and finish times, item order, tag and sender, plus patient fields and user id and
 * name.
 */
using System;

namespace SelroLor.WinRecepcia.Data.Interfaces
{
    public interface IExam
    {
        string ProviderId { get; set; }
        string ProviderAbbreviation { get; set; }
        string Description { get; set; }
        string EhState { get; set; }
        string ExtId { get; set; }
        DateTime FinishDateTime { get; set; }
        long Id { get; set; }
        int ItemOrder { get; set; }
        string PatientBirthNumber { get; set; }
        string PatientFirstName { get; set; }
        /// <summary>
        /// PatientId is int, while Id and UserId are long.
        /// </summary>
        int PatientId { get; set; }
        string PatientInsureeCode { get; set; }
        int PatientInsureeId { get; set; }
        string PatientInsurerCode { get; set; }
        string PatientLastName { get; set; }
        string Sender { get; set; }
        DateTime StartDateTime { get; set; }
        string Tag { get; set; }
        long UserId { get; set; }
        string UserName { get; set; }
    }
}
