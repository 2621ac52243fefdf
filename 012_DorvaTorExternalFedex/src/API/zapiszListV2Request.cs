#pragma warning disable 1591

namespace DorvaTor.External.Fedex.API {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="zapiszListV2", WrapperNamespace="http://poland.fedex.com/fdsWs/", IsWrapped=true)]
    public class zapiszListV2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://poland.fedex.com/fdsWs/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accessCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://poland.fedex.com/fdsWs/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public listV2 shipmentV2;
        
        public zapiszListV2Request() {
        }
        
        public zapiszListV2Request(string accessCode, listV2 shipmentV2) {
            this.accessCode = accessCode;
            this.shipmentV2 = shipmentV2;
        }
    }
}

#pragma warning restore 1591
