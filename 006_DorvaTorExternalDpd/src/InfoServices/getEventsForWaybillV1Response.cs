#pragma warning disable 1591

namespace DorvaTor.External.Dpd.InfoServices {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getEventsForWaybillV1Response", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public class getEventsForWaybillV1Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dpdservices.dpd.com.pl/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public customerEventsResponseV3 @return;
        
        public getEventsForWaybillV1Response() {
        }
        
        public getEventsForWaybillV1Response(customerEventsResponseV3 @return) {
            this.@return = @return;
        }
    }
}

#pragma warning restore 1591
