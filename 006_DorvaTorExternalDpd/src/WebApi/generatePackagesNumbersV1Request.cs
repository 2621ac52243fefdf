#pragma warning disable 1591

namespace DorvaTor.External.Dpd.WebApi {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="generatePackagesNumbersV1", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public class generatePackagesNumbersV1Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dpdservices.dpd.com.pl/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("openUMLV1", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public packageOpenUMLV1[] openUMLV1;
        
        public generatePackagesNumbersV1Request() {
        }
        
        public generatePackagesNumbersV1Request(packageOpenUMLV1[] openUMLV1) {
            this.openUMLV1 = openUMLV1;
        }
    }
}

#pragma warning restore 1591
