namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class addShipmentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="addShipmentResponse", Namespace="http://e-nadawca.poczta-polska.pl", Order=0)]
        public addShipmentResponseItemType[] addShipmentResponse1;
        
        public addShipmentResponse() {
        }
        
        public addShipmentResponse(addShipmentResponseItemType[] addShipmentResponse1) {
            this.addShipmentResponse1 = addShipmentResponse1;
        }
    }
}
