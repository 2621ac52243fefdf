namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Xml;

    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PobranieType", Namespace="http://schemas.poczta-polska.pl/common")]
    public class PobranieType {
        
        public PobranieType() {
            this.sposobPobrania = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.SposobPobraniaType.RACHUNEK_BANKOWY;
        }
        
        public SposobPobraniaType sposobPobrania {
            get;
            set;
        }
        
        public int kwotaPobrania {
            get;
            set;
        }
        
        public string nrb {
            get;
            set;
        }
        
        public string tytulem {
            get;
            set;
        }
        
        public bool sprawdzenieZawartosciPrzesylkiPrzezOdbiorce {
            get;
            set;
        }
    }
}
