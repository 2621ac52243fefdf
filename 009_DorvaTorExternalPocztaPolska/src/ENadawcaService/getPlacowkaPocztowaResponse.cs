namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getPlacowkaPocztowaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getPlacowkaPocztowaResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public placowkaPocztowaType[] getPlacowkaPocztowaResponse1;
        
        public getPlacowkaPocztowaResponse() {
        }
        
        public getPlacowkaPocztowaResponse(placowkaPocztowaType[] getPlacowkaPocztowaResponse1) {
            this.getPlacowkaPocztowaResponse1 = getPlacowkaPocztowaResponse1;
        }
    }
}
