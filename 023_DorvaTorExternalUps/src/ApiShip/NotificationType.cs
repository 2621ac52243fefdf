namespace DorvaTor.External.Ups.ApiShip
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Ship/v1.0")]
    public class NotificationType : System.ComponentModel.INotifyPropertyChanged
    {
        private string notificationCodeField;

        private EmailDetailsType eMailField;

        private ShipmentServiceOptionsNotificationVoiceMessageType voiceMessageField;

        private ShipmentServiceOptionsNotificationTextMessageType textMessageField;

        private LocaleType localeField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string NotificationCode
        {
            get => this.notificationCodeField;
            set
            {
                this.notificationCodeField = value;
                this.RaisePropertyChanged("NotificationCode");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public EmailDetailsType EMail
        {
            get => this.eMailField;
            set
            {
                this.eMailField = value;
                this.RaisePropertyChanged("EMail");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public ShipmentServiceOptionsNotificationVoiceMessageType VoiceMessage
        {
            get => this.voiceMessageField;
            set
            {
                this.voiceMessageField = value;
                this.RaisePropertyChanged("VoiceMessage");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public ShipmentServiceOptionsNotificationTextMessageType TextMessage
        {
            get => this.textMessageField;
            set
            {
                this.textMessageField = value;
                this.RaisePropertyChanged("TextMessage");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public LocaleType Locale
        {
            get => this.localeField;
            set
            {
                this.localeField = value;
                this.RaisePropertyChanged("Locale");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
