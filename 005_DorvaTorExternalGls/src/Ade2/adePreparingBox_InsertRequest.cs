#pragma warning disable
namespace DorvaTor.External.Gls.Ade2 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="adePreparingBox_Insert", WrapperNamespace="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", IsWrapped=true)]
    public class adePreparingBox_InsertRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=0)]
        public string session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=1)]
        public cConsign consign_prep_data;
        
        public adePreparingBox_InsertRequest() {
        }
        
        public adePreparingBox_InsertRequest(string session, cConsign consign_prep_data) {
            this.session = session;
            this.consign_prep_data = consign_prep_data;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="adePreparingBox_InsertResponse", WrapperNamespace="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", IsWrapped=true)]
    public class adePreparingBox_InsertResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=0)]
        public cID @return;
        
        public adePreparingBox_InsertResponse() {
        }
        
        public adePreparingBox_InsertResponse(cID @return) {
            this.@return = @return;
        }
    }
}
#pragma warning restore
