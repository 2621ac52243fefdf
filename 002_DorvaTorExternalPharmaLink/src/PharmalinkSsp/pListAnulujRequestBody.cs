namespace DorvaTor.External.PharmaLink.PharmalinkSsp {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://ws.ssp.cestum.com/")]
    public partial class pListAnulujRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string NUMER;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string LOGIN;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string HASLO;
        
        public pListAnulujRequestBody() {
        }
        
        public pListAnulujRequestBody(string NUMER, string LOGIN, string HASLO) {
            this.NUMER = NUMER;
            this.LOGIN = LOGIN;
            this.HASLO = HASLO;
        }
    }
}
