using System.Xml.Serialization;

#pragma warning disable 1591

namespace DorvaTor.External.Raben.Raben.TmsApi
{
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:gs1:ecom:transport_instruction_response:xsd:3")]
    public enum TransportInstructionResponseTypeEnumerationType {
        
        /// <remarks/>
        FULLY_ACCEPTED,
        
        /// <remarks/>
        FULLY_ACCEPTED_WITH_AMENDMENTS,
        
        /// <remarks/>
        FULLY_REJECTED,
        
        /// <remarks/>
        PARTIALLY_ACCEPTED,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:gs1:shared:shared_common:xsd:3")]
    public enum DayOfTheWeekEnumerationType {
        
        /// <remarks/>
        FRIDAY,
        
        /// <remarks/>
        MONDAY,
        
        /// <remarks/>
        SATURDAY,
        
        /// <remarks/>
        SUNDAY,
        
        /// <remarks/>
        THURSDAY,
        
        /// <remarks/>
        TUESDAY,
        
        /// <remarks/>
        WEDNESDAY,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:gs1:shared:shared_common:xsd:3")]
    public enum DocumentActionEnumerationType {
        
        /// <remarks/>
        ADD,
        
        /// <remarks/>
        CHANGE_BY_REFRESH,
        
        /// <remarks/>
        DELETE,
        
        /// <remarks/>
        GET_DOC_PDF,
        
        /// <remarks/>
        ADD_OR_REFRESH,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:gs1:ecom:transport_document_common:xsd:3")]
    public enum TransportDocumentObjectEnumerationType {
        
        /// <remarks/>
        INLINE,
        
        /// <remarks/>
        MTOM,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:gs1:ecom:transport_document_common:xsd:3")]
    public enum TransportDocumentInformationEnumerationType {
        
        /// <remarks/>
        WAYBILL1,
        
        /// <remarks/>
        WAYBILL4,
        
        /// <remarks/>
        LABELS,
        
        /// <remarks/>
        ALL_DOCUMENTS,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
    public enum TypeOfServiceTransaction {
        
        /// <remarks/>
        RequestingServiceTransaction,
        
        /// <remarks/>
        RespondingServiceTransaction,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:gs1:ecom:transport_status_common:xsd:3")]
    public enum TransportStatusObjectEnumerationType {
        
        /// <remarks/>
        CONSIGNMENT,
        
        /// <remarks/>
        LOGISTIC_UNIT,
        
        /// <remarks/>
        SHIPMENT,
        
        /// <remarks/>
        TRANSPORT_EQUIPMENT,
        
        /// <remarks/>
        TRANSPORT_MEANS,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:gs1:ecom:transport_status_common:xsd:3")]
    public enum TransportStatusInformationEnumerationType {
        
        /// <remarks/>
        EVENT_LOG_ONLY,
        
        /// <remarks/>
        INFORMATION_ON_DELIVERY,
        
        /// <remarks/>
        STATUS_AND_MOVEMENT,
        
        /// <remarks/>
        STATUS_MOVEMENT_AND_EVENT_LOG,
        
        /// <remarks/>
        STATUS_ONLY,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:gs1:ecom:transport_instruction:xsd:3")]
    public enum TransportInstructionFunctionEnumerationType {
        
        /// <remarks/>
        CONSIGNMENT,
        
        /// <remarks/>
        SHIPMENT,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:gs1:ecom:transport_instruction_common:xsd:3")]
    public enum TransportInstructionStatusEnumerationType {
        
        /// <remarks/>
        CANCELLED,
        
        /// <remarks/>
        CONFIRMED,
        
        /// <remarks/>
        MODIFIED,
        
        /// <remarks/>
        REJECTED,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:gs1:shared:shared_common:xsd:3")]
    public enum GenderEnumerationType {
        
        /// <remarks/>
        FEMALE,
        
        /// <remarks/>
        MALE,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:gs1:shared:shared_common:xsd:3")]
    public enum DocumentStatusEnumerationType {
        
        /// <remarks/>
        ADDITIONAL_TRANSMISSION,
        
        /// <remarks/>
        COPY,
        
        /// <remarks/>
        ORIGINAL,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:CDM/tmsIntegrationService/", ConfigurationName="TmsApi.tmsIntegrationService")]
    internal interface tmsIntegrationService {
        
        // CODEGEN: Generating message contract since the operation importTransportInstruction is neither RPC nor document wrapped.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:CDM/tmsIntegrationService/importTransportInstruction", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DorvaTor.External.Raben.Raben.TmsApi.TradeItemIdentificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DorvaTor.External.Raben.Raben.TmsApi.GS1CodeTypeR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DorvaTor.External.Raben.Raben.TmsApi.LogisticServiceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DorvaTor.External.Raben.Raben.TmsApi.GS1CodeType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DorvaTor.External.Raben.Raben.TmsApi.DocumentType))]
        DorvaTor.External.Raben.Raben.TmsApi.importTransportInstructionResponse importTransportInstruction(DorvaTor.External.Raben.Raben.TmsApi.importTransportInstructionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:CDM/tmsIntegrationService/importTransportInstruction", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Raben.Raben.TmsApi.importTransportInstructionResponse> importTransportInstructionAsync(DorvaTor.External.Raben.Raben.TmsApi.importTransportInstructionRequest request);
        
        // CODEGEN: Generating message contract since the operation transportStatusRequest is neither RPC nor document wrapped.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:CDM/tmsIntegrationService/transportStatusRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DorvaTor.External.Raben.Raben.TmsApi.TradeItemIdentificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DorvaTor.External.Raben.Raben.TmsApi.GS1CodeTypeR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DorvaTor.External.Raben.Raben.TmsApi.LogisticServiceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DorvaTor.External.Raben.Raben.TmsApi.GS1CodeType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DorvaTor.External.Raben.Raben.TmsApi.DocumentType))]
        DorvaTor.External.Raben.Raben.TmsApi.transportStatusRequestResponse transportStatusRequest(DorvaTor.External.Raben.Raben.TmsApi.transportStatusRequestRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:CDM/tmsIntegrationService/transportStatusRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Raben.Raben.TmsApi.transportStatusRequestResponse> transportStatusRequestAsync(DorvaTor.External.Raben.Raben.TmsApi.transportStatusRequestRequest request);
        
        // CODEGEN: Generating message contract since the operation getTransportDocument is neither RPC nor document wrapped.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="urn:CDM/tmsIntegrationService/getTransportDocument", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DorvaTor.External.Raben.Raben.TmsApi.TradeItemIdentificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DorvaTor.External.Raben.Raben.TmsApi.GS1CodeTypeR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DorvaTor.External.Raben.Raben.TmsApi.LogisticServiceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DorvaTor.External.Raben.Raben.TmsApi.GS1CodeType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DorvaTor.External.Raben.Raben.TmsApi.DocumentType))]
        DorvaTor.External.Raben.Raben.TmsApi.getTransportDocumentResponse getTransportDocument(DorvaTor.External.Raben.Raben.TmsApi.getTransportDocumentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:CDM/tmsIntegrationService/getTransportDocument", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Raben.Raben.TmsApi.getTransportDocumentResponse> getTransportDocumentAsync(DorvaTor.External.Raben.Raben.TmsApi.getTransportDocumentRequest request);
    }
}

#pragma warning restore 1591
