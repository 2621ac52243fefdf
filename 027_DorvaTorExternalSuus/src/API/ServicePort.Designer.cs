namespace DorvaTor.External.Suus.API {
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="cw", ConfigurationName="API.ServicePort")]
    internal interface ServicePort {
        
        // CODEGEN: Generating message contract since the operation getEvents is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="#getEvents", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        DorvaTor.External.Suus.API.getEventsResponse getEvents(DorvaTor.External.Suus.API.getEventsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="#getEvents", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Suus.API.getEventsResponse> getEventsAsync(DorvaTor.External.Suus.API.getEventsRequest request);

        // CODEGEN: Generating message contract since the operation addOrder is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="#addOrder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        DorvaTor.External.Suus.API.addOrderResponse addOrder(DorvaTor.External.Suus.API.addOrderRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="#addOrder", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Suus.API.addOrderResponse> addOrderAsync(DorvaTor.External.Suus.API.addOrderRequest request);
        
        // CODEGEN: Generating message contract since the operation addAirOrder is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="#addAirOrder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        DorvaTor.External.Suus.API.addAirOrderResponse addAirOrder(DorvaTor.External.Suus.API.addAirOrderRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="#addAirOrder", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Suus.API.addAirOrderResponse> addAirOrderAsync(DorvaTor.External.Suus.API.addAirOrderRequest request);
        
        // CODEGEN: Generating message contract since the operation addSeaOrder is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="#addSeaOrder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        DorvaTor.External.Suus.API.addSeaOrderResponse addSeaOrder(DorvaTor.External.Suus.API.addSeaOrderRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="#addSeaOrder", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Suus.API.addSeaOrderResponse> addSeaOrderAsync(DorvaTor.External.Suus.API.addSeaOrderRequest request);
        
        // CODEGEN: Generating message contract since the operation addFtlOrder is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="#addFtlOrder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        DorvaTor.External.Suus.API.addFtlOrderResponse addFtlOrder(DorvaTor.External.Suus.API.addFtlOrderRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="#addFtlOrder", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Suus.API.addFtlOrderResponse> addFtlOrderAsync(DorvaTor.External.Suus.API.addFtlOrderRequest request);
        
        // CODEGEN: Generating message contract since the operation getDocument is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="#getDocument", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        DorvaTor.External.Suus.API.getDocumentResponse getDocument(DorvaTor.External.Suus.API.getDocumentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="#getDocument", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Suus.API.getDocumentResponse> getDocumentAsync(DorvaTor.External.Suus.API.getDocumentRequest request);
        
        // CODEGEN: Generating message contract since the operation getColliNo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="#getColliNo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        DorvaTor.External.Suus.API.getColliNoResponse getColliNo(DorvaTor.External.Suus.API.getColliNoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="#getColliNo", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Suus.API.getColliNoResponse> getColliNoAsync(DorvaTor.External.Suus.API.getColliNoRequest request);
    }
}
