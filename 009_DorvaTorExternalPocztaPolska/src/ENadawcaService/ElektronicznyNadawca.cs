namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://e-nadawca.poczta-polska.pl", ConfigurationName="ENadawcaService.ElektronicznyNadawca")]
    public interface ElektronicznyNadawca {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/addShipment", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        addShipmentResponse addShipment(addShipmentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/addShipment", ReplyAction="*")]
        System.Threading.Tasks.Task<addShipmentResponse> addShipmentAsync(addShipmentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/sendEnvelope", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        sendEnvelopeResponse sendEnvelope(sendEnvelopeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/sendEnvelope", ReplyAction="*")]
        System.Threading.Tasks.Task<sendEnvelopeResponse> sendEnvelopeAsync(sendEnvelopeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getEnvelopeBufor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getEnvelopeBuforResponse1 getEnvelopeBufor(getEnvelopeBuforRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getEnvelopeBufor", ReplyAction="*")]
        System.Threading.Tasks.Task<getEnvelopeBuforResponse1> getEnvelopeBuforAsync(getEnvelopeBuforRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getEnvelopeBuforList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getEnvelopeBuforListResponse1 getEnvelopeBuforList(getEnvelopeBuforListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getEnvelopeBuforList", ReplyAction="*")]
        System.Threading.Tasks.Task<getEnvelopeBuforListResponse1> getEnvelopeBuforListAsync(getEnvelopeBuforListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/createEnvelopeBufor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        createEnvelopeBuforResponse1 createEnvelopeBufor(createEnvelopeBuforRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/createEnvelopeBufor", ReplyAction="*")]
        System.Threading.Tasks.Task<createEnvelopeBuforResponse1> createEnvelopeBuforAsync(createEnvelopeBuforRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/updateEnvelopeBufor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        updateEnvelopeBuforResponse updateEnvelopeBufor(updateEnvelopeBuforRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/updateEnvelopeBufor", ReplyAction="*")]
        System.Threading.Tasks.Task<updateEnvelopeBuforResponse> updateEnvelopeBuforAsync(updateEnvelopeBuforRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/clearEnvelopeByGuids", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        clearEnvelopeByGuidsResponse clearEnvelopeByGuids(clearEnvelopeByGuidsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/clearEnvelopeByGuids", ReplyAction="*")]
        System.Threading.Tasks.Task<clearEnvelopeByGuidsResponse> clearEnvelopeByGuidsAsync(clearEnvelopeByGuidsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/clearEnvelope", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        clearEnvelopeResponse1 clearEnvelope(clearEnvelopeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/clearEnvelope", ReplyAction="*")]
        System.Threading.Tasks.Task<clearEnvelopeResponse1> clearEnvelopeAsync(clearEnvelopeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/moveShipments", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        moveShipmentsResponse1 moveShipments(moveShipmentsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/moveShipments", ReplyAction="*")]
        System.Threading.Tasks.Task<moveShipmentsResponse1> moveShipmentsAsync(moveShipmentsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getAddressLabel", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAddressLabelResponse1 getAddressLabel(getAddressLabelRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getAddressLabel", ReplyAction="*")]
        System.Threading.Tasks.Task<getAddressLabelResponse1> getAddressLabelAsync(getAddressLabelRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getAddresLabelCompact", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAddresLabelCompactResponse1 getAddresLabelCompact(getAddresLabelCompactRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getAddresLabelCompact", ReplyAction="*")]
        System.Threading.Tasks.Task<getAddresLabelCompactResponse1> getAddresLabelCompactAsync(getAddresLabelCompactRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getOutboxBook", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getOutboxBookResponse1 getOutboxBook(getOutboxBookRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getOutboxBook", ReplyAction="*")]
        System.Threading.Tasks.Task<getOutboxBookResponse1> getOutboxBookAsync(getOutboxBookRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getFirmowaPocztaBook", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getFirmowaPocztaBookResponse1 getFirmowaPocztaBook(getFirmowaPocztaBookRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getFirmowaPocztaBook", ReplyAction="*")]
        System.Threading.Tasks.Task<getFirmowaPocztaBookResponse1> getFirmowaPocztaBookAsync(getFirmowaPocztaBookRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getEnvelopeStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getEnvelopeStatusResponse1 getEnvelopeStatus(getEnvelopeStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getEnvelopeStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<getEnvelopeStatusResponse1> getEnvelopeStatusAsync(getEnvelopeStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getEnvelopeList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getEnvelopeListResponse getEnvelopeList(getEnvelopeListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getEnvelopeList", ReplyAction="*")]
        System.Threading.Tasks.Task<getEnvelopeListResponse> getEnvelopeListAsync(getEnvelopeListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getEnvelopeContentShort", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getEnvelopeContentShortResponse getEnvelopeContentShort(getEnvelopeContentShortRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getEnvelopeContentShort", ReplyAction="*")]
        System.Threading.Tasks.Task<getEnvelopeContentShortResponse> getEnvelopeContentShortAsync(getEnvelopeContentShortRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getEnvelopeContentFull", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getEnvelopeContentFullResponse getEnvelopeContentFull(getEnvelopeContentFullRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getEnvelopeContentFull", ReplyAction="*")]
        System.Threading.Tasks.Task<getEnvelopeContentFullResponse> getEnvelopeContentFullAsync(getEnvelopeContentFullRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getKarty", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getKartyResponse1 getKarty(getKartyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getKarty", ReplyAction="*")]
        System.Threading.Tasks.Task<getKartyResponse1> getKartyAsync(getKartyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/setAktywnaKarta", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAktywnaKartaResponse setAktywnaKarta(setAktywnaKartaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/setAktywnaKarta", ReplyAction="*")]
        System.Threading.Tasks.Task<setAktywnaKartaResponse> setAktywnaKartaAsync(setAktywnaKartaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getUrzedyNadania", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getUrzedyNadaniaResponse getUrzedyNadania(getUrzedyNadaniaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getUrzedyNadania", ReplyAction="*")]
        System.Threading.Tasks.Task<getUrzedyNadaniaResponse> getUrzedyNadaniaAsync(getUrzedyNadaniaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/uploadIWDContent", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        uploadIWDContentResponse uploadIWDContent(uploadIWDContentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/uploadIWDContent", ReplyAction="*")]
        System.Threading.Tasks.Task<uploadIWDContentResponse> uploadIWDContentAsync(uploadIWDContentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/downloadIWDContent", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        downloadIWDContentResponse1 downloadIWDContent(downloadIWDContentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/downloadIWDContent", ReplyAction="*")]
        System.Threading.Tasks.Task<downloadIWDContentResponse1> downloadIWDContentAsync(downloadIWDContentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/changePassword", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        changePasswordResponse changePassword(changePasswordRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/changePassword", ReplyAction="*")]
        System.Threading.Tasks.Task<changePasswordResponse> changePasswordAsync(changePasswordRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getPasswordExpiredDate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getPasswordExpiredDateResponse1 getPasswordExpiredDate(getPasswordExpiredDateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getPasswordExpiredDate", ReplyAction="*")]
        System.Threading.Tasks.Task<getPasswordExpiredDateResponse1> getPasswordExpiredDateAsync(getPasswordExpiredDateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/hello", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        helloResponse1 hello(helloRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/hello", ReplyAction="*")]
        System.Threading.Tasks.Task<helloResponse1> helloAsync(helloRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getAddresLabelByGuid", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAddresLabelByGuidResponse1 getAddresLabelByGuid(getAddresLabelByGuidRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getAddresLabelByGuid", ReplyAction="*")]
        System.Threading.Tasks.Task<getAddresLabelByGuidResponse1> getAddresLabelByGuidAsync(getAddresLabelByGuidRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getAddresLabelByGuidCompact", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAddresLabelByGuidCompactResponse1 getAddresLabelByGuidCompact(getAddresLabelByGuidCompactRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getAddresLabelByGuidCompact", ReplyAction="*")]
        System.Threading.Tasks.Task<getAddresLabelByGuidCompactResponse1> getAddresLabelByGuidCompactAsync(getAddresLabelByGuidCompactRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getPlacowkiPocztowe", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getPlacowkiPocztoweResponse getPlacowkiPocztowe(getPlacowkiPocztoweRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getPlacowkiPocztowe", ReplyAction="*")]
        System.Threading.Tasks.Task<getPlacowkiPocztoweResponse> getPlacowkiPocztoweAsync(getPlacowkiPocztoweRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getGuid", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getGuidResponse getGuid(getGuidRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getGuid", ReplyAction="*")]
        System.Threading.Tasks.Task<getGuidResponse> getGuidAsync(getGuidRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getKierunki", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getKierunkiResponse1 getKierunki(getKierunkiRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getKierunki", ReplyAction="*")]
        System.Threading.Tasks.Task<getKierunkiResponse1> getKierunkiAsync(getKierunkiRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getKierunkiInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getKierunkiInfoResponse1 getKierunkiInfo(getKierunkiInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getKierunkiInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<getKierunkiInfoResponse1> getKierunkiInfoAsync(getKierunkiInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getEPOStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getEPOStatusResponse1 getEPOStatus(getEPOStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getEPOStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<getEPOStatusResponse1> getEPOStatusAsync(getEPOStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getUbezpieczeniaInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getUbezpieczeniaInfoResponse getUbezpieczeniaInfo(getUbezpieczeniaInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getUbezpieczeniaInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<getUbezpieczeniaInfoResponse> getUbezpieczeniaInfoAsync(getUbezpieczeniaInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/isMiejscowa", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        isMiejscowaResponse isMiejscowa(isMiejscowaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/isMiejscowa", ReplyAction="*")]
        System.Threading.Tasks.Task<isMiejscowaResponse> isMiejscowaAsync(isMiejscowaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getBlankietPobraniaByGuids", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getBlankietPobraniaByGuidsResponse1 getBlankietPobraniaByGuids(getBlankietPobraniaByGuidsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getBlankietPobraniaByGuids", ReplyAction="*")]
        System.Threading.Tasks.Task<getBlankietPobraniaByGuidsResponse1> getBlankietPobraniaByGuidsAsync(getBlankietPobraniaByGuidsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getAccountList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAccountListResponse getAccountList(getAccountListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getAccountList", ReplyAction="*")]
        System.Threading.Tasks.Task<getAccountListResponse> getAccountListAsync(getAccountListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/createAccount", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        createAccountResponse createAccount(createAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/createAccount", ReplyAction="*")]
        System.Threading.Tasks.Task<createAccountResponse> createAccountAsync(createAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/updateAccount", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        updateAccountResponse updateAccount(updateAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/updateAccount", ReplyAction="*")]
        System.Threading.Tasks.Task<updateAccountResponse> updateAccountAsync(updateAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getProfilList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getProfilListResponse getProfilList(getProfilListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getProfilList", ReplyAction="*")]
        System.Threading.Tasks.Task<getProfilListResponse> getProfilListAsync(getProfilListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/createProfil", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        createProfilResponse createProfil(createProfilRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/createProfil", ReplyAction="*")]
        System.Threading.Tasks.Task<createProfilResponse> createProfilAsync(createProfilRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/updateProfil", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        updateProfilResponse updateProfil(updateProfilRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/updateProfil", ReplyAction="*")]
        System.Threading.Tasks.Task<updateProfilResponse> updateProfilAsync(updateProfilRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/addReklamacje", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        addReklamacjeResponse1 addReklamacje(addReklamacjeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/addReklamacje", ReplyAction="*")]
        System.Threading.Tasks.Task<addReklamacjeResponse1> addReklamacjeAsync(addReklamacjeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/addZalacznikDoReklamacji", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        addZalacznikDoReklamacjiResponse addZalacznikDoReklamacji(addZalacznikDoReklamacjiRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/addZalacznikDoReklamacji", ReplyAction="*")]
        System.Threading.Tasks.Task<addZalacznikDoReklamacjiResponse> addZalacznikDoReklamacjiAsync(addZalacznikDoReklamacjiRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getReklamacje", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getReklamacjeResponse getReklamacje(getReklamacjeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getReklamacje", ReplyAction="*")]
        System.Threading.Tasks.Task<getReklamacjeResponse> getReklamacjeAsync(getReklamacjeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/addOdwolanieDoReklamacji", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        addOdwolanieDoReklamacjiResponse1 addOdwolanieDoReklamacji(addOdwolanieDoReklamacjiRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/addOdwolanieDoReklamacji", ReplyAction="*")]
        System.Threading.Tasks.Task<addOdwolanieDoReklamacjiResponse1> addOdwolanieDoReklamacjiAsync(addOdwolanieDoReklamacjiRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/cancelReklamacja", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        cancelReklamacjaResponse cancelReklamacja(cancelReklamacjaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/cancelReklamacja", ReplyAction="*")]
        System.Threading.Tasks.Task<cancelReklamacjaResponse> cancelReklamacjaAsync(cancelReklamacjaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getListaPowodowReklamacji", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getListaPowodowReklamacjiResponse getListaPowodowReklamacji(getListaPowodowReklamacjiRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getListaPowodowReklamacji", ReplyAction="*")]
        System.Threading.Tasks.Task<getListaPowodowReklamacjiResponse> getListaPowodowReklamacjiAsync(getListaPowodowReklamacjiRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getZapowiedziFaktur", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getZapowiedziFakturResponse getZapowiedziFaktur(getZapowiedziFakturRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getZapowiedziFaktur", ReplyAction="*")]
        System.Threading.Tasks.Task<getZapowiedziFakturResponse> getZapowiedziFakturAsync(getZapowiedziFakturRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/addRozbieznoscDoZapowiedziFaktur", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        addRozbieznoscDoZapowiedziFakturResponse addRozbieznoscDoZapowiedziFaktur(addRozbieznoscDoZapowiedziFakturRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/addRozbieznoscDoZapowiedziFaktur", ReplyAction="*")]
        System.Threading.Tasks.Task<addRozbieznoscDoZapowiedziFakturResponse> addRozbieznoscDoZapowiedziFakturAsync(addRozbieznoscDoZapowiedziFakturRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/zamowKuriera", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        zamowKurieraResponse zamowKuriera(zamowKurieraRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/zamowKuriera", ReplyAction="*")]
        System.Threading.Tasks.Task<zamowKurieraResponse> zamowKurieraAsync(zamowKurieraRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getEZDO", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getEZDOResponse1 getEZDO(getEZDORequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getEZDO", ReplyAction="*")]
        System.Threading.Tasks.Task<getEZDOResponse1> getEZDOAsync(getEZDORequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getEZDOList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getEZDOListResponse getEZDOList(getEZDOListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getEZDOList", ReplyAction="*")]
        System.Threading.Tasks.Task<getEZDOListResponse> getEZDOListAsync(getEZDOListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getWplatyCKP", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getWplatyCKPResponse1 getWplatyCKP(getWplatyCKPRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getWplatyCKP", ReplyAction="*")]
        System.Threading.Tasks.Task<getWplatyCKPResponse1> getWplatyCKPAsync(getWplatyCKPRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/updateShopEZwroty", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        updateShopEZwrotyResponse updateShopEZwroty(updateShopEZwrotyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/updateShopEZwroty", ReplyAction="*")]
        System.Threading.Tasks.Task<updateShopEZwrotyResponse> updateShopEZwrotyAsync(updateShopEZwrotyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getListaZgodEZwrotow", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getListaZgodEZwrotowResponse1 getListaZgodEZwrotow(getListaZgodEZwrotowRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getListaZgodEZwrotow", ReplyAction="*")]
        System.Threading.Tasks.Task<getListaZgodEZwrotowResponse1> getListaZgodEZwrotowAsync(getListaZgodEZwrotowRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/setStatusZgodyNaEZwrot", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setStatusZgodyNaEZwrotResponse setStatusZgodyNaEZwrot(setStatusZgodyNaEZwrotRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/setStatusZgodyNaEZwrot", ReplyAction="*")]
        System.Threading.Tasks.Task<setStatusZgodyNaEZwrotResponse> setStatusZgodyNaEZwrotAsync(setStatusZgodyNaEZwrotRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/wyslijLinkaOStatusieEZwrotu", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        wyslijLinkaOStatusieEZwrotuResponse wyslijLinkaOStatusieEZwrotu(wyslijLinkaOStatusieEZwrotuRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/wyslijLinkaOStatusieEZwrotu", ReplyAction="*")]
        System.Threading.Tasks.Task<wyslijLinkaOStatusieEZwrotuResponse> wyslijLinkaOStatusieEZwrotuAsync(wyslijLinkaOStatusieEZwrotuRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/isObszarMiasto", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        isObszarMiastoResponse isObszarMiasto(isObszarMiastoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/isObszarMiasto", ReplyAction="*")]
        System.Threading.Tasks.Task<isObszarMiastoResponse> isObszarMiastoAsync(isObszarMiastoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/setJednostkaOrganizacyjna", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setJednostkaOrganizacyjnaResponse1 setJednostkaOrganizacyjna(setJednostkaOrganizacyjnaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/setJednostkaOrganizacyjna", ReplyAction="*")]
        System.Threading.Tasks.Task<setJednostkaOrganizacyjnaResponse1> setJednostkaOrganizacyjnaAsync(setJednostkaOrganizacyjnaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getJednostkaOrganizacyjna", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getJednostkaOrganizacyjnaResponse1 getJednostkaOrganizacyjna(getJednostkaOrganizacyjnaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getJednostkaOrganizacyjna", ReplyAction="*")]
        System.Threading.Tasks.Task<getJednostkaOrganizacyjnaResponse1> getJednostkaOrganizacyjnaAsync(getJednostkaOrganizacyjnaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/createReturnDocumentsProfile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        createReturnDocumentsProfileResponse1 createReturnDocumentsProfile(createReturnDocumentsProfileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/createReturnDocumentsProfile", ReplyAction="*")]
        System.Threading.Tasks.Task<createReturnDocumentsProfileResponse1> createReturnDocumentsProfileAsync(createReturnDocumentsProfileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/updateReturnDocumentsProfile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        updateReturnDocumentsProfileResponse1 updateReturnDocumentsProfile(updateReturnDocumentsProfileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/updateReturnDocumentsProfile", ReplyAction="*")]
        System.Threading.Tasks.Task<updateReturnDocumentsProfileResponse1> updateReturnDocumentsProfileAsync(updateReturnDocumentsProfileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/deleteReturnDocumentsProfile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        deleteReturnDocumentsProfileResponse1 deleteReturnDocumentsProfile(deleteReturnDocumentsProfileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/deleteReturnDocumentsProfile", ReplyAction="*")]
        System.Threading.Tasks.Task<deleteReturnDocumentsProfileResponse1> deleteReturnDocumentsProfileAsync(deleteReturnDocumentsProfileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getReturnDocumentsProfileList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getReturnDocumentsProfileListResponse1 getReturnDocumentsProfileList(getReturnDocumentsProfileListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getReturnDocumentsProfileList", ReplyAction="*")]
        System.Threading.Tasks.Task<getReturnDocumentsProfileListResponse1> getReturnDocumentsProfileListAsync(getReturnDocumentsProfileListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getAdditionalActivitiesList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAdditionalActivitiesListResponse1 getAdditionalActivitiesList(getAdditionalActivitiesListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getAdditionalActivitiesList", ReplyAction="*")]
        System.Threading.Tasks.Task<getAdditionalActivitiesListResponse1> getAdditionalActivitiesListAsync(getAdditionalActivitiesListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getChecklistTemplateList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getChecklistTemplateListResponse1 getChecklistTemplateList(getChecklistTemplateListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getChecklistTemplateList", ReplyAction="*")]
        System.Threading.Tasks.Task<getChecklistTemplateListResponse1> getChecklistTemplateListAsync(getChecklistTemplateListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getParcelContentList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getParcelContentListResponse1 getParcelContentList(getParcelContentListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getParcelContentList", ReplyAction="*")]
        System.Threading.Tasks.Task<getParcelContentListResponse1> getParcelContentListAsync(getParcelContentListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/createParcelContent", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        createParcelContentResponse1 createParcelContent(createParcelContentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/createParcelContent", ReplyAction="*")]
        System.Threading.Tasks.Task<createParcelContentResponse1> createParcelContentAsync(createParcelContentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/updateParcelContent", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        updateParcelContentResponse updateParcelContent(updateParcelContentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/updateParcelContent", ReplyAction="*")]
        System.Threading.Tasks.Task<updateParcelContentResponse> updateParcelContentAsync(updateParcelContentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/deleteParcelContent", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        deleteParcelContentResponse deleteParcelContent(deleteParcelContentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/deleteParcelContent", ReplyAction="*")]
        System.Threading.Tasks.Task<deleteParcelContentResponse> deleteParcelContentAsync(deleteParcelContentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/createChecklistTemplate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        createChecklistTemplateResponse1 createChecklistTemplate(createChecklistTemplateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/createChecklistTemplate", ReplyAction="*")]
        System.Threading.Tasks.Task<createChecklistTemplateResponse1> createChecklistTemplateAsync(createChecklistTemplateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/updateChecklistTemplate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        updateChecklistTemplateResponse updateChecklistTemplate(updateChecklistTemplateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/updateChecklistTemplate", ReplyAction="*")]
        System.Threading.Tasks.Task<updateChecklistTemplateResponse> updateChecklistTemplateAsync(updateChecklistTemplateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/deleteChecklistTemplate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        deleteChecklistTemplateResponse deleteChecklistTemplate(deleteChecklistTemplateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/deleteChecklistTemplate", ReplyAction="*")]
        System.Threading.Tasks.Task<deleteChecklistTemplateResponse> deleteChecklistTemplateAsync(deleteChecklistTemplateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/createShopEZwroty", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        createShopEZwrotyResponse1 createShopEZwroty(createShopEZwrotyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/createShopEZwroty", ReplyAction="*")]
        System.Threading.Tasks.Task<createShopEZwrotyResponse1> createShopEZwrotyAsync(createShopEZwrotyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/deleteShopEZwroty", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        deleteShopEZwrotyResponse deleteShopEZwroty(deleteShopEZwrotyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/deleteShopEZwroty", ReplyAction="*")]
        System.Threading.Tasks.Task<deleteShopEZwrotyResponse> deleteShopEZwrotyAsync(deleteShopEZwrotyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getShopEZwrotyList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getShopEZwrotyListResponse getShopEZwrotyList(getShopEZwrotyListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getShopEZwrotyList", ReplyAction="*")]
        System.Threading.Tasks.Task<getShopEZwrotyListResponse> getShopEZwrotyListAsync(getShopEZwrotyListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getPrintForParcel", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getPrintForParcelResponse1 getPrintForParcel(getPrintForParcelRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getPrintForParcel", ReplyAction="*")]
        System.Threading.Tasks.Task<getPrintForParcelResponse1> getPrintForParcelAsync(getPrintForParcelRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getListaBibliotek", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getLibrariesForLegalDepositsResponse getLibrariesForLegalDeposits(getLibrariesForLegalDepositsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getListaBibliotek", ReplyAction="*")]
        System.Threading.Tasks.Task<getLibrariesForLegalDepositsResponse> getLibrariesForLegalDepositsAsync(getLibrariesForLegalDepositsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getEasyReturnSolutionLabel", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        orderEasyReturnSolutionLabelResponse1 orderEasyReturnSolutionLabel(orderEasyReturnSolutionLabelRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getEasyReturnSolutionLabel", ReplyAction="*")]
        System.Threading.Tasks.Task<orderEasyReturnSolutionLabelResponse1> orderEasyReturnSolutionLabelAsync(orderEasyReturnSolutionLabelRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getPlacowkaPocztowa", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getPlacowkaPocztowaResponse getPlacowkaPocztowa(getPlacowkaPocztowaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://e-nadawca.poczta-polska.pl/getPlacowkaPocztowa", ReplyAction="*")]
        System.Threading.Tasks.Task<getPlacowkaPocztowaResponse> getPlacowkaPocztowaAsync(getPlacowkaPocztowaRequest request);
    }
}
