/*
 * Presents one LiekovaAnamnezaEx record as a read-only item with a fixed title and IsEditable
 * false. When no model is set, the identifier and record state fall back to a new JruzExtId and
 * StavZaznamu.Platny, while RecordStateChange is then null. The three coding-scheme collections
 * are set from outside and are not filled here.
 */
using Nito.Mvvm.CalculatedProperties;
using SelroLor.EHealth.Api;
using SelroLor.EHealth.Database;
using SelroLor.EHealth.Ui.Model;
using SelroLor.EHealth.Ui.Properties;
using System.ComponentModel;
using System.Net.WebSockets;

namespace SelroLor.EHealth.Ui.ViewModel.Ezko.PacientskySumar
{ 
internal class LiekovaAnamnezaItemViewModel : ItemViewModelBase<Model.LiekovaAnamnezaEx>, IDataErrorInfo
    {
        public LiekovaAnamnezaItemViewModel(LiekovaAnamnezaEx model)
            : base(model)
        {
        }

        public override bool IsEditable => false;

        public override string Title => "Lieková anamnéza";

        /// <summary>
        /// With a null Model each read builds a fresh JruzExtId, so two reads do not return the
        /// same instance.
        /// </summary>
        public JruzExtId ExtId => Model?.Id ?? new JruzExtId();

        public StavZaznamu RecordState => Model?.StavZaznamu ?? StavZaznamu.Platny;

        public ZmenaStavuZaznamu RecordStateChange => Model?.ZmenaStavuZaznamu;

        public System.Collections.ObjectModel.ObservableCollection<JruzCodingSchemeEntry> Atc { get; set; }

        public System.Collections.ObjectModel.ObservableCollection<JruzCodingSchemeEntry> Diagnosis { get; set; }

        public System.Collections.ObjectModel.ObservableCollection<JruzCodingSchemeEntry> Units { get; set; }

        // IDataErrorInfo -------------------

        public string this[string name]
        {
            get
            {
                string result = string.Empty;

                return result;
            }
        }

        public string Error => string.Empty;
    }
}
