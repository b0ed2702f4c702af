/*
 * Sections are numbered from Configuration = 0 in declaration order. Inserting a member shifts the
 * numeric value of every later one, for example ZdravotnickePomocky is 14.
 */
namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{
    public enum PatientSummarySection
    {
        Configuration = 0
        , Contacts
        , DrugAnamnesis
        , SurgeryActions
        , Vaccinations
        , TerapeuticRecords
        , MedicalRestrictions
        , DeliveryAnamnesis
        , SocialAnamnesis
        , Varovania
        , DiagnostickeTesty
        , ObjektivneNalezy
        , VitalneHodnoty
        , ZavazneDiagnozy
        , ZdravotnickePomocky
    }
}
