/*
 * Mutable holder grouping a COVID form, its data provider and an integer id.
 */
using SelroLor.EHealth.Data;
using SelroLor.EHealth.Ui.Model;

namespace SelroLor.EHealth.Ui.ViewModel
{
    public class CovidFormParams
    {
        public ICovidFormDataProvider DataProvider { get; set; }
        public CovidForm Form { get; set; }
        public int Id { get; set; }
    }
}
