namespace DorvaTor.External.PocztaPolska.ENadawcaService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ElektronicznyNadawcaClient : System.ServiceModel.ClientBase<ElektronicznyNadawca>, ElektronicznyNadawca
    {
        
        public ElektronicznyNadawcaClient()
        {
        }
        
        public ElektronicznyNadawcaClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public ElektronicznyNadawcaClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public ElektronicznyNadawcaClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public ElektronicznyNadawcaClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        addShipmentResponse ElektronicznyNadawca.addShipment(addShipmentRequest request)
        {
            return base.Channel.addShipment(request);
        }
        
        public addShipmentResponseItemType[] addShipment(addShipment addShipment1)
        {
            addShipmentRequest inValue = new addShipmentRequest();
            inValue.addShipment = addShipment1;
            addShipmentResponse retVal = ((ElektronicznyNadawca)(this)).addShipment(inValue);
            return retVal.addShipmentResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<addShipmentResponse> ElektronicznyNadawca.addShipmentAsync(addShipmentRequest request)
        {
            return base.Channel.addShipmentAsync(request);
        }
        
        public System.Threading.Tasks.Task<addShipmentResponse> addShipmentAsync(addShipment addShipment)
        {
            addShipmentRequest inValue = new addShipmentRequest();
            inValue.addShipment = addShipment;
            return ((ElektronicznyNadawca)(this)).addShipmentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        sendEnvelopeResponse ElektronicznyNadawca.sendEnvelope(sendEnvelopeRequest request)
        {
            return base.Channel.sendEnvelope(request);
        }
        
        public sendEnvelopeResponseType sendEnvelope(sendEnvelope sendEnvelope1)
        {
            sendEnvelopeRequest inValue = new sendEnvelopeRequest();
            inValue.sendEnvelope = sendEnvelope1;
            sendEnvelopeResponse retVal = ((ElektronicznyNadawca)(this)).sendEnvelope(inValue);
            return retVal.sendEnvelopeResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<sendEnvelopeResponse> ElektronicznyNadawca.sendEnvelopeAsync(sendEnvelopeRequest request)
        {
            return base.Channel.sendEnvelopeAsync(request);
        }
        
        public System.Threading.Tasks.Task<sendEnvelopeResponse> sendEnvelopeAsync(sendEnvelope sendEnvelope)
        {
            sendEnvelopeRequest inValue = new sendEnvelopeRequest();
            inValue.sendEnvelope = sendEnvelope;
            return ((ElektronicznyNadawca)(this)).sendEnvelopeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getEnvelopeBuforResponse1 ElektronicznyNadawca.getEnvelopeBufor(getEnvelopeBuforRequest request)
        {
            return base.Channel.getEnvelopeBufor(request);
        }
        
        public getEnvelopeBuforResponse getEnvelopeBufor(getEnvelopeBufor getEnvelopeBufor1)
        {
            getEnvelopeBuforRequest inValue = new getEnvelopeBuforRequest();
            inValue.getEnvelopeBufor = getEnvelopeBufor1;
            getEnvelopeBuforResponse1 retVal = ((ElektronicznyNadawca)(this)).getEnvelopeBufor(inValue);
            return retVal.getEnvelopeBuforResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getEnvelopeBuforResponse1> ElektronicznyNadawca.getEnvelopeBuforAsync(getEnvelopeBuforRequest request)
        {
            return base.Channel.getEnvelopeBuforAsync(request);
        }
        
        public System.Threading.Tasks.Task<getEnvelopeBuforResponse1> getEnvelopeBuforAsync(getEnvelopeBufor getEnvelopeBufor)
        {
            getEnvelopeBuforRequest inValue = new getEnvelopeBuforRequest();
            inValue.getEnvelopeBufor = getEnvelopeBufor;
            return ((ElektronicznyNadawca)(this)).getEnvelopeBuforAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getEnvelopeBuforListResponse1 ElektronicznyNadawca.getEnvelopeBuforList(getEnvelopeBuforListRequest request)
        {
            return base.Channel.getEnvelopeBuforList(request);
        }
        
        public getEnvelopeBuforListResponse getEnvelopeBuforList(getEnvelopeBuforList getEnvelopeBuforList1)
        {
            getEnvelopeBuforListRequest inValue = new getEnvelopeBuforListRequest();
            inValue.getEnvelopeBuforList = getEnvelopeBuforList1;
            getEnvelopeBuforListResponse1 retVal = ((ElektronicznyNadawca)(this)).getEnvelopeBuforList(inValue);
            return retVal.getEnvelopeBuforListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getEnvelopeBuforListResponse1> ElektronicznyNadawca.getEnvelopeBuforListAsync(getEnvelopeBuforListRequest request)
        {
            return base.Channel.getEnvelopeBuforListAsync(request);
        }
        
        public System.Threading.Tasks.Task<getEnvelopeBuforListResponse1> getEnvelopeBuforListAsync(getEnvelopeBuforList getEnvelopeBuforList)
        {
            getEnvelopeBuforListRequest inValue = new getEnvelopeBuforListRequest();
            inValue.getEnvelopeBuforList = getEnvelopeBuforList;
            return ((ElektronicznyNadawca)(this)).getEnvelopeBuforListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        createEnvelopeBuforResponse1 ElektronicznyNadawca.createEnvelopeBufor(createEnvelopeBuforRequest request)
        {
            return base.Channel.createEnvelopeBufor(request);
        }
        
        public createEnvelopeBuforResponse createEnvelopeBufor(buforType[] createEnvelopeBufor1)
        {
            createEnvelopeBuforRequest inValue = new createEnvelopeBuforRequest();
            inValue.createEnvelopeBufor = createEnvelopeBufor1;
            createEnvelopeBuforResponse1 retVal = ((ElektronicznyNadawca)(this)).createEnvelopeBufor(inValue);
            return retVal.createEnvelopeBuforResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<createEnvelopeBuforResponse1> ElektronicznyNadawca.createEnvelopeBuforAsync(createEnvelopeBuforRequest request)
        {
            return base.Channel.createEnvelopeBuforAsync(request);
        }
        
        public System.Threading.Tasks.Task<createEnvelopeBuforResponse1> createEnvelopeBuforAsync(buforType[] createEnvelopeBufor)
        {
            createEnvelopeBuforRequest inValue = new createEnvelopeBuforRequest();
            inValue.createEnvelopeBufor = createEnvelopeBufor;
            return ((ElektronicznyNadawca)(this)).createEnvelopeBuforAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        updateEnvelopeBuforResponse ElektronicznyNadawca.updateEnvelopeBufor(updateEnvelopeBuforRequest request)
        {
            return base.Channel.updateEnvelopeBufor(request);
        }
        
        public errorType[] updateEnvelopeBufor(buforType[] updateEnvelopeBufor1)
        {
            updateEnvelopeBuforRequest inValue = new updateEnvelopeBuforRequest();
            inValue.updateEnvelopeBufor = updateEnvelopeBufor1;
            updateEnvelopeBuforResponse retVal = ((ElektronicznyNadawca)(this)).updateEnvelopeBufor(inValue);
            return retVal.updateEnvelopeBuforResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<updateEnvelopeBuforResponse> ElektronicznyNadawca.updateEnvelopeBuforAsync(updateEnvelopeBuforRequest request)
        {
            return base.Channel.updateEnvelopeBuforAsync(request);
        }
        
        public System.Threading.Tasks.Task<updateEnvelopeBuforResponse> updateEnvelopeBuforAsync(buforType[] updateEnvelopeBufor)
        {
            updateEnvelopeBuforRequest inValue = new updateEnvelopeBuforRequest();
            inValue.updateEnvelopeBufor = updateEnvelopeBufor;
            return ((ElektronicznyNadawca)(this)).updateEnvelopeBuforAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        clearEnvelopeByGuidsResponse ElektronicznyNadawca.clearEnvelopeByGuids(clearEnvelopeByGuidsRequest request)
        {
            return base.Channel.clearEnvelopeByGuids(request);
        }
        
        public errorType[] clearEnvelopeByGuids(clearEnvelopeByGuids clearEnvelopeByGuids1)
        {
            clearEnvelopeByGuidsRequest inValue = new clearEnvelopeByGuidsRequest();
            inValue.clearEnvelopeByGuids = clearEnvelopeByGuids1;
            clearEnvelopeByGuidsResponse retVal = ((ElektronicznyNadawca)(this)).clearEnvelopeByGuids(inValue);
            return retVal.clearEnvelopeByGuidsResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<clearEnvelopeByGuidsResponse> ElektronicznyNadawca.clearEnvelopeByGuidsAsync(clearEnvelopeByGuidsRequest request)
        {
            return base.Channel.clearEnvelopeByGuidsAsync(request);
        }
        
        public System.Threading.Tasks.Task<clearEnvelopeByGuidsResponse> clearEnvelopeByGuidsAsync(clearEnvelopeByGuids clearEnvelopeByGuids)
        {
            clearEnvelopeByGuidsRequest inValue = new clearEnvelopeByGuidsRequest();
            inValue.clearEnvelopeByGuids = clearEnvelopeByGuids;
            return ((ElektronicznyNadawca)(this)).clearEnvelopeByGuidsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        clearEnvelopeResponse1 ElektronicznyNadawca.clearEnvelope(clearEnvelopeRequest request)
        {
            return base.Channel.clearEnvelope(request);
        }
        
        public clearEnvelopeResponse clearEnvelope(clearEnvelope clearEnvelope1)
        {
            clearEnvelopeRequest inValue = new clearEnvelopeRequest();
            inValue.clearEnvelope = clearEnvelope1;
            clearEnvelopeResponse1 retVal = ((ElektronicznyNadawca)(this)).clearEnvelope(inValue);
            return retVal.clearEnvelopeResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<clearEnvelopeResponse1> ElektronicznyNadawca.clearEnvelopeAsync(clearEnvelopeRequest request)
        {
            return base.Channel.clearEnvelopeAsync(request);
        }
        
        public System.Threading.Tasks.Task<clearEnvelopeResponse1> clearEnvelopeAsync(clearEnvelope clearEnvelope)
        {
            clearEnvelopeRequest inValue = new clearEnvelopeRequest();
            inValue.clearEnvelope = clearEnvelope;
            return ((ElektronicznyNadawca)(this)).clearEnvelopeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        moveShipmentsResponse1 ElektronicznyNadawca.moveShipments(moveShipmentsRequest request)
        {
            return base.Channel.moveShipments(request);
        }
        
        public moveShipmentsResponse moveShipments(moveShipments moveShipments1)
        {
            moveShipmentsRequest inValue = new moveShipmentsRequest();
            inValue.moveShipments = moveShipments1;
            moveShipmentsResponse1 retVal = ((ElektronicznyNadawca)(this)).moveShipments(inValue);
            return retVal.moveShipmentsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<moveShipmentsResponse1> ElektronicznyNadawca.moveShipmentsAsync(moveShipmentsRequest request)
        {
            return base.Channel.moveShipmentsAsync(request);
        }
        
        public System.Threading.Tasks.Task<moveShipmentsResponse1> moveShipmentsAsync(moveShipments moveShipments)
        {
            moveShipmentsRequest inValue = new moveShipmentsRequest();
            inValue.moveShipments = moveShipments;
            return ((ElektronicznyNadawca)(this)).moveShipmentsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAddressLabelResponse1 ElektronicznyNadawca.getAddressLabel(getAddressLabelRequest request)
        {
            return base.Channel.getAddressLabel(request);
        }
        
        public getAddressLabelResponse getAddressLabel(getAddressLabel getAddressLabel1)
        {
            getAddressLabelRequest inValue = new getAddressLabelRequest();
            inValue.getAddressLabel = getAddressLabel1;
            getAddressLabelResponse1 retVal = ((ElektronicznyNadawca)(this)).getAddressLabel(inValue);
            return retVal.getAddressLabelResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getAddressLabelResponse1> ElektronicznyNadawca.getAddressLabelAsync(getAddressLabelRequest request)
        {
            return base.Channel.getAddressLabelAsync(request);
        }
        
        public System.Threading.Tasks.Task<getAddressLabelResponse1> getAddressLabelAsync(getAddressLabel getAddressLabel)
        {
            getAddressLabelRequest inValue = new getAddressLabelRequest();
            inValue.getAddressLabel = getAddressLabel;
            return ((ElektronicznyNadawca)(this)).getAddressLabelAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAddresLabelCompactResponse1 ElektronicznyNadawca.getAddresLabelCompact(getAddresLabelCompactRequest request)
        {
            return base.Channel.getAddresLabelCompact(request);
        }
        
        public getAddresLabelCompactResponse getAddresLabelCompact(getAddresLabelCompact getAddresLabelCompact1)
        {
            getAddresLabelCompactRequest inValue = new getAddresLabelCompactRequest();
            inValue.getAddresLabelCompact = getAddresLabelCompact1;
            getAddresLabelCompactResponse1 retVal = ((ElektronicznyNadawca)(this)).getAddresLabelCompact(inValue);
            return retVal.getAddresLabelCompactResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getAddresLabelCompactResponse1> ElektronicznyNadawca.getAddresLabelCompactAsync(getAddresLabelCompactRequest request)
        {
            return base.Channel.getAddresLabelCompactAsync(request);
        }
        
        public System.Threading.Tasks.Task<getAddresLabelCompactResponse1> getAddresLabelCompactAsync(getAddresLabelCompact getAddresLabelCompact)
        {
            getAddresLabelCompactRequest inValue = new getAddresLabelCompactRequest();
            inValue.getAddresLabelCompact = getAddresLabelCompact;
            return ((ElektronicznyNadawca)(this)).getAddresLabelCompactAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getOutboxBookResponse1 ElektronicznyNadawca.getOutboxBook(getOutboxBookRequest request)
        {
            return base.Channel.getOutboxBook(request);
        }
        
        public getOutboxBookResponse getOutboxBook(getOutboxBook getOutboxBook1)
        {
            getOutboxBookRequest inValue = new getOutboxBookRequest();
            inValue.getOutboxBook = getOutboxBook1;
            getOutboxBookResponse1 retVal = ((ElektronicznyNadawca)(this)).getOutboxBook(inValue);
            return retVal.getOutboxBookResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getOutboxBookResponse1> ElektronicznyNadawca.getOutboxBookAsync(getOutboxBookRequest request)
        {
            return base.Channel.getOutboxBookAsync(request);
        }
        
        public System.Threading.Tasks.Task<getOutboxBookResponse1> getOutboxBookAsync(getOutboxBook getOutboxBook)
        {
            getOutboxBookRequest inValue = new getOutboxBookRequest();
            inValue.getOutboxBook = getOutboxBook;
            return ((ElektronicznyNadawca)(this)).getOutboxBookAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getFirmowaPocztaBookResponse1 ElektronicznyNadawca.getFirmowaPocztaBook(getFirmowaPocztaBookRequest request)
        {
            return base.Channel.getFirmowaPocztaBook(request);
        }
        
        public getFirmowaPocztaBookResponse getFirmowaPocztaBook(getFirmowaPocztaBook getFirmowaPocztaBook1)
        {
            getFirmowaPocztaBookRequest inValue = new getFirmowaPocztaBookRequest();
            inValue.getFirmowaPocztaBook = getFirmowaPocztaBook1;
            getFirmowaPocztaBookResponse1 retVal = ((ElektronicznyNadawca)(this)).getFirmowaPocztaBook(inValue);
            return retVal.getFirmowaPocztaBookResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getFirmowaPocztaBookResponse1> ElektronicznyNadawca.getFirmowaPocztaBookAsync(getFirmowaPocztaBookRequest request)
        {
            return base.Channel.getFirmowaPocztaBookAsync(request);
        }
        
        public System.Threading.Tasks.Task<getFirmowaPocztaBookResponse1> getFirmowaPocztaBookAsync(getFirmowaPocztaBook getFirmowaPocztaBook)
        {
            getFirmowaPocztaBookRequest inValue = new getFirmowaPocztaBookRequest();
            inValue.getFirmowaPocztaBook = getFirmowaPocztaBook;
            return ((ElektronicznyNadawca)(this)).getFirmowaPocztaBookAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getEnvelopeStatusResponse1 ElektronicznyNadawca.getEnvelopeStatus(getEnvelopeStatusRequest request)
        {
            return base.Channel.getEnvelopeStatus(request);
        }
        
        public getEnvelopeStatusResponse getEnvelopeStatus(getEnvelopeStatus getEnvelopeStatus1)
        {
            getEnvelopeStatusRequest inValue = new getEnvelopeStatusRequest();
            inValue.getEnvelopeStatus = getEnvelopeStatus1;
            getEnvelopeStatusResponse1 retVal = ((ElektronicznyNadawca)(this)).getEnvelopeStatus(inValue);
            return retVal.getEnvelopeStatusResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getEnvelopeStatusResponse1> ElektronicznyNadawca.getEnvelopeStatusAsync(getEnvelopeStatusRequest request)
        {
            return base.Channel.getEnvelopeStatusAsync(request);
        }
        
        public System.Threading.Tasks.Task<getEnvelopeStatusResponse1> getEnvelopeStatusAsync(getEnvelopeStatus getEnvelopeStatus)
        {
            getEnvelopeStatusRequest inValue = new getEnvelopeStatusRequest();
            inValue.getEnvelopeStatus = getEnvelopeStatus;
            return ((ElektronicznyNadawca)(this)).getEnvelopeStatusAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getEnvelopeListResponse ElektronicznyNadawca.getEnvelopeList(getEnvelopeListRequest request)
        {
            return base.Channel.getEnvelopeList(request);
        }
        
        public envelopeInfoType[] getEnvelopeList(getEnvelopeList getEnvelopeList1)
        {
            getEnvelopeListRequest inValue = new getEnvelopeListRequest();
            inValue.getEnvelopeList = getEnvelopeList1;
            getEnvelopeListResponse retVal = ((ElektronicznyNadawca)(this)).getEnvelopeList(inValue);
            return retVal.getEnvelopeListResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getEnvelopeListResponse> ElektronicznyNadawca.getEnvelopeListAsync(getEnvelopeListRequest request)
        {
            return base.Channel.getEnvelopeListAsync(request);
        }
        
        public System.Threading.Tasks.Task<getEnvelopeListResponse> getEnvelopeListAsync(getEnvelopeList getEnvelopeList)
        {
            getEnvelopeListRequest inValue = new getEnvelopeListRequest();
            inValue.getEnvelopeList = getEnvelopeList;
            return ((ElektronicznyNadawca)(this)).getEnvelopeListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getEnvelopeContentShortResponse ElektronicznyNadawca.getEnvelopeContentShort(getEnvelopeContentShortRequest request)
        {
            return base.Channel.getEnvelopeContentShort(request);
        }
        
        public przesylkaShortType[] getEnvelopeContentShort(getEnvelopeContentShort getEnvelopeContentShort1)
        {
            getEnvelopeContentShortRequest inValue = new getEnvelopeContentShortRequest();
            inValue.getEnvelopeContentShort = getEnvelopeContentShort1;
            getEnvelopeContentShortResponse retVal = ((ElektronicznyNadawca)(this)).getEnvelopeContentShort(inValue);
            return retVal.getEnvelopeContentShortResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getEnvelopeContentShortResponse> ElektronicznyNadawca.getEnvelopeContentShortAsync(getEnvelopeContentShortRequest request)
        {
            return base.Channel.getEnvelopeContentShortAsync(request);
        }
        
        public System.Threading.Tasks.Task<getEnvelopeContentShortResponse> getEnvelopeContentShortAsync(getEnvelopeContentShort getEnvelopeContentShort)
        {
            getEnvelopeContentShortRequest inValue = new getEnvelopeContentShortRequest();
            inValue.getEnvelopeContentShort = getEnvelopeContentShort;
            return ((ElektronicznyNadawca)(this)).getEnvelopeContentShortAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getEnvelopeContentFullResponse ElektronicznyNadawca.getEnvelopeContentFull(getEnvelopeContentFullRequest request)
        {
            return base.Channel.getEnvelopeContentFull(request);
        }
        
        public przesylkaFullType[] getEnvelopeContentFull(getEnvelopeContentFull getEnvelopeContentFull1)
        {
            getEnvelopeContentFullRequest inValue = new getEnvelopeContentFullRequest();
            inValue.getEnvelopeContentFull = getEnvelopeContentFull1;
            getEnvelopeContentFullResponse retVal = ((ElektronicznyNadawca)(this)).getEnvelopeContentFull(inValue);
            return retVal.getEnvelopeContentFullResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getEnvelopeContentFullResponse> ElektronicznyNadawca.getEnvelopeContentFullAsync(getEnvelopeContentFullRequest request)
        {
            return base.Channel.getEnvelopeContentFullAsync(request);
        }
        
        public System.Threading.Tasks.Task<getEnvelopeContentFullResponse> getEnvelopeContentFullAsync(getEnvelopeContentFull getEnvelopeContentFull)
        {
            getEnvelopeContentFullRequest inValue = new getEnvelopeContentFullRequest();
            inValue.getEnvelopeContentFull = getEnvelopeContentFull;
            return ((ElektronicznyNadawca)(this)).getEnvelopeContentFullAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getKartyResponse1 ElektronicznyNadawca.getKarty(getKartyRequest request)
        {
            return base.Channel.getKarty(request);
        }
        
        public getKartyResponse getKarty(int[] getKarty1)
        {
            getKartyRequest inValue = new getKartyRequest();
            inValue.getKarty = getKarty1;
            getKartyResponse1 retVal = ((ElektronicznyNadawca)(this)).getKarty(inValue);
            return retVal.getKartyResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getKartyResponse1> ElektronicznyNadawca.getKartyAsync(getKartyRequest request)
        {
            return base.Channel.getKartyAsync(request);
        }
        
        public System.Threading.Tasks.Task<getKartyResponse1> getKartyAsync(int[] getKarty)
        {
            getKartyRequest inValue = new getKartyRequest();
            inValue.getKarty = getKarty;
            return ((ElektronicznyNadawca)(this)).getKartyAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAktywnaKartaResponse ElektronicznyNadawca.setAktywnaKarta(setAktywnaKartaRequest request)
        {
            return base.Channel.setAktywnaKarta(request);
        }
        
        public errorType[] setAktywnaKarta(setAktywnaKarta setAktywnaKarta1)
        {
            setAktywnaKartaRequest inValue = new setAktywnaKartaRequest();
            inValue.setAktywnaKarta = setAktywnaKarta1;
            setAktywnaKartaResponse retVal = ((ElektronicznyNadawca)(this)).setAktywnaKarta(inValue);
            return retVal.setAktywnaKartaResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<setAktywnaKartaResponse> ElektronicznyNadawca.setAktywnaKartaAsync(setAktywnaKartaRequest request)
        {
            return base.Channel.setAktywnaKartaAsync(request);
        }
        
        public System.Threading.Tasks.Task<setAktywnaKartaResponse> setAktywnaKartaAsync(setAktywnaKarta setAktywnaKarta)
        {
            setAktywnaKartaRequest inValue = new setAktywnaKartaRequest();
            inValue.setAktywnaKarta = setAktywnaKarta;
            return ((ElektronicznyNadawca)(this)).setAktywnaKartaAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getUrzedyNadaniaResponse ElektronicznyNadawca.getUrzedyNadania(getUrzedyNadaniaRequest request)
        {
            return base.Channel.getUrzedyNadania(request);
        }
        
        public urzadNadaniaFullType[] getUrzedyNadania(getUrzedyNadania getUrzedyNadania1)
        {
            getUrzedyNadaniaRequest inValue = new getUrzedyNadaniaRequest();
            inValue.getUrzedyNadania = getUrzedyNadania1;
            getUrzedyNadaniaResponse retVal = ((ElektronicznyNadawca)(this)).getUrzedyNadania(inValue);
            return retVal.getUrzedyNadaniaResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getUrzedyNadaniaResponse> ElektronicznyNadawca.getUrzedyNadaniaAsync(getUrzedyNadaniaRequest request)
        {
            return base.Channel.getUrzedyNadaniaAsync(request);
        }
        
        public System.Threading.Tasks.Task<getUrzedyNadaniaResponse> getUrzedyNadaniaAsync(getUrzedyNadania getUrzedyNadania)
        {
            getUrzedyNadaniaRequest inValue = new getUrzedyNadaniaRequest();
            inValue.getUrzedyNadania = getUrzedyNadania;
            return ((ElektronicznyNadawca)(this)).getUrzedyNadaniaAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        uploadIWDContentResponse ElektronicznyNadawca.uploadIWDContent(uploadIWDContentRequest request)
        {
            return base.Channel.uploadIWDContent(request);
        }
        
        public sendEnvelopeResponseType uploadIWDContent(uploadIWDContent uploadIWDContent1)
        {
            uploadIWDContentRequest inValue = new uploadIWDContentRequest();
            inValue.uploadIWDContent = uploadIWDContent1;
            uploadIWDContentResponse retVal = ((ElektronicznyNadawca)(this)).uploadIWDContent(inValue);
            return retVal.uploadIWDContentResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<uploadIWDContentResponse> ElektronicznyNadawca.uploadIWDContentAsync(uploadIWDContentRequest request)
        {
            return base.Channel.uploadIWDContentAsync(request);
        }
        
        public System.Threading.Tasks.Task<uploadIWDContentResponse> uploadIWDContentAsync(uploadIWDContent uploadIWDContent)
        {
            uploadIWDContentRequest inValue = new uploadIWDContentRequest();
            inValue.uploadIWDContent = uploadIWDContent;
            return ((ElektronicznyNadawca)(this)).uploadIWDContentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        downloadIWDContentResponse1 ElektronicznyNadawca.downloadIWDContent(downloadIWDContentRequest request)
        {
            return base.Channel.downloadIWDContent(request);
        }
        
        public downloadIWDContentResponse downloadIWDContent(downloadIWDContent downloadIWDContent1)
        {
            downloadIWDContentRequest inValue = new downloadIWDContentRequest();
            inValue.downloadIWDContent = downloadIWDContent1;
            downloadIWDContentResponse1 retVal = ((ElektronicznyNadawca)(this)).downloadIWDContent(inValue);
            return retVal.downloadIWDContentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<downloadIWDContentResponse1> ElektronicznyNadawca.downloadIWDContentAsync(downloadIWDContentRequest request)
        {
            return base.Channel.downloadIWDContentAsync(request);
        }
        
        public System.Threading.Tasks.Task<downloadIWDContentResponse1> downloadIWDContentAsync(downloadIWDContent downloadIWDContent)
        {
            downloadIWDContentRequest inValue = new downloadIWDContentRequest();
            inValue.downloadIWDContent = downloadIWDContent;
            return ((ElektronicznyNadawca)(this)).downloadIWDContentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        changePasswordResponse ElektronicznyNadawca.changePassword(changePasswordRequest request)
        {
            return base.Channel.changePassword(request);
        }
        
        public errorType[] changePassword(changePassword changePassword1)
        {
            changePasswordRequest inValue = new changePasswordRequest();
            inValue.changePassword = changePassword1;
            changePasswordResponse retVal = ((ElektronicznyNadawca)(this)).changePassword(inValue);
            return retVal.changePasswordResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<changePasswordResponse> ElektronicznyNadawca.changePasswordAsync(changePasswordRequest request)
        {
            return base.Channel.changePasswordAsync(request);
        }
        
        public System.Threading.Tasks.Task<changePasswordResponse> changePasswordAsync(changePassword changePassword)
        {
            changePasswordRequest inValue = new changePasswordRequest();
            inValue.changePassword = changePassword;
            return ((ElektronicznyNadawca)(this)).changePasswordAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getPasswordExpiredDateResponse1 ElektronicznyNadawca.getPasswordExpiredDate(getPasswordExpiredDateRequest request)
        {
            return base.Channel.getPasswordExpiredDate(request);
        }
        
        public getPasswordExpiredDateResponse getPasswordExpiredDate(getPasswordExpiredDate getPasswordExpiredDate1)
        {
            getPasswordExpiredDateRequest inValue = new getPasswordExpiredDateRequest();
            inValue.getPasswordExpiredDate = getPasswordExpiredDate1;
            getPasswordExpiredDateResponse1 retVal = ((ElektronicznyNadawca)(this)).getPasswordExpiredDate(inValue);
            return retVal.getPasswordExpiredDateResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getPasswordExpiredDateResponse1> ElektronicznyNadawca.getPasswordExpiredDateAsync(getPasswordExpiredDateRequest request)
        {
            return base.Channel.getPasswordExpiredDateAsync(request);
        }
        
        public System.Threading.Tasks.Task<getPasswordExpiredDateResponse1> getPasswordExpiredDateAsync(getPasswordExpiredDate getPasswordExpiredDate)
        {
            getPasswordExpiredDateRequest inValue = new getPasswordExpiredDateRequest();
            inValue.getPasswordExpiredDate = getPasswordExpiredDate;
            return ((ElektronicznyNadawca)(this)).getPasswordExpiredDateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        helloResponse1 ElektronicznyNadawca.hello(helloRequest request)
        {
            return base.Channel.hello(request);
        }
        
        public helloResponse hello(hello hello1)
        {
            helloRequest inValue = new helloRequest();
            inValue.hello = hello1;
            helloResponse1 retVal = ((ElektronicznyNadawca)(this)).hello(inValue);
            return retVal.helloResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<helloResponse1> ElektronicznyNadawca.helloAsync(helloRequest request)
        {
            return base.Channel.helloAsync(request);
        }
        
        public System.Threading.Tasks.Task<helloResponse1> helloAsync(hello hello)
        {
            helloRequest inValue = new helloRequest();
            inValue.hello = hello;
            return ((ElektronicznyNadawca)(this)).helloAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAddresLabelByGuidResponse1 ElektronicznyNadawca.getAddresLabelByGuid(getAddresLabelByGuidRequest request)
        {
            return base.Channel.getAddresLabelByGuid(request);
        }
        
        public getAddresLabelByGuidResponse getAddresLabelByGuid(getAddresLabelByGuid getAddresLabelByGuid1)
        {
            getAddresLabelByGuidRequest inValue = new getAddresLabelByGuidRequest();
            inValue.getAddresLabelByGuid = getAddresLabelByGuid1;
            getAddresLabelByGuidResponse1 retVal = ((ElektronicznyNadawca)(this)).getAddresLabelByGuid(inValue);
            return retVal.getAddresLabelByGuidResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getAddresLabelByGuidResponse1> ElektronicznyNadawca.getAddresLabelByGuidAsync(getAddresLabelByGuidRequest request)
        {
            return base.Channel.getAddresLabelByGuidAsync(request);
        }
        
        public System.Threading.Tasks.Task<getAddresLabelByGuidResponse1> getAddresLabelByGuidAsync(getAddresLabelByGuid getAddresLabelByGuid)
        {
            getAddresLabelByGuidRequest inValue = new getAddresLabelByGuidRequest();
            inValue.getAddresLabelByGuid = getAddresLabelByGuid;
            return ((ElektronicznyNadawca)(this)).getAddresLabelByGuidAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAddresLabelByGuidCompactResponse1 ElektronicznyNadawca.getAddresLabelByGuidCompact(getAddresLabelByGuidCompactRequest request)
        {
            return base.Channel.getAddresLabelByGuidCompact(request);
        }
        
        public getAddresLabelByGuidCompactResponse getAddresLabelByGuidCompact(getAddresLabelByGuidCompact getAddresLabelByGuidCompact1)
        {
            getAddresLabelByGuidCompactRequest inValue = new getAddresLabelByGuidCompactRequest();
            inValue.getAddresLabelByGuidCompact = getAddresLabelByGuidCompact1;
            getAddresLabelByGuidCompactResponse1 retVal = ((ElektronicznyNadawca)(this)).getAddresLabelByGuidCompact(inValue);
            return retVal.getAddresLabelByGuidCompactResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getAddresLabelByGuidCompactResponse1> ElektronicznyNadawca.getAddresLabelByGuidCompactAsync(getAddresLabelByGuidCompactRequest request)
        {
            return base.Channel.getAddresLabelByGuidCompactAsync(request);
        }
        
        public System.Threading.Tasks.Task<getAddresLabelByGuidCompactResponse1> getAddresLabelByGuidCompactAsync(getAddresLabelByGuidCompact getAddresLabelByGuidCompact)
        {
            getAddresLabelByGuidCompactRequest inValue = new getAddresLabelByGuidCompactRequest();
            inValue.getAddresLabelByGuidCompact = getAddresLabelByGuidCompact;
            return ((ElektronicznyNadawca)(this)).getAddresLabelByGuidCompactAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getPlacowkiPocztoweResponse ElektronicznyNadawca.getPlacowkiPocztowe(getPlacowkiPocztoweRequest request)
        {
            return base.Channel.getPlacowkiPocztowe(request);
        }
        
        public placowkaPocztowaType[] getPlacowkiPocztowe(getPlacowkiPocztowe getPlacowkiPocztowe1)
        {
            getPlacowkiPocztoweRequest inValue = new getPlacowkiPocztoweRequest();
            inValue.getPlacowkiPocztowe = getPlacowkiPocztowe1;
            getPlacowkiPocztoweResponse retVal = ((ElektronicznyNadawca)(this)).getPlacowkiPocztowe(inValue);
            return retVal.getPlacowkiPocztoweResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getPlacowkiPocztoweResponse> ElektronicznyNadawca.getPlacowkiPocztoweAsync(getPlacowkiPocztoweRequest request)
        {
            return base.Channel.getPlacowkiPocztoweAsync(request);
        }
        
        public System.Threading.Tasks.Task<getPlacowkiPocztoweResponse> getPlacowkiPocztoweAsync(getPlacowkiPocztowe getPlacowkiPocztowe)
        {
            getPlacowkiPocztoweRequest inValue = new getPlacowkiPocztoweRequest();
            inValue.getPlacowkiPocztowe = getPlacowkiPocztowe;
            return ((ElektronicznyNadawca)(this)).getPlacowkiPocztoweAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getGuidResponse ElektronicznyNadawca.getGuid(getGuidRequest request)
        {
            return base.Channel.getGuid(request);
        }
        
        public string[] getGuid(getGuid getGuid1)
        {
            getGuidRequest inValue = new getGuidRequest();
            inValue.getGuid = getGuid1;
            getGuidResponse retVal = ((ElektronicznyNadawca)(this)).getGuid(inValue);
            return retVal.getGuidResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getGuidResponse> ElektronicznyNadawca.getGuidAsync(getGuidRequest request)
        {
            return base.Channel.getGuidAsync(request);
        }
        
        public System.Threading.Tasks.Task<getGuidResponse> getGuidAsync(getGuid getGuid)
        {
            getGuidRequest inValue = new getGuidRequest();
            inValue.getGuid = getGuid;
            return ((ElektronicznyNadawca)(this)).getGuidAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getKierunkiResponse1 ElektronicznyNadawca.getKierunki(getKierunkiRequest request)
        {
            return base.Channel.getKierunki(request);
        }
        
        public getKierunkiResponse getKierunki(getKierunki getKierunki1)
        {
            getKierunkiRequest inValue = new getKierunkiRequest();
            inValue.getKierunki = getKierunki1;
            getKierunkiResponse1 retVal = ((ElektronicznyNadawca)(this)).getKierunki(inValue);
            return retVal.getKierunkiResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getKierunkiResponse1> ElektronicznyNadawca.getKierunkiAsync(getKierunkiRequest request)
        {
            return base.Channel.getKierunkiAsync(request);
        }
        
        public System.Threading.Tasks.Task<getKierunkiResponse1> getKierunkiAsync(getKierunki getKierunki)
        {
            getKierunkiRequest inValue = new getKierunkiRequest();
            inValue.getKierunki = getKierunki;
            return ((ElektronicznyNadawca)(this)).getKierunkiAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getKierunkiInfoResponse1 ElektronicznyNadawca.getKierunkiInfo(getKierunkiInfoRequest request)
        {
            return base.Channel.getKierunkiInfo(request);
        }
        
        public getKierunkiInfoResponse getKierunkiInfo(getKierunkiInfo getKierunkiInfo1)
        {
            getKierunkiInfoRequest inValue = new getKierunkiInfoRequest();
            inValue.getKierunkiInfo = getKierunkiInfo1;
            getKierunkiInfoResponse1 retVal = ((ElektronicznyNadawca)(this)).getKierunkiInfo(inValue);
            return retVal.getKierunkiInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getKierunkiInfoResponse1> ElektronicznyNadawca.getKierunkiInfoAsync(getKierunkiInfoRequest request)
        {
            return base.Channel.getKierunkiInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<getKierunkiInfoResponse1> getKierunkiInfoAsync(getKierunkiInfo getKierunkiInfo)
        {
            getKierunkiInfoRequest inValue = new getKierunkiInfoRequest();
            inValue.getKierunkiInfo = getKierunkiInfo;
            return ((ElektronicznyNadawca)(this)).getKierunkiInfoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getEPOStatusResponse1 ElektronicznyNadawca.getEPOStatus(getEPOStatusRequest request)
        {
            return base.Channel.getEPOStatus(request);
        }
        
        public getEPOStatusResponse getEPOStatus(getEPOStatus getEPOStatus1)
        {
            getEPOStatusRequest inValue = new getEPOStatusRequest();
            inValue.getEPOStatus = getEPOStatus1;
            getEPOStatusResponse1 retVal = ((ElektronicznyNadawca)(this)).getEPOStatus(inValue);
            return retVal.getEPOStatusResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getEPOStatusResponse1> ElektronicznyNadawca.getEPOStatusAsync(getEPOStatusRequest request)
        {
            return base.Channel.getEPOStatusAsync(request);
        }
        
        public System.Threading.Tasks.Task<getEPOStatusResponse1> getEPOStatusAsync(getEPOStatus getEPOStatus)
        {
            getEPOStatusRequest inValue = new getEPOStatusRequest();
            inValue.getEPOStatus = getEPOStatus;
            return ((ElektronicznyNadawca)(this)).getEPOStatusAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getUbezpieczeniaInfoResponse ElektronicznyNadawca.getUbezpieczeniaInfo(getUbezpieczeniaInfoRequest request)
        {
            return base.Channel.getUbezpieczeniaInfo(request);
        }
        
        public ubezpieczeniaInfoType[] getUbezpieczeniaInfo(getUbezpieczeniaInfo getUbezpieczeniaInfo1)
        {
            getUbezpieczeniaInfoRequest inValue = new getUbezpieczeniaInfoRequest();
            inValue.getUbezpieczeniaInfo = getUbezpieczeniaInfo1;
            getUbezpieczeniaInfoResponse retVal = ((ElektronicznyNadawca)(this)).getUbezpieczeniaInfo(inValue);
            return retVal.getUbezpieczeniaInfoResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getUbezpieczeniaInfoResponse> ElektronicznyNadawca.getUbezpieczeniaInfoAsync(getUbezpieczeniaInfoRequest request)
        {
            return base.Channel.getUbezpieczeniaInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<getUbezpieczeniaInfoResponse> getUbezpieczeniaInfoAsync(getUbezpieczeniaInfo getUbezpieczeniaInfo)
        {
            getUbezpieczeniaInfoRequest inValue = new getUbezpieczeniaInfoRequest();
            inValue.getUbezpieczeniaInfo = getUbezpieczeniaInfo;
            return ((ElektronicznyNadawca)(this)).getUbezpieczeniaInfoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isMiejscowaResponse ElektronicznyNadawca.isMiejscowa(isMiejscowaRequest request)
        {
            return base.Channel.isMiejscowa(request);
        }
        
        public trasaResponseType[] isMiejscowa(trasaRequestType[] isMiejscowa1)
        {
            isMiejscowaRequest inValue = new isMiejscowaRequest();
            inValue.isMiejscowa = isMiejscowa1;
            isMiejscowaResponse retVal = ((ElektronicznyNadawca)(this)).isMiejscowa(inValue);
            return retVal.isMiejscowaResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<isMiejscowaResponse> ElektronicznyNadawca.isMiejscowaAsync(isMiejscowaRequest request)
        {
            return base.Channel.isMiejscowaAsync(request);
        }
        
        public System.Threading.Tasks.Task<isMiejscowaResponse> isMiejscowaAsync(trasaRequestType[] isMiejscowa)
        {
            isMiejscowaRequest inValue = new isMiejscowaRequest();
            inValue.isMiejscowa = isMiejscowa;
            return ((ElektronicznyNadawca)(this)).isMiejscowaAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getBlankietPobraniaByGuidsResponse1 ElektronicznyNadawca.getBlankietPobraniaByGuids(getBlankietPobraniaByGuidsRequest request)
        {
            return base.Channel.getBlankietPobraniaByGuids(request);
        }
        
        public getBlankietPobraniaByGuidsResponse getBlankietPobraniaByGuids(getBlankietPobraniaByGuids getBlankietPobraniaByGuids1)
        {
            getBlankietPobraniaByGuidsRequest inValue = new getBlankietPobraniaByGuidsRequest();
            inValue.getBlankietPobraniaByGuids = getBlankietPobraniaByGuids1;
            getBlankietPobraniaByGuidsResponse1 retVal = ((ElektronicznyNadawca)(this)).getBlankietPobraniaByGuids(inValue);
            return retVal.getBlankietPobraniaByGuidsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getBlankietPobraniaByGuidsResponse1> ElektronicznyNadawca.getBlankietPobraniaByGuidsAsync(getBlankietPobraniaByGuidsRequest request)
        {
            return base.Channel.getBlankietPobraniaByGuidsAsync(request);
        }
        
        public System.Threading.Tasks.Task<getBlankietPobraniaByGuidsResponse1> getBlankietPobraniaByGuidsAsync(getBlankietPobraniaByGuids getBlankietPobraniaByGuids)
        {
            getBlankietPobraniaByGuidsRequest inValue = new getBlankietPobraniaByGuidsRequest();
            inValue.getBlankietPobraniaByGuids = getBlankietPobraniaByGuids;
            return ((ElektronicznyNadawca)(this)).getBlankietPobraniaByGuidsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAccountListResponse ElektronicznyNadawca.getAccountList(getAccountListRequest request)
        {
            return base.Channel.getAccountList(request);
        }
        
        public accountType[] getAccountList(getAccountList getAccountList1)
        {
            getAccountListRequest inValue = new getAccountListRequest();
            inValue.getAccountList = getAccountList1;
            getAccountListResponse retVal = ((ElektronicznyNadawca)(this)).getAccountList(inValue);
            return retVal.getAccountListResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getAccountListResponse> ElektronicznyNadawca.getAccountListAsync(getAccountListRequest request)
        {
            return base.Channel.getAccountListAsync(request);
        }
        
        public System.Threading.Tasks.Task<getAccountListResponse> getAccountListAsync(getAccountList getAccountList)
        {
            getAccountListRequest inValue = new getAccountListRequest();
            inValue.getAccountList = getAccountList;
            return ((ElektronicznyNadawca)(this)).getAccountListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        createAccountResponse ElektronicznyNadawca.createAccount(createAccountRequest request)
        {
            return base.Channel.createAccount(request);
        }
        
        public errorType[] createAccount(createAccount createAccount1)
        {
            createAccountRequest inValue = new createAccountRequest();
            inValue.createAccount = createAccount1;
            createAccountResponse retVal = ((ElektronicznyNadawca)(this)).createAccount(inValue);
            return retVal.createAccountResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<createAccountResponse> ElektronicznyNadawca.createAccountAsync(createAccountRequest request)
        {
            return base.Channel.createAccountAsync(request);
        }
        
        public System.Threading.Tasks.Task<createAccountResponse> createAccountAsync(createAccount createAccount)
        {
            createAccountRequest inValue = new createAccountRequest();
            inValue.createAccount = createAccount;
            return ((ElektronicznyNadawca)(this)).createAccountAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        updateAccountResponse ElektronicznyNadawca.updateAccount(updateAccountRequest request)
        {
            return base.Channel.updateAccount(request);
        }
        
        public errorType[] updateAccount(updateAccount updateAccount1)
        {
            updateAccountRequest inValue = new updateAccountRequest();
            inValue.updateAccount = updateAccount1;
            updateAccountResponse retVal = ((ElektronicznyNadawca)(this)).updateAccount(inValue);
            return retVal.updateAccountResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<updateAccountResponse> ElektronicznyNadawca.updateAccountAsync(updateAccountRequest request)
        {
            return base.Channel.updateAccountAsync(request);
        }
        
        public System.Threading.Tasks.Task<updateAccountResponse> updateAccountAsync(updateAccount updateAccount)
        {
            updateAccountRequest inValue = new updateAccountRequest();
            inValue.updateAccount = updateAccount;
            return ((ElektronicznyNadawca)(this)).updateAccountAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getProfilListResponse ElektronicznyNadawca.getProfilList(getProfilListRequest request)
        {
            return base.Channel.getProfilList(request);
        }
        
        public profilType[] getProfilList(getProfilList getProfilList1)
        {
            getProfilListRequest inValue = new getProfilListRequest();
            inValue.getProfilList = getProfilList1;
            getProfilListResponse retVal = ((ElektronicznyNadawca)(this)).getProfilList(inValue);
            return retVal.getProfilListResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getProfilListResponse> ElektronicznyNadawca.getProfilListAsync(getProfilListRequest request)
        {
            return base.Channel.getProfilListAsync(request);
        }
        
        public System.Threading.Tasks.Task<getProfilListResponse> getProfilListAsync(getProfilList getProfilList)
        {
            getProfilListRequest inValue = new getProfilListRequest();
            inValue.getProfilList = getProfilList;
            return ((ElektronicznyNadawca)(this)).getProfilListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        createProfilResponse ElektronicznyNadawca.createProfil(createProfilRequest request)
        {
            return base.Channel.createProfil(request);
        }
        
        public errorType[] createProfil(createProfil createProfil1)
        {
            createProfilRequest inValue = new createProfilRequest();
            inValue.createProfil = createProfil1;
            createProfilResponse retVal = ((ElektronicznyNadawca)(this)).createProfil(inValue);
            return retVal.createProfilResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<createProfilResponse> ElektronicznyNadawca.createProfilAsync(createProfilRequest request)
        {
            return base.Channel.createProfilAsync(request);
        }
        
        public System.Threading.Tasks.Task<createProfilResponse> createProfilAsync(createProfil createProfil)
        {
            createProfilRequest inValue = new createProfilRequest();
            inValue.createProfil = createProfil;
            return ((ElektronicznyNadawca)(this)).createProfilAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        updateProfilResponse ElektronicznyNadawca.updateProfil(updateProfilRequest request)
        {
            return base.Channel.updateProfil(request);
        }
        
        public errorType[] updateProfil(updateProfil updateProfil1)
        {
            updateProfilRequest inValue = new updateProfilRequest();
            inValue.updateProfil = updateProfil1;
            updateProfilResponse retVal = ((ElektronicznyNadawca)(this)).updateProfil(inValue);
            return retVal.updateProfilResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<updateProfilResponse> ElektronicznyNadawca.updateProfilAsync(updateProfilRequest request)
        {
            return base.Channel.updateProfilAsync(request);
        }
        
        public System.Threading.Tasks.Task<updateProfilResponse> updateProfilAsync(updateProfil updateProfil)
        {
            updateProfilRequest inValue = new updateProfilRequest();
            inValue.updateProfil = updateProfil;
            return ((ElektronicznyNadawca)(this)).updateProfilAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        addReklamacjeResponse1 ElektronicznyNadawca.addReklamacje(addReklamacjeRequest request)
        {
            return base.Channel.addReklamacje(request);
        }
        
        public addReklamacjeResponse addReklamacje(reklamowanaPrzesylkaType[] addReklamacje1)
        {
            addReklamacjeRequest inValue = new addReklamacjeRequest();
            inValue.addReklamacje = addReklamacje1;
            addReklamacjeResponse1 retVal = ((ElektronicznyNadawca)(this)).addReklamacje(inValue);
            return retVal.addReklamacjeResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<addReklamacjeResponse1> ElektronicznyNadawca.addReklamacjeAsync(addReklamacjeRequest request)
        {
            return base.Channel.addReklamacjeAsync(request);
        }
        
        public System.Threading.Tasks.Task<addReklamacjeResponse1> addReklamacjeAsync(reklamowanaPrzesylkaType[] addReklamacje)
        {
            addReklamacjeRequest inValue = new addReklamacjeRequest();
            inValue.addReklamacje = addReklamacje;
            return ((ElektronicznyNadawca)(this)).addReklamacjeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        addZalacznikDoReklamacjiResponse ElektronicznyNadawca.addZalacznikDoReklamacji(addZalacznikDoReklamacjiRequest request)
        {
            return base.Channel.addZalacznikDoReklamacji(request);
        }
        
        public errorType[] addZalacznikDoReklamacji(addZalacznikDoReklamacji addZalacznikDoReklamacji1)
        {
            addZalacznikDoReklamacjiRequest inValue = new addZalacznikDoReklamacjiRequest();
            inValue.addZalacznikDoReklamacji = addZalacznikDoReklamacji1;
            addZalacznikDoReklamacjiResponse retVal = ((ElektronicznyNadawca)(this)).addZalacznikDoReklamacji(inValue);
            return retVal.addZalacznikDoReklamacjiResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<addZalacznikDoReklamacjiResponse> ElektronicznyNadawca.addZalacznikDoReklamacjiAsync(addZalacznikDoReklamacjiRequest request)
        {
            return base.Channel.addZalacznikDoReklamacjiAsync(request);
        }
        
        public System.Threading.Tasks.Task<addZalacznikDoReklamacjiResponse> addZalacznikDoReklamacjiAsync(addZalacznikDoReklamacji addZalacznikDoReklamacji)
        {
            addZalacznikDoReklamacjiRequest inValue = new addZalacznikDoReklamacjiRequest();
            inValue.addZalacznikDoReklamacji = addZalacznikDoReklamacji;
            return ((ElektronicznyNadawca)(this)).addZalacznikDoReklamacjiAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getReklamacjeResponse ElektronicznyNadawca.getReklamacje(getReklamacjeRequest request)
        {
            return base.Channel.getReklamacje(request);
        }
        
        public reklamacjaRozpatrzonaType[] getReklamacje(getReklamacje getReklamacje1)
        {
            getReklamacjeRequest inValue = new getReklamacjeRequest();
            inValue.getReklamacje = getReklamacje1;
            getReklamacjeResponse retVal = ((ElektronicznyNadawca)(this)).getReklamacje(inValue);
            return retVal.getReklamacjeResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getReklamacjeResponse> ElektronicznyNadawca.getReklamacjeAsync(getReklamacjeRequest request)
        {
            return base.Channel.getReklamacjeAsync(request);
        }
        
        public System.Threading.Tasks.Task<getReklamacjeResponse> getReklamacjeAsync(getReklamacje getReklamacje)
        {
            getReklamacjeRequest inValue = new getReklamacjeRequest();
            inValue.getReklamacje = getReklamacje;
            return ((ElektronicznyNadawca)(this)).getReklamacjeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        addOdwolanieDoReklamacjiResponse1 ElektronicznyNadawca.addOdwolanieDoReklamacji(addOdwolanieDoReklamacjiRequest request)
        {
            return base.Channel.addOdwolanieDoReklamacji(request);
        }
        
        public addOdwolanieDoReklamacjiResponse addOdwolanieDoReklamacji(reklamowanaPrzesylkaType[] addOdwolanieDoReklamacji1)
        {
            addOdwolanieDoReklamacjiRequest inValue = new addOdwolanieDoReklamacjiRequest();
            inValue.addOdwolanieDoReklamacji = addOdwolanieDoReklamacji1;
            addOdwolanieDoReklamacjiResponse1 retVal = ((ElektronicznyNadawca)(this)).addOdwolanieDoReklamacji(inValue);
            return retVal.addOdwolanieDoReklamacjiResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<addOdwolanieDoReklamacjiResponse1> ElektronicznyNadawca.addOdwolanieDoReklamacjiAsync(addOdwolanieDoReklamacjiRequest request)
        {
            return base.Channel.addOdwolanieDoReklamacjiAsync(request);
        }
        
        public System.Threading.Tasks.Task<addOdwolanieDoReklamacjiResponse1> addOdwolanieDoReklamacjiAsync(reklamowanaPrzesylkaType[] addOdwolanieDoReklamacji)
        {
            addOdwolanieDoReklamacjiRequest inValue = new addOdwolanieDoReklamacjiRequest();
            inValue.addOdwolanieDoReklamacji = addOdwolanieDoReklamacji;
            return ((ElektronicznyNadawca)(this)).addOdwolanieDoReklamacjiAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        cancelReklamacjaResponse ElektronicznyNadawca.cancelReklamacja(cancelReklamacjaRequest request)
        {
            return base.Channel.cancelReklamacja(request);
        }
        
        public errorType[] cancelReklamacja(cancelReklamacja cancelReklamacja1)
        {
            cancelReklamacjaRequest inValue = new cancelReklamacjaRequest();
            inValue.cancelReklamacja = cancelReklamacja1;
            cancelReklamacjaResponse retVal = ((ElektronicznyNadawca)(this)).cancelReklamacja(inValue);
            return retVal.cancelReklamacjaResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<cancelReklamacjaResponse> ElektronicznyNadawca.cancelReklamacjaAsync(cancelReklamacjaRequest request)
        {
            return base.Channel.cancelReklamacjaAsync(request);
        }
        
        public System.Threading.Tasks.Task<cancelReklamacjaResponse> cancelReklamacjaAsync(cancelReklamacja cancelReklamacja)
        {
            cancelReklamacjaRequest inValue = new cancelReklamacjaRequest();
            inValue.cancelReklamacja = cancelReklamacja;
            return ((ElektronicznyNadawca)(this)).cancelReklamacjaAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getListaPowodowReklamacjiResponse ElektronicznyNadawca.getListaPowodowReklamacji(getListaPowodowReklamacjiRequest request)
        {
            return base.Channel.getListaPowodowReklamacji(request);
        }
        
        public kategoriePowodowReklamacjiType[] getListaPowodowReklamacji(getListaPowodowReklamacji getListaPowodowReklamacji1)
        {
            getListaPowodowReklamacjiRequest inValue = new getListaPowodowReklamacjiRequest();
            inValue.getListaPowodowReklamacji = getListaPowodowReklamacji1;
            getListaPowodowReklamacjiResponse retVal = ((ElektronicznyNadawca)(this)).getListaPowodowReklamacji(inValue);
            return retVal.getListaPowodowReklamacjiResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getListaPowodowReklamacjiResponse> ElektronicznyNadawca.getListaPowodowReklamacjiAsync(getListaPowodowReklamacjiRequest request)
        {
            return base.Channel.getListaPowodowReklamacjiAsync(request);
        }
        
        public System.Threading.Tasks.Task<getListaPowodowReklamacjiResponse> getListaPowodowReklamacjiAsync(getListaPowodowReklamacji getListaPowodowReklamacji)
        {
            getListaPowodowReklamacjiRequest inValue = new getListaPowodowReklamacjiRequest();
            inValue.getListaPowodowReklamacji = getListaPowodowReklamacji;
            return ((ElektronicznyNadawca)(this)).getListaPowodowReklamacjiAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getZapowiedziFakturResponse ElektronicznyNadawca.getZapowiedziFaktur(getZapowiedziFakturRequest request)
        {
            return base.Channel.getZapowiedziFaktur(request);
        }
        
        public byte[][] getZapowiedziFaktur(getZapowiedziFaktur getZapowiedziFaktur1)
        {
            getZapowiedziFakturRequest inValue = new getZapowiedziFakturRequest();
            inValue.getZapowiedziFaktur = getZapowiedziFaktur1;
            getZapowiedziFakturResponse retVal = ((ElektronicznyNadawca)(this)).getZapowiedziFaktur(inValue);
            return retVal.getZapowiedziFakturResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getZapowiedziFakturResponse> ElektronicznyNadawca.getZapowiedziFakturAsync(getZapowiedziFakturRequest request)
        {
            return base.Channel.getZapowiedziFakturAsync(request);
        }
        
        public System.Threading.Tasks.Task<getZapowiedziFakturResponse> getZapowiedziFakturAsync(getZapowiedziFaktur getZapowiedziFaktur)
        {
            getZapowiedziFakturRequest inValue = new getZapowiedziFakturRequest();
            inValue.getZapowiedziFaktur = getZapowiedziFaktur;
            return ((ElektronicznyNadawca)(this)).getZapowiedziFakturAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        addRozbieznoscDoZapowiedziFakturResponse ElektronicznyNadawca.addRozbieznoscDoZapowiedziFaktur(addRozbieznoscDoZapowiedziFakturRequest request)
        {
            return base.Channel.addRozbieznoscDoZapowiedziFaktur(request);
        }
        
        public errorType[] addRozbieznoscDoZapowiedziFaktur(byte[][] addRozbieznoscDoZapowiedziFaktur1)
        {
            addRozbieznoscDoZapowiedziFakturRequest inValue = new addRozbieznoscDoZapowiedziFakturRequest();
            inValue.addRozbieznoscDoZapowiedziFaktur = addRozbieznoscDoZapowiedziFaktur1;
            addRozbieznoscDoZapowiedziFakturResponse retVal = ((ElektronicznyNadawca)(this)).addRozbieznoscDoZapowiedziFaktur(inValue);
            return retVal.addRozbieznoscDoZapowiedziFakturResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<addRozbieznoscDoZapowiedziFakturResponse> ElektronicznyNadawca.addRozbieznoscDoZapowiedziFakturAsync(addRozbieznoscDoZapowiedziFakturRequest request)
        {
            return base.Channel.addRozbieznoscDoZapowiedziFakturAsync(request);
        }
        
        public System.Threading.Tasks.Task<addRozbieznoscDoZapowiedziFakturResponse> addRozbieznoscDoZapowiedziFakturAsync(byte[][] addRozbieznoscDoZapowiedziFaktur)
        {
            addRozbieznoscDoZapowiedziFakturRequest inValue = new addRozbieznoscDoZapowiedziFakturRequest();
            inValue.addRozbieznoscDoZapowiedziFaktur = addRozbieznoscDoZapowiedziFaktur;
            return ((ElektronicznyNadawca)(this)).addRozbieznoscDoZapowiedziFakturAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        zamowKurieraResponse ElektronicznyNadawca.zamowKuriera(zamowKurieraRequest request)
        {
            return base.Channel.zamowKuriera(request);
        }
        
        public errorType[] zamowKuriera(zamowKuriera zamowKuriera1)
        {
            zamowKurieraRequest inValue = new zamowKurieraRequest();
            inValue.zamowKuriera = zamowKuriera1;
            zamowKurieraResponse retVal = ((ElektronicznyNadawca)(this)).zamowKuriera(inValue);
            return retVal.zamowKurieraResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<zamowKurieraResponse> ElektronicznyNadawca.zamowKurieraAsync(zamowKurieraRequest request)
        {
            return base.Channel.zamowKurieraAsync(request);
        }
        
        public System.Threading.Tasks.Task<zamowKurieraResponse> zamowKurieraAsync(zamowKuriera zamowKuriera)
        {
            zamowKurieraRequest inValue = new zamowKurieraRequest();
            inValue.zamowKuriera = zamowKuriera;
            return ((ElektronicznyNadawca)(this)).zamowKurieraAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getEZDOResponse1 ElektronicznyNadawca.getEZDO(getEZDORequest request)
        {
            return base.Channel.getEZDO(request);
        }
        
        public getEZDOResponse getEZDO(getEZDO getEZDO1)
        {
            getEZDORequest inValue = new getEZDORequest();
            inValue.getEZDO = getEZDO1;
            getEZDOResponse1 retVal = ((ElektronicznyNadawca)(this)).getEZDO(inValue);
            return retVal.getEZDOResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getEZDOResponse1> ElektronicznyNadawca.getEZDOAsync(getEZDORequest request)
        {
            return base.Channel.getEZDOAsync(request);
        }
        
        public System.Threading.Tasks.Task<getEZDOResponse1> getEZDOAsync(getEZDO getEZDO)
        {
            getEZDORequest inValue = new getEZDORequest();
            inValue.getEZDO = getEZDO;
            return ((ElektronicznyNadawca)(this)).getEZDOAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getEZDOListResponse ElektronicznyNadawca.getEZDOList(getEZDOListRequest request)
        {
            return base.Channel.getEZDOList(request);
        }
        
        public EZDOPakietType[] getEZDOList(getEZDOList getEZDOList1)
        {
            getEZDOListRequest inValue = new getEZDOListRequest();
            inValue.getEZDOList = getEZDOList1;
            getEZDOListResponse retVal = ((ElektronicznyNadawca)(this)).getEZDOList(inValue);
            return retVal.getEZDOListResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getEZDOListResponse> ElektronicznyNadawca.getEZDOListAsync(getEZDOListRequest request)
        {
            return base.Channel.getEZDOListAsync(request);
        }
        
        public System.Threading.Tasks.Task<getEZDOListResponse> getEZDOListAsync(getEZDOList getEZDOList)
        {
            getEZDOListRequest inValue = new getEZDOListRequest();
            inValue.getEZDOList = getEZDOList;
            return ((ElektronicznyNadawca)(this)).getEZDOListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getWplatyCKPResponse1 ElektronicznyNadawca.getWplatyCKP(getWplatyCKPRequest request)
        {
            return base.Channel.getWplatyCKP(request);
        }
        
        public getWplatyCKPResponse getWplatyCKP(getWplatyCKP getWplatyCKP1)
        {
            getWplatyCKPRequest inValue = new getWplatyCKPRequest();
            inValue.getWplatyCKP = getWplatyCKP1;
            getWplatyCKPResponse1 retVal = ((ElektronicznyNadawca)(this)).getWplatyCKP(inValue);
            return retVal.getWplatyCKPResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getWplatyCKPResponse1> ElektronicznyNadawca.getWplatyCKPAsync(getWplatyCKPRequest request)
        {
            return base.Channel.getWplatyCKPAsync(request);
        }
        
        public System.Threading.Tasks.Task<getWplatyCKPResponse1> getWplatyCKPAsync(getWplatyCKP getWplatyCKP)
        {
            getWplatyCKPRequest inValue = new getWplatyCKPRequest();
            inValue.getWplatyCKP = getWplatyCKP;
            return ((ElektronicznyNadawca)(this)).getWplatyCKPAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        updateShopEZwrotyResponse ElektronicznyNadawca.updateShopEZwroty(updateShopEZwrotyRequest request)
        {
            return base.Channel.updateShopEZwroty(request);
        }
        
        public errorType[] updateShopEZwroty(updateShopEZwroty updateShopEZwroty1)
        {
            updateShopEZwrotyRequest inValue = new updateShopEZwrotyRequest();
            inValue.updateShopEZwroty = updateShopEZwroty1;
            updateShopEZwrotyResponse retVal = ((ElektronicznyNadawca)(this)).updateShopEZwroty(inValue);
            return retVal.updateShopEZwrotyResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<updateShopEZwrotyResponse> ElektronicznyNadawca.updateShopEZwrotyAsync(updateShopEZwrotyRequest request)
        {
            return base.Channel.updateShopEZwrotyAsync(request);
        }
        
        public System.Threading.Tasks.Task<updateShopEZwrotyResponse> updateShopEZwrotyAsync(updateShopEZwroty updateShopEZwroty)
        {
            updateShopEZwrotyRequest inValue = new updateShopEZwrotyRequest();
            inValue.updateShopEZwroty = updateShopEZwroty;
            return ((ElektronicznyNadawca)(this)).updateShopEZwrotyAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getListaZgodEZwrotowResponse1 ElektronicznyNadawca.getListaZgodEZwrotow(getListaZgodEZwrotowRequest request)
        {
            return base.Channel.getListaZgodEZwrotow(request);
        }
        
        public getListaZgodEZwrotowResponse getListaZgodEZwrotow(getListaZgodEZwrotow getListaZgodEZwrotow1)
        {
            getListaZgodEZwrotowRequest inValue = new getListaZgodEZwrotowRequest();
            inValue.getListaZgodEZwrotow = getListaZgodEZwrotow1;
            getListaZgodEZwrotowResponse1 retVal = ((ElektronicznyNadawca)(this)).getListaZgodEZwrotow(inValue);
            return retVal.getListaZgodEZwrotowResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getListaZgodEZwrotowResponse1> ElektronicznyNadawca.getListaZgodEZwrotowAsync(getListaZgodEZwrotowRequest request)
        {
            return base.Channel.getListaZgodEZwrotowAsync(request);
        }
        
        public System.Threading.Tasks.Task<getListaZgodEZwrotowResponse1> getListaZgodEZwrotowAsync(getListaZgodEZwrotow getListaZgodEZwrotow)
        {
            getListaZgodEZwrotowRequest inValue = new getListaZgodEZwrotowRequest();
            inValue.getListaZgodEZwrotow = getListaZgodEZwrotow;
            return ((ElektronicznyNadawca)(this)).getListaZgodEZwrotowAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setStatusZgodyNaEZwrotResponse ElektronicznyNadawca.setStatusZgodyNaEZwrot(setStatusZgodyNaEZwrotRequest request)
        {
            return base.Channel.setStatusZgodyNaEZwrot(request);
        }
        
        public errorType[] setStatusZgodyNaEZwrot(statusZgodyEZwrotType[] setStatusZgodyNaEZwrot1)
        {
            setStatusZgodyNaEZwrotRequest inValue = new setStatusZgodyNaEZwrotRequest();
            inValue.setStatusZgodyNaEZwrot = setStatusZgodyNaEZwrot1;
            setStatusZgodyNaEZwrotResponse retVal = ((ElektronicznyNadawca)(this)).setStatusZgodyNaEZwrot(inValue);
            return retVal.setStatusZgodyNaEZwrotResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<setStatusZgodyNaEZwrotResponse> ElektronicznyNadawca.setStatusZgodyNaEZwrotAsync(setStatusZgodyNaEZwrotRequest request)
        {
            return base.Channel.setStatusZgodyNaEZwrotAsync(request);
        }
        
        public System.Threading.Tasks.Task<setStatusZgodyNaEZwrotResponse> setStatusZgodyNaEZwrotAsync(statusZgodyEZwrotType[] setStatusZgodyNaEZwrot)
        {
            setStatusZgodyNaEZwrotRequest inValue = new setStatusZgodyNaEZwrotRequest();
            inValue.setStatusZgodyNaEZwrot = setStatusZgodyNaEZwrot;
            return ((ElektronicznyNadawca)(this)).setStatusZgodyNaEZwrotAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        wyslijLinkaOStatusieEZwrotuResponse ElektronicznyNadawca.wyslijLinkaOStatusieEZwrotu(wyslijLinkaOStatusieEZwrotuRequest request)
        {
            return base.Channel.wyslijLinkaOStatusieEZwrotu(request);
        }
        
        public errorType[] wyslijLinkaOStatusieEZwrotu(string[] wyslijLinkaOStatusieEZwrotu1)
        {
            wyslijLinkaOStatusieEZwrotuRequest inValue = new wyslijLinkaOStatusieEZwrotuRequest();
            inValue.wyslijLinkaOStatusieEZwrotu = wyslijLinkaOStatusieEZwrotu1;
            wyslijLinkaOStatusieEZwrotuResponse retVal = ((ElektronicznyNadawca)(this)).wyslijLinkaOStatusieEZwrotu(inValue);
            return retVal.wyslijLinkaOStatusieEZwrotuResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<wyslijLinkaOStatusieEZwrotuResponse> ElektronicznyNadawca.wyslijLinkaOStatusieEZwrotuAsync(wyslijLinkaOStatusieEZwrotuRequest request)
        {
            return base.Channel.wyslijLinkaOStatusieEZwrotuAsync(request);
        }
        
        public System.Threading.Tasks.Task<wyslijLinkaOStatusieEZwrotuResponse> wyslijLinkaOStatusieEZwrotuAsync(string[] wyslijLinkaOStatusieEZwrotu)
        {
            wyslijLinkaOStatusieEZwrotuRequest inValue = new wyslijLinkaOStatusieEZwrotuRequest();
            inValue.wyslijLinkaOStatusieEZwrotu = wyslijLinkaOStatusieEZwrotu;
            return ((ElektronicznyNadawca)(this)).wyslijLinkaOStatusieEZwrotuAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        isObszarMiastoResponse ElektronicznyNadawca.isObszarMiasto(isObszarMiastoRequest request)
        {
            return base.Channel.isObszarMiasto(request);
        }
        
        public obszarAdresowyResponseType[] isObszarMiasto(obszarAdresowyType[] isObszarMiasto1)
        {
            isObszarMiastoRequest inValue = new isObszarMiastoRequest();
            inValue.isObszarMiasto = isObszarMiasto1;
            isObszarMiastoResponse retVal = ((ElektronicznyNadawca)(this)).isObszarMiasto(inValue);
            return retVal.isObszarMiastoResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<isObszarMiastoResponse> ElektronicznyNadawca.isObszarMiastoAsync(isObszarMiastoRequest request)
        {
            return base.Channel.isObszarMiastoAsync(request);
        }
        
        public System.Threading.Tasks.Task<isObszarMiastoResponse> isObszarMiastoAsync(obszarAdresowyType[] isObszarMiasto)
        {
            isObszarMiastoRequest inValue = new isObszarMiastoRequest();
            inValue.isObszarMiasto = isObszarMiasto;
            return ((ElektronicznyNadawca)(this)).isObszarMiastoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setJednostkaOrganizacyjnaResponse1 ElektronicznyNadawca.setJednostkaOrganizacyjna(setJednostkaOrganizacyjnaRequest request)
        {
            return base.Channel.setJednostkaOrganizacyjna(request);
        }
        
        public setJednostkaOrganizacyjnaResponse setJednostkaOrganizacyjna(jednostkaOrganizacyjnaType[] setJednostkaOrganizacyjna1)
        {
            setJednostkaOrganizacyjnaRequest inValue = new setJednostkaOrganizacyjnaRequest();
            inValue.setJednostkaOrganizacyjna = setJednostkaOrganizacyjna1;
            setJednostkaOrganizacyjnaResponse1 retVal = ((ElektronicznyNadawca)(this)).setJednostkaOrganizacyjna(inValue);
            return retVal.setJednostkaOrganizacyjnaResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<setJednostkaOrganizacyjnaResponse1> ElektronicznyNadawca.setJednostkaOrganizacyjnaAsync(setJednostkaOrganizacyjnaRequest request)
        {
            return base.Channel.setJednostkaOrganizacyjnaAsync(request);
        }
        
        public System.Threading.Tasks.Task<setJednostkaOrganizacyjnaResponse1> setJednostkaOrganizacyjnaAsync(jednostkaOrganizacyjnaType[] setJednostkaOrganizacyjna)
        {
            setJednostkaOrganizacyjnaRequest inValue = new setJednostkaOrganizacyjnaRequest();
            inValue.setJednostkaOrganizacyjna = setJednostkaOrganizacyjna;
            return ((ElektronicznyNadawca)(this)).setJednostkaOrganizacyjnaAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getJednostkaOrganizacyjnaResponse1 ElektronicznyNadawca.getJednostkaOrganizacyjna(getJednostkaOrganizacyjnaRequest request)
        {
            return base.Channel.getJednostkaOrganizacyjna(request);
        }
        
        public getJednostkaOrganizacyjnaResponse getJednostkaOrganizacyjna(getJednostkaOrganizacyjna getJednostkaOrganizacyjna1)
        {
            getJednostkaOrganizacyjnaRequest inValue = new getJednostkaOrganizacyjnaRequest();
            inValue.getJednostkaOrganizacyjna = getJednostkaOrganizacyjna1;
            getJednostkaOrganizacyjnaResponse1 retVal = ((ElektronicznyNadawca)(this)).getJednostkaOrganizacyjna(inValue);
            return retVal.getJednostkaOrganizacyjnaResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getJednostkaOrganizacyjnaResponse1> ElektronicznyNadawca.getJednostkaOrganizacyjnaAsync(getJednostkaOrganizacyjnaRequest request)
        {
            return base.Channel.getJednostkaOrganizacyjnaAsync(request);
        }
        
        public System.Threading.Tasks.Task<getJednostkaOrganizacyjnaResponse1> getJednostkaOrganizacyjnaAsync(getJednostkaOrganizacyjna getJednostkaOrganizacyjna)
        {
            getJednostkaOrganizacyjnaRequest inValue = new getJednostkaOrganizacyjnaRequest();
            inValue.getJednostkaOrganizacyjna = getJednostkaOrganizacyjna;
            return ((ElektronicznyNadawca)(this)).getJednostkaOrganizacyjnaAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        createReturnDocumentsProfileResponse1 ElektronicznyNadawca.createReturnDocumentsProfile(createReturnDocumentsProfileRequest request)
        {
            return base.Channel.createReturnDocumentsProfile(request);
        }
        
        public createReturnDocumentsProfileResponse createReturnDocumentsProfile(createReturnDocumentsProfile createReturnDocumentsProfile1)
        {
            createReturnDocumentsProfileRequest inValue = new createReturnDocumentsProfileRequest();
            inValue.createReturnDocumentsProfile = createReturnDocumentsProfile1;
            createReturnDocumentsProfileResponse1 retVal = ((ElektronicznyNadawca)(this)).createReturnDocumentsProfile(inValue);
            return retVal.createReturnDocumentsProfileResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<createReturnDocumentsProfileResponse1> ElektronicznyNadawca.createReturnDocumentsProfileAsync(createReturnDocumentsProfileRequest request)
        {
            return base.Channel.createReturnDocumentsProfileAsync(request);
        }
        
        public System.Threading.Tasks.Task<createReturnDocumentsProfileResponse1> createReturnDocumentsProfileAsync(createReturnDocumentsProfile createReturnDocumentsProfile)
        {
            createReturnDocumentsProfileRequest inValue = new createReturnDocumentsProfileRequest();
            inValue.createReturnDocumentsProfile = createReturnDocumentsProfile;
            return ((ElektronicznyNadawca)(this)).createReturnDocumentsProfileAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        updateReturnDocumentsProfileResponse1 ElektronicznyNadawca.updateReturnDocumentsProfile(updateReturnDocumentsProfileRequest request)
        {
            return base.Channel.updateReturnDocumentsProfile(request);
        }
        
        public updateReturnDocumentsProfileResponse updateReturnDocumentsProfile(updateReturnDocumentsProfile updateReturnDocumentsProfile1)
        {
            updateReturnDocumentsProfileRequest inValue = new updateReturnDocumentsProfileRequest();
            inValue.updateReturnDocumentsProfile = updateReturnDocumentsProfile1;
            updateReturnDocumentsProfileResponse1 retVal = ((ElektronicznyNadawca)(this)).updateReturnDocumentsProfile(inValue);
            return retVal.updateReturnDocumentsProfileResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<updateReturnDocumentsProfileResponse1> ElektronicznyNadawca.updateReturnDocumentsProfileAsync(updateReturnDocumentsProfileRequest request)
        {
            return base.Channel.updateReturnDocumentsProfileAsync(request);
        }
        
        public System.Threading.Tasks.Task<updateReturnDocumentsProfileResponse1> updateReturnDocumentsProfileAsync(updateReturnDocumentsProfile updateReturnDocumentsProfile)
        {
            updateReturnDocumentsProfileRequest inValue = new updateReturnDocumentsProfileRequest();
            inValue.updateReturnDocumentsProfile = updateReturnDocumentsProfile;
            return ((ElektronicznyNadawca)(this)).updateReturnDocumentsProfileAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        deleteReturnDocumentsProfileResponse1 ElektronicznyNadawca.deleteReturnDocumentsProfile(deleteReturnDocumentsProfileRequest request)
        {
            return base.Channel.deleteReturnDocumentsProfile(request);
        }
        
        public deleteReturnDocumentsProfileResponse deleteReturnDocumentsProfile(deleteReturnDocumentsProfile deleteReturnDocumentsProfile1)
        {
            deleteReturnDocumentsProfileRequest inValue = new deleteReturnDocumentsProfileRequest();
            inValue.deleteReturnDocumentsProfile = deleteReturnDocumentsProfile1;
            deleteReturnDocumentsProfileResponse1 retVal = ((ElektronicznyNadawca)(this)).deleteReturnDocumentsProfile(inValue);
            return retVal.deleteReturnDocumentsProfileResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<deleteReturnDocumentsProfileResponse1> ElektronicznyNadawca.deleteReturnDocumentsProfileAsync(deleteReturnDocumentsProfileRequest request)
        {
            return base.Channel.deleteReturnDocumentsProfileAsync(request);
        }
        
        public System.Threading.Tasks.Task<deleteReturnDocumentsProfileResponse1> deleteReturnDocumentsProfileAsync(deleteReturnDocumentsProfile deleteReturnDocumentsProfile)
        {
            deleteReturnDocumentsProfileRequest inValue = new deleteReturnDocumentsProfileRequest();
            inValue.deleteReturnDocumentsProfile = deleteReturnDocumentsProfile;
            return ((ElektronicznyNadawca)(this)).deleteReturnDocumentsProfileAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getReturnDocumentsProfileListResponse1 ElektronicznyNadawca.getReturnDocumentsProfileList(getReturnDocumentsProfileListRequest request)
        {
            return base.Channel.getReturnDocumentsProfileList(request);
        }
        
        public getReturnDocumentsProfileListResponse getReturnDocumentsProfileList(getReturnDocumentsProfileList getReturnDocumentsProfileList1)
        {
            getReturnDocumentsProfileListRequest inValue = new getReturnDocumentsProfileListRequest();
            inValue.getReturnDocumentsProfileList = getReturnDocumentsProfileList1;
            getReturnDocumentsProfileListResponse1 retVal = ((ElektronicznyNadawca)(this)).getReturnDocumentsProfileList(inValue);
            return retVal.getReturnDocumentsProfileListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getReturnDocumentsProfileListResponse1> ElektronicznyNadawca.getReturnDocumentsProfileListAsync(getReturnDocumentsProfileListRequest request)
        {
            return base.Channel.getReturnDocumentsProfileListAsync(request);
        }
        
        public System.Threading.Tasks.Task<getReturnDocumentsProfileListResponse1> getReturnDocumentsProfileListAsync(getReturnDocumentsProfileList getReturnDocumentsProfileList)
        {
            getReturnDocumentsProfileListRequest inValue = new getReturnDocumentsProfileListRequest();
            inValue.getReturnDocumentsProfileList = getReturnDocumentsProfileList;
            return ((ElektronicznyNadawca)(this)).getReturnDocumentsProfileListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAdditionalActivitiesListResponse1 ElektronicznyNadawca.getAdditionalActivitiesList(getAdditionalActivitiesListRequest request)
        {
            return base.Channel.getAdditionalActivitiesList(request);
        }
        
        public getAdditionalActivitiesListResponse getAdditionalActivitiesList(getAdditionalActivitiesList getAdditionalActivitiesList1)
        {
            getAdditionalActivitiesListRequest inValue = new getAdditionalActivitiesListRequest();
            inValue.getAdditionalActivitiesList = getAdditionalActivitiesList1;
            getAdditionalActivitiesListResponse1 retVal = ((ElektronicznyNadawca)(this)).getAdditionalActivitiesList(inValue);
            return retVal.getAdditionalActivitiesListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getAdditionalActivitiesListResponse1> ElektronicznyNadawca.getAdditionalActivitiesListAsync(getAdditionalActivitiesListRequest request)
        {
            return base.Channel.getAdditionalActivitiesListAsync(request);
        }
        
        public System.Threading.Tasks.Task<getAdditionalActivitiesListResponse1> getAdditionalActivitiesListAsync(getAdditionalActivitiesList getAdditionalActivitiesList)
        {
            getAdditionalActivitiesListRequest inValue = new getAdditionalActivitiesListRequest();
            inValue.getAdditionalActivitiesList = getAdditionalActivitiesList;
            return ((ElektronicznyNadawca)(this)).getAdditionalActivitiesListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getChecklistTemplateListResponse1 ElektronicznyNadawca.getChecklistTemplateList(getChecklistTemplateListRequest request)
        {
            return base.Channel.getChecklistTemplateList(request);
        }
        
        public getChecklistTemplateListResponse getChecklistTemplateList(int[] getChecklistTemplateList1)
        {
            getChecklistTemplateListRequest inValue = new getChecklistTemplateListRequest();
            inValue.getChecklistTemplateList = getChecklistTemplateList1;
            getChecklistTemplateListResponse1 retVal = ((ElektronicznyNadawca)(this)).getChecklistTemplateList(inValue);
            return retVal.getChecklistTemplateListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getChecklistTemplateListResponse1> ElektronicznyNadawca.getChecklistTemplateListAsync(getChecklistTemplateListRequest request)
        {
            return base.Channel.getChecklistTemplateListAsync(request);
        }
        
        public System.Threading.Tasks.Task<getChecklistTemplateListResponse1> getChecklistTemplateListAsync(int[] getChecklistTemplateList)
        {
            getChecklistTemplateListRequest inValue = new getChecklistTemplateListRequest();
            inValue.getChecklistTemplateList = getChecklistTemplateList;
            return ((ElektronicznyNadawca)(this)).getChecklistTemplateListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getParcelContentListResponse1 ElektronicznyNadawca.getParcelContentList(getParcelContentListRequest request)
        {
            return base.Channel.getParcelContentList(request);
        }
        
        public getParcelContentListResponse getParcelContentList(getParcelContentList getParcelContentList1)
        {
            getParcelContentListRequest inValue = new getParcelContentListRequest();
            inValue.getParcelContentList = getParcelContentList1;
            getParcelContentListResponse1 retVal = ((ElektronicznyNadawca)(this)).getParcelContentList(inValue);
            return retVal.getParcelContentListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getParcelContentListResponse1> ElektronicznyNadawca.getParcelContentListAsync(getParcelContentListRequest request)
        {
            return base.Channel.getParcelContentListAsync(request);
        }
        
        public System.Threading.Tasks.Task<getParcelContentListResponse1> getParcelContentListAsync(getParcelContentList getParcelContentList)
        {
            getParcelContentListRequest inValue = new getParcelContentListRequest();
            inValue.getParcelContentList = getParcelContentList;
            return ((ElektronicznyNadawca)(this)).getParcelContentListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        createParcelContentResponse1 ElektronicznyNadawca.createParcelContent(createParcelContentRequest request)
        {
            return base.Channel.createParcelContent(request);
        }
        
        public createParcelContentResponse createParcelContent(parcelContentType[] createParcelContent1)
        {
            createParcelContentRequest inValue = new createParcelContentRequest();
            inValue.createParcelContent = createParcelContent1;
            createParcelContentResponse1 retVal = ((ElektronicznyNadawca)(this)).createParcelContent(inValue);
            return retVal.createParcelContentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<createParcelContentResponse1> ElektronicznyNadawca.createParcelContentAsync(createParcelContentRequest request)
        {
            return base.Channel.createParcelContentAsync(request);
        }
        
        public System.Threading.Tasks.Task<createParcelContentResponse1> createParcelContentAsync(parcelContentType[] createParcelContent)
        {
            createParcelContentRequest inValue = new createParcelContentRequest();
            inValue.createParcelContent = createParcelContent;
            return ((ElektronicznyNadawca)(this)).createParcelContentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        updateParcelContentResponse ElektronicznyNadawca.updateParcelContent(updateParcelContentRequest request)
        {
            return base.Channel.updateParcelContent(request);
        }
        
        public errorType[] updateParcelContent(parcelContentType[] updateParcelContent1)
        {
            updateParcelContentRequest inValue = new updateParcelContentRequest();
            inValue.updateParcelContent = updateParcelContent1;
            updateParcelContentResponse retVal = ((ElektronicznyNadawca)(this)).updateParcelContent(inValue);
            return retVal.updateParcelContentResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<updateParcelContentResponse> ElektronicznyNadawca.updateParcelContentAsync(updateParcelContentRequest request)
        {
            return base.Channel.updateParcelContentAsync(request);
        }
        
        public System.Threading.Tasks.Task<updateParcelContentResponse> updateParcelContentAsync(parcelContentType[] updateParcelContent)
        {
            updateParcelContentRequest inValue = new updateParcelContentRequest();
            inValue.updateParcelContent = updateParcelContent;
            return ((ElektronicznyNadawca)(this)).updateParcelContentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        deleteParcelContentResponse ElektronicznyNadawca.deleteParcelContent(deleteParcelContentRequest request)
        {
            return base.Channel.deleteParcelContent(request);
        }
        
        public errorType[] deleteParcelContent(parcelContentType[] deleteParcelContent1)
        {
            deleteParcelContentRequest inValue = new deleteParcelContentRequest();
            inValue.deleteParcelContent = deleteParcelContent1;
            deleteParcelContentResponse retVal = ((ElektronicznyNadawca)(this)).deleteParcelContent(inValue);
            return retVal.deleteParcelContentResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<deleteParcelContentResponse> ElektronicznyNadawca.deleteParcelContentAsync(deleteParcelContentRequest request)
        {
            return base.Channel.deleteParcelContentAsync(request);
        }
        
        public System.Threading.Tasks.Task<deleteParcelContentResponse> deleteParcelContentAsync(parcelContentType[] deleteParcelContent)
        {
            deleteParcelContentRequest inValue = new deleteParcelContentRequest();
            inValue.deleteParcelContent = deleteParcelContent;
            return ((ElektronicznyNadawca)(this)).deleteParcelContentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        createChecklistTemplateResponse1 ElektronicznyNadawca.createChecklistTemplate(createChecklistTemplateRequest request)
        {
            return base.Channel.createChecklistTemplate(request);
        }
        
        public createChecklistTemplateResponse createChecklistTemplate(checklistTemplateType[] createChecklistTemplate1)
        {
            createChecklistTemplateRequest inValue = new createChecklistTemplateRequest();
            inValue.createChecklistTemplate = createChecklistTemplate1;
            createChecklistTemplateResponse1 retVal = ((ElektronicznyNadawca)(this)).createChecklistTemplate(inValue);
            return retVal.createChecklistTemplateResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<createChecklistTemplateResponse1> ElektronicznyNadawca.createChecklistTemplateAsync(createChecklistTemplateRequest request)
        {
            return base.Channel.createChecklistTemplateAsync(request);
        }
        
        public System.Threading.Tasks.Task<createChecklistTemplateResponse1> createChecklistTemplateAsync(checklistTemplateType[] createChecklistTemplate)
        {
            createChecklistTemplateRequest inValue = new createChecklistTemplateRequest();
            inValue.createChecklistTemplate = createChecklistTemplate;
            return ((ElektronicznyNadawca)(this)).createChecklistTemplateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        updateChecklistTemplateResponse ElektronicznyNadawca.updateChecklistTemplate(updateChecklistTemplateRequest request)
        {
            return base.Channel.updateChecklistTemplate(request);
        }
        
        public errorType[] updateChecklistTemplate(checklistTemplateType[] updateChecklistTemplate1)
        {
            updateChecklistTemplateRequest inValue = new updateChecklistTemplateRequest();
            inValue.updateChecklistTemplate = updateChecklistTemplate1;
            updateChecklistTemplateResponse retVal = ((ElektronicznyNadawca)(this)).updateChecklistTemplate(inValue);
            return retVal.updateChecklistTemplateResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<updateChecklistTemplateResponse> ElektronicznyNadawca.updateChecklistTemplateAsync(updateChecklistTemplateRequest request)
        {
            return base.Channel.updateChecklistTemplateAsync(request);
        }
        
        public System.Threading.Tasks.Task<updateChecklistTemplateResponse> updateChecklistTemplateAsync(checklistTemplateType[] updateChecklistTemplate)
        {
            updateChecklistTemplateRequest inValue = new updateChecklistTemplateRequest();
            inValue.updateChecklistTemplate = updateChecklistTemplate;
            return ((ElektronicznyNadawca)(this)).updateChecklistTemplateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        deleteChecklistTemplateResponse ElektronicznyNadawca.deleteChecklistTemplate(deleteChecklistTemplateRequest request)
        {
            return base.Channel.deleteChecklistTemplate(request);
        }
        
        public errorType[] deleteChecklistTemplate(checklistTemplateType[] deleteChecklistTemplate1)
        {
            deleteChecklistTemplateRequest inValue = new deleteChecklistTemplateRequest();
            inValue.deleteChecklistTemplate = deleteChecklistTemplate1;
            deleteChecklistTemplateResponse retVal = ((ElektronicznyNadawca)(this)).deleteChecklistTemplate(inValue);
            return retVal.deleteChecklistTemplateResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<deleteChecklistTemplateResponse> ElektronicznyNadawca.deleteChecklistTemplateAsync(deleteChecklistTemplateRequest request)
        {
            return base.Channel.deleteChecklistTemplateAsync(request);
        }
        
        public System.Threading.Tasks.Task<deleteChecklistTemplateResponse> deleteChecklistTemplateAsync(checklistTemplateType[] deleteChecklistTemplate)
        {
            deleteChecklistTemplateRequest inValue = new deleteChecklistTemplateRequest();
            inValue.deleteChecklistTemplate = deleteChecklistTemplate;
            return ((ElektronicznyNadawca)(this)).deleteChecklistTemplateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        createShopEZwrotyResponse1 ElektronicznyNadawca.createShopEZwroty(createShopEZwrotyRequest request)
        {
            return base.Channel.createShopEZwroty(request);
        }
        
        public createShopEZwrotyResponse createShopEZwroty(createShopEZwroty createShopEZwroty1)
        {
            createShopEZwrotyRequest inValue = new createShopEZwrotyRequest();
            inValue.createShopEZwroty = createShopEZwroty1;
            createShopEZwrotyResponse1 retVal = ((ElektronicznyNadawca)(this)).createShopEZwroty(inValue);
            return retVal.createShopEZwrotyResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<createShopEZwrotyResponse1> ElektronicznyNadawca.createShopEZwrotyAsync(createShopEZwrotyRequest request)
        {
            return base.Channel.createShopEZwrotyAsync(request);
        }
        
        public System.Threading.Tasks.Task<createShopEZwrotyResponse1> createShopEZwrotyAsync(createShopEZwroty createShopEZwroty)
        {
            createShopEZwrotyRequest inValue = new createShopEZwrotyRequest();
            inValue.createShopEZwroty = createShopEZwroty;
            return ((ElektronicznyNadawca)(this)).createShopEZwrotyAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        deleteShopEZwrotyResponse ElektronicznyNadawca.deleteShopEZwroty(deleteShopEZwrotyRequest request)
        {
            return base.Channel.deleteShopEZwroty(request);
        }
        
        public errorType[] deleteShopEZwroty(deleteShopEZwroty deleteShopEZwroty1)
        {
            deleteShopEZwrotyRequest inValue = new deleteShopEZwrotyRequest();
            inValue.deleteShopEZwroty = deleteShopEZwroty1;
            deleteShopEZwrotyResponse retVal = ((ElektronicznyNadawca)(this)).deleteShopEZwroty(inValue);
            return retVal.deleteShopEZwrotyResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<deleteShopEZwrotyResponse> ElektronicznyNadawca.deleteShopEZwrotyAsync(deleteShopEZwrotyRequest request)
        {
            return base.Channel.deleteShopEZwrotyAsync(request);
        }
        
        public System.Threading.Tasks.Task<deleteShopEZwrotyResponse> deleteShopEZwrotyAsync(deleteShopEZwroty deleteShopEZwroty)
        {
            deleteShopEZwrotyRequest inValue = new deleteShopEZwrotyRequest();
            inValue.deleteShopEZwroty = deleteShopEZwroty;
            return ((ElektronicznyNadawca)(this)).deleteShopEZwrotyAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getShopEZwrotyListResponse ElektronicznyNadawca.getShopEZwrotyList(getShopEZwrotyListRequest request)
        {
            return base.Channel.getShopEZwrotyList(request);
        }
        
        public shopEZwrotyInfoType[] getShopEZwrotyList(getShopEZwrotyList getShopEZwrotyList1)
        {
            getShopEZwrotyListRequest inValue = new getShopEZwrotyListRequest();
            inValue.getShopEZwrotyList = getShopEZwrotyList1;
            getShopEZwrotyListResponse retVal = ((ElektronicznyNadawca)(this)).getShopEZwrotyList(inValue);
            return retVal.getShopEZwrotyListResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getShopEZwrotyListResponse> ElektronicznyNadawca.getShopEZwrotyListAsync(getShopEZwrotyListRequest request)
        {
            return base.Channel.getShopEZwrotyListAsync(request);
        }
        
        public System.Threading.Tasks.Task<getShopEZwrotyListResponse> getShopEZwrotyListAsync(getShopEZwrotyList getShopEZwrotyList)
        {
            getShopEZwrotyListRequest inValue = new getShopEZwrotyListRequest();
            inValue.getShopEZwrotyList = getShopEZwrotyList;
            return ((ElektronicznyNadawca)(this)).getShopEZwrotyListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getPrintForParcelResponse1 ElektronicznyNadawca.getPrintForParcel(getPrintForParcelRequest request)
        {
            return base.Channel.getPrintForParcel(request);
        }
        
        public getPrintForParcelResponse getPrintForParcel(getPrintForParcel getPrintForParcel1)
        {
            getPrintForParcelRequest inValue = new getPrintForParcelRequest();
            inValue.getPrintForParcel = getPrintForParcel1;
            getPrintForParcelResponse1 retVal = ((ElektronicznyNadawca)(this)).getPrintForParcel(inValue);
            return retVal.getPrintForParcelResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getPrintForParcelResponse1> ElektronicznyNadawca.getPrintForParcelAsync(getPrintForParcelRequest request)
        {
            return base.Channel.getPrintForParcelAsync(request);
        }
        
        public System.Threading.Tasks.Task<getPrintForParcelResponse1> getPrintForParcelAsync(getPrintForParcel getPrintForParcel)
        {
            getPrintForParcelRequest inValue = new getPrintForParcelRequest();
            inValue.getPrintForParcel = getPrintForParcel;
            return ((ElektronicznyNadawca)(this)).getPrintForParcelAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getLibrariesForLegalDepositsResponse ElektronicznyNadawca.getLibrariesForLegalDeposits(getLibrariesForLegalDepositsRequest request)
        {
            return base.Channel.getLibrariesForLegalDeposits(request);
        }
        
        public LibraryForLegalDepositType[] getLibrariesForLegalDeposits(getLibrariesForLegalDeposits getLibrariesForLegalDeposits1)
        {
            getLibrariesForLegalDepositsRequest inValue = new getLibrariesForLegalDepositsRequest();
            inValue.getLibrariesForLegalDeposits = getLibrariesForLegalDeposits1;
            getLibrariesForLegalDepositsResponse retVal = ((ElektronicznyNadawca)(this)).getLibrariesForLegalDeposits(inValue);
            return retVal.getLibrariesForLegalDepositsResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getLibrariesForLegalDepositsResponse> ElektronicznyNadawca.getLibrariesForLegalDepositsAsync(getLibrariesForLegalDepositsRequest request)
        {
            return base.Channel.getLibrariesForLegalDepositsAsync(request);
        }
        
        public System.Threading.Tasks.Task<getLibrariesForLegalDepositsResponse> getLibrariesForLegalDepositsAsync(getLibrariesForLegalDeposits getLibrariesForLegalDeposits)
        {
            getLibrariesForLegalDepositsRequest inValue = new getLibrariesForLegalDepositsRequest();
            inValue.getLibrariesForLegalDeposits = getLibrariesForLegalDeposits;
            return ((ElektronicznyNadawca)(this)).getLibrariesForLegalDepositsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        orderEasyReturnSolutionLabelResponse1 ElektronicznyNadawca.orderEasyReturnSolutionLabel(orderEasyReturnSolutionLabelRequest request)
        {
            return base.Channel.orderEasyReturnSolutionLabel(request);
        }
        
        public orderEasyReturnSolutionLabelResponse orderEasyReturnSolutionLabel(orderEasyReturnSolutionLabel orderEasyReturnSolutionLabel1)
        {
            orderEasyReturnSolutionLabelRequest inValue = new orderEasyReturnSolutionLabelRequest();
            inValue.orderEasyReturnSolutionLabel = orderEasyReturnSolutionLabel1;
            orderEasyReturnSolutionLabelResponse1 retVal = ((ElektronicznyNadawca)(this)).orderEasyReturnSolutionLabel(inValue);
            return retVal.orderEasyReturnSolutionLabelResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<orderEasyReturnSolutionLabelResponse1> ElektronicznyNadawca.orderEasyReturnSolutionLabelAsync(orderEasyReturnSolutionLabelRequest request)
        {
            return base.Channel.orderEasyReturnSolutionLabelAsync(request);
        }
        
        public System.Threading.Tasks.Task<orderEasyReturnSolutionLabelResponse1> orderEasyReturnSolutionLabelAsync(orderEasyReturnSolutionLabel orderEasyReturnSolutionLabel)
        {
            orderEasyReturnSolutionLabelRequest inValue = new orderEasyReturnSolutionLabelRequest();
            inValue.orderEasyReturnSolutionLabel = orderEasyReturnSolutionLabel;
            return ((ElektronicznyNadawca)(this)).orderEasyReturnSolutionLabelAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getPlacowkaPocztowaResponse ElektronicznyNadawca.getPlacowkaPocztowa(getPlacowkaPocztowaRequest request)
        {
            return base.Channel.getPlacowkaPocztowa(request);
        }
        
        public placowkaPocztowaType[] getPlacowkaPocztowa(int[] getPlacowkaPocztowa1)
        {
            getPlacowkaPocztowaRequest inValue = new getPlacowkaPocztowaRequest();
            inValue.getPlacowkaPocztowa = getPlacowkaPocztowa1;
            getPlacowkaPocztowaResponse retVal = ((ElektronicznyNadawca)(this)).getPlacowkaPocztowa(inValue);
            return retVal.getPlacowkaPocztowaResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getPlacowkaPocztowaResponse> ElektronicznyNadawca.getPlacowkaPocztowaAsync(getPlacowkaPocztowaRequest request)
        {
            return base.Channel.getPlacowkaPocztowaAsync(request);
        }
        
        public System.Threading.Tasks.Task<getPlacowkaPocztowaResponse> getPlacowkaPocztowaAsync(int[] getPlacowkaPocztowa)
        {
            getPlacowkaPocztowaRequest inValue = new getPlacowkaPocztowaRequest();
            inValue.getPlacowkaPocztowa = getPlacowkaPocztowa;
            return ((ElektronicznyNadawca)(this)).getPlacowkaPocztowaAsync(inValue);
        }
    }
}
