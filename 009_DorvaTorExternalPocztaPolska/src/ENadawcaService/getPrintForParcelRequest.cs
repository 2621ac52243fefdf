namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getPrintForParcelRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public getPrintForParcel getPrintForParcel;
        
        public getPrintForParcelRequest() {
        }
        
        public getPrintForParcelRequest(getPrintForParcel getPrintForParcel) {
            this.getPrintForParcel = getPrintForParcel;
        }
    }
}
