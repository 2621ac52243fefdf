namespace DorvaTor.External.PocztaPolska.Sledzenie {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal partial class SledzeniePortTypeClient : System.ServiceModel.ClientBase<SledzeniePortType>, SledzeniePortType {
        
        public SledzeniePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        wersjaResponse SledzeniePortType.wersja(wersjaRequest request) {
            return base.Channel.wersja(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        sprawdzPrzesylkiPlResponse SledzeniePortType.sprawdzPrzesylkiPl(sprawdzPrzesylkiPlRequest request) {
            return base.Channel.sprawdzPrzesylkiPl(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        sprawdzPrzesylkePlResponse SledzeniePortType.sprawdzPrzesylkePl(sprawdzPrzesylkePlRequest request) {
            return base.Channel.sprawdzPrzesylkePl(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        sprawdzPrzesylkiOdDoResponse SledzeniePortType.sprawdzPrzesylkiOdDo(sprawdzPrzesylkiOdDoRequest request) {
            return base.Channel.sprawdzPrzesylkiOdDo(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        maksymalnaLiczbaPrzesylekResponse SledzeniePortType.maksymalnaLiczbaPrzesylek(maksymalnaLiczbaPrzesylekRequest request) {
            return base.Channel.maksymalnaLiczbaPrzesylek(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        sprawdzPrzesylkeResponse SledzeniePortType.sprawdzPrzesylke(sprawdzPrzesylkeRequest request) {
            return base.Channel.sprawdzPrzesylke(request);
        }
        
        public Przesylka sprawdzPrzesylke(string numer) {
            sprawdzPrzesylkeRequest inValue = new sprawdzPrzesylkeRequest();
            inValue.numer = numer;
            sprawdzPrzesylkeResponse retVal = ((SledzeniePortType)(this)).sprawdzPrzesylke(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        sprawdzPrzesylkiOdDoPlResponse SledzeniePortType.sprawdzPrzesylkiOdDoPl(sprawdzPrzesylkiOdDoPlRequest request) {
            return base.Channel.sprawdzPrzesylkiOdDoPl(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        witajResponse SledzeniePortType.witaj(witajRequest request) {
            return base.Channel.witaj(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        sprawdzPrzesylkiResponse SledzeniePortType.sprawdzPrzesylki(sprawdzPrzesylkiRequest request) {
            return base.Channel.sprawdzPrzesylki(request);
        }
    }
}
