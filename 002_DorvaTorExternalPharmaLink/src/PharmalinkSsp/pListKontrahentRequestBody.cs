namespace DorvaTor.External.PharmaLink.PharmalinkSsp {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://ws.ssp.cestum.com/")]
    public partial class pListKontrahentRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public int ID;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string NAZWA;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string SKROT_NAZWY;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string KOD_POCZTOWY;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string MIEJSCOWOSC;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string ULICA;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string KRAJ;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string KOD_OBCY;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string TELEFON;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string LOGIN;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string HASLO;
        
        public pListKontrahentRequestBody() {
        }
        
        public pListKontrahentRequestBody(int ID, string NAZWA, string SKROT_NAZWY, string KOD_POCZTOWY, string MIEJSCOWOSC, string ULICA, string KRAJ, string KOD_OBCY, string TELEFON, string LOGIN, string HASLO) {
            this.ID = ID;
            this.NAZWA = NAZWA;
            this.SKROT_NAZWY = SKROT_NAZWY;
            this.KOD_POCZTOWY = KOD_POCZTOWY;
            this.MIEJSCOWOSC = MIEJSCOWOSC;
            this.ULICA = ULICA;
            this.KRAJ = KRAJ;
            this.KOD_OBCY = KOD_OBCY;
            this.TELEFON = TELEFON;
            this.LOGIN = LOGIN;
            this.HASLO = HASLO;
        }
    }
}
