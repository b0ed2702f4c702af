// Message contracts of the lab service operations (RPC/Encoded, one string part each way), as
// the client in Reference.cs calls them.
namespace ziadanky.ServiceReference1 {
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="MaterialyLab", WrapperNamespace="http://www.minenia.sk/soap/Minenia_Lieky", IsWrapped=true)]
    public partial class MaterialyLabRequest {
        
        /// <summary>
        /// Order 0 with an empty namespace puts idlab as the first, unqualified part inside the
        /// MaterialyLab wrapper element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string idlab;
        
        /// <summary>
        /// Leaves idlab null until it is set.
        /// </summary>
        public MaterialyLabRequest() {
        }
        
        /// <summary>
        /// The lab id travels as text, so callers pass it already converted to a string.
        /// </summary>
        public MaterialyLabRequest(string idlab) {
            this.idlab = idlab;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="MaterialyLabResponse", WrapperNamespace="http://www.minenia.sk/soap/Minenia_Lieky", IsWrapped=true)]
    public partial class MaterialyLabResponse {
        
        /// <summary>
        /// The @ prefix lets the member keep the part name return, which is a C# keyword; it holds
        /// the whole answer as one string.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string @return;
        
        public MaterialyLabResponse() {
        }
        
        public MaterialyLabResponse(string @return) {
            this.@return = @return;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="ZiadankyZoznam", WrapperNamespace="http://www.minenia.sk/soap/Minenia_Lieky", IsWrapped=true)]
    public partial class ZiadankyZoznamRequest {
        
        /// <summary>
        /// Same single unqualified text part as MaterialyLabRequest, wrapped in ZiadankyZoznam.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string idlab;
        
        public ZiadankyZoznamRequest() {
        }
        
        public ZiadankyZoznamRequest(string idlab) {
            this.idlab = idlab;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="ZiadankyZoznamResponse", WrapperNamespace="http://www.minenia.sk/soap/Minenia_Lieky", IsWrapped=true)]
    public partial class ZiadankyZoznamResponse {
        
        /// <summary>
        /// The answer arrives as one string part named return.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string @return;
        
        public ZiadankyZoznamResponse() {
        }
        
        public ZiadankyZoznamResponse(string @return) {
            this.@return = @return;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="ZiadankaExport", WrapperNamespace="http://www.minenia.sk/soap/Minenia_Lieky", IsWrapped=true)]
    public partial class ZiadankaExportRequest {
        
        /// <summary>
        /// Unlike the two idlab requests, the form id travels as an int rather than as text.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public int id;
        
        public ZiadankaExportRequest() {
        }
        
        public ZiadankaExportRequest(int id) {
            this.id = id;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="ZiadankaExportResponse", WrapperNamespace="http://www.minenia.sk/soap/Minenia_Lieky", IsWrapped=true)]
    public partial class ZiadankaExportResponse {
        
        /// <summary>
        /// The exported form definition arrives as one string part named return.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string @return;
        
        public ZiadankaExportResponse() {
        }
        
        public ZiadankaExportResponse(string @return) {
            this.@return = @return;
        }
    }
}
