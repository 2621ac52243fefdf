namespace DorvaTor.External.Ruch.ApiRuch
{
    using System.CodeDom.Compiler;
    using System.Data;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.ServiceModel;
    using System.Xml.Serialization;

#pragma warning disable 6507

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName = "PutCustomerPackResponse", WrapperNamespace = "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    internal class PutCustomerPackResponse
    {

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public System.Data.DataSet PutCustomerPackResult;

        public PutCustomerPackResponse()
        {
        }

        public PutCustomerPackResponse(System.Data.DataSet PutCustomerPackResult)
        {
            this.PutCustomerPackResult = PutCustomerPackResult;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName = "GenerateNumberWaybillsResponse", WrapperNamespace = "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    internal class GenerateNumberWaybillsResponse
    {

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public System.Data.DataSet GenerateNumberWaybillsResult;

        public GenerateNumberWaybillsResponse()
        {
        }

        public GenerateNumberWaybillsResponse(System.Data.DataSet GenerateNumberWaybillsResult)
        {
            this.GenerateNumberWaybillsResult = GenerateNumberWaybillsResult;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName = "CreateCustomerResponse", WrapperNamespace = "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    internal class CreateCustomerResponse
    {

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public System.Data.DataSet CreateCustomerResult;

        public CreateCustomerResponse()
        {
        }

        public CreateCustomerResponse(System.Data.DataSet CreateCustomerResult)
        {
            this.CreateCustomerResult = CreateCustomerResult;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName = "GivePaymentTypeResponse", WrapperNamespace = "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    internal class GivePaymentTypeResponse
    {

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public System.Data.DataSet GivePaymentTypeResult;

        public GivePaymentTypeResponse()
        {
        }

        public GivePaymentTypeResponse(System.Data.DataSet GivePaymentTypeResult)
        {
            this.GivePaymentTypeResult = GivePaymentTypeResult;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName = "GivePartnerStatusResponse", WrapperNamespace = "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    internal class GivePartnerStatusResponse
    {

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public System.Data.DataSet GivePartnerStatusResult;

        public GivePartnerStatusResponse()
        {
        }

        public GivePartnerStatusResponse(System.Data.DataSet GivePartnerStatusResult)
        {
            this.GivePartnerStatusResult = GivePartnerStatusResult;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName = "GetPartnerKeyResponse", WrapperNamespace = "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    internal class GetPartnerKeyResponse
    {

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public PwrResponseOfString GetPartnerKeyResult;

        public GetPartnerKeyResponse()
        {
        }

        public GetPartnerKeyResponse(PwrResponseOfString GetPartnerKeyResult)
        {
            this.GetPartnerKeyResult = GetPartnerKeyResult;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContract(WrapperName = "GenerateLabelBusinessPackListResponse", WrapperNamespace = "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    internal class GenerateLabelBusinessPackListResponse
    {

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public System.Data.DataSet GenerateLabelBusinessPackListResult;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 1)]
        [XmlElementAttribute(DataType = "base64Binary")]
        public byte[] LabelData;

        public GenerateLabelBusinessPackListResponse()
        {
        }

        public GenerateLabelBusinessPackListResponse(System.Data.DataSet GenerateLabelBusinessPackListResult, byte[] LabelData)
        {
            this.GenerateLabelBusinessPackListResult = GenerateLabelBusinessPackListResult;
            this.LabelData = LabelData;
        }
    }
#pragma warning restore 6507
}
