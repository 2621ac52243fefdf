namespace DorvaTor.External.PharmaLink.PharmalinkSsp {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://ws.ssp.cestum.com/")]
    public partial class pHLRowsCountRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string P_CO;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string LOGIN;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string HASLO;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string PARAMETRY;
        
        public pHLRowsCountRequestBody() {
        }
        
        public pHLRowsCountRequestBody(string P_CO, string LOGIN, string HASLO, string PARAMETRY) {
            this.P_CO = P_CO;
            this.LOGIN = LOGIN;
            this.HASLO = HASLO;
            this.PARAMETRY = PARAMETRY;
        }
    }
}
