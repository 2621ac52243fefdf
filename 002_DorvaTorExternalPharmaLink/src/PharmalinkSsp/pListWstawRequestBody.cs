namespace DorvaTor.External.PharmaLink.PharmalinkSsp {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://ws.ssp.cestum.com/")]
    public partial class pListWstawRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string NUMER;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public int ID_NADAWCA;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public int ID_ODBIORCA;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public int ID_KONRTAHENT_DOSTAWA;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public int ID_PLATNIK;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string UWAGI_DOSTAWA;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string TOWAR;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public int KI_0;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public int KI_1;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public int KI_2;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public int KI_3;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public int KI_4;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public int LI_1;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public int LI_2;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public int LI_3;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public int LI_4;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public int PI_1;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public int PI_2;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public int PI_3;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public int PI_4;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=20)]
        public int OPAKOWANIE_IZO_NAD;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public int OPAKOWANIE_ZWR_URT_S;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public int OPAKOWANIE_ZWR_URT_M;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=23)]
        public int OPAKOWANIE_ZWR_URT_L;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=24)]
        public int ZWROT_DOK;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=25)]
        public int ILOSC_DOK;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=26)]
        public int ZWROT_PALET;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=27)]
        public int SM;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=28)]
        public int UBEZPIECZENIE;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=29)]
        public string WARTOSC;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=30)]
        public string KWOTA_FRACHT;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=31)]
        public string KWOTA_POBR;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=32)]
        public string GODZ_DOST;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=33)]
        public int TEMPERATURA_PRZEWOZU;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=34)]
        public string UWAGI;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=35)]
        public string DATA_NADANIA;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=36)]
        public string MPK;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=37)]
        public string POBR_USL_TRANSPORT;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=38)]
        public string LOGIN;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=39)]
        public string HASLO;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=40)]
        public string L_NUMER_LIST;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=41)]
        public string REJESTRATOR;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=42)]
        public string WAGA;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=43)]
        public string SENT_NUMER;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=44)]
        public string SENT_KLUCZ_PRZEWOZNIKA;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=45)]
        public int PI_0;
        
        public pListWstawRequestBody() {
        }
        
        public pListWstawRequestBody(string NUMER, int ID_NADAWCA, int ID_ODBIORCA, int ID_KONRTAHENT_DOSTAWA, int ID_PLATNIK, string UWAGI_DOSTAWA, string TOWAR, int KI_0, int KI_1, int KI_2, int KI_3, int KI_4, int LI_1, int LI_2, int LI_3, int LI_4, int PI_1, int PI_2, int PI_3, int PI_4, int OPAKOWANIE_IZO_NAD, int OPAKOWANIE_ZWR_URT_S, int OPAKOWANIE_ZWR_URT_M, int OPAKOWANIE_ZWR_URT_L, int ZWROT_DOK, int ILOSC_DOK, int ZWROT_PALET, int SM, int UBEZPIECZENIE, string WARTOSC, string KWOTA_FRACHT, string KWOTA_POBR, string GODZ_DOST, int TEMPERATURA_PRZEWOZU, string UWAGI, string DATA_NADANIA, string MPK, string POBR_USL_TRANSPORT, string LOGIN, string HASLO, string L_NUMER_LIST, string REJESTRATOR, string WAGA, string SENT_NUMER, string SENT_KLUCZ_PRZEWOZNIKA, int PI_0) {
            this.NUMER = NUMER;
            this.ID_NADAWCA = ID_NADAWCA;
            this.ID_ODBIORCA = ID_ODBIORCA;
            this.ID_KONRTAHENT_DOSTAWA = ID_KONRTAHENT_DOSTAWA;
            this.ID_PLATNIK = ID_PLATNIK;
            this.UWAGI_DOSTAWA = UWAGI_DOSTAWA;
            this.TOWAR = TOWAR;
            this.KI_0 = KI_0;
            this.KI_1 = KI_1;
            this.KI_2 = KI_2;
            this.KI_3 = KI_3;
            this.KI_4 = KI_4;
            this.LI_1 = LI_1;
            this.LI_2 = LI_2;
            this.LI_3 = LI_3;
            this.LI_4 = LI_4;
            this.PI_1 = PI_1;
            this.PI_2 = PI_2;
            this.PI_3 = PI_3;
            this.PI_4 = PI_4;
            this.OPAKOWANIE_IZO_NAD = OPAKOWANIE_IZO_NAD;
            this.OPAKOWANIE_ZWR_URT_S = OPAKOWANIE_ZWR_URT_S;
            this.OPAKOWANIE_ZWR_URT_M = OPAKOWANIE_ZWR_URT_M;
            this.OPAKOWANIE_ZWR_URT_L = OPAKOWANIE_ZWR_URT_L;
            this.ZWROT_DOK = ZWROT_DOK;
            this.ILOSC_DOK = ILOSC_DOK;
            this.ZWROT_PALET = ZWROT_PALET;
            this.SM = SM;
            this.UBEZPIECZENIE = UBEZPIECZENIE;
            this.WARTOSC = WARTOSC;
            this.KWOTA_FRACHT = KWOTA_FRACHT;
            this.KWOTA_POBR = KWOTA_POBR;
            this.GODZ_DOST = GODZ_DOST;
            this.TEMPERATURA_PRZEWOZU = TEMPERATURA_PRZEWOZU;
            this.UWAGI = UWAGI;
            this.DATA_NADANIA = DATA_NADANIA;
            this.MPK = MPK;
            this.POBR_USL_TRANSPORT = POBR_USL_TRANSPORT;
            this.LOGIN = LOGIN;
            this.HASLO = HASLO;
            this.L_NUMER_LIST = L_NUMER_LIST;
            this.REJESTRATOR = REJESTRATOR;
            this.WAGA = WAGA;
            this.SENT_NUMER = SENT_NUMER;
            this.SENT_KLUCZ_PRZEWOZNIKA = SENT_KLUCZ_PRZEWOZNIKA;
            this.PI_0 = PI_0;
        }
    }
}
