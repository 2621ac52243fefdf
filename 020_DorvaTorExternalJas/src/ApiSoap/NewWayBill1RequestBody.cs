namespace DorvaTor.External.Jas.ApiSoap
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://web.jasfgb.com.pl/")]
    internal partial class NewWayBill1RequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int userID;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int addresseeID;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string sendDate;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string sendHour;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string deliveryDate;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string deliveryHour;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string goodsKind;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public double cashOnGoods;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public double declareValue;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string bank;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string IBAN;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public bool palletReturn;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public int palletValue;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public bool wayBillReturn;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public bool documentReturn;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string remark;
    }
}
