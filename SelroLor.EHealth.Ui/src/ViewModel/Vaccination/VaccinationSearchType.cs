/*
 * Executed is zero and is therefore the default search type.
 */
namespace SelroLor.EHealth.Ui.ViewModel.Vaccination
{
    public enum VaccinationSearchType
    {
        Executed
        , Planned
    }
}
