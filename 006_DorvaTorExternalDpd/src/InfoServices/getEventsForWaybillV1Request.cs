#pragma warning disable 1591

namespace DorvaTor.External.Dpd.InfoServices {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getEventsForWaybillV1", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public class getEventsForWaybillV1Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dpdservices.dpd.com.pl/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string waybill;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dpdservices.dpd.com.pl/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public eventsSelectTypeEnum eventsSelectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dpdservices.dpd.com.pl/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string language;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dpdservices.dpd.com.pl/", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public authDataV1 authDataV1;
        
        public getEventsForWaybillV1Request() {
        }
        
        public getEventsForWaybillV1Request(string waybill, eventsSelectTypeEnum eventsSelectType, string language, authDataV1 authDataV1) {
            this.waybill = waybill;
            this.eventsSelectType = eventsSelectType;
            this.language = language;
            this.authDataV1 = authDataV1;
        }
    }
}

#pragma warning restore 1591
