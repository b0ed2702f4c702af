/*
 * Read-write shape of a patient: provider identity, several numeric ids, name and titles, birth
 * date and number, address, insurer, employer, doctor, contacts and card number, plus IsSelected
 * and IsOwnPatient flags. Sex is a plain string rather than an enum.
 */
using System;

namespace SelroLor.WinRecepcia.Data.Interfaces
{
    public interface IPatient
    {
        string ProviderId { get; set; }
        string ProviderAbbreviation { get; set; }
        int Id { get; set; }
        int InsureeId { get; set; }
        int CentralId { get; set; }
        string Tag { get; set; }
        bool IsSelected { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        string TitleAfter { get; set; }
        string TitleBefore { get; set; }
        DateTime BirthDate { get; set; }
        string BirthNumber { get; set; }
        string Sex { get; set; }
        string Street { get; set; }
        string Town { get; set; }
        string ZipCode { get; set; }
        string InsurerCode { get; set; }
        string Note { get; set; }
        string Occupation { get; set; }
        string EmployerAddress { get; set; }
        string EmployerTown { get; set; }
        string EmployerZipCode { get; set; }
        string DoctorId { get; set; }
        string DoctorName { get; set; }
        string HomePhone { get; set; }
        string WorkPhone { get; set; }
        string Mobile { get; set; }
        string Email { get; set; }
        string CardNumber { get; set; }
        bool IsOwnPatient { get; set; }

        /// <summary>
        /// The only read-only member; how the name parts combine is left to each implementation.
        /// </summary>
        string FullName { get; }
    }
}
