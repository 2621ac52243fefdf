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
    [System.ServiceModel.MessageContractAttribute(WrapperName="adeLoginIntegrator", WrapperNamespace="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", IsWrapped=true)]
    public class adeLoginIntegratorRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=0)]
        public string user_name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=1)]
        public string user_password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=2)]
        public string integrator;
        
        public adeLoginIntegratorRequest() {
        }
        
        public adeLoginIntegratorRequest(string user_name, string user_password, string integrator) {
            this.user_name = user_name;
            this.user_password = user_password;
            this.integrator = integrator;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="adeLoginIntegratorResponse", WrapperNamespace="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", IsWrapped=true)]
    public class adeLoginIntegratorResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=0)]
        public cSession @return;
        
        public adeLoginIntegratorResponse() {
        }
        
        public adeLoginIntegratorResponse(cSession @return) {
            this.@return = @return;
        }
    }
}
#pragma warning restore
