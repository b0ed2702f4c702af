/*
 * Holds a country's identifying codes and short name as plain settable properties, with no
 * validation or other logic.
 */
using CommunityToolkit.Mvvm;
using CommunityToolkit.Mvvm.ComponentModel;

namespace SelroLor.EHealth.Ui.Model
{
    public class Country
    {
        public string Alpha2Code { get; set; }
        public string Alpha3Code { get; set; }
        public string NumericCode { get; set; }
        public string ShortName { get; set; }
    }
}
