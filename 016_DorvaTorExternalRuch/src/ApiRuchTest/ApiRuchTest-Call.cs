namespace DorvaTor.External.Ruch.ApiRuchTest {
    using System.Data;
    using System.Diagnostics;
    using System.ServiceModel;

    [MessageContract(WrapperName = "IsDataPopulated", WrapperNamespace =
        "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal class IsDataPopulatedRequest {
        public IsDataPopulatedRequest() { }
    }

    [MessageContract(WrapperName = "IsDataPopulatedResponse", WrapperNamespace =
        "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal class IsDataPopulatedResponse {
        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public ApiStatus IsDataPopulatedResult;

        public IsDataPopulatedResponse() { }

        public IsDataPopulatedResponse(
            ApiStatus IsDataPopulatedResult) {
            this.IsDataPopulatedResult = IsDataPopulatedResult;
        }
    }

    [MessageContract(WrapperName = "GiveMePackStatusFullHistoryList", WrapperNamespace =
        "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal class GiveMePackStatusFullHistoryListRequest {
        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public string[] PackCodes;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 1)]
        public string PartnerID;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 2)]
        public string PartnerKey;

        public GiveMePackStatusFullHistoryListRequest() { }

        public GiveMePackStatusFullHistoryListRequest(
            string[] PackCodes,
            string PartnerID,
            string PartnerKey) {
            this.PackCodes = PackCodes;
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
        }
    }

    [MessageContract(WrapperName = "GiveMePackStatusFullHistoryListResponse", WrapperNamespace =
        "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal class GiveMePackStatusFullHistoryListResponse {
        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public DataSet GiveMePackStatusFullHistoryListResult;

        public GiveMePackStatusFullHistoryListResponse() { }

        public GiveMePackStatusFullHistoryListResponse(
            DataSet GiveMePackStatusFullHistoryListResult) {
            this.GiveMePackStatusFullHistoryListResult = GiveMePackStatusFullHistoryListResult;
        }
    }

    [MessageContract(WrapperName = "GiveMePackStatusFullHistory", WrapperNamespace =
        "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal class GiveMePackStatusFullHistoryRequest {
        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public string PackCode;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 1)]
        public string PartnerID;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 2)]
        public string PartnerKey;

        public GiveMePackStatusFullHistoryRequest() { }

        public GiveMePackStatusFullHistoryRequest(
            string PackCode,
            string PartnerID,
            string PartnerKey) {
            this.PackCode = PackCode;
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
        }
    }

    [MessageContract(WrapperName = "GiveMePackStatusFullHistoryResponse", WrapperNamespace =
        "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal class GiveMePackStatusFullHistoryResponse {
        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public DataSet GiveMePackStatusFullHistoryResult;

        public GiveMePackStatusFullHistoryResponse() { }

        public GiveMePackStatusFullHistoryResponse(
            DataSet GiveMePackStatusFullHistoryResult) {
            this.GiveMePackStatusFullHistoryResult = GiveMePackStatusFullHistoryResult;
        }
    }

    [MessageContract(WrapperName = "GiveMeShippingCodeStatusFullHistory", WrapperNamespace =
        "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal class GiveMeShippingCodeStatusFullHistoryRequest {
        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public string ShippingCode;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 1)]
        public string PartnerID;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 2)]
        public string PartnerKey;

        public GiveMeShippingCodeStatusFullHistoryRequest() { }

        public GiveMeShippingCodeStatusFullHistoryRequest(
            string ShippingCode,
            string PartnerID,
            string PartnerKey) {
            this.ShippingCode = ShippingCode;
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
        }
    }

    [MessageContract(WrapperName = "GiveMeShippingCodeStatusFullHistoryResponse", WrapperNamespace =
        "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal class GiveMeShippingCodeStatusFullHistoryResponse {
        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public DataSet GiveMeShippingCodeStatusFullHistoryResult;

        public GiveMeShippingCodeStatusFullHistoryResponse() { }

        public GiveMeShippingCodeStatusFullHistoryResponse(
            DataSet GiveMeShippingCodeStatusFullHistoryResult) {
            this.GiveMeShippingCodeStatusFullHistoryResult = GiveMeShippingCodeStatusFullHistoryResult;
        }
    }

    [MessageContract(WrapperName = "GiveMePackStatus", WrapperNamespace =
        "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal class GiveMePackStatusRequest {
        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public string PhoneNumber;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 1)]
        public string PackCode;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 2)]
        public string PartnerID;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 3)]
        public string PartnerKey;

        public GiveMePackStatusRequest() { }

        public GiveMePackStatusRequest(
            string PhoneNumber,
            string PackCode,
            string PartnerID,
            string PartnerKey) {
            this.PhoneNumber = PhoneNumber;
            this.PackCode = PackCode;
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
        }
    }

    [MessageContract(WrapperName = "GiveMePackStatusResponse", WrapperNamespace =
        "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal class GiveMePackStatusResponse {
        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public DataSet GiveMePackStatusResult;

        public GiveMePackStatusResponse() { }

        public GiveMePackStatusResponse(
            DataSet GiveMePackStatusResult) {
            this.GiveMePackStatusResult = GiveMePackStatusResult;
        }
    }

    [MessageContract(WrapperName = "GiveMePackStatusList", WrapperNamespace =
        "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal class GiveMePackStatusListRequest {
        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public string[] PackCodes;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 1)]
        public string PartnerID;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 2)]
        public string PartnerKey;

        public GiveMePackStatusListRequest() { }

        public GiveMePackStatusListRequest(
            string[] PackCodes,
            string PartnerID,
            string PartnerKey) {
            this.PackCodes = PackCodes;
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
        }
    }

    [MessageContract(WrapperName = "GiveMePackStatusListResponse", WrapperNamespace =
        "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal class GiveMePackStatusListResponse {
        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public DataSet GiveMePackStatusListResult;

        public GiveMePackStatusListResponse() { }

        public GiveMePackStatusListResponse(
            DataSet GiveMePackStatusListResult) {
            this.GiveMePackStatusListResult = GiveMePackStatusListResult;
        }
    }

    [MessageContract(WrapperName = "GiveMasterPack", WrapperNamespace =
        "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal class GiveMasterPackRequest {
        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public string packCode;

        public GiveMasterPackRequest() { }

        public GiveMasterPackRequest(
            string packCode) {
            this.packCode = packCode;
        }
    }

    [MessageContract(WrapperName = "GiveMasterPackResponse", WrapperNamespace =
        "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal class GiveMasterPackResponse {
        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public string GiveMasterPackResult;

        public GiveMasterPackResponse() { }

        public GiveMasterPackResponse(
            string GiveMasterPackResult) {
            this.GiveMasterPackResult = GiveMasterPackResult;
        }
    }

    [MessageContract(WrapperName = "GiveCurrentPack", WrapperNamespace =
        "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal class GiveCurrentPackRequest {
        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public string packCode;

        public GiveCurrentPackRequest() { }

        public GiveCurrentPackRequest(
            string packCode) {
            this.packCode = packCode;
        }
    }

    [MessageContract(WrapperName = "GiveCurrentPackResponse", WrapperNamespace =
        "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal class GiveCurrentPackResponse {
        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public string GiveCurrentPackResult;

        public GiveCurrentPackResponse() { }

        public GiveCurrentPackResponse(
            string GiveCurrentPackResult) {
            this.GiveCurrentPackResult = GiveCurrentPackResult;
        }
    }

    [MessageContract(WrapperName = "GiveMeAllRUCHWithFilled", WrapperNamespace =
        "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal class GiveMeAllRUCHWithFilledRequest {
        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public string PartnerID;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 1)]
        public string PartnerKey;

        public GiveMeAllRUCHWithFilledRequest() { }

        public GiveMeAllRUCHWithFilledRequest(
            string PartnerID,
            string PartnerKey) {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
        }
    }

    [MessageContract(WrapperName = "GiveMeAllRUCHWithFilledResponse", WrapperNamespace =
        "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal class GiveMeAllRUCHWithFilledResponse {
        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public PwrResponseOfListOfPointPwR GiveMeAllRUCHWithFilledResult;

        public GiveMeAllRUCHWithFilledResponse() { }

        public GiveMeAllRUCHWithFilledResponse(
            PwrResponseOfListOfPointPwR GiveMeAllRUCHWithFilledResult) {
            this.GiveMeAllRUCHWithFilledResult = GiveMeAllRUCHWithFilledResult;
        }
    }

    [MessageContract(WrapperName = "GiveMeAllRUCHWithFilledD1", WrapperNamespace =
        "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal class GiveMeAllRUCHWithFilledD1Request {
        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public string PartnerID;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 1)]
        public string PartnerKey;

        public GiveMeAllRUCHWithFilledD1Request() { }

        public GiveMeAllRUCHWithFilledD1Request(
            string PartnerID,
            string PartnerKey) {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
        }
    }

    [MessageContract(WrapperName = "GiveMeAllRUCHWithFilledD1Response", WrapperNamespace =
        "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal class GiveMeAllRUCHWithFilledD1Response {
        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public PwrResponseOfListOfPointPwR GiveMeAllRUCHWithFilledD1Result;

        public GiveMeAllRUCHWithFilledD1Response() { }

        public GiveMeAllRUCHWithFilledD1Response(
            PwrResponseOfListOfPointPwR GiveMeAllRUCHWithFilledD1Result) {
            this.GiveMeAllRUCHWithFilledD1Result = GiveMeAllRUCHWithFilledD1Result;
        }
    }

    [MessageContract(WrapperName = "GiveMeAllRUCHZipcode", WrapperNamespace =
        "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal class GiveMeAllRUCHZipcodeRequest {
        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public string PartnerID;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 1)]
        public string PartnerKey;

        public GiveMeAllRUCHZipcodeRequest() { }

        public GiveMeAllRUCHZipcodeRequest(
            string PartnerID,
            string PartnerKey) {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
        }
    }

    [MessageContract(WrapperName = "GiveMeAllRUCHZipcodeResponse", WrapperNamespace =
        "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal class GiveMeAllRUCHZipcodeResponse {
        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public DataSet GiveMeAllRUCHZipcodeResult;

        public GiveMeAllRUCHZipcodeResponse() { }

        public GiveMeAllRUCHZipcodeResponse(
            DataSet GiveMeAllRUCHZipcodeResult) {
            this.GiveMeAllRUCHZipcodeResult = GiveMeAllRUCHZipcodeResult;
        }
    }

    [MessageContract(WrapperName = "GiveMeAllRUCHLocation", WrapperNamespace =
        "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal class GiveMeAllRUCHLocationRequest {
        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public string PartnerID;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 1)]
        public string PartnerKey;

        public GiveMeAllRUCHLocationRequest() { }

        public GiveMeAllRUCHLocationRequest(
            string PartnerID,
            string PartnerKey) {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
        }
    }

    [MessageContract(WrapperName = "GiveMeAllRUCHLocationResponse", WrapperNamespace =
        "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal class GiveMeAllRUCHLocationResponse {
        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public DataSet GiveMeAllRUCHLocationResult;

        public GiveMeAllRUCHLocationResponse() { }

        public GiveMeAllRUCHLocationResponse(
            DataSet GiveMeAllRUCHLocationResult) {
            this.GiveMeAllRUCHLocationResult = GiveMeAllRUCHLocationResult;
        }
    }

    [MessageContract(WrapperName = "GiveMeAllPSDLocation", WrapperNamespace =
        "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal class GiveMeAllPSDLocationRequest {
        public GiveMeAllPSDLocationRequest() { }
    }

    [MessageContract(WrapperName = "GiveMeAllPSDLocationResponse", WrapperNamespace =
        "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal class GiveMeAllPSDLocationResponse {
        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public DataSet GiveMeAllPSDLocationResult;

        public GiveMeAllPSDLocationResponse() { }

        public GiveMeAllPSDLocationResponse(
            DataSet GiveMeAllPSDLocationResult) {
            this.GiveMeAllPSDLocationResult = GiveMeAllPSDLocationResult;
        }
    }

    [MessageContract(WrapperName = "GiveMeAllGallenexLocation", WrapperNamespace =
        "https://203.0.113.10/WebServicePwR", IsWrapped = true)]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal class GiveMeAllGallenexLocationRequest {
        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 0)]
        public string PartnerID;

        [MessageBodyMember(Namespace = "https://203.0.113.10/WebServicePwR", Order = 1)]
        public string PartnerKey;

        public GiveMeAllGallenexLocationRequest() { }

        public GiveMeAllGallenexLocationRequest(
            string PartnerID,
            string PartnerKey) {
            this.PartnerID = PartnerID;
            this.PartnerKey = PartnerKey;
        }
    }
}
