namespace ziadanky.ServiceReference2 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://minenia.sk/soap/Minenia_Ziadanky_Export", ConfigurationName="ServiceReference2.Minenia_Ziadanky_ExportPortType")]
    public interface Minenia_Ziadanky_ExportPortType {
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="uri:mineniatesty/hello", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        VolitelneTestyResponse VolitelneTesty(VolitelneTestyRequest request);
    }
}
