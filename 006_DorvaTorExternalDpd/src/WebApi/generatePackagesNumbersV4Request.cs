#pragma warning disable 1591

namespace DorvaTor.External.Dpd.WebApi {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="generatePackagesNumbersV4", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public class generatePackagesNumbersV4Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dpdservices.dpd.com.pl/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("openUMLFeV3", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public packageOpenUMLFeV3[] openUMLFeV3;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dpdservices.dpd.com.pl/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public pkgNumsGenerationPolicyV1 pkgNumsGenerationPolicyV1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dpdservices.dpd.com.pl/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string langCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dpdservices.dpd.com.pl/", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public authDataV1 authDataV1;
        
        public generatePackagesNumbersV4Request() {
        }
        
        public generatePackagesNumbersV4Request(packageOpenUMLFeV3[] openUMLFeV3, pkgNumsGenerationPolicyV1 pkgNumsGenerationPolicyV1, string langCode, authDataV1 authDataV1) {
            this.openUMLFeV3 = openUMLFeV3;
            this.pkgNumsGenerationPolicyV1 = pkgNumsGenerationPolicyV1;
            this.langCode = langCode;
            this.authDataV1 = authDataV1;
        }
    }
}

#pragma warning restore 1591
