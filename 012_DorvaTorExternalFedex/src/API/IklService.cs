#pragma warning disable 1591

namespace DorvaTor.External.Fedex.API {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://poland.fedex.com/fdsWs/", ConfigurationName="DorvaTor.External.Fedex.API.IklService")]
    public interface IklService {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fault), Action="", Name="Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        zapiszListV2Response zapiszListV2(zapiszListV2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fault), Action="", Name="Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        wydrukujEtykieteResponse wydrukujEtykiete(wydrukujEtykieteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fault), Action="", Name="Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        wydrukjListResponse wydrukjList(wydrukjListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fault), Action="", Name="Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        zapiszDokumentWydaniaResponse zapiszDokumentWydania(zapiszDokumentWydaniaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fault), Action="", Name="Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        pobierzNumerDokumentuListResponse pobierzNumerDokumentuList(pobierzNumerDokumentuListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fault), Action="", Name="Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        pobierzDokumentWydaniaResponse pobierzDokumentWydania(pobierzDokumentWydaniaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fault), Action="", Name="Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        pobierzStatusyPrzesylkiResponse pobierzStatusyPrzesylki(pobierzStatusyPrzesylkiRequest request);
    }
}

#pragma warning restore 1591
