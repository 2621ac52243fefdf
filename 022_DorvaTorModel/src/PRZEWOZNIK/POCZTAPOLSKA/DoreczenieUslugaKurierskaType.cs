namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="DoreczenieUslugaKurierskaType", Namespace="http://schemas.poczta-polska.pl/common")]
    public class DoreczenieUslugaKurierskaType {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime oczekiwanyTerminDoreczenia {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool oczekiwanyTerminDoreczeniaSpecified {
            get;
            set;
        }
        
        public OczekiwanaGodzinaDoreczeniaUslugiType oczekiwanaGodzinaDoreczenia {
            get;
            set;
        }
        
        public bool wSobote {
            get;
            set;
        }
        
        public bool w90Minut {
            get;
            set;
        }
        
        public bool wNiedzieleLubSwieto {
            get;
            set;
        }
        
        public bool doRakWlasnych {
            get;
            set;
        }
        
        public bool wGodzinachOd20Do7 {
            get;
            set;
        }
        
        public bool po17 {
            get;
            set;
        }
    }
}
