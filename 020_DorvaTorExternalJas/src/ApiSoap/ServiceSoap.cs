namespace DorvaTor.External.Jas.ApiSoap {
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://web.jasfgb.com.pl/", ConfigurationName="ApiSoap.ServiceSoap")]
    internal interface ServiceSoap {
        
        // CODEGEN: Generating message contract since the operation ApproveWayBill is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/ApproveWayBill", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.ApproveWayBillResponse ApproveWayBill(DorvaTor.External.Jas.ApiSoap.ApproveWayBillRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/ApproveWayBill", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.ApproveWayBillResponse> ApproveWayBillAsync(DorvaTor.External.Jas.ApiSoap.ApproveWayBillRequest request);
        
        // CODEGEN: Generating message contract since the operation GetCustomOfficeByTown is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetCustomOfficeByTown", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.GetCustomOfficeByTownResponse GetCustomOfficeByTown(DorvaTor.External.Jas.ApiSoap.GetCustomOfficeByTownRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetCustomOfficeByTown", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.GetCustomOfficeByTownResponse> GetCustomOfficeByTownAsync(DorvaTor.External.Jas.ApiSoap.GetCustomOfficeByTownRequest request);
        
        // CODEGEN: Generating message contract since the operation GetPackagings is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetPackagings", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.GetPackagingsResponse GetPackagings(DorvaTor.External.Jas.ApiSoap.GetPackagingsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetPackagings", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.GetPackagingsResponse> GetPackagingsAsync(DorvaTor.External.Jas.ApiSoap.GetPackagingsRequest request);
        
        // CODEGEN: Generating message contract since the operation GetADRList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetADRList", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.GetADRListResponse GetADRList(DorvaTor.External.Jas.ApiSoap.GetADRListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetADRList", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.GetADRListResponse> GetADRListAsync(DorvaTor.External.Jas.ApiSoap.GetADRListRequest request);
        
        // CODEGEN: Generating message contract since the operation GetADRByUn is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetADRByUn", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.GetADRByUnResponse GetADRByUn(DorvaTor.External.Jas.ApiSoap.GetADRByUnRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetADRByUn", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.GetADRByUnResponse> GetADRByUnAsync(DorvaTor.External.Jas.ApiSoap.GetADRByUnRequest request);
        
        // CODEGEN: Generating message contract since the operation GetTemperatures is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetTemperatures", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.GetTemperaturesResponse GetTemperatures(DorvaTor.External.Jas.ApiSoap.GetTemperaturesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetTemperatures", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.GetTemperaturesResponse> GetTemperaturesAsync(DorvaTor.External.Jas.ApiSoap.GetTemperaturesRequest request);
        
        // CODEGEN: Generating message contract since the operation GetError is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetError", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.GetErrorResponse GetError(DorvaTor.External.Jas.ApiSoap.GetErrorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetError", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.GetErrorResponse> GetErrorAsync(DorvaTor.External.Jas.ApiSoap.GetErrorRequest request);
        
        // CODEGEN: Generating message contract since the operation Logon is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/Logon", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.LogonResponse Logon(DorvaTor.External.Jas.ApiSoap.LogonRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/Logon", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.LogonResponse> LogonAsync(DorvaTor.External.Jas.ApiSoap.LogonRequest request);
        
        // CODEGEN: Generating message contract since the operation NewCargo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/NewCargo", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.NewCargoResponse NewCargo(DorvaTor.External.Jas.ApiSoap.NewCargoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/NewCargo", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.NewCargoResponse> NewCargoAsync(DorvaTor.External.Jas.ApiSoap.NewCargoRequest request);
        
        // CODEGEN: Generating message contract since the operation NewCargo1 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/NewCargo1", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.NewCargo1Response NewCargo1(DorvaTor.External.Jas.ApiSoap.NewCargo1Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/NewCargo1", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.NewCargo1Response> NewCargo1Async(DorvaTor.External.Jas.ApiSoap.NewCargo1Request request);
        
        // CODEGEN: Generating message contract since the operation AddAdrToCargo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/AddAdrToCargo", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.AddAdrToCargoResponse AddAdrToCargo(DorvaTor.External.Jas.ApiSoap.AddAdrToCargoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/AddAdrToCargo", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.AddAdrToCargoResponse> AddAdrToCargoAsync(DorvaTor.External.Jas.ApiSoap.AddAdrToCargoRequest request);
        
        // CODEGEN: Generating message contract since the operation NewContractor is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/NewContractor", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.NewContractorResponse NewContractor(DorvaTor.External.Jas.ApiSoap.NewContractorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/NewContractor", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.NewContractorResponse> NewContractorAsync(DorvaTor.External.Jas.ApiSoap.NewContractorRequest request);
        
        // CODEGEN: Generating message contract since the operation NewContractorV2 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/NewContractorV2", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.NewContractorV2Response NewContractorV2(DorvaTor.External.Jas.ApiSoap.NewContractorV2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/NewContractorV2", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.NewContractorV2Response> NewContractorV2Async(DorvaTor.External.Jas.ApiSoap.NewContractorV2Request request);
        
        // CODEGEN: Generating message contract since the operation NewContractor1 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/NewContractor1", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.NewContractor1Response NewContractor1(DorvaTor.External.Jas.ApiSoap.NewContractor1Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/NewContractor1", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.NewContractor1Response> NewContractor1Async(DorvaTor.External.Jas.ApiSoap.NewContractor1Request request);
        
        // CODEGEN: Generating message contract since the operation NewContractor1V2 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/NewContractor1V2", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.NewContractor1V2Response NewContractor1V2(DorvaTor.External.Jas.ApiSoap.NewContractor1V2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/NewContractor1V2", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.NewContractor1V2Response> NewContractor1V2Async(DorvaTor.External.Jas.ApiSoap.NewContractor1V2Request request);
        
        // CODEGEN: Generating message contract since the operation NewDocument is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/NewDocument", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.NewDocumentResponse NewDocument(DorvaTor.External.Jas.ApiSoap.NewDocumentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/NewDocument", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.NewDocumentResponse> NewDocumentAsync(DorvaTor.External.Jas.ApiSoap.NewDocumentRequest request);
        
        // CODEGEN: Generating message contract since the operation NewWayBill is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/NewWayBill", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.NewWayBillResponse NewWayBill(DorvaTor.External.Jas.ApiSoap.NewWayBillRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/NewWayBill", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.NewWayBillResponse> NewWayBillAsync(DorvaTor.External.Jas.ApiSoap.NewWayBillRequest request);
        
        // CODEGEN: Generating message contract since the operation NewWayBillV2 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/NewWayBillV2", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.NewWayBillV2Response NewWayBillV2(DorvaTor.External.Jas.ApiSoap.NewWayBillV2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/NewWayBillV2", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.NewWayBillV2Response> NewWayBillV2Async(DorvaTor.External.Jas.ApiSoap.NewWayBillV2Request request);
        
        // CODEGEN: Generating message contract since the operation NewWayBill1 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/NewWayBill1", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.NewWayBill1Response NewWayBill1(DorvaTor.External.Jas.ApiSoap.NewWayBill1Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/NewWayBill1", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.NewWayBill1Response> NewWayBill1Async(DorvaTor.External.Jas.ApiSoap.NewWayBill1Request request);
        
        // CODEGEN: Generating message contract since the operation NewWayBill1V2 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/NewWayBill1V2", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.NewWayBill1V2Response NewWayBill1V2(DorvaTor.External.Jas.ApiSoap.NewWayBill1V2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/NewWayBill1V2", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.NewWayBill1V2Response> NewWayBill1V2Async(DorvaTor.External.Jas.ApiSoap.NewWayBill1V2Request request);
        
        // CODEGEN: Generating message contract since the operation GetPdfLP is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetPdfLP", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.GetPdfLPResponse GetPdfLP(DorvaTor.External.Jas.ApiSoap.GetPdfLPRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetPdfLP", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.GetPdfLPResponse> GetPdfLPAsync(DorvaTor.External.Jas.ApiSoap.GetPdfLPRequest request);
        
        // CODEGEN: Generating message contract since the operation GetPdfLPWithUserName is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetPdfLPWithUserName", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.GetPdfLPWithUserNameResponse GetPdfLPWithUserName(DorvaTor.External.Jas.ApiSoap.GetPdfLPWithUserNameRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetPdfLPWithUserName", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.GetPdfLPWithUserNameResponse> GetPdfLPWithUserNameAsync(DorvaTor.External.Jas.ApiSoap.GetPdfLPWithUserNameRequest request);
        
        // CODEGEN: Generating message contract since the operation GetPdfLabels is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetPdfLabels", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.GetPdfLabelsResponse GetPdfLabels(DorvaTor.External.Jas.ApiSoap.GetPdfLabelsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetPdfLabels", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.GetPdfLabelsResponse> GetPdfLabelsAsync(DorvaTor.External.Jas.ApiSoap.GetPdfLabelsRequest request);
        
        // CODEGEN: Generating message contract since the operation GetPdfLabelsWithOrderNo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetPdfLabelsWithOrderNo", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.GetPdfLabelsWithOrderNoResponse GetPdfLabelsWithOrderNo(DorvaTor.External.Jas.ApiSoap.GetPdfLabelsWithOrderNoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetPdfLabelsWithOrderNo", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.GetPdfLabelsWithOrderNoResponse> GetPdfLabelsWithOrderNoAsync(DorvaTor.External.Jas.ApiSoap.GetPdfLabelsWithOrderNoRequest request);
        
        // CODEGEN: Generating message contract since the operation GetPdfLabelsWithAssortment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetPdfLabelsWithAssortment", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.GetPdfLabelsWithAssortmentResponse GetPdfLabelsWithAssortment(DorvaTor.External.Jas.ApiSoap.GetPdfLabelsWithAssortmentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetPdfLabelsWithAssortment", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.GetPdfLabelsWithAssortmentResponse> GetPdfLabelsWithAssortmentAsync(DorvaTor.External.Jas.ApiSoap.GetPdfLabelsWithAssortmentRequest request);
        
        // CODEGEN: Generating message contract since the operation GetPdfLabels4Zebra is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetPdfLabels4Zebra", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.GetPdfLabels4ZebraResponse GetPdfLabels4Zebra(DorvaTor.External.Jas.ApiSoap.GetPdfLabels4ZebraRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetPdfLabels4Zebra", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.GetPdfLabels4ZebraResponse> GetPdfLabels4ZebraAsync(DorvaTor.External.Jas.ApiSoap.GetPdfLabels4ZebraRequest request);
        
        // CODEGEN: Generating message contract since the operation GetPdfLabels4ZebraWithAssortment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetPdfLabels4ZebraWithAssortment", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.GetPdfLabels4ZebraWithAssortmentResponse GetPdfLabels4ZebraWithAssortment(DorvaTor.External.Jas.ApiSoap.GetPdfLabels4ZebraWithAssortmentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetPdfLabels4ZebraWithAssortment", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.GetPdfLabels4ZebraWithAssortmentResponse> GetPdfLabels4ZebraWithAssortmentAsync(DorvaTor.External.Jas.ApiSoap.GetPdfLabels4ZebraWithAssortmentRequest request);
        
        // CODEGEN: Generating message contract since the operation GetPdfLabels4ZebraWithOrderNo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetPdfLabels4ZebraWithOrderNo", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.GetPdfLabels4ZebraWithOrderNoResponse GetPdfLabels4ZebraWithOrderNo(DorvaTor.External.Jas.ApiSoap.GetPdfLabels4ZebraWithOrderNoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetPdfLabels4ZebraWithOrderNo", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.GetPdfLabels4ZebraWithOrderNoResponse> GetPdfLabels4ZebraWithOrderNoAsync(DorvaTor.External.Jas.ApiSoap.GetPdfLabels4ZebraWithOrderNoRequest request);
        
        // CODEGEN: Generating message contract since the operation GetZplLabels is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetZplLabels", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.GetZplLabelsResponse GetZplLabels(DorvaTor.External.Jas.ApiSoap.GetZplLabelsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetZplLabels", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.GetZplLabelsResponse> GetZplLabelsAsync(DorvaTor.External.Jas.ApiSoap.GetZplLabelsRequest request);
        
        // CODEGEN: Generating message contract since the operation GetZplLabelsWithForeignPackageNo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetZplLabelsWithForeignPackageNo", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.GetZplLabelsWithForeignPackageNoResponse GetZplLabelsWithForeignPackageNo(DorvaTor.External.Jas.ApiSoap.GetZplLabelsWithForeignPackageNoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetZplLabelsWithForeignPackageNo", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.GetZplLabelsWithForeignPackageNoResponse> GetZplLabelsWithForeignPackageNoAsync(DorvaTor.External.Jas.ApiSoap.GetZplLabelsWithForeignPackageNoRequest request);
        
        // CODEGEN: Generating message contract since the operation GetZplLabelsWithAssortment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetZplLabelsWithAssortment", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.GetZplLabelsWithAssortmentResponse GetZplLabelsWithAssortment(DorvaTor.External.Jas.ApiSoap.GetZplLabelsWithAssortmentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetZplLabelsWithAssortment", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.GetZplLabelsWithAssortmentResponse> GetZplLabelsWithAssortmentAsync(DorvaTor.External.Jas.ApiSoap.GetZplLabelsWithAssortmentRequest request);
        
        // CODEGEN: Generating message contract since the operation GetZoneByZipCode is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetZoneByZipCode", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.GetZoneByZipCodeResponse GetZoneByZipCode(DorvaTor.External.Jas.ApiSoap.GetZoneByZipCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetZoneByZipCode", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.GetZoneByZipCodeResponse> GetZoneByZipCodeAsync(DorvaTor.External.Jas.ApiSoap.GetZoneByZipCodeRequest request);
        
        // CODEGEN: Generating message contract since the operation GetCreateShipmentStage is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetCreateShipmentStage", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.GetCreateShipmentStageResponse GetCreateShipmentStage(DorvaTor.External.Jas.ApiSoap.GetCreateShipmentStageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetCreateShipmentStage", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.GetCreateShipmentStageResponse> GetCreateShipmentStageAsync(DorvaTor.External.Jas.ApiSoap.GetCreateShipmentStageRequest request);
        
        // CODEGEN: Generating message contract since the operation GetShipmentStatus is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetShipmentStatus", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.GetShipmentStatusResponse GetShipmentStatus(DorvaTor.External.Jas.ApiSoap.GetShipmentStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetShipmentStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.GetShipmentStatusResponse> GetShipmentStatusAsync(DorvaTor.External.Jas.ApiSoap.GetShipmentStatusRequest request);
        
        // CODEGEN: Generating message contract since the operation GetShipedItems is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetShipedItems", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.GetShipedItemsResponse GetShipedItems(DorvaTor.External.Jas.ApiSoap.GetShipedItemsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetShipedItems", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.GetShipedItemsResponse> GetShipedItemsAsync(DorvaTor.External.Jas.ApiSoap.GetShipedItemsRequest request);
        
        // CODEGEN: Generating message contract since the operation GetShipmentID is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetShipmentID", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.GetShipmentIDResponse GetShipmentID(DorvaTor.External.Jas.ApiSoap.GetShipmentIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetShipmentID", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.GetShipmentIDResponse> GetShipmentIDAsync(DorvaTor.External.Jas.ApiSoap.GetShipmentIDRequest request);
        
        // CODEGEN: Generating message contract since the operation SetForeignNoToPackage is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/SetForeignNoToPackage", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.SetForeignNoToPackageResponse SetForeignNoToPackage(DorvaTor.External.Jas.ApiSoap.SetForeignNoToPackageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/SetForeignNoToPackage", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.SetForeignNoToPackageResponse> SetForeignNoToPackageAsync(DorvaTor.External.Jas.ApiSoap.SetForeignNoToPackageRequest request);
        
        // CODEGEN: Generating message contract since the operation GetForeiginPackagingNo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetForeiginPackagingNo", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.GetForeiginPackagingNoResponse GetForeiginPackagingNo(DorvaTor.External.Jas.ApiSoap.GetForeiginPackagingNoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetForeiginPackagingNo", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.GetForeiginPackagingNoResponse> GetForeiginPackagingNoAsync(DorvaTor.External.Jas.ApiSoap.GetForeiginPackagingNoRequest request);
        
        // CODEGEN: Generating message contract since the operation GetDistance is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetDistance", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.GetDistanceResponse GetDistance(DorvaTor.External.Jas.ApiSoap.GetDistanceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetDistance", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.GetDistanceResponse> GetDistanceAsync(DorvaTor.External.Jas.ApiSoap.GetDistanceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetDistance2", ReplyAction="*")]
        double GetDistance2(double fromPointLatitude, double fromPointLongitude, double toPointLatitude, double toPointLongitude);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetDistance2", ReplyAction="*")]
        System.Threading.Tasks.Task<double> GetDistance2Async(double fromPointLatitude, double fromPointLongitude, double toPointLatitude, double toPointLongitude);
        
        // CODEGEN: Generating message contract since the operation GetShipmentsByPeriod is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetShipmentsByPeriod", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.GetShipmentsByPeriodResponse GetShipmentsByPeriod(DorvaTor.External.Jas.ApiSoap.GetShipmentsByPeriodRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/GetShipmentsByPeriod", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.GetShipmentsByPeriodResponse> GetShipmentsByPeriodAsync(DorvaTor.External.Jas.ApiSoap.GetShipmentsByPeriodRequest request);
        
        // CODEGEN: Generating message contract since the operation AddRemarks is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/AddRemarks", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.AddRemarksResponse AddRemarks(DorvaTor.External.Jas.ApiSoap.AddRemarksRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/AddRemarks", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.AddRemarksResponse> AddRemarksAsync(DorvaTor.External.Jas.ApiSoap.AddRemarksRequest request);
        
        // CODEGEN: Generating message contract since the operation DateWeekValidate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/DateWeekValidate", ReplyAction="*")]
        DorvaTor.External.Jas.ApiSoap.DateWeekValidateResponse DateWeekValidate(DorvaTor.External.Jas.ApiSoap.DateWeekValidateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://web.jasfgb.com.pl/DateWeekValidate", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Jas.ApiSoap.DateWeekValidateResponse> DateWeekValidateAsync(DorvaTor.External.Jas.ApiSoap.DateWeekValidateRequest request);
    }
}
