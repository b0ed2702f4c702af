/*
 * Plain data holder implementing IPatient, where ServiceStack's Ignore attribute marks DoctorName
 * and FullName as not mapped to storage.
 */
using ServiceStack.DataAnnotations;
using SelroLor.WinRecepcia.Data.Interfaces;
using System;

namespace SelroLor.WinRecepcia.Model
{
    public class Patient : IPatient
    {
        public string ProviderId { get; set; }
        public string ProviderAbbreviation { get; set; }
        public int Id { get; set; }
        public int InsureeId { get; set; }
        public int CentralId { get; set; }
        public string Tag { get; set; }
        public bool IsSelected { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string TitleAfter { get; set; }
        public string TitleBefore { get; set; }
        /// <summary>
        /// BirthDate is not nullable, so an unset value stays DateTime.MinValue.
        /// </summary>
        public DateTime BirthDate { get; set; }
        public string BirthNumber { get; set; }
        public string Sex { get; set; }
        public string Street { get; set; }
        public string Town { get; set; }
        public string ZipCode { get; set; }
        public string Note { get; set; }
        public string Occupation { get; set; }
        public string EmployerAddress { get; set; }
        public string EmployerTown { get; set; }
        public string EmployerZipCode { get; set; }
        public string InsurerCode { get; set; }
        public string DoctorId { get; set; }
        /// <summary>
        /// Excluded from mapping, so a stored row never supplies this value.
        /// </summary>
        [Ignore]
        public string DoctorName { get; set; }
        public string HomePhone { get; set; }
        public string WorkPhone { get; set; }
        public string Mobile { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string CardNumber { get; set; }
        public bool IsOwnPatient { get; set; }
        /// <summary>
        /// Joins first and last name with a space and trims, so a null first name yields just the
        /// last name and both null yield an empty string. It is computed on each read and not
        /// stored.
        /// </summary>
        [Ignore]
        public string FullName { get => (FirstName + " " + LastName).Trim(); }
    }
}
