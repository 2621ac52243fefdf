namespace DorvaTor.External.PharmaLink.PharmalinkSsp {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.ssp.cestum.com/", ConfigurationName="PharmalinkSsp.SSP")]
    public interface SSP {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pListStatusRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pListStatusResponse")]
        pListStatusResponse pListStatus(pListStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pListStatusRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pListStatusResponse")]
        System.Threading.Tasks.Task<pListStatusResponse> pListStatusAsync(pListStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pListStatus2Request", ReplyAction="http://ws.ssp.cestum.com/SSP/pListStatus2Response")]
        pListStatus2Response pListStatus2(pListStatus2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pListStatus2Request", ReplyAction="http://ws.ssp.cestum.com/SSP/pListStatus2Response")]
        System.Threading.Tasks.Task<pListStatus2Response> pListStatus2Async(pListStatus2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pListTrasyRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pListTrasyResponse")]
        pListTrasyResponse pListTrasy(pListTrasyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pListTrasyRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pListTrasyResponse")]
        System.Threading.Tasks.Task<pListTrasyResponse> pListTrasyAsync(pListTrasyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pListWstawRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pListWstawResponse")]
        pListWstawResponse pListWstaw(pListWstawRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pListWstawRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pListWstawResponse")]
        System.Threading.Tasks.Task<pListWstawResponse> pListWstawAsync(pListWstawRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pLoginAllRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pLoginAllResponse")]
        pLoginAllResponse pLoginAll(pLoginAllRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pLoginAllRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pLoginAllResponse")]
        System.Threading.Tasks.Task<pLoginAllResponse> pLoginAllAsync(pLoginAllRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pTestPhlRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pTestPhlResponse")]
        pTestPhlResponse pTestPhl(pTestPhlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pTestPhlRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pTestPhlResponse")]
        System.Threading.Tasks.Task<pTestPhlResponse> pTestPhlAsync(pTestPhlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pListDajWydrukRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pListDajWydrukResponse")]
        pListDajWydrukResponse pListDajWydruk(pListDajWydrukRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pListDajWydrukRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pListDajWydrukResponse")]
        System.Threading.Tasks.Task<pListDajWydrukResponse> pListDajWydrukAsync(pListDajWydrukRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pCreateCLRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pCreateCLResponse")]
        pCreateCLResponse pCreateCL(pCreateCLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pCreateCLRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pCreateCLResponse")]
        System.Threading.Tasks.Task<pCreateCLResponse> pCreateCLAsync(pCreateCLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pListWstawAllDataRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pListWstawAllDataResponse")]
        pListWstawAllDataResponse pListWstawAllData(pListWstawAllDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pListWstawAllDataRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pListWstawAllDataResponse")]
        System.Threading.Tasks.Task<pListWstawAllDataResponse> pListWstawAllDataAsync(pListWstawAllDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pKontrahentSzukajRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pKontrahentSzukajResponse")]
        pKontrahentSzukajResponse pKontrahentSzukaj(pKontrahentSzukajRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pKontrahentSzukajRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pKontrahentSzukajResponse")]
        System.Threading.Tasks.Task<pKontrahentSzukajResponse> pKontrahentSzukajAsync(pKontrahentSzukajRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pListAnulujRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pListAnulujResponse")]
        pListAnulujResponse pListAnuluj(pListAnulujRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pListAnulujRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pListAnulujResponse")]
        System.Threading.Tasks.Task<pListAnulujResponse> pListAnulujAsync(pListAnulujRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pListKontrahentRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pListKontrahentResponse")]
        pListKontrahentResponse pListKontrahent(pListKontrahentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pListKontrahentRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pListKontrahentResponse")]
        System.Threading.Tasks.Task<pListKontrahentResponse> pListKontrahentAsync(pListKontrahentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pHLRowsRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pHLRowsResponse")]
        pHLRowsResponse pHLRows(pHLRowsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pHLRowsRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pHLRowsResponse")]
        System.Threading.Tasks.Task<pHLRowsResponse> pHLRowsAsync(pHLRowsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pStosDajWydrukRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pStosDajWydrukResponse")]
        pStosDajWydrukResponse pStosDajWydruk(pStosDajWydrukRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pStosDajWydrukRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pStosDajWydrukResponse")]
        System.Threading.Tasks.Task<pStosDajWydrukResponse> pStosDajWydrukAsync(pStosDajWydrukRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pHLRowsCountRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pHLRowsCountResponse")]
        pHLRowsCountResponse pHLRowsCount(pHLRowsCountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pHLRowsCountRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pHLRowsCountResponse")]
        System.Threading.Tasks.Task<pHLRowsCountResponse> pHLRowsCountAsync(pHLRowsCountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pHLUnOpRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pHLUnOpResponse")]
        pHLUnOpResponse pHLUnOp(pHLUnOpRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/pHLUnOpRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/pHLUnOpResponse")]
        System.Threading.Tasks.Task<pHLUnOpResponse> pHLUnOpAsync(pHLUnOpRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/getApiVersionRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/getApiVersionResponse")]
        getApiVersionResponse getApiVersion(getApiVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.ssp.cestum.com/SSP/getApiVersionRequest", ReplyAction="http://ws.ssp.cestum.com/SSP/getApiVersionResponse")]
        System.Threading.Tasks.Task<getApiVersionResponse> getApiVersionAsync(getApiVersionRequest request);
    }
}
