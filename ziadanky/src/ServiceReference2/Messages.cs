// Message contracts of the optional-tests operation (RPC/Encoded, one string part each way),
// shaped like MaterialyLab of ServiceReference1. No client calls it.
namespace ziadanky.ServiceReference2 {
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="VolitelneTesty", WrapperNamespace="http://minenia.sk/soap/Minenia_Ziadanky_Export", IsWrapped=true)]
    public partial class VolitelneTestyRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string idlab;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="VolitelneTestyResponse", WrapperNamespace="http://minenia.sk/soap/Minenia_Ziadanky_Export", IsWrapped=true)]
    public partial class VolitelneTestyResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string @return;
    }
}
