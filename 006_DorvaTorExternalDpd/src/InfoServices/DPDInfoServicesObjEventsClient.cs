#pragma warning disable 1591

namespace DorvaTor.External.Dpd.InfoServices {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DPDInfoServicesObjEventsClient : System.ServiceModel.ClientBase<DPDInfoServicesObjEvents>, DPDInfoServicesObjEvents {
        
        public DPDInfoServicesObjEventsClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getEventsForWaybillV1Response DPDInfoServicesObjEvents.getEventsForWaybillV1(getEventsForWaybillV1Request request) {
            return base.Channel.getEventsForWaybillV1(request);
        }
        
        public customerEventsResponseV3 getEventsForWaybillV1(string waybill, eventsSelectTypeEnum eventsSelectType, string language, authDataV1 authDataV1) {
            getEventsForWaybillV1Request inValue = new getEventsForWaybillV1Request();
            inValue.waybill = waybill;
            inValue.eventsSelectType = eventsSelectType;
            inValue.language = language;
            inValue.authDataV1 = authDataV1;
            getEventsForWaybillV1Response retVal = ((DPDInfoServicesObjEvents)(this)).getEventsForWaybillV1(inValue);
            return retVal.@return;
        }
    }
}

#pragma warning restore 1591
