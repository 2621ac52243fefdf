namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PotwierdzenieDoreczeniaType", Namespace="http://schemas.poczta-polska.pl/common")]
    public class PotwierdzenieDoreczeniaType {
        
        public SposobDoreczeniaPotwierdzeniaType sposob {
            get;
            set;
        }
        
        public string kontakt {
            get;
            set;
        }
    }
}
