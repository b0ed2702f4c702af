using SelroLor.EHealth.Ui.Model;
using SelroLor.EHealth.Ui.ViewModel;
using Xunit;

namespace SelroLor.EHealth.Ui.Tests
{
    /// <summary>
    /// The COVID request form's order section edits the form it is given (no UI).
    /// </summary>
    public class CovidFormSectionTests
    {
        [Fact]
        public void OrderSectionEditsTheFormItIsGiven()
        {
            var form = new CovidForm { OrderDiagnose = "U07.1" };
            var section = new CovidFormOrderViewModel(form);

            Assert.Same(form, section.Model);

            section.OrderDiagnose = " U07.2 ";
            Assert.Equal("U07.2", form.OrderDiagnose);

            // A cleared diagnosis field leaves the form without a diagnosis.
            section.OrderDiagnose = null;
            Assert.Null(form.OrderDiagnose);
        }
    }
}
