namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getEZDOListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getEZDOListResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public EZDOPakietType[] getEZDOListResponse1;
        
        public getEZDOListResponse() {
        }
        
        public getEZDOListResponse(EZDOPakietType[] getEZDOListResponse1) {
            this.getEZDOListResponse1 = getEZDOListResponse1;
        }
    }
}
