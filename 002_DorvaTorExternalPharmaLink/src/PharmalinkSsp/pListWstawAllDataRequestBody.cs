namespace DorvaTor.External.PharmaLink.PharmalinkSsp {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://ws.ssp.cestum.com/")]
    public partial class pListWstawAllDataRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string NUMER;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string ID_NADAWCA;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string NADAWCA_NAZWA;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string NADAWCA_SKROT_NAZWY;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string NADAWCA_KOD_POCZTOWY;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string NADAWCA_MIEJSCOWOSC;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string NADAWCA_ULICA;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string NADAWCA_KRAJ;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string NADAWCA_KOD_OBCY;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string NADAWCA_TELEFON;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string NADAWCA_NIP;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string ID_ODBIORCA;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string ODBIORCA_NAZWA;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string ODBIORCA_SKROT_NAZWY;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string ODBIORCA_KOD_POCZTOWY;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string ODBIORCA_MIEJSCOWOSC;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string ODBIORCA_ULICA;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string ODBIORCA_KRAJ;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string ODBIORCA_KOD_OBCY;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string ODBIORCA_TELEFON;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=20)]
        public string ODBIORCA_NIP;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public string ID_KONRTAHENT_DOSTAWA;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public string KONRTAHENT_DOSTAWA_NAZWA;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=23)]
        public string KONRTAHENT_DOSTAWA_SKROT_NAZWY;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=24)]
        public string KONRTAHENT_DOSTAWA_KOD_POCZTOWY;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=25)]
        public string KONRTAHENT_DOSTAWA_MIEJSCOWOSC;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=26)]
        public string KONRTAHENT_DOSTAWA_ULICA;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=27)]
        public string KONRTAHENT_DOSTAWA_KRAJ;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=28)]
        public string KONRTAHENT_DOSTAWA_KOD_OBCY;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=29)]
        public string KONRTAHENT_DOSTAWA_TELEFON;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=30)]
        public string KONRTAHENT_DOSTAWA_NIP;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=31)]
        public string ID_PLATNIK;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=32)]
        public string PLATNIK_NAZWA;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=33)]
        public string PLATNIK_SKROT_NAZWY;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=34)]
        public string PLATNIK_KOD_POCZTOWY;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=35)]
        public string PLATNIK_MIEJSCOWOSC;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=36)]
        public string PLATNIK_ULICA;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=37)]
        public string PLATNIK_KRAJ;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=38)]
        public string PLATNIK_KOD_OBCY;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=39)]
        public string PLATNIK_TELEFON;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=40)]
        public string PLATNIK_NIP;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=41)]
        public string UWAGI_DOSTAWA;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=42)]
        public string TOWAR;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=43)]
        public int KI_0;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=44)]
        public int KI_1;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=45)]
        public int KI_2;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=46)]
        public int KI_3;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=47)]
        public int KI_4;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=48)]
        public int LI_1;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=49)]
        public int LI_2;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=50)]
        public int LI_3;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=51)]
        public int LI_4;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=52)]
        public int PI_1;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=53)]
        public int PI_2;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=54)]
        public int PI_3;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=55)]
        public int PI_4;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=56)]
        public int OPAKOWANIE_IZO_NAD;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=57)]
        public int OPAKOWANIE_ZWR_URT_S;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=58)]
        public int OPAKOWANIE_ZWR_URT_M;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=59)]
        public int OPAKOWANIE_ZWR_URT_L;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=60)]
        public int ZWROT_DOK;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=61)]
        public int ILOSC_DOK;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=62)]
        public int ZWROT_PALET;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=63)]
        public int SM;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=64)]
        public int UBEZPIECZENIE;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=65)]
        public string WARTOSC;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=66)]
        public string KWOTA_FRACHT;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=67)]
        public string KWOTA_POBR;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=68)]
        public string GODZ_DOST;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=69)]
        public int TEMPERATURA_PRZEWOZU;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=70)]
        public string UWAGI;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=71)]
        public string DATA_NADANIA;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=72)]
        public string MPK;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=73)]
        public string POBR_USL_TRANSPORT;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=74)]
        public string LOGIN;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=75)]
        public string HASLO;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=76)]
        public string L_NUMER_LIST;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=77)]
        public string REJESTRATOR;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=78)]
        public string WAGA;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=79)]
        public string SENT_NUMER;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=80)]
        public string SENT_KLUCZ_PRZEWOZNIKA;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=81)]
        public string POJEMNIKI;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=82)]
        public string PRE_EMAIL;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=83)]
        public string PRE_SMS;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=84)]
        public string GODZ_DOST_EMAIL;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=85)]
        public string EMAIL_STATUS;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=86)]
        public string EMAIL_POTW_WPL;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=87)]
        public string UWAGA_NA_ETYKIECIE_PACZKI;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=88)]
        public string DOKUMENTY;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=89)]
        public int PI_0;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=90)]
        public int WLNK;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=91)]
        public int PALZW;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=92)]
        public int PALEU;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=93)]
        public int PIN_POTWIERDZENIE;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=94)]
        public string PIN_TELEFON;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=95)]
        public string PIN_MAIL;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=96)]
        public string TYP;
        
        public pListWstawAllDataRequestBody() {
        }
        
        public pListWstawAllDataRequestBody(string NUMER, string ID_NADAWCA, string NADAWCA_NAZWA, string NADAWCA_SKROT_NAZWY, string NADAWCA_KOD_POCZTOWY, string NADAWCA_MIEJSCOWOSC, string NADAWCA_ULICA, string NADAWCA_KRAJ, string NADAWCA_KOD_OBCY, string NADAWCA_TELEFON, string NADAWCA_NIP, string ID_ODBIORCA, string ODBIORCA_NAZWA, string ODBIORCA_SKROT_NAZWY, string ODBIORCA_KOD_POCZTOWY, string ODBIORCA_MIEJSCOWOSC, string ODBIORCA_ULICA, string ODBIORCA_KRAJ, string ODBIORCA_KOD_OBCY, string ODBIORCA_TELEFON, string ODBIORCA_NIP, string ID_KONRTAHENT_DOSTAWA, string KONRTAHENT_DOSTAWA_NAZWA, string KONRTAHENT_DOSTAWA_SKROT_NAZWY, string KONRTAHENT_DOSTAWA_KOD_POCZTOWY, string KONRTAHENT_DOSTAWA_MIEJSCOWOSC, string KONRTAHENT_DOSTAWA_ULICA, string KONRTAHENT_DOSTAWA_KRAJ, string KONRTAHENT_DOSTAWA_KOD_OBCY, string KONRTAHENT_DOSTAWA_TELEFON, string KONRTAHENT_DOSTAWA_NIP, string ID_PLATNIK, string PLATNIK_NAZWA, string PLATNIK_SKROT_NAZWY, string PLATNIK_KOD_POCZTOWY, string PLATNIK_MIEJSCOWOSC, string PLATNIK_ULICA, string PLATNIK_KRAJ, string PLATNIK_KOD_OBCY, string PLATNIK_TELEFON, string PLATNIK_NIP, string UWAGI_DOSTAWA, string TOWAR, int KI_0, int KI_1, int KI_2, int KI_3, int KI_4, int LI_1, int LI_2, int LI_3, int LI_4, int PI_1, int PI_2, int PI_3, int PI_4, int OPAKOWANIE_IZO_NAD, int OPAKOWANIE_ZWR_URT_S, int OPAKOWANIE_ZWR_URT_M, int OPAKOWANIE_ZWR_URT_L, int ZWROT_DOK, int ILOSC_DOK, int ZWROT_PALET, int SM, int UBEZPIECZENIE, string WARTOSC, string KWOTA_FRACHT, string KWOTA_POBR, string GODZ_DOST, int TEMPERATURA_PRZEWOZU, string UWAGI, string DATA_NADANIA, string MPK, string POBR_USL_TRANSPORT, string LOGIN, string HASLO, string L_NUMER_LIST, string REJESTRATOR, string WAGA, string SENT_NUMER, string SENT_KLUCZ_PRZEWOZNIKA, string POJEMNIKI, string PRE_EMAIL, string PRE_SMS, string GODZ_DOST_EMAIL, string EMAIL_STATUS, string EMAIL_POTW_WPL, string UWAGA_NA_ETYKIECIE_PACZKI, string DOKUMENTY, int PI_0, int WLNK, int PALZW, int PALEU, int PIN_POTWIERDZENIE, string PIN_TELEFON, string PIN_MAIL, string TYP) {
            this.NUMER = NUMER;
            this.ID_NADAWCA = ID_NADAWCA;
            this.NADAWCA_NAZWA = NADAWCA_NAZWA;
            this.NADAWCA_SKROT_NAZWY = NADAWCA_SKROT_NAZWY;
            this.NADAWCA_KOD_POCZTOWY = NADAWCA_KOD_POCZTOWY;
            this.NADAWCA_MIEJSCOWOSC = NADAWCA_MIEJSCOWOSC;
            this.NADAWCA_ULICA = NADAWCA_ULICA;
            this.NADAWCA_KRAJ = NADAWCA_KRAJ;
            this.NADAWCA_KOD_OBCY = NADAWCA_KOD_OBCY;
            this.NADAWCA_TELEFON = NADAWCA_TELEFON;
            this.NADAWCA_NIP = NADAWCA_NIP;
            this.ID_ODBIORCA = ID_ODBIORCA;
            this.ODBIORCA_NAZWA = ODBIORCA_NAZWA;
            this.ODBIORCA_SKROT_NAZWY = ODBIORCA_SKROT_NAZWY;
            this.ODBIORCA_KOD_POCZTOWY = ODBIORCA_KOD_POCZTOWY;
            this.ODBIORCA_MIEJSCOWOSC = ODBIORCA_MIEJSCOWOSC;
            this.ODBIORCA_ULICA = ODBIORCA_ULICA;
            this.ODBIORCA_KRAJ = ODBIORCA_KRAJ;
            this.ODBIORCA_KOD_OBCY = ODBIORCA_KOD_OBCY;
            this.ODBIORCA_TELEFON = ODBIORCA_TELEFON;
            this.ODBIORCA_NIP = ODBIORCA_NIP;
            this.ID_KONRTAHENT_DOSTAWA = ID_KONRTAHENT_DOSTAWA;
            this.KONRTAHENT_DOSTAWA_NAZWA = KONRTAHENT_DOSTAWA_NAZWA;
            this.KONRTAHENT_DOSTAWA_SKROT_NAZWY = KONRTAHENT_DOSTAWA_SKROT_NAZWY;
            this.KONRTAHENT_DOSTAWA_KOD_POCZTOWY = KONRTAHENT_DOSTAWA_KOD_POCZTOWY;
            this.KONRTAHENT_DOSTAWA_MIEJSCOWOSC = KONRTAHENT_DOSTAWA_MIEJSCOWOSC;
            this.KONRTAHENT_DOSTAWA_ULICA = KONRTAHENT_DOSTAWA_ULICA;
            this.KONRTAHENT_DOSTAWA_KRAJ = KONRTAHENT_DOSTAWA_KRAJ;
            this.KONRTAHENT_DOSTAWA_KOD_OBCY = KONRTAHENT_DOSTAWA_KOD_OBCY;
            this.KONRTAHENT_DOSTAWA_TELEFON = KONRTAHENT_DOSTAWA_TELEFON;
            this.KONRTAHENT_DOSTAWA_NIP = KONRTAHENT_DOSTAWA_NIP;
            this.ID_PLATNIK = ID_PLATNIK;
            this.PLATNIK_NAZWA = PLATNIK_NAZWA;
            this.PLATNIK_SKROT_NAZWY = PLATNIK_SKROT_NAZWY;
            this.PLATNIK_KOD_POCZTOWY = PLATNIK_KOD_POCZTOWY;
            this.PLATNIK_MIEJSCOWOSC = PLATNIK_MIEJSCOWOSC;
            this.PLATNIK_ULICA = PLATNIK_ULICA;
            this.PLATNIK_KRAJ = PLATNIK_KRAJ;
            this.PLATNIK_KOD_OBCY = PLATNIK_KOD_OBCY;
            this.PLATNIK_TELEFON = PLATNIK_TELEFON;
            this.PLATNIK_NIP = PLATNIK_NIP;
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
            this.POJEMNIKI = POJEMNIKI;
            this.PRE_EMAIL = PRE_EMAIL;
            this.PRE_SMS = PRE_SMS;
            this.GODZ_DOST_EMAIL = GODZ_DOST_EMAIL;
            this.EMAIL_STATUS = EMAIL_STATUS;
            this.EMAIL_POTW_WPL = EMAIL_POTW_WPL;
            this.UWAGA_NA_ETYKIECIE_PACZKI = UWAGA_NA_ETYKIECIE_PACZKI;
            this.DOKUMENTY = DOKUMENTY;
            this.PI_0 = PI_0;
            this.WLNK = WLNK;
            this.PALZW = PALZW;
            this.PALEU = PALEU;
            this.PIN_POTWIERDZENIE = PIN_POTWIERDZENIE;
            this.PIN_TELEFON = PIN_TELEFON;
            this.PIN_MAIL = PIN_MAIL;
            this.TYP = TYP;
        }
    }
}
