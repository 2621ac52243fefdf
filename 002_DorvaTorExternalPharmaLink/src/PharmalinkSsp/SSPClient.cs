namespace DorvaTor.External.PharmaLink.PharmalinkSsp {
    using System.ServiceModel;
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SSPClient : System.ServiceModel.ClientBase<SSP>, SSP {
        
        public SSPClient() {
        }
        
        public SSPClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SSPClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SSPClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SSPClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        pListStatusResponse SSP.pListStatus(pListStatusRequest request) {
            return base.Channel.pListStatus(request);
        }
        
        public string pListStatus(string NUMER, string LOGIN, string HASLO) {
            pListStatusRequest inValue = new pListStatusRequest();
            inValue.Body = new pListStatusRequestBody();
            inValue.Body.NUMER = NUMER;
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            pListStatusResponse retVal = ((SSP)(this)).pListStatus(inValue);
            return retVal.Body.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<pListStatusResponse> SSP.pListStatusAsync(pListStatusRequest request) {
            return base.Channel.pListStatusAsync(request);
        }
        
        public System.Threading.Tasks.Task<pListStatusResponse> pListStatusAsync(string NUMER, string LOGIN, string HASLO) {
            pListStatusRequest inValue = new pListStatusRequest();
            inValue.Body = new pListStatusRequestBody();
            inValue.Body.NUMER = NUMER;
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            return ((SSP)(this)).pListStatusAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        pListStatus2Response SSP.pListStatus2(pListStatus2Request request) {
            return base.Channel.pListStatus2(request);
        }
        
        public string pListStatus2(string LOGIN, string HASLO, string NUMER) {
            pListStatus2Request inValue = new pListStatus2Request();
            inValue.Body = new pListStatus2RequestBody();
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            inValue.Body.NUMER = NUMER;
            pListStatus2Response retVal = ((SSP)(this)).pListStatus2(inValue);
            return retVal.Body.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<pListStatus2Response> SSP.pListStatus2Async(pListStatus2Request request) {
            return base.Channel.pListStatus2Async(request);
        }
        
        public System.Threading.Tasks.Task<pListStatus2Response> pListStatus2Async(string LOGIN, string HASLO, string NUMER) {
            pListStatus2Request inValue = new pListStatus2Request();
            inValue.Body = new pListStatus2RequestBody();
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            inValue.Body.NUMER = NUMER;
            return ((SSP)(this)).pListStatus2Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        pListTrasyResponse SSP.pListTrasy(pListTrasyRequest request) {
            return base.Channel.pListTrasy(request);
        }
        
        public string pListTrasy(string LOGIN, string HASLO, string FORMAT, string DATA_OD) {
            pListTrasyRequest inValue = new pListTrasyRequest();
            inValue.Body = new pListTrasyRequestBody();
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            inValue.Body.FORMAT = FORMAT;
            inValue.Body.DATA_OD = DATA_OD;
            pListTrasyResponse retVal = ((SSP)(this)).pListTrasy(inValue);
            return retVal.Body.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<pListTrasyResponse> SSP.pListTrasyAsync(pListTrasyRequest request) {
            return base.Channel.pListTrasyAsync(request);
        }
        
        public System.Threading.Tasks.Task<pListTrasyResponse> pListTrasyAsync(string LOGIN, string HASLO, string FORMAT, string DATA_OD) {
            pListTrasyRequest inValue = new pListTrasyRequest();
            inValue.Body = new pListTrasyRequestBody();
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            inValue.Body.FORMAT = FORMAT;
            inValue.Body.DATA_OD = DATA_OD;
            return ((SSP)(this)).pListTrasyAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        pListWstawResponse SSP.pListWstaw(pListWstawRequest request) {
            return base.Channel.pListWstaw(request);
        }
        
        public string pListWstaw(string NUMER, int ID_NADAWCA, int ID_ODBIORCA, int ID_KONRTAHENT_DOSTAWA, int ID_PLATNIK, string UWAGI_DOSTAWA, string TOWAR, int KI_0, int KI_1, int KI_2, int KI_3, int KI_4, int LI_1, int LI_2, int LI_3, int LI_4, int PI_1, int PI_2, int PI_3, int PI_4, int OPAKOWANIE_IZO_NAD, int OPAKOWANIE_ZWR_URT_S, int OPAKOWANIE_ZWR_URT_M, int OPAKOWANIE_ZWR_URT_L, int ZWROT_DOK, int ILOSC_DOK, int ZWROT_PALET, int SM, int UBEZPIECZENIE, string WARTOSC, string KWOTA_FRACHT, string KWOTA_POBR, string GODZ_DOST, int TEMPERATURA_PRZEWOZU, string UWAGI, string DATA_NADANIA, string MPK, string POBR_USL_TRANSPORT, string LOGIN, string HASLO, string L_NUMER_LIST, string REJESTRATOR, string WAGA, string SENT_NUMER, string SENT_KLUCZ_PRZEWOZNIKA, int PI_0) {
            pListWstawRequest inValue = new pListWstawRequest();
            inValue.Body = new pListWstawRequestBody();
            inValue.Body.NUMER = NUMER;
            inValue.Body.ID_NADAWCA = ID_NADAWCA;
            inValue.Body.ID_ODBIORCA = ID_ODBIORCA;
            inValue.Body.ID_KONRTAHENT_DOSTAWA = ID_KONRTAHENT_DOSTAWA;
            inValue.Body.ID_PLATNIK = ID_PLATNIK;
            inValue.Body.UWAGI_DOSTAWA = UWAGI_DOSTAWA;
            inValue.Body.TOWAR = TOWAR;
            inValue.Body.KI_0 = KI_0;
            inValue.Body.KI_1 = KI_1;
            inValue.Body.KI_2 = KI_2;
            inValue.Body.KI_3 = KI_3;
            inValue.Body.KI_4 = KI_4;
            inValue.Body.LI_1 = LI_1;
            inValue.Body.LI_2 = LI_2;
            inValue.Body.LI_3 = LI_3;
            inValue.Body.LI_4 = LI_4;
            inValue.Body.PI_1 = PI_1;
            inValue.Body.PI_2 = PI_2;
            inValue.Body.PI_3 = PI_3;
            inValue.Body.PI_4 = PI_4;
            inValue.Body.OPAKOWANIE_IZO_NAD = OPAKOWANIE_IZO_NAD;
            inValue.Body.OPAKOWANIE_ZWR_URT_S = OPAKOWANIE_ZWR_URT_S;
            inValue.Body.OPAKOWANIE_ZWR_URT_M = OPAKOWANIE_ZWR_URT_M;
            inValue.Body.OPAKOWANIE_ZWR_URT_L = OPAKOWANIE_ZWR_URT_L;
            inValue.Body.ZWROT_DOK = ZWROT_DOK;
            inValue.Body.ILOSC_DOK = ILOSC_DOK;
            inValue.Body.ZWROT_PALET = ZWROT_PALET;
            inValue.Body.SM = SM;
            inValue.Body.UBEZPIECZENIE = UBEZPIECZENIE;
            inValue.Body.WARTOSC = WARTOSC;
            inValue.Body.KWOTA_FRACHT = KWOTA_FRACHT;
            inValue.Body.KWOTA_POBR = KWOTA_POBR;
            inValue.Body.GODZ_DOST = GODZ_DOST;
            inValue.Body.TEMPERATURA_PRZEWOZU = TEMPERATURA_PRZEWOZU;
            inValue.Body.UWAGI = UWAGI;
            inValue.Body.DATA_NADANIA = DATA_NADANIA;
            inValue.Body.MPK = MPK;
            inValue.Body.POBR_USL_TRANSPORT = POBR_USL_TRANSPORT;
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            inValue.Body.L_NUMER_LIST = L_NUMER_LIST;
            inValue.Body.REJESTRATOR = REJESTRATOR;
            inValue.Body.WAGA = WAGA;
            inValue.Body.SENT_NUMER = SENT_NUMER;
            inValue.Body.SENT_KLUCZ_PRZEWOZNIKA = SENT_KLUCZ_PRZEWOZNIKA;
            inValue.Body.PI_0 = PI_0;
            pListWstawResponse retVal = ((SSP)(this)).pListWstaw(inValue);
            return retVal.Body.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<pListWstawResponse> SSP.pListWstawAsync(pListWstawRequest request) {
            return base.Channel.pListWstawAsync(request);
        }
        
        public System.Threading.Tasks.Task<pListWstawResponse> pListWstawAsync(string NUMER, int ID_NADAWCA, int ID_ODBIORCA, int ID_KONRTAHENT_DOSTAWA, int ID_PLATNIK, string UWAGI_DOSTAWA, string TOWAR, int KI_0, int KI_1, int KI_2, int KI_3, int KI_4, int LI_1, int LI_2, int LI_3, int LI_4, int PI_1, int PI_2, int PI_3, int PI_4, int OPAKOWANIE_IZO_NAD, int OPAKOWANIE_ZWR_URT_S, int OPAKOWANIE_ZWR_URT_M, int OPAKOWANIE_ZWR_URT_L, int ZWROT_DOK, int ILOSC_DOK, int ZWROT_PALET, int SM, int UBEZPIECZENIE, string WARTOSC, string KWOTA_FRACHT, string KWOTA_POBR, string GODZ_DOST, int TEMPERATURA_PRZEWOZU, string UWAGI, string DATA_NADANIA, string MPK, string POBR_USL_TRANSPORT, string LOGIN, string HASLO, string L_NUMER_LIST, string REJESTRATOR, string WAGA, string SENT_NUMER, string SENT_KLUCZ_PRZEWOZNIKA, int PI_0) {
            pListWstawRequest inValue = new pListWstawRequest();
            inValue.Body = new pListWstawRequestBody();
            inValue.Body.NUMER = NUMER;
            inValue.Body.ID_NADAWCA = ID_NADAWCA;
            inValue.Body.ID_ODBIORCA = ID_ODBIORCA;
            inValue.Body.ID_KONRTAHENT_DOSTAWA = ID_KONRTAHENT_DOSTAWA;
            inValue.Body.ID_PLATNIK = ID_PLATNIK;
            inValue.Body.UWAGI_DOSTAWA = UWAGI_DOSTAWA;
            inValue.Body.TOWAR = TOWAR;
            inValue.Body.KI_0 = KI_0;
            inValue.Body.KI_1 = KI_1;
            inValue.Body.KI_2 = KI_2;
            inValue.Body.KI_3 = KI_3;
            inValue.Body.KI_4 = KI_4;
            inValue.Body.LI_1 = LI_1;
            inValue.Body.LI_2 = LI_2;
            inValue.Body.LI_3 = LI_3;
            inValue.Body.LI_4 = LI_4;
            inValue.Body.PI_1 = PI_1;
            inValue.Body.PI_2 = PI_2;
            inValue.Body.PI_3 = PI_3;
            inValue.Body.PI_4 = PI_4;
            inValue.Body.OPAKOWANIE_IZO_NAD = OPAKOWANIE_IZO_NAD;
            inValue.Body.OPAKOWANIE_ZWR_URT_S = OPAKOWANIE_ZWR_URT_S;
            inValue.Body.OPAKOWANIE_ZWR_URT_M = OPAKOWANIE_ZWR_URT_M;
            inValue.Body.OPAKOWANIE_ZWR_URT_L = OPAKOWANIE_ZWR_URT_L;
            inValue.Body.ZWROT_DOK = ZWROT_DOK;
            inValue.Body.ILOSC_DOK = ILOSC_DOK;
            inValue.Body.ZWROT_PALET = ZWROT_PALET;
            inValue.Body.SM = SM;
            inValue.Body.UBEZPIECZENIE = UBEZPIECZENIE;
            inValue.Body.WARTOSC = WARTOSC;
            inValue.Body.KWOTA_FRACHT = KWOTA_FRACHT;
            inValue.Body.KWOTA_POBR = KWOTA_POBR;
            inValue.Body.GODZ_DOST = GODZ_DOST;
            inValue.Body.TEMPERATURA_PRZEWOZU = TEMPERATURA_PRZEWOZU;
            inValue.Body.UWAGI = UWAGI;
            inValue.Body.DATA_NADANIA = DATA_NADANIA;
            inValue.Body.MPK = MPK;
            inValue.Body.POBR_USL_TRANSPORT = POBR_USL_TRANSPORT;
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            inValue.Body.L_NUMER_LIST = L_NUMER_LIST;
            inValue.Body.REJESTRATOR = REJESTRATOR;
            inValue.Body.WAGA = WAGA;
            inValue.Body.SENT_NUMER = SENT_NUMER;
            inValue.Body.SENT_KLUCZ_PRZEWOZNIKA = SENT_KLUCZ_PRZEWOZNIKA;
            inValue.Body.PI_0 = PI_0;
            return ((SSP)(this)).pListWstawAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        pLoginAllResponse SSP.pLoginAll(pLoginAllRequest request) {
            return base.Channel.pLoginAll(request);
        }
        
        public string pLoginAll(string LOGIN, string HASLO) {
            pLoginAllRequest inValue = new pLoginAllRequest();
            inValue.Body = new pLoginAllRequestBody();
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            pLoginAllResponse retVal = ((SSP)(this)).pLoginAll(inValue);
            return retVal.Body.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<pLoginAllResponse> SSP.pLoginAllAsync(pLoginAllRequest request) {
            return base.Channel.pLoginAllAsync(request);
        }
        
        public System.Threading.Tasks.Task<pLoginAllResponse> pLoginAllAsync(string LOGIN, string HASLO) {
            pLoginAllRequest inValue = new pLoginAllRequest();
            inValue.Body = new pLoginAllRequestBody();
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            return ((SSP)(this)).pLoginAllAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        pTestPhlResponse SSP.pTestPhl(pTestPhlRequest request) {
            return base.Channel.pTestPhl(request);
        }
        
        public string pTestPhl(string PARAMETR) {
            pTestPhlRequest inValue = new pTestPhlRequest();
            inValue.Body = new pTestPhlRequestBody();
            inValue.Body.PARAMETR = PARAMETR;
            pTestPhlResponse retVal = ((SSP)(this)).pTestPhl(inValue);
            return retVal.Body.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<pTestPhlResponse> SSP.pTestPhlAsync(pTestPhlRequest request) {
            return base.Channel.pTestPhlAsync(request);
        }
        
        public System.Threading.Tasks.Task<pTestPhlResponse> pTestPhlAsync(string PARAMETR) {
            pTestPhlRequest inValue = new pTestPhlRequest();
            inValue.Body = new pTestPhlRequestBody();
            inValue.Body.PARAMETR = PARAMETR;
            return ((SSP)(this)).pTestPhlAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        pListDajWydrukResponse SSP.pListDajWydruk(pListDajWydrukRequest request) {
            return base.Channel.pListDajWydruk(request);
        }
        
        public string pListDajWydruk(string NUMER, string LOGIN, string HASLO, string TYP_WYDRUKU) {
            pListDajWydrukRequest inValue = new pListDajWydrukRequest();
            inValue.Body = new pListDajWydrukRequestBody();
            inValue.Body.NUMER = NUMER;
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            inValue.Body.TYP_WYDRUKU = TYP_WYDRUKU;
            pListDajWydrukResponse retVal = ((SSP)(this)).pListDajWydruk(inValue);
            return retVal.Body.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<pListDajWydrukResponse> SSP.pListDajWydrukAsync(pListDajWydrukRequest request) {
            return base.Channel.pListDajWydrukAsync(request);
        }
        
        public System.Threading.Tasks.Task<pListDajWydrukResponse> pListDajWydrukAsync(string NUMER, string LOGIN, string HASLO, string TYP_WYDRUKU) {
            pListDajWydrukRequest inValue = new pListDajWydrukRequest();
            inValue.Body = new pListDajWydrukRequestBody();
            inValue.Body.NUMER = NUMER;
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            inValue.Body.TYP_WYDRUKU = TYP_WYDRUKU;
            return ((SSP)(this)).pListDajWydrukAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        pCreateCLResponse SSP.pCreateCL(pCreateCLRequest request) {
            return base.Channel.pCreateCL(request);
        }
        
        public string pCreateCL(string LOGIN, string HASLO, string PARAMETRY) {
            pCreateCLRequest inValue = new pCreateCLRequest();
            inValue.Body = new pCreateCLRequestBody();
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            inValue.Body.PARAMETRY = PARAMETRY;
            pCreateCLResponse retVal = ((SSP)(this)).pCreateCL(inValue);
            return retVal.Body.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<pCreateCLResponse> SSP.pCreateCLAsync(pCreateCLRequest request) {
            return base.Channel.pCreateCLAsync(request);
        }
        
        public System.Threading.Tasks.Task<pCreateCLResponse> pCreateCLAsync(string LOGIN, string HASLO, string PARAMETRY) {
            pCreateCLRequest inValue = new pCreateCLRequest();
            inValue.Body = new pCreateCLRequestBody();
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            inValue.Body.PARAMETRY = PARAMETRY;
            return ((SSP)(this)).pCreateCLAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        pListWstawAllDataResponse SSP.pListWstawAllData(pListWstawAllDataRequest request) {
            return base.Channel.pListWstawAllData(request);
        }
        
        public string pListWstawAllData(string NUMER, string ID_NADAWCA, string NADAWCA_NAZWA, string NADAWCA_SKROT_NAZWY, string NADAWCA_KOD_POCZTOWY, string NADAWCA_MIEJSCOWOSC, string NADAWCA_ULICA, string NADAWCA_KRAJ, string NADAWCA_KOD_OBCY, string NADAWCA_TELEFON, string NADAWCA_NIP, string ID_ODBIORCA, string ODBIORCA_NAZWA, string ODBIORCA_SKROT_NAZWY, string ODBIORCA_KOD_POCZTOWY, string ODBIORCA_MIEJSCOWOSC, string ODBIORCA_ULICA, string ODBIORCA_KRAJ, string ODBIORCA_KOD_OBCY, string ODBIORCA_TELEFON, string ODBIORCA_NIP, string ID_KONRTAHENT_DOSTAWA, string KONRTAHENT_DOSTAWA_NAZWA, string KONRTAHENT_DOSTAWA_SKROT_NAZWY, string KONRTAHENT_DOSTAWA_KOD_POCZTOWY, string KONRTAHENT_DOSTAWA_MIEJSCOWOSC, string KONRTAHENT_DOSTAWA_ULICA, string KONRTAHENT_DOSTAWA_KRAJ, string KONRTAHENT_DOSTAWA_KOD_OBCY, string KONRTAHENT_DOSTAWA_TELEFON, string KONRTAHENT_DOSTAWA_NIP, string ID_PLATNIK, string PLATNIK_NAZWA, string PLATNIK_SKROT_NAZWY, string PLATNIK_KOD_POCZTOWY, string PLATNIK_MIEJSCOWOSC, string PLATNIK_ULICA, string PLATNIK_KRAJ, string PLATNIK_KOD_OBCY, string PLATNIK_TELEFON, string PLATNIK_NIP, string UWAGI_DOSTAWA, string TOWAR, int KI_0, int KI_1, int KI_2, int KI_3, int KI_4, int LI_1, int LI_2, int LI_3, int LI_4, int PI_1, int PI_2, int PI_3, int PI_4, int OPAKOWANIE_IZO_NAD, int OPAKOWANIE_ZWR_URT_S, int OPAKOWANIE_ZWR_URT_M, int OPAKOWANIE_ZWR_URT_L, int ZWROT_DOK, int ILOSC_DOK, int ZWROT_PALET, int SM, int UBEZPIECZENIE, string WARTOSC, string KWOTA_FRACHT, string KWOTA_POBR, string GODZ_DOST, int TEMPERATURA_PRZEWOZU, string UWAGI, string DATA_NADANIA, string MPK, string POBR_USL_TRANSPORT, string LOGIN, string HASLO, string L_NUMER_LIST, string REJESTRATOR, string WAGA, string SENT_NUMER, string SENT_KLUCZ_PRZEWOZNIKA, string POJEMNIKI, string PRE_EMAIL, string PRE_SMS, string GODZ_DOST_EMAIL, string EMAIL_STATUS, string EMAIL_POTW_WPL, string UWAGA_NA_ETYKIECIE_PACZKI, string DOKUMENTY, int PI_0, int WLNK, int PALZW, int PALEU, int PIN_POTWIERDZENIE, string PIN_TELEFON, string PIN_MAIL, string TYP) {
            pListWstawAllDataRequest inValue = new pListWstawAllDataRequest();
            inValue.Body = new pListWstawAllDataRequestBody();
            inValue.Body.NUMER = NUMER;
            inValue.Body.ID_NADAWCA = ID_NADAWCA;
            inValue.Body.NADAWCA_NAZWA = NADAWCA_NAZWA;
            inValue.Body.NADAWCA_SKROT_NAZWY = NADAWCA_SKROT_NAZWY;
            inValue.Body.NADAWCA_KOD_POCZTOWY = NADAWCA_KOD_POCZTOWY;
            inValue.Body.NADAWCA_MIEJSCOWOSC = NADAWCA_MIEJSCOWOSC;
            inValue.Body.NADAWCA_ULICA = NADAWCA_ULICA;
            inValue.Body.NADAWCA_KRAJ = NADAWCA_KRAJ;
            inValue.Body.NADAWCA_KOD_OBCY = NADAWCA_KOD_OBCY;
            inValue.Body.NADAWCA_TELEFON = NADAWCA_TELEFON;
            inValue.Body.NADAWCA_NIP = NADAWCA_NIP;
            inValue.Body.ID_ODBIORCA = ID_ODBIORCA;
            inValue.Body.ODBIORCA_NAZWA = ODBIORCA_NAZWA;
            inValue.Body.ODBIORCA_SKROT_NAZWY = ODBIORCA_SKROT_NAZWY;
            inValue.Body.ODBIORCA_KOD_POCZTOWY = ODBIORCA_KOD_POCZTOWY;
            inValue.Body.ODBIORCA_MIEJSCOWOSC = ODBIORCA_MIEJSCOWOSC;
            inValue.Body.ODBIORCA_ULICA = ODBIORCA_ULICA;
            inValue.Body.ODBIORCA_KRAJ = ODBIORCA_KRAJ;
            inValue.Body.ODBIORCA_KOD_OBCY = ODBIORCA_KOD_OBCY;
            inValue.Body.ODBIORCA_TELEFON = ODBIORCA_TELEFON;
            inValue.Body.ODBIORCA_NIP = ODBIORCA_NIP;
            inValue.Body.ID_KONRTAHENT_DOSTAWA = ID_KONRTAHENT_DOSTAWA;
            inValue.Body.KONRTAHENT_DOSTAWA_NAZWA = KONRTAHENT_DOSTAWA_NAZWA;
            inValue.Body.KONRTAHENT_DOSTAWA_SKROT_NAZWY = KONRTAHENT_DOSTAWA_SKROT_NAZWY;
            inValue.Body.KONRTAHENT_DOSTAWA_KOD_POCZTOWY = KONRTAHENT_DOSTAWA_KOD_POCZTOWY;
            inValue.Body.KONRTAHENT_DOSTAWA_MIEJSCOWOSC = KONRTAHENT_DOSTAWA_MIEJSCOWOSC;
            inValue.Body.KONRTAHENT_DOSTAWA_ULICA = KONRTAHENT_DOSTAWA_ULICA;
            inValue.Body.KONRTAHENT_DOSTAWA_KRAJ = KONRTAHENT_DOSTAWA_KRAJ;
            inValue.Body.KONRTAHENT_DOSTAWA_KOD_OBCY = KONRTAHENT_DOSTAWA_KOD_OBCY;
            inValue.Body.KONRTAHENT_DOSTAWA_TELEFON = KONRTAHENT_DOSTAWA_TELEFON;
            inValue.Body.KONRTAHENT_DOSTAWA_NIP = KONRTAHENT_DOSTAWA_NIP;
            inValue.Body.ID_PLATNIK = ID_PLATNIK;
            inValue.Body.PLATNIK_NAZWA = PLATNIK_NAZWA;
            inValue.Body.PLATNIK_SKROT_NAZWY = PLATNIK_SKROT_NAZWY;
            inValue.Body.PLATNIK_KOD_POCZTOWY = PLATNIK_KOD_POCZTOWY;
            inValue.Body.PLATNIK_MIEJSCOWOSC = PLATNIK_MIEJSCOWOSC;
            inValue.Body.PLATNIK_ULICA = PLATNIK_ULICA;
            inValue.Body.PLATNIK_KRAJ = PLATNIK_KRAJ;
            inValue.Body.PLATNIK_KOD_OBCY = PLATNIK_KOD_OBCY;
            inValue.Body.PLATNIK_TELEFON = PLATNIK_TELEFON;
            inValue.Body.PLATNIK_NIP = PLATNIK_NIP;
            inValue.Body.UWAGI_DOSTAWA = UWAGI_DOSTAWA;
            inValue.Body.TOWAR = TOWAR;
            inValue.Body.KI_0 = KI_0;
            inValue.Body.KI_1 = KI_1;
            inValue.Body.KI_2 = KI_2;
            inValue.Body.KI_3 = KI_3;
            inValue.Body.KI_4 = KI_4;
            inValue.Body.LI_1 = LI_1;
            inValue.Body.LI_2 = LI_2;
            inValue.Body.LI_3 = LI_3;
            inValue.Body.LI_4 = LI_4;
            inValue.Body.PI_1 = PI_1;
            inValue.Body.PI_2 = PI_2;
            inValue.Body.PI_3 = PI_3;
            inValue.Body.PI_4 = PI_4;
            inValue.Body.OPAKOWANIE_IZO_NAD = OPAKOWANIE_IZO_NAD;
            inValue.Body.OPAKOWANIE_ZWR_URT_S = OPAKOWANIE_ZWR_URT_S;
            inValue.Body.OPAKOWANIE_ZWR_URT_M = OPAKOWANIE_ZWR_URT_M;
            inValue.Body.OPAKOWANIE_ZWR_URT_L = OPAKOWANIE_ZWR_URT_L;
            inValue.Body.ZWROT_DOK = ZWROT_DOK;
            inValue.Body.ILOSC_DOK = ILOSC_DOK;
            inValue.Body.ZWROT_PALET = ZWROT_PALET;
            inValue.Body.SM = SM;
            inValue.Body.UBEZPIECZENIE = UBEZPIECZENIE;
            inValue.Body.WARTOSC = WARTOSC;
            inValue.Body.KWOTA_FRACHT = KWOTA_FRACHT;
            inValue.Body.KWOTA_POBR = KWOTA_POBR;
            inValue.Body.GODZ_DOST = GODZ_DOST;
            inValue.Body.TEMPERATURA_PRZEWOZU = TEMPERATURA_PRZEWOZU;
            inValue.Body.UWAGI = UWAGI;
            inValue.Body.DATA_NADANIA = DATA_NADANIA;
            inValue.Body.MPK = MPK;
            inValue.Body.POBR_USL_TRANSPORT = POBR_USL_TRANSPORT;
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            inValue.Body.L_NUMER_LIST = L_NUMER_LIST;
            inValue.Body.REJESTRATOR = REJESTRATOR;
            inValue.Body.WAGA = WAGA;
            inValue.Body.SENT_NUMER = SENT_NUMER;
            inValue.Body.SENT_KLUCZ_PRZEWOZNIKA = SENT_KLUCZ_PRZEWOZNIKA;
            inValue.Body.POJEMNIKI = POJEMNIKI;
            inValue.Body.PRE_EMAIL = PRE_EMAIL;
            inValue.Body.PRE_SMS = PRE_SMS;
            inValue.Body.GODZ_DOST_EMAIL = GODZ_DOST_EMAIL;
            inValue.Body.EMAIL_STATUS = EMAIL_STATUS;
            inValue.Body.EMAIL_POTW_WPL = EMAIL_POTW_WPL;
            inValue.Body.UWAGA_NA_ETYKIECIE_PACZKI = UWAGA_NA_ETYKIECIE_PACZKI;
            inValue.Body.DOKUMENTY = DOKUMENTY;
            inValue.Body.PI_0 = PI_0;
            inValue.Body.WLNK = WLNK;
            inValue.Body.PALZW = PALZW;
            inValue.Body.PALEU = PALEU;
            inValue.Body.PIN_POTWIERDZENIE = PIN_POTWIERDZENIE;
            inValue.Body.PIN_TELEFON = PIN_TELEFON;
            inValue.Body.PIN_MAIL = PIN_MAIL;
            inValue.Body.TYP = TYP;
            pListWstawAllDataResponse retVal = ((SSP)(this)).pListWstawAllData(inValue);
            return retVal.Body.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<pListWstawAllDataResponse> SSP.pListWstawAllDataAsync(pListWstawAllDataRequest request) {
            return base.Channel.pListWstawAllDataAsync(request);
        }
        
        public System.Threading.Tasks.Task<pListWstawAllDataResponse> pListWstawAllDataAsync(string NUMER, string ID_NADAWCA, string NADAWCA_NAZWA, string NADAWCA_SKROT_NAZWY, string NADAWCA_KOD_POCZTOWY, string NADAWCA_MIEJSCOWOSC, string NADAWCA_ULICA, string NADAWCA_KRAJ, string NADAWCA_KOD_OBCY, string NADAWCA_TELEFON, string NADAWCA_NIP, string ID_ODBIORCA, string ODBIORCA_NAZWA, string ODBIORCA_SKROT_NAZWY, string ODBIORCA_KOD_POCZTOWY, string ODBIORCA_MIEJSCOWOSC, string ODBIORCA_ULICA, string ODBIORCA_KRAJ, string ODBIORCA_KOD_OBCY, string ODBIORCA_TELEFON, string ODBIORCA_NIP, string ID_KONRTAHENT_DOSTAWA, string KONRTAHENT_DOSTAWA_NAZWA, string KONRTAHENT_DOSTAWA_SKROT_NAZWY, string KONRTAHENT_DOSTAWA_KOD_POCZTOWY, string KONRTAHENT_DOSTAWA_MIEJSCOWOSC, string KONRTAHENT_DOSTAWA_ULICA, string KONRTAHENT_DOSTAWA_KRAJ, string KONRTAHENT_DOSTAWA_KOD_OBCY, string KONRTAHENT_DOSTAWA_TELEFON, string KONRTAHENT_DOSTAWA_NIP, string ID_PLATNIK, string PLATNIK_NAZWA, string PLATNIK_SKROT_NAZWY, string PLATNIK_KOD_POCZTOWY, string PLATNIK_MIEJSCOWOSC, string PLATNIK_ULICA, string PLATNIK_KRAJ, string PLATNIK_KOD_OBCY, string PLATNIK_TELEFON, string PLATNIK_NIP, string UWAGI_DOSTAWA, string TOWAR, int KI_0, int KI_1, int KI_2, int KI_3, int KI_4, int LI_1, int LI_2, int LI_3, int LI_4, int PI_1, int PI_2, int PI_3, int PI_4, int OPAKOWANIE_IZO_NAD, int OPAKOWANIE_ZWR_URT_S, int OPAKOWANIE_ZWR_URT_M, int OPAKOWANIE_ZWR_URT_L, int ZWROT_DOK, int ILOSC_DOK, int ZWROT_PALET, int SM, int UBEZPIECZENIE, string WARTOSC, string KWOTA_FRACHT, string KWOTA_POBR, string GODZ_DOST, int TEMPERATURA_PRZEWOZU, string UWAGI, string DATA_NADANIA, string MPK, string POBR_USL_TRANSPORT, string LOGIN, string HASLO, string L_NUMER_LIST, string REJESTRATOR, string WAGA, string SENT_NUMER, string SENT_KLUCZ_PRZEWOZNIKA, string POJEMNIKI, string PRE_EMAIL, string PRE_SMS, string GODZ_DOST_EMAIL, string EMAIL_STATUS, string EMAIL_POTW_WPL, string UWAGA_NA_ETYKIECIE_PACZKI, string DOKUMENTY, int PI_0, int WLNK, int PALZW, int PALEU, int PIN_POTWIERDZENIE, string PIN_TELEFON, string PIN_MAIL, string TYP) {
            pListWstawAllDataRequest inValue = new pListWstawAllDataRequest();
            inValue.Body = new pListWstawAllDataRequestBody();
            inValue.Body.NUMER = NUMER;
            inValue.Body.ID_NADAWCA = ID_NADAWCA;
            inValue.Body.NADAWCA_NAZWA = NADAWCA_NAZWA;
            inValue.Body.NADAWCA_SKROT_NAZWY = NADAWCA_SKROT_NAZWY;
            inValue.Body.NADAWCA_KOD_POCZTOWY = NADAWCA_KOD_POCZTOWY;
            inValue.Body.NADAWCA_MIEJSCOWOSC = NADAWCA_MIEJSCOWOSC;
            inValue.Body.NADAWCA_ULICA = NADAWCA_ULICA;
            inValue.Body.NADAWCA_KRAJ = NADAWCA_KRAJ;
            inValue.Body.NADAWCA_KOD_OBCY = NADAWCA_KOD_OBCY;
            inValue.Body.NADAWCA_TELEFON = NADAWCA_TELEFON;
            inValue.Body.NADAWCA_NIP = NADAWCA_NIP;
            inValue.Body.ID_ODBIORCA = ID_ODBIORCA;
            inValue.Body.ODBIORCA_NAZWA = ODBIORCA_NAZWA;
            inValue.Body.ODBIORCA_SKROT_NAZWY = ODBIORCA_SKROT_NAZWY;
            inValue.Body.ODBIORCA_KOD_POCZTOWY = ODBIORCA_KOD_POCZTOWY;
            inValue.Body.ODBIORCA_MIEJSCOWOSC = ODBIORCA_MIEJSCOWOSC;
            inValue.Body.ODBIORCA_ULICA = ODBIORCA_ULICA;
            inValue.Body.ODBIORCA_KRAJ = ODBIORCA_KRAJ;
            inValue.Body.ODBIORCA_KOD_OBCY = ODBIORCA_KOD_OBCY;
            inValue.Body.ODBIORCA_TELEFON = ODBIORCA_TELEFON;
            inValue.Body.ODBIORCA_NIP = ODBIORCA_NIP;
            inValue.Body.ID_KONRTAHENT_DOSTAWA = ID_KONRTAHENT_DOSTAWA;
            inValue.Body.KONRTAHENT_DOSTAWA_NAZWA = KONRTAHENT_DOSTAWA_NAZWA;
            inValue.Body.KONRTAHENT_DOSTAWA_SKROT_NAZWY = KONRTAHENT_DOSTAWA_SKROT_NAZWY;
            inValue.Body.KONRTAHENT_DOSTAWA_KOD_POCZTOWY = KONRTAHENT_DOSTAWA_KOD_POCZTOWY;
            inValue.Body.KONRTAHENT_DOSTAWA_MIEJSCOWOSC = KONRTAHENT_DOSTAWA_MIEJSCOWOSC;
            inValue.Body.KONRTAHENT_DOSTAWA_ULICA = KONRTAHENT_DOSTAWA_ULICA;
            inValue.Body.KONRTAHENT_DOSTAWA_KRAJ = KONRTAHENT_DOSTAWA_KRAJ;
            inValue.Body.KONRTAHENT_DOSTAWA_KOD_OBCY = KONRTAHENT_DOSTAWA_KOD_OBCY;
            inValue.Body.KONRTAHENT_DOSTAWA_TELEFON = KONRTAHENT_DOSTAWA_TELEFON;
            inValue.Body.KONRTAHENT_DOSTAWA_NIP = KONRTAHENT_DOSTAWA_NIP;
            inValue.Body.ID_PLATNIK = ID_PLATNIK;
            inValue.Body.PLATNIK_NAZWA = PLATNIK_NAZWA;
            inValue.Body.PLATNIK_SKROT_NAZWY = PLATNIK_SKROT_NAZWY;
            inValue.Body.PLATNIK_KOD_POCZTOWY = PLATNIK_KOD_POCZTOWY;
            inValue.Body.PLATNIK_MIEJSCOWOSC = PLATNIK_MIEJSCOWOSC;
            inValue.Body.PLATNIK_ULICA = PLATNIK_ULICA;
            inValue.Body.PLATNIK_KRAJ = PLATNIK_KRAJ;
            inValue.Body.PLATNIK_KOD_OBCY = PLATNIK_KOD_OBCY;
            inValue.Body.PLATNIK_TELEFON = PLATNIK_TELEFON;
            inValue.Body.PLATNIK_NIP = PLATNIK_NIP;
            inValue.Body.UWAGI_DOSTAWA = UWAGI_DOSTAWA;
            inValue.Body.TOWAR = TOWAR;
            inValue.Body.KI_0 = KI_0;
            inValue.Body.KI_1 = KI_1;
            inValue.Body.KI_2 = KI_2;
            inValue.Body.KI_3 = KI_3;
            inValue.Body.KI_4 = KI_4;
            inValue.Body.LI_1 = LI_1;
            inValue.Body.LI_2 = LI_2;
            inValue.Body.LI_3 = LI_3;
            inValue.Body.LI_4 = LI_4;
            inValue.Body.PI_1 = PI_1;
            inValue.Body.PI_2 = PI_2;
            inValue.Body.PI_3 = PI_3;
            inValue.Body.PI_4 = PI_4;
            inValue.Body.OPAKOWANIE_IZO_NAD = OPAKOWANIE_IZO_NAD;
            inValue.Body.OPAKOWANIE_ZWR_URT_S = OPAKOWANIE_ZWR_URT_S;
            inValue.Body.OPAKOWANIE_ZWR_URT_M = OPAKOWANIE_ZWR_URT_M;
            inValue.Body.OPAKOWANIE_ZWR_URT_L = OPAKOWANIE_ZWR_URT_L;
            inValue.Body.ZWROT_DOK = ZWROT_DOK;
            inValue.Body.ILOSC_DOK = ILOSC_DOK;
            inValue.Body.ZWROT_PALET = ZWROT_PALET;
            inValue.Body.SM = SM;
            inValue.Body.UBEZPIECZENIE = UBEZPIECZENIE;
            inValue.Body.WARTOSC = WARTOSC;
            inValue.Body.KWOTA_FRACHT = KWOTA_FRACHT;
            inValue.Body.KWOTA_POBR = KWOTA_POBR;
            inValue.Body.GODZ_DOST = GODZ_DOST;
            inValue.Body.TEMPERATURA_PRZEWOZU = TEMPERATURA_PRZEWOZU;
            inValue.Body.UWAGI = UWAGI;
            inValue.Body.DATA_NADANIA = DATA_NADANIA;
            inValue.Body.MPK = MPK;
            inValue.Body.POBR_USL_TRANSPORT = POBR_USL_TRANSPORT;
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            inValue.Body.L_NUMER_LIST = L_NUMER_LIST;
            inValue.Body.REJESTRATOR = REJESTRATOR;
            inValue.Body.WAGA = WAGA;
            inValue.Body.SENT_NUMER = SENT_NUMER;
            inValue.Body.SENT_KLUCZ_PRZEWOZNIKA = SENT_KLUCZ_PRZEWOZNIKA;
            inValue.Body.POJEMNIKI = POJEMNIKI;
            inValue.Body.PRE_EMAIL = PRE_EMAIL;
            inValue.Body.PRE_SMS = PRE_SMS;
            inValue.Body.GODZ_DOST_EMAIL = GODZ_DOST_EMAIL;
            inValue.Body.EMAIL_STATUS = EMAIL_STATUS;
            inValue.Body.EMAIL_POTW_WPL = EMAIL_POTW_WPL;
            inValue.Body.UWAGA_NA_ETYKIECIE_PACZKI = UWAGA_NA_ETYKIECIE_PACZKI;
            inValue.Body.DOKUMENTY = DOKUMENTY;
            inValue.Body.PI_0 = PI_0;
            inValue.Body.WLNK = WLNK;
            inValue.Body.PALZW = PALZW;
            inValue.Body.PALEU = PALEU;
            inValue.Body.PIN_POTWIERDZENIE = PIN_POTWIERDZENIE;
            inValue.Body.PIN_TELEFON = PIN_TELEFON;
            inValue.Body.PIN_MAIL = PIN_MAIL;
            inValue.Body.TYP = TYP;
            return ((SSP)(this)).pListWstawAllDataAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        pKontrahentSzukajResponse SSP.pKontrahentSzukaj(pKontrahentSzukajRequest request) {
            return base.Channel.pKontrahentSzukaj(request);
        }
        
        public string pKontrahentSzukaj(string LOGIN, string TOKEN, int OD, int DO, string SZUKAJ) {
            pKontrahentSzukajRequest inValue = new pKontrahentSzukajRequest();
            inValue.Body = new pKontrahentSzukajRequestBody();
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.TOKEN = TOKEN;
            inValue.Body.OD = OD;
            inValue.Body.DO = DO;
            inValue.Body.SZUKAJ = SZUKAJ;
            pKontrahentSzukajResponse retVal = ((SSP)(this)).pKontrahentSzukaj(inValue);
            return retVal.Body.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<pKontrahentSzukajResponse> SSP.pKontrahentSzukajAsync(pKontrahentSzukajRequest request) {
            return base.Channel.pKontrahentSzukajAsync(request);
        }
        
        public System.Threading.Tasks.Task<pKontrahentSzukajResponse> pKontrahentSzukajAsync(string LOGIN, string TOKEN, int OD, int DO, string SZUKAJ) {
            pKontrahentSzukajRequest inValue = new pKontrahentSzukajRequest();
            inValue.Body = new pKontrahentSzukajRequestBody();
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.TOKEN = TOKEN;
            inValue.Body.OD = OD;
            inValue.Body.DO = DO;
            inValue.Body.SZUKAJ = SZUKAJ;
            return ((SSP)(this)).pKontrahentSzukajAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        pListAnulujResponse SSP.pListAnuluj(pListAnulujRequest request) {
            return base.Channel.pListAnuluj(request);
        }
        
        public string pListAnuluj(string NUMER, string LOGIN, string HASLO) {
            pListAnulujRequest inValue = new pListAnulujRequest();
            inValue.Body = new pListAnulujRequestBody();
            inValue.Body.NUMER = NUMER;
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            pListAnulujResponse retVal = ((SSP)(this)).pListAnuluj(inValue);
            return retVal.Body.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<pListAnulujResponse> SSP.pListAnulujAsync(pListAnulujRequest request) {
            return base.Channel.pListAnulujAsync(request);
        }
        
        public System.Threading.Tasks.Task<pListAnulujResponse> pListAnulujAsync(string NUMER, string LOGIN, string HASLO) {
            pListAnulujRequest inValue = new pListAnulujRequest();
            inValue.Body = new pListAnulujRequestBody();
            inValue.Body.NUMER = NUMER;
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            return ((SSP)(this)).pListAnulujAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        pListKontrahentResponse SSP.pListKontrahent(pListKontrahentRequest request) {
            return base.Channel.pListKontrahent(request);
        }
        
        public string pListKontrahent(int ID, string NAZWA, string SKROT_NAZWY, string KOD_POCZTOWY, string MIEJSCOWOSC, string ULICA, string KRAJ, string KOD_OBCY, string TELEFON, string LOGIN, string HASLO) {
            pListKontrahentRequest inValue = new pListKontrahentRequest();
            inValue.Body = new pListKontrahentRequestBody();
            inValue.Body.ID = ID;
            inValue.Body.NAZWA = NAZWA;
            inValue.Body.SKROT_NAZWY = SKROT_NAZWY;
            inValue.Body.KOD_POCZTOWY = KOD_POCZTOWY;
            inValue.Body.MIEJSCOWOSC = MIEJSCOWOSC;
            inValue.Body.ULICA = ULICA;
            inValue.Body.KRAJ = KRAJ;
            inValue.Body.KOD_OBCY = KOD_OBCY;
            inValue.Body.TELEFON = TELEFON;
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            pListKontrahentResponse retVal = ((SSP)(this)).pListKontrahent(inValue);
            return retVal.Body.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<pListKontrahentResponse> SSP.pListKontrahentAsync(pListKontrahentRequest request) {
            return base.Channel.pListKontrahentAsync(request);
        }
        
        public System.Threading.Tasks.Task<pListKontrahentResponse> pListKontrahentAsync(int ID, string NAZWA, string SKROT_NAZWY, string KOD_POCZTOWY, string MIEJSCOWOSC, string ULICA, string KRAJ, string KOD_OBCY, string TELEFON, string LOGIN, string HASLO) {
            pListKontrahentRequest inValue = new pListKontrahentRequest();
            inValue.Body = new pListKontrahentRequestBody();
            inValue.Body.ID = ID;
            inValue.Body.NAZWA = NAZWA;
            inValue.Body.SKROT_NAZWY = SKROT_NAZWY;
            inValue.Body.KOD_POCZTOWY = KOD_POCZTOWY;
            inValue.Body.MIEJSCOWOSC = MIEJSCOWOSC;
            inValue.Body.ULICA = ULICA;
            inValue.Body.KRAJ = KRAJ;
            inValue.Body.KOD_OBCY = KOD_OBCY;
            inValue.Body.TELEFON = TELEFON;
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            return ((SSP)(this)).pListKontrahentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        pHLRowsResponse SSP.pHLRows(pHLRowsRequest request) {
            return base.Channel.pHLRows(request);
        }
        
        public string pHLRows(string P_CO, string LOGIN, string HASLO, string P_OD, string P_DO, string PARAMETRY) {
            pHLRowsRequest inValue = new pHLRowsRequest();
            inValue.Body = new pHLRowsRequestBody();
            inValue.Body.P_CO = P_CO;
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            inValue.Body.P_OD = P_OD;
            inValue.Body.P_DO = P_DO;
            inValue.Body.PARAMETRY = PARAMETRY;
            pHLRowsResponse retVal = ((SSP)(this)).pHLRows(inValue);
            return retVal.Body.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<pHLRowsResponse> SSP.pHLRowsAsync(pHLRowsRequest request) {
            return base.Channel.pHLRowsAsync(request);
        }
        
        public System.Threading.Tasks.Task<pHLRowsResponse> pHLRowsAsync(string P_CO, string LOGIN, string HASLO, string P_OD, string P_DO, string PARAMETRY) {
            pHLRowsRequest inValue = new pHLRowsRequest();
            inValue.Body = new pHLRowsRequestBody();
            inValue.Body.P_CO = P_CO;
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            inValue.Body.P_OD = P_OD;
            inValue.Body.P_DO = P_DO;
            inValue.Body.PARAMETRY = PARAMETRY;
            return ((SSP)(this)).pHLRowsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        pStosDajWydrukResponse SSP.pStosDajWydruk(pStosDajWydrukRequest request) {
            return base.Channel.pStosDajWydruk(request);
        }
        
        public string pStosDajWydruk(string LOGIN, string HASLO, string PARAMETRY) {
            pStosDajWydrukRequest inValue = new pStosDajWydrukRequest();
            inValue.Body = new pStosDajWydrukRequestBody();
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            inValue.Body.PARAMETRY = PARAMETRY;
            pStosDajWydrukResponse retVal = ((SSP)(this)).pStosDajWydruk(inValue);
            return retVal.Body.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<pStosDajWydrukResponse> SSP.pStosDajWydrukAsync(pStosDajWydrukRequest request) {
            return base.Channel.pStosDajWydrukAsync(request);
        }
        
        public System.Threading.Tasks.Task<pStosDajWydrukResponse> pStosDajWydrukAsync(string LOGIN, string HASLO, string PARAMETRY) {
            pStosDajWydrukRequest inValue = new pStosDajWydrukRequest();
            inValue.Body = new pStosDajWydrukRequestBody();
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            inValue.Body.PARAMETRY = PARAMETRY;
            return ((SSP)(this)).pStosDajWydrukAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        pHLRowsCountResponse SSP.pHLRowsCount(pHLRowsCountRequest request) {
            return base.Channel.pHLRowsCount(request);
        }
        
        public string pHLRowsCount(string P_CO, string LOGIN, string HASLO, string PARAMETRY) {
            pHLRowsCountRequest inValue = new pHLRowsCountRequest();
            inValue.Body = new pHLRowsCountRequestBody();
            inValue.Body.P_CO = P_CO;
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            inValue.Body.PARAMETRY = PARAMETRY;
            pHLRowsCountResponse retVal = ((SSP)(this)).pHLRowsCount(inValue);
            return retVal.Body.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<pHLRowsCountResponse> SSP.pHLRowsCountAsync(pHLRowsCountRequest request) {
            return base.Channel.pHLRowsCountAsync(request);
        }
        
        public System.Threading.Tasks.Task<pHLRowsCountResponse> pHLRowsCountAsync(string P_CO, string LOGIN, string HASLO, string PARAMETRY) {
            pHLRowsCountRequest inValue = new pHLRowsCountRequest();
            inValue.Body = new pHLRowsCountRequestBody();
            inValue.Body.P_CO = P_CO;
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            inValue.Body.PARAMETRY = PARAMETRY;
            return ((SSP)(this)).pHLRowsCountAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        pHLUnOpResponse SSP.pHLUnOp(pHLUnOpRequest request) {
            return base.Channel.pHLUnOp(request);
        }
        
        public string pHLUnOp(string P_CO, string LOGIN, string HASLO, string PARAMETRY) {
            pHLUnOpRequest inValue = new pHLUnOpRequest();
            inValue.Body = new pHLUnOpRequestBody();
            inValue.Body.P_CO = P_CO;
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            inValue.Body.PARAMETRY = PARAMETRY;
            pHLUnOpResponse retVal = ((SSP)(this)).pHLUnOp(inValue);
            return retVal.Body.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<pHLUnOpResponse> SSP.pHLUnOpAsync(pHLUnOpRequest request) {
            return base.Channel.pHLUnOpAsync(request);
        }
        
        public System.Threading.Tasks.Task<pHLUnOpResponse> pHLUnOpAsync(string P_CO, string LOGIN, string HASLO, string PARAMETRY) {
            pHLUnOpRequest inValue = new pHLUnOpRequest();
            inValue.Body = new pHLUnOpRequestBody();
            inValue.Body.P_CO = P_CO;
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            inValue.Body.PARAMETRY = PARAMETRY;
            return ((SSP)(this)).pHLUnOpAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getApiVersionResponse SSP.getApiVersion(getApiVersionRequest request) {
            return base.Channel.getApiVersion(request);
        }
        
        public string getApiVersion(string LOGIN, string HASLO) {
            getApiVersionRequest inValue = new getApiVersionRequest();
            inValue.Body = new getApiVersionRequestBody();
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            getApiVersionResponse retVal = ((SSP)(this)).getApiVersion(inValue);
            return retVal.Body.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getApiVersionResponse> SSP.getApiVersionAsync(getApiVersionRequest request) {
            return base.Channel.getApiVersionAsync(request);
        }
        
        public System.Threading.Tasks.Task<getApiVersionResponse> getApiVersionAsync(string LOGIN, string HASLO) {
            getApiVersionRequest inValue = new getApiVersionRequest();
            inValue.Body = new getApiVersionRequestBody();
            inValue.Body.LOGIN = LOGIN;
            inValue.Body.HASLO = HASLO;
            return ((SSP)(this)).getApiVersionAsync(inValue);
        }
    }
}
