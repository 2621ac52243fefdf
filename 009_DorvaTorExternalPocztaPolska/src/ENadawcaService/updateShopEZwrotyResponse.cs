namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class updateShopEZwrotyResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="updateShopEZwrotyResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public errorType[] updateShopEZwrotyResponse1;
        
        public updateShopEZwrotyResponse() {
        }
        
        public updateShopEZwrotyResponse(errorType[] updateShopEZwrotyResponse1) {
            this.updateShopEZwrotyResponse1 = updateShopEZwrotyResponse1;
        }
    }
}
