namespace ziadanky.ServiceReference1 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.minenia.sk/soap/Minenia_Lieky", ConfigurationName="ServiceReference1.Minenia_LiekyPortType")]
    public interface Minenia_LiekyPortType {
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="uri:mineniatesty/hello", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        MaterialyLabResponse MaterialyLab(MaterialyLabRequest request);
        
        // CODEGEN: Generating message contract since the operation has a single return value that is not wrapped and does not have an XmlElementAttribute.
        [System.ServiceModel.OperationContractAttribute(Action="ZiadankyZoznam", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        ZiadankyZoznamResponse ZiadankyZoznam(ZiadankyZoznamRequest request);
        
        // CODEGEN: Generating message contract since the operation has a single return value that is not wrapped and does not have an XmlElementAttribute.
        [System.ServiceModel.OperationContractAttribute(Action="ZiadankaExport", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        ZiadankaExportResponse ZiadankaExport(ZiadankaExportRequest request);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Minenia_LiekyPortTypeClient : System.ServiceModel.ClientBase<Minenia_LiekyPortType>, Minenia_LiekyPortType {

        public Minenia_LiekyPortTypeClient() {
        }

        public Minenia_LiekyPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public Minenia_LiekyPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public Minenia_LiekyPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public Minenia_LiekyPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        MaterialyLabResponse Minenia_LiekyPortType.MaterialyLab(MaterialyLabRequest request) {
            return base.Channel.MaterialyLab(request);
        }
        
        public string MaterialyLab(string idlab) {
            MaterialyLabRequest inValue = new MaterialyLabRequest();
            inValue.idlab = idlab;
            MaterialyLabResponse retVal = ((Minenia_LiekyPortType)(this)).MaterialyLab(inValue);
            return retVal.@return;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ZiadankyZoznamResponse Minenia_LiekyPortType.ZiadankyZoznam(ZiadankyZoznamRequest request) {
            return base.Channel.ZiadankyZoznam(request);
        }
        
        public string ZiadankyZoznam(string idlab) {
            ZiadankyZoznamRequest inValue = new ZiadankyZoznamRequest();
            inValue.idlab = idlab;
            ZiadankyZoznamResponse retVal = ((Minenia_LiekyPortType)(this)).ZiadankyZoznam(inValue);
            return retVal.@return;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ZiadankaExportResponse Minenia_LiekyPortType.ZiadankaExport(ZiadankaExportRequest request) {
            return base.Channel.ZiadankaExport(request);
        }
        
        public string ZiadankaExport(int id) {
            ZiadankaExportRequest inValue = new ZiadankaExportRequest();
            inValue.id = id;
            ZiadankaExportResponse retVal = ((Minenia_LiekyPortType)(this)).ZiadankaExport(inValue);
            return retVal.@return;
        }
    }
}
