#pragma warning disable 1591

namespace DorvaTor.External.Dpd.WebApi {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="generateProtocolV1", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public class generateProtocolV1Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dpdservices.dpd.com.pl/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public dpdServicesParamsV1 dpdServicesParamsV1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dpdservices.dpd.com.pl/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public outputDocFormatDSPEnumV1 outputDocFormatV1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dpdservices.dpd.com.pl/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public outputDocPageFormatDSPEnumV1 outputDocPageFormatV1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dpdservices.dpd.com.pl/", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public authDataV1 authDataV1;
        
        public generateProtocolV1Request() {
        }
        
        public generateProtocolV1Request(dpdServicesParamsV1 dpdServicesParamsV1, outputDocFormatDSPEnumV1 outputDocFormatV1, outputDocPageFormatDSPEnumV1 outputDocPageFormatV1, authDataV1 authDataV1) {
            this.dpdServicesParamsV1 = dpdServicesParamsV1;
            this.outputDocFormatV1 = outputDocFormatV1;
            this.outputDocPageFormatV1 = outputDocPageFormatV1;
            this.authDataV1 = authDataV1;
        }
    }
}

#pragma warning restore 1591
