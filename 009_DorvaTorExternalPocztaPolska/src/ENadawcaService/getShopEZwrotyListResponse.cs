namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getShopEZwrotyListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getShopEZwrotyListResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public shopEZwrotyInfoType[] getShopEZwrotyListResponse1;
        
        public getShopEZwrotyListResponse() {
        }
        
        public getShopEZwrotyListResponse(shopEZwrotyInfoType[] getShopEZwrotyListResponse1) {
            this.getShopEZwrotyListResponse1 = getShopEZwrotyListResponse1;
        }
    }
}
