namespace DorvaTor.External.Jas.ApiSoap
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://web.jasfgb.com.pl/")]
    internal partial class NewWayBillRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int userID;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int freightPay;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int otherLoadPlaceID;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int addresseeID;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int otherUnloadPlaceID;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string sendDate;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string sendHour;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string deliveryDate;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string deliveryHour;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string goodsKind;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public double cashOnGoods;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public double declareValue;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string bank;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string IBAN;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public bool palletReturn;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public int palletValue;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public bool wayBillReturn;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public bool documentReturn;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string remark;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public bool duty;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public int customOfficeID;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public string dutyZone;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public string remarkBeforDuty;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=23)]
        public string remarkAfterDuty;
    }
}
