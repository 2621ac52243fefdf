namespace DorvaTor.External.Packeta.ApiSoap {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.zasilkovna.cz/api/soap.wsdl", ConfigurationName="ApiSoap.Packetery")]
    public interface Packetery {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        packetAttributesValidResponse packetAttributesValid(packetAttributesValidRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<packetAttributesValidResponse> packetAttributesValidAsync(packetAttributesValidRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        packetClaimAttributesValidResponse packetClaimAttributesValid(packetClaimAttributesValidRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<packetClaimAttributesValidResponse> packetClaimAttributesValidAsync(packetClaimAttributesValidRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(PacketAttributesFault), Name="PacketAttributesFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        createPacketResponse createPacket(createPacketRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<createPacketResponse> createPacketAsync(createPacketRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        cancelPacketResponse cancelPacket(cancelPacketRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<cancelPacketResponse> cancelPacketAsync(cancelPacketRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        createPacketsResponse createPackets(createPacketsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<createPacketsResponse> createPacketsAsync(createPacketsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        createPacketClaimResponse createPacketClaim(createPacketClaimRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<createPacketClaimResponse> createPacketClaimAsync(createPacketClaimRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        createPacketClaimWithPasswordResponse createPacketClaimWithPassword(createPacketClaimWithPasswordRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<createPacketClaimWithPasswordResponse> createPacketClaimWithPasswordAsync(createPacketClaimWithPasswordRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        createShipmentResponse createShipment(createShipmentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<createShipmentResponse> createShipmentAsync(createShipmentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        shipmentPacketsResponse shipmentPackets(shipmentPacketsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<shipmentPacketsResponse> shipmentPacketsAsync(shipmentPacketsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        packetStatusResponse packetStatus(packetStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<packetStatusResponse> packetStatusAsync(packetStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        packetTrackingResponse packetTracking(packetTrackingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<packetTrackingResponse> packetTrackingAsync(packetTrackingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        packetCourierTrackingResponse packetCourierTracking(packetCourierTrackingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<packetCourierTrackingResponse> packetCourierTrackingAsync(packetCourierTrackingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        packetGetStoredUntilResponse packetGetStoredUntil(packetGetStoredUntilRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<packetGetStoredUntilResponse> packetGetStoredUntilAsync(packetGetStoredUntilRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        packetSetStoredUntilResponse packetSetStoredUntil(packetSetStoredUntilRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<packetSetStoredUntilResponse> packetSetStoredUntilAsync(packetSetStoredUntilRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        barcodePngResponse barcodePng(barcodePngRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<barcodePngResponse> barcodePngAsync(barcodePngRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        packetLabelPdfResponse packetLabelPdf(packetLabelPdfRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<packetLabelPdfResponse> packetLabelPdfAsync(packetLabelPdfRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        packetsLabelsPdfResponse packetsLabelsPdf(packetsLabelsPdfRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<packetsLabelsPdfResponse> packetsLabelsPdfAsync(packetsLabelsPdfRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        packetLabelZplResponse packetLabelZpl(packetLabelZplRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<packetLabelZplResponse> packetLabelZplAsync(packetLabelZplRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setCountryStatusResponse setCountryStatus(setCountryStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<setCountryStatusResponse> setCountryStatusAsync(setCountryStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setBranchStatusResponse setBranchStatus(setBranchStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<setBranchStatusResponse> setBranchStatusAsync(setBranchStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        packetCourierNumberResponse packetCourierNumber(packetCourierNumberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<packetCourierNumberResponse> packetCourierNumberAsync(packetCourierNumberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        packetCourierNumberV2Response packetCourierNumberV2(packetCourierNumberV2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<packetCourierNumberV2Response> packetCourierNumberV2Async(packetCourierNumberV2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        packetCourierBarcodeResponse packetCourierBarcode(packetCourierBarcodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<packetCourierBarcodeResponse> packetCourierBarcodeAsync(packetCourierBarcodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        packetCourierLabelPngResponse packetCourierLabelPng(packetCourierLabelPngRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<packetCourierLabelPngResponse> packetCourierLabelPngAsync(packetCourierLabelPngRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        packetCourierLabelPdfResponse packetCourierLabelPdf(packetCourierLabelPdfRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<packetCourierLabelPdfResponse> packetCourierLabelPdfAsync(packetCourierLabelPdfRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        packetsCourierLabelsPdfResponse packetsCourierLabelsPdf(packetsCourierLabelsPdfRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<packetsCourierLabelsPdfResponse> packetsCourierLabelsPdfAsync(packetsCourierLabelsPdfRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        packetCourierLabelZplResponse packetCourierLabelZpl(packetCourierLabelZplRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<packetCourierLabelZplResponse> packetCourierLabelZplAsync(packetCourierLabelZplRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        packetCourierConfirmResponse packetCourierConfirm(packetCourierConfirmRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<packetCourierConfirmResponse> packetCourierConfirmAsync(packetCourierConfirmRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        senderGetReturnStringResponse senderGetReturnString(senderGetReturnStringRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<senderGetReturnStringResponse> senderGetReturnStringAsync(senderGetReturnStringRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        senderGetReturnRoutingResponse senderGetReturnRouting(senderGetReturnRoutingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<senderGetReturnRoutingResponse> senderGetReturnRoutingAsync(senderGetReturnRoutingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        adviseBranchResponse adviseBranch(adviseBranchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<adviseBranchResponse> adviseBranchAsync(adviseBranchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        packetCodResponse packetCod(packetCodRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<packetCodResponse> packetCodAsync(packetCodRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        updatePacketResponse updatePacket(updatePacketRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<updatePacketResponse> updatePacketAsync(updatePacketRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        createPacketResponse createPacketLiftago(createPacketLiftagoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<createPacketResponse> createPacketLiftagoAsync(createPacketLiftagoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        isLiftagoAvailableResponse isLiftagoAvailable(isLiftagoAvailableRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<isLiftagoAvailableResponse> isLiftagoAvailableAsync(isLiftagoAvailableRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getConsignmentPasswordResponse getConsignmentPassword(getConsignmentPasswordRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<getConsignmentPasswordResponse> getConsignmentPasswordAsync(getConsignmentPasswordRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        createStorageFileResponse createStorageFile(createStorageFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<createStorageFileResponse> createStorageFileAsync(createStorageFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        listStorageFileResponse listStorageFile(listStorageFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<listStorageFileResponse> listStorageFileAsync(listStorageFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(IncorrectApiPasswordFault), Name="IncorrectApiPasswordFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        packetInfoResponse packetInfo(packetInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<packetInfoResponse> packetInfoAsync(packetInfoRequest request);
    }
}
