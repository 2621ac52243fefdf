#pragma warning disable
namespace DorvaTor.External.Gls.Ade2 {
    using System.ServiceModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", ConfigurationName="DorvaTor.External.Gls.Ade2.Ade2PortType")]
    public interface Ade2PortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl#adeLogin", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        adeLoginResponse adeLogin(adeLoginRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl#adeLoginIntegrator", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        adeLoginIntegratorResponse adeLoginIntegrator(adeLoginIntegratorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl#adePreparingBox_Insert", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        adePreparingBox_InsertResponse adePreparingBox_Insert(adePreparingBox_InsertRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl#adePreparingBox_GetConsign", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        adePreparingBox_GetConsignResponse adePreparingBox_GetConsign(adePreparingBox_GetConsignRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl#adePreparingBox_GetConsignLabels", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        adePreparingBox_GetConsignLabelsResponse adePreparingBox_GetConsignLabels(adePreparingBox_GetConsignLabelsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl#adePreparingBox_DeleteConsign", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        adePreparingBox_DeleteConsignResponse adePreparingBox_DeleteConsign(adePreparingBox_DeleteConsignRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl#adePickup_GetParcelLabel", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        adePickup_GetParcelLabelResponse adePickup_GetParcelLabel(adePickup_GetParcelLabelRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl#adePickup_GetParcelsLabels", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        adePickup_GetParcelsLabelsResponse adePickup_GetParcelsLabels(adePickup_GetParcelsLabelsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl#adePickup_GetReceipt", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        adePickup_GetReceiptResponse adePickup_GetReceipt(adePickup_GetReceiptRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl#adePickup_Create", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        adePickup_CreateResponse adePickup_Create(adePickup_CreateRequest request);
    }
}
#pragma warning restore
