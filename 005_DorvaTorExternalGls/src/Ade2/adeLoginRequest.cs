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
    [System.ServiceModel.MessageContractAttribute(WrapperName="adeLogin", WrapperNamespace="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", IsWrapped=true)]
    public class adeLoginRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=0)]
        public string user_name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=1)]
        public string user_password;
        
        public adeLoginRequest() {
        }
        
        public adeLoginRequest(string user_name, string user_password) {
            this.user_name = user_name;
            this.user_password = user_password;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="adeLoginResponse", WrapperNamespace="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", IsWrapped=true)]
    public class adeLoginResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=0)]
        public cSession @return;
        
        public adeLoginResponse() {
        }
        
        public adeLoginResponse(cSession @return) {
            this.@return = @return;
        }
    }
}
#pragma warning restore
