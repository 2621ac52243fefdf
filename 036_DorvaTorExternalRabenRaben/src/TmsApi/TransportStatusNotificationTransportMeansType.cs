using System.Xml.Serialization;

namespace DorvaTor.External.Raben.Raben.TmsApi
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:gs1:ecom:transport_status_notification:xsd:3")]
    public class TransportStatusNotificationTransportMeansType : TransportMeansType {
        
        private TransactionalPartyType transportMeansOwnerField;

        private TransportStatusType[] transportStatusField;

        private TransportStatusNotificationTransportMovementType[] transportStatusNotificationTransportMovementField;

        private TransportTrackingLogEventType[] transportTrackingLogEventField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public TransactionalPartyType transportMeansOwner {
            get {
                return this.transportMeansOwnerField;
            }
            set {
                this.transportMeansOwnerField = value;
                this.RaisePropertyChanged("transportMeansOwner");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("transportStatus", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public TransportStatusType[] transportStatus {
            get {
                return this.transportStatusField;
            }
            set {
                this.transportStatusField = value;
                this.RaisePropertyChanged("transportStatus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("transportStatusNotificationTransportMovement", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public TransportStatusNotificationTransportMovementType[] transportStatusNotificationTransportMovement {
            get {
                return this.transportStatusNotificationTransportMovementField;
            }
            set {
                this.transportStatusNotificationTransportMovementField = value;
                this.RaisePropertyChanged("transportStatusNotificationTransportMovement");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("transportTrackingLogEvent", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public TransportTrackingLogEventType[] transportTrackingLogEvent {
            get {
                return this.transportTrackingLogEventField;
            }
            set {
                this.transportTrackingLogEventField = value;
                this.RaisePropertyChanged("transportTrackingLogEvent");
            }
        }
    }
}
