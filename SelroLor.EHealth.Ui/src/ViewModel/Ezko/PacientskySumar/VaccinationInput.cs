/*
 * Carries what the vaccination views need from their caller: the vaccine's ATC and code, the
 * vaccination model, the data provider that stores reactions and their send state, and a deferred
 * vaccine lookup.
 */
using System;
using System.Threading.Tasks;

using SelroLor.EHealth.Database;
using SelroLor.EHealth.Ui.Data;
using SelroLor.EHealth.Ui.Model;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    public class VaccinationInput
    {
        public string Atc { get; set; }
        public Model.Vaccination Vaccination { get; set; }
        public IVaccinationDataProvider VaccinationDataProvider { get; set; }
        public string VaccineCode { get; set; }
        public Func<Task<LiekDbPoco>> VaccineLookup { get; set; }
    }
}
