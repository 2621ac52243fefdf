namespace DorvaTor.External.Jas.ApiSoap
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://web.jasfgb.com.pl/")]
    internal partial class AddAdrToCargoRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int cargoID;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int adrID;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int packingQty;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string packingType;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public decimal adrQty;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string technicalName;
    }
}
