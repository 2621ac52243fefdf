namespace DorvaTor.External.Jas.ApiSoap
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://web.jasfgb.com.pl/")]
    internal partial class NewCargoRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int userID;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int shipmentID;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string packaging;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string packagingID;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int length;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public int width;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public int height;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public int weight;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public int quantity;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string remark;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public bool adr;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public int adrID;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string adrUN;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string adrClass;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public float adrQty;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public int Temp;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public bool setTemp;
    }
}
