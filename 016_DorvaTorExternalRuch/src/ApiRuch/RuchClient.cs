namespace DorvaTor.External.Ruch.ApiRuch
{
    using System.Data;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Diagnostics;

    [MessageContract(WrapperName = "GenerateBusinessPackTwoResponse", WrapperNamespace = "https://91.242.220.103/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal class GenerateBusinessPackTwoResponse
    {

        [MessageBodyMember(Namespace = "https://91.242.220.103/WebServicePwR", Order = 0)]
        public System.Data.DataSet GenerateBusinessPackTwoResult;

        public GenerateBusinessPackTwoResponse()
        {
        }

        public GenerateBusinessPackTwoResponse(System.Data.DataSet GenerateBusinessPackTwoResult)
        {
            this.GenerateBusinessPackTwoResult = GenerateBusinessPackTwoResult;
        }
    }

    [MessageContract(WrapperName = "PutCustomerPackCanceled", WrapperNamespace = "https://91.242.220.103/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal class PutCustomerPackCanceledRequest
    {

        [MessageBodyMember(Namespace = "https://91.242.220.103/WebServicePwR", Order = 0)]
        public string PackCode;

        [MessageBodyMember(Namespace = "https://91.242.220.103/WebServicePwR", Order = 1)]
        public string PartnerID;

        [MessageBodyMember(Namespace = "https://91.242.220.103/WebServicePwR", Order = 2)]
        public string PartnerKey;

        public PutCustomerPackCanceledRequest()
        {
        }

        public PutCustomerPackCanceledRequest(string PackCode, string PartnerID, string PartnerKey)
        {
            this.PackCode = PackCode;
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
        }
    }

    [MessageContract(WrapperName = "PutCustomerPackCanceledResponse", WrapperNamespace = "https://91.242.220.103/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal class PutCustomerPackCanceledResponse
    {

        [MessageBodyMember(Namespace = "https://91.242.220.103/WebServicePwR", Order = 0)]
        public System.Data.DataSet PutCustomerPackCanceledResult;

        public PutCustomerPackCanceledResponse()
        {
        }

        public PutCustomerPackCanceledResponse(System.Data.DataSet PutCustomerPackCanceledResult)
        {
            this.PutCustomerPackCanceledResult = PutCustomerPackCanceledResult;
        }
    }

    [MessageContract(WrapperName = "PutCustomerShippingCodeCanceled", WrapperNamespace = "https://91.242.220.103/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal class PutCustomerShippingCodeCanceledRequest
    {

        [MessageBodyMember(Namespace = "https://91.242.220.103/WebServicePwR", Order = 0)]
        public string ShippingCode;

        [MessageBodyMember(Namespace = "https://91.242.220.103/WebServicePwR", Order = 1)]
        public string PartnerID;

        [MessageBodyMember(Namespace = "https://91.242.220.103/WebServicePwR", Order = 2)]
        public string PartnerKey;

        public PutCustomerShippingCodeCanceledRequest()
        {
        }

        public PutCustomerShippingCodeCanceledRequest(string ShippingCode, string PartnerID, string PartnerKey)
        {
            this.ShippingCode = ShippingCode;
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
        }
    }

    [MessageContract(WrapperName = "PutCustomerShippingCodeCanceledResponse", WrapperNamespace = "https://91.242.220.103/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal class PutCustomerShippingCodeCanceledResponse
    {

        [MessageBodyMember(Namespace = "https://91.242.220.103/WebServicePwR", Order = 0)]
        public System.Data.DataSet PutCustomerShippingCodeCanceledResult;

        public PutCustomerShippingCodeCanceledResponse()
        {
        }

        public PutCustomerShippingCodeCanceledResponse(System.Data.DataSet PutCustomerShippingCodeCanceledResult)
        {
            this.PutCustomerShippingCodeCanceledResult = PutCustomerShippingCodeCanceledResult;
        }
    }
}
