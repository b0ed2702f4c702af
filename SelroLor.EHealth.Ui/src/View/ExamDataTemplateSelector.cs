using System.Windows;
using System.Windows.Controls;

using SelroLor.EHealth.Ui.Model;

namespace SelroLor.EHealth.Ui.View
{
    /// <summary>
    /// Selector pre vybranie spravneho datatemplatu zobrazenia zoznamu vysetreni.
    /// </summary>
    public class ExamDataTemplateSelector : DataTemplateSelector
    {
        #region Properties

        /// <summary>
        /// DataTemplate pre lekarske vysetrenia.
        /// </summary>
        public DataTemplate LspDataTemplate { get; set; }

        /// <summary>
        /// DataTemplate pre odborne vysetrenia.
        /// </summary>
        public DataTemplate OdborneDataTemplate { get; set; }

        /// <summary>
        /// DataTemplate pre zobrazovacie vysetrenia.
        /// </summary>
        public DataTemplate ZobrazovacieDataTemplate { get; set; }

        #endregion

        #region Base DataTemplateSelector overrides

        /// <summary>
        /// Vyberu datatemplate v zavislosti od item source.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // A null item or one of another type becomes null here and falls through to the
            // default branch.
            var row = item as ExamsSearchResultBase;

            // Patterns are tested by type, so the Zobrazovacie case after default still matches
            // its own type.
            switch (row)
            {
                case ExamsSearchResultLekarska   _: return LspDataTemplate;
                    
                // Prva lepsia v else vetve
                case ExamsSearchResultOdborne    _: 
                // Any item that is not Lekarska or Zobrazovacie, null included, gets the Odborne
                // template.
                default: 
                                                      return OdborneDataTemplate;
                    
                case ExamsSearchResultZobrazovacie _: return ZobrazovacieDataTemplate;
                    
            }
        }

        #endregion
    }
}
