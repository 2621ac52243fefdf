#pragma warning disable 1591

namespace DorvaTor.External.Fedex.API {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class IklServiceClient : System.ServiceModel.ClientBase<IklService>, IklService {
        
        public IklServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        zapiszListV2Response IklService.zapiszListV2(zapiszListV2Request request) {
            return base.Channel.zapiszListV2(request);
        }
        
        public listV2 zapiszListV2(string accessCode, listV2 shipmentV2) {
            zapiszListV2Request inValue = new zapiszListV2Request();
            inValue.accessCode = accessCode;
            inValue.shipmentV2 = shipmentV2;
            zapiszListV2Response retVal = ((IklService)(this)).zapiszListV2(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        wydrukujEtykieteResponse IklService.wydrukujEtykiete(wydrukujEtykieteRequest request) {
            return base.Channel.wydrukujEtykiete(request);
        }
        
        public byte[] wydrukujEtykiete(string kodDostepu, string numerPrzesylki, string format) {
            wydrukujEtykieteRequest inValue = new wydrukujEtykieteRequest();
            inValue.kodDostepu = kodDostepu;
            inValue.numerPrzesylki = numerPrzesylki;
            inValue.format = format;
            wydrukujEtykieteResponse retVal = ((IklService)(this)).wydrukujEtykiete(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        wydrukjListResponse IklService.wydrukjList(wydrukjListRequest request) {
            return base.Channel.wydrukjList(request);
        }
        
        public byte[] wydrukjList(string kodDostepu, string numerPrzesylki) {
            wydrukjListRequest inValue = new wydrukjListRequest();
            inValue.kodDostepu = kodDostepu;
            inValue.numerPrzesylki = numerPrzesylki;
            wydrukjListResponse retVal = ((IklService)(this)).wydrukjList(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        zapiszDokumentWydaniaResponse IklService.zapiszDokumentWydania(zapiszDokumentWydaniaRequest request) {
            return base.Channel.zapiszDokumentWydania(request);
        }
        
        public byte[] zapiszDokumentWydania(string kodDostepu, string numerPrzesylki, string separator, long numerKuriera) {
            zapiszDokumentWydaniaRequest inValue = new zapiszDokumentWydaniaRequest();
            inValue.kodDostepu = kodDostepu;
            inValue.numerPrzesylki = numerPrzesylki;
            inValue.separator = separator;
            inValue.numerKuriera = numerKuriera;
            zapiszDokumentWydaniaResponse retVal = ((IklService)(this)).zapiszDokumentWydania(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        pobierzNumerDokumentuListResponse IklService.pobierzNumerDokumentuList(pobierzNumerDokumentuListRequest request) {
            return base.Channel.pobierzNumerDokumentuList(request);
        }
        
        public string pobierzNumerDokumentuList(string kodDostepu, string numerPrzesylki) {
            pobierzNumerDokumentuListRequest inValue = new pobierzNumerDokumentuListRequest();
            inValue.kodDostepu = kodDostepu;
            inValue.numerPrzesylki = numerPrzesylki;
            pobierzNumerDokumentuListResponse retVal = ((IklService)(this)).pobierzNumerDokumentuList(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        pobierzDokumentWydaniaResponse IklService.pobierzDokumentWydania(pobierzDokumentWydaniaRequest request) {
            return base.Channel.pobierzDokumentWydania(request);
        }
        
        public byte[] pobierzDokumentWydania(string kodDostepu, string numerDokumentu) {
            pobierzDokumentWydaniaRequest inValue = new pobierzDokumentWydaniaRequest();
            inValue.kodDostepu = kodDostepu;
            inValue.numerDokumentu = numerDokumentu;
            pobierzDokumentWydaniaResponse retVal = ((IklService)(this)).pobierzDokumentWydania(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        pobierzStatusyPrzesylkiResponse IklService.pobierzStatusyPrzesylki(pobierzStatusyPrzesylkiRequest request) {
            return base.Channel.pobierzStatusyPrzesylki(request);
        }
        
        public paczkaStatus[] pobierzStatusyPrzesylki(string kodDostepu, string numerPrzesylki, int czyOstatni) {
            pobierzStatusyPrzesylkiRequest inValue = new pobierzStatusyPrzesylkiRequest();
            inValue.kodDostepu = kodDostepu;
            inValue.numerPrzesylki = numerPrzesylki;
            inValue.czyOstatni = czyOstatni;
            pobierzStatusyPrzesylkiResponse retVal = ((IklService)(this)).pobierzStatusyPrzesylki(inValue);
            return retVal.@return;
        }
    }
}

#pragma warning restore 1591
