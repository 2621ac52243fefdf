namespace DorvaTor.External.Raben.Raben.TmsApi
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="transportInstructionMessage", IsWrapped=true)]
    internal class importTransportInstructionRequest
    {
        [XmlElementAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
        [MessageBodyMemberAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader", Order=0)]
        public StandardBusinessDocumentHeader StandardBusinessDocumentHeader;
        
        [XmlElementAttribute("transportInstruction", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [MessageBodyMemberAttribute(Order=1)]
        public TransportInstructionType[] transportInstruction;
        
        public importTransportInstructionRequest()
        {
        }
        
        public importTransportInstructionRequest(StandardBusinessDocumentHeader StandardBusinessDocumentHeader, TransportInstructionType[] transportInstruction)
        {
            this.StandardBusinessDocumentHeader = StandardBusinessDocumentHeader;
            this.transportInstruction = transportInstruction;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="transportInstructionResponseMessage", WrapperNamespace="urn:CDM/tmsIntegrationService/", IsWrapped=true)]
    internal class importTransportInstructionResponse
    {
        [XmlElementAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
        [MessageBodyMemberAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader", Order=0)]
        public StandardBusinessDocumentHeader StandardBusinessDocumentHeader;
        
        [XmlElementAttribute("transportInstructionResponse", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [MessageBodyMemberAttribute(Namespace="urn:gs1:ecom:transport_instruction_response:xsd:3", Order=1)]
        public TransportInstructionResponseType[] transportInstructionResponse;
        
        public importTransportInstructionResponse()
        {
        }
        
        public importTransportInstructionResponse(StandardBusinessDocumentHeader StandardBusinessDocumentHeader, TransportInstructionResponseType[] transportInstructionResponse)
        {
            this.StandardBusinessDocumentHeader = StandardBusinessDocumentHeader;
            this.transportInstructionResponse = transportInstructionResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="transportStatusRequestMessage", WrapperNamespace="urn:CDM/tmsIntegrationService/", IsWrapped=true)]
    internal class transportStatusRequestRequest
    {
        [XmlElementAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
        [MessageBodyMemberAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader", Order=0)]
        public StandardBusinessDocumentHeader StandardBusinessDocumentHeader;
        
        [XmlElementAttribute("transportStatusRequest", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [MessageBodyMemberAttribute(Namespace="urn:gs1:ecom:transport_status_request:xsd:3", Order=1)]
        public TransportStatusRequestType[] transportStatusRequest;
        
        public transportStatusRequestRequest()
        {
        }
        
        public transportStatusRequestRequest(StandardBusinessDocumentHeader StandardBusinessDocumentHeader, TransportStatusRequestType[] transportStatusRequest)
        {
            this.StandardBusinessDocumentHeader = StandardBusinessDocumentHeader;
            this.transportStatusRequest = transportStatusRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="transportStatusNotificationMessage", WrapperNamespace="urn:CDM/tmsIntegrationService/", IsWrapped=true)]
    internal class transportStatusRequestResponse
    {
        [XmlElementAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
        [MessageBodyMemberAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader", Order=0)]
        public StandardBusinessDocumentHeader StandardBusinessDocumentHeader;
        
        [XmlElementAttribute("transportStatusNotification", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [MessageBodyMemberAttribute(Namespace="urn:gs1:ecom:transport_status_notification:xsd:3", Order=1)]
        public TransportStatusNotificationType[] transportStatusNotification;
        
        public transportStatusRequestResponse()
        {
        }
        
        public transportStatusRequestResponse(StandardBusinessDocumentHeader StandardBusinessDocumentHeader, TransportStatusNotificationType[] transportStatusNotification)
        {
            this.StandardBusinessDocumentHeader = StandardBusinessDocumentHeader;
            this.transportStatusNotification = transportStatusNotification;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="transportDocumentRequestMessage", WrapperNamespace="urn:CDM/tmsIntegrationService/", IsWrapped=true)]
    internal class getTransportDocumentRequest
    {
        [XmlElementAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
        [MessageBodyMemberAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader", Order=0)]
        public StandardBusinessDocumentHeader StandardBusinessDocumentHeader;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [MessageBodyMemberAttribute(Order=1)]
        public transportDocumentRequestType transportDocumentRequest;
        
        public getTransportDocumentRequest()
        {
        }
        
        public getTransportDocumentRequest(StandardBusinessDocumentHeader StandardBusinessDocumentHeader, transportDocumentRequestType transportDocumentRequest)
        {
            this.StandardBusinessDocumentHeader = StandardBusinessDocumentHeader;
            this.transportDocumentRequest = transportDocumentRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="transportDocumentResponseMessage", WrapperNamespace="urn:CDM/tmsIntegrationService/", IsWrapped=true)]
    internal class getTransportDocumentResponse
    {
        [XmlElementAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
        [MessageBodyMemberAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader", Order=0)]
        public StandardBusinessDocumentHeader StandardBusinessDocumentHeader;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [MessageBodyMemberAttribute(Order=1)]
        public transportDocumentResponseType transportDocumentResponse;
        
        public getTransportDocumentResponse()
        {
        }
        
        public getTransportDocumentResponse(StandardBusinessDocumentHeader StandardBusinessDocumentHeader, transportDocumentResponseType transportDocumentResponse)
        {
            this.StandardBusinessDocumentHeader = StandardBusinessDocumentHeader;
            this.transportDocumentResponse = transportDocumentResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal class tmsIntegrationServiceClient : System.ServiceModel.ClientBase<tmsIntegrationService>, tmsIntegrationService
    {

        public tmsIntegrationServiceClient()
        {
        }

        public tmsIntegrationServiceClient(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public tmsIntegrationServiceClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public tmsIntegrationServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public tmsIntegrationServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public importTransportInstructionResponse importTransportInstruction(importTransportInstructionRequest request)
        {
            return base.Channel.importTransportInstruction(request);
        }

        public System.Threading.Tasks.Task<importTransportInstructionResponse> importTransportInstructionAsync(importTransportInstructionRequest request)
        {
            return base.Channel.importTransportInstructionAsync(request);
        }

        public transportStatusRequestResponse transportStatusRequest(transportStatusRequestRequest request)
        {
            return base.Channel.transportStatusRequest(request);
        }

        public System.Threading.Tasks.Task<transportStatusRequestResponse> transportStatusRequestAsync(transportStatusRequestRequest request)
        {
            return base.Channel.transportStatusRequestAsync(request);
        }

        public getTransportDocumentResponse getTransportDocument(getTransportDocumentRequest request)
        {
            return base.Channel.getTransportDocument(request);
        }

        public System.Threading.Tasks.Task<getTransportDocumentResponse> getTransportDocumentAsync(getTransportDocumentRequest request)
        {
            return base.Channel.getTransportDocumentAsync(request);
        }
    }
}
