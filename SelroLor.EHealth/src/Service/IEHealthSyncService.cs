using System.ServiceModel;
using System.Threading.Tasks;

namespace SelroLor.EHealth.Service
{
    /// <summary>
    /// WCF kontrakt synchrónnej služby ESB (SyncServiceExt): eHtalk správa dnu, eHtalk správa von.
    /// </summary>
    [ServiceContract(Name = "SyncServiceExt")]
    [XmlSerializerFormat]
    public interface IEHealthSyncService
    {
        [OperationContract(Name = "GetData", ReplyAction = "*")]
        Task<eHtalkMessage> GetDataAsync(eHtalkMessage request);
    }
}
