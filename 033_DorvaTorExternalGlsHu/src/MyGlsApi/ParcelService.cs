namespace DorvaTor.External.GlsHu.MyGlsApi
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="MyGlsApi.ParcelService")]
    internal interface ParcelService
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/GetPrintData_20210216", ReplyAction="http://tempuri.org/ParcelService/GetPrintData_20210216Response")]
        GetPrintDataResponse GetPrintData_20210216(GetPrintDataRequest2 getPrintDataRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/GetPrintData_20210216", ReplyAction="http://tempuri.org/ParcelService/GetPrintData_20210216Response")]
        System.Threading.Tasks.Task<GetPrintDataResponse> GetPrintData_20210216Async(GetPrintDataRequest2 getPrintDataRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/DeleteLabels_20190201", ReplyAction="http://tempuri.org/ParcelService/DeleteLabels_20190201Response")]
        DeleteLabelsResponse DeleteLabels_20190201(DeleteLabelsRequest deleteLabelsRequest);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/DeleteLabels_20190201", ReplyAction="http://tempuri.org/ParcelService/DeleteLabels_20190201Response")]
        System.Threading.Tasks.Task<DeleteLabelsResponse> DeleteLabels_20190201Async(DeleteLabelsRequest deleteLabelsRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/GetPrintData_20190201", ReplyAction="http://tempuri.org/ParcelService/GetPrintData_20190201Response")]
        GetPrintDataResponse1 GetPrintData_20190201(GetPrintDataRequest getPrintDataRequest);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/GetPrintData_20190201", ReplyAction="http://tempuri.org/ParcelService/GetPrintData_20190201Response")]
        System.Threading.Tasks.Task<GetPrintDataResponse1> GetPrintData_20190201Async(GetPrintDataRequest getPrintDataRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/GetPrintedLabels_20190201", ReplyAction="http://tempuri.org/ParcelService/GetPrintedLabels_20190201Response")]
        GetPrintedLabelsResponse GetPrintedLabels_20190201(GetPrintedLabelsRequest getPrintedLabelsRequest);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/GetPrintedLabels_20190201", ReplyAction="http://tempuri.org/ParcelService/GetPrintedLabels_20190201Response")]
        System.Threading.Tasks.Task<GetPrintedLabelsResponse> GetPrintedLabels_20190201Async(GetPrintedLabelsRequest getPrintedLabelsRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/PrepareLabels_20190201", ReplyAction="http://tempuri.org/ParcelService/PrepareLabels_20190201Response")]
        PrepareLabelsResponse PrepareLabels_20190201(PrepareLabelsRequest prepareLabelsRequest);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/PrepareLabels_20190201", ReplyAction="http://tempuri.org/ParcelService/PrepareLabels_20190201Response")]
        System.Threading.Tasks.Task<PrepareLabelsResponse> PrepareLabels_20190201Async(PrepareLabelsRequest prepareLabelsRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/PrintLabels_20190201", ReplyAction="http://tempuri.org/ParcelService/PrintLabels_20190201Response")]
        PrintLabelsResponse PrintLabels_20190201(PrintLabelsRequest printLabelsRequest);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/PrintLabels_20190201", ReplyAction="http://tempuri.org/ParcelService/PrintLabels_20190201Response")]
        System.Threading.Tasks.Task<PrintLabelsResponse> PrintLabels_20190201Async(PrintLabelsRequest printLabelsRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/ModifyCOD_20190201", ReplyAction="http://tempuri.org/ParcelService/ModifyCOD_20190201Response")]
        ModifyCODResponse ModifyCOD_20190201(ModifyCODRequest modifyCODRequest);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/ModifyCOD_20190201", ReplyAction="http://tempuri.org/ParcelService/ModifyCOD_20190201Response")]
        System.Threading.Tasks.Task<ModifyCODResponse> ModifyCOD_20190201Async(ModifyCODRequest modifyCODRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/GetParcelList_20190201", ReplyAction="http://tempuri.org/ParcelService/GetParcelList_20190201Response")]
        GetParcelListResponse GetParcelList_20190201(GetParcelListRequest getParcelListRequest);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/GetParcelList_20190201", ReplyAction="http://tempuri.org/ParcelService/GetParcelList_20190201Response")]
        System.Threading.Tasks.Task<GetParcelListResponse> GetParcelList_20190201Async(GetParcelListRequest getParcelListRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/GetParcelStatuses_20190201", ReplyAction="http://tempuri.org/ParcelService/GetParcelStatuses_20190201Response")]
        GetParcelStatusResponse GetParcelStatuses_20190201(GetParcelStatusesRequest getParcelStatusesRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/GetParcelStatuses_20190201", ReplyAction="http://tempuri.org/ParcelService/GetParcelStatuses_20190201Response")]
        System.Threading.Tasks.Task<GetParcelStatusResponse> GetParcelStatuses_20190201Async(GetParcelStatusesRequest getParcelStatusesRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/DeleteLabels", ReplyAction="http://tempuri.org/ParcelService/DeleteLabelsResponse")]
        DeleteLabelsResponse1 DeleteLabels(DeleteLabelsRequest1 deleteLabelsRequest);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/DeleteLabels", ReplyAction="http://tempuri.org/ParcelService/DeleteLabelsResponse")]
        System.Threading.Tasks.Task<DeleteLabelsResponse1> DeleteLabelsAsync(DeleteLabelsRequest1 deleteLabelsRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/GetPrintData", ReplyAction="http://tempuri.org/ParcelService/GetPrintDataResponse")]
        GetPrintDataResponse2 GetPrintData(GetPrintDataRequest1 getPrintDataRequest);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/GetPrintData", ReplyAction="http://tempuri.org/ParcelService/GetPrintDataResponse")]
        System.Threading.Tasks.Task<GetPrintDataResponse2> GetPrintDataAsync(GetPrintDataRequest1 getPrintDataRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/GetPrintedLabels", ReplyAction="http://tempuri.org/ParcelService/GetPrintedLabelsResponse")]
        GetPrintedLabelsResponse1 GetPrintedLabels(GetPrintedLabelsRequest1 getPrintedLabelsRequest);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/GetPrintedLabels", ReplyAction="http://tempuri.org/ParcelService/GetPrintedLabelsResponse")]
        System.Threading.Tasks.Task<GetPrintedLabelsResponse1> GetPrintedLabelsAsync(GetPrintedLabelsRequest1 getPrintedLabelsRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/PrepareLabels", ReplyAction="http://tempuri.org/ParcelService/PrepareLabelsResponse")]
        PrepareLabelsResponse1 PrepareLabels(PrepareLabelsRequest1 prepareLabelsRequest);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/PrepareLabels", ReplyAction="http://tempuri.org/ParcelService/PrepareLabelsResponse")]
        System.Threading.Tasks.Task<PrepareLabelsResponse1> PrepareLabelsAsync(PrepareLabelsRequest1 prepareLabelsRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/PrintLabels", ReplyAction="http://tempuri.org/ParcelService/PrintLabelsResponse")]
        PrintLabelsResponse1 PrintLabels(PrintLabelsRequest1 printLabelsRequest);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/PrintLabels", ReplyAction="http://tempuri.org/ParcelService/PrintLabelsResponse")]
        System.Threading.Tasks.Task<PrintLabelsResponse1> PrintLabelsAsync(PrintLabelsRequest1 printLabelsRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/ModifyCOD", ReplyAction="http://tempuri.org/ParcelService/ModifyCODResponse")]
        ModifyCODResponse1 ModifyCOD(ModifyCODRequest1 modifyCODRequest);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/ModifyCOD", ReplyAction="http://tempuri.org/ParcelService/ModifyCODResponse")]
        System.Threading.Tasks.Task<ModifyCODResponse1> ModifyCODAsync(ModifyCODRequest1 modifyCODRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/GetParcelList", ReplyAction="http://tempuri.org/ParcelService/GetParcelListResponse")]
        GetParcelListResponse1 GetParcelList(GetParcelListRequest1 getParcelListRequest);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/GetParcelList", ReplyAction="http://tempuri.org/ParcelService/GetParcelListResponse")]
        System.Threading.Tasks.Task<GetParcelListResponse1> GetParcelListAsync(GetParcelListRequest1 getParcelListRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/GetParcelStatuses", ReplyAction="http://tempuri.org/ParcelService/GetParcelStatusesResponse")]
        GetParcelStatusResponse1 GetParcelStatuses(GetParcelStatusesRequest1 getParcelStatusesRequest);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ParcelService/GetParcelStatuses", ReplyAction="http://tempuri.org/ParcelService/GetParcelStatusesResponse")]
        System.Threading.Tasks.Task<GetParcelStatusResponse1> GetParcelStatusesAsync(GetParcelStatusesRequest1 getParcelStatusesRequest);
    }
}
