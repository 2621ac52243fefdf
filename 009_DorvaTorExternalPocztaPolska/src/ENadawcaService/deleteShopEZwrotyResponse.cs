namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class deleteShopEZwrotyResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="deleteShopEZwrotyResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public errorType[] deleteShopEZwrotyResponse1;
        
        public deleteShopEZwrotyResponse() {
        }
        
        public deleteShopEZwrotyResponse(errorType[] deleteShopEZwrotyResponse1) {
            this.deleteShopEZwrotyResponse1 = deleteShopEZwrotyResponse1;
        }
    }
}
