using System.Xml.Serialization;

namespace DorvaTor.External.Raben.Raben.TmsApi
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:gs1:shared:shared_common:xsd:3")]
    public class LogisticServiceRequirementCodeType : GS1CodeType {

        private string logisticServiceTypeCodeField;

        private string conditionValueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string logisticServiceTypeCode {
            get {
                return this.logisticServiceTypeCodeField;
            }
            set {
                this.logisticServiceTypeCodeField = value;
                this.RaisePropertyChanged("logisticServiceTypeCode");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string conditionValue {
            get {
                return this.conditionValueField;
            }
            set {
                this.conditionValueField = value;
                this.RaisePropertyChanged("conditionValue");
            }
        }
    }
}
