namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA {
    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
    
    
    /// <summary>
    /// Return of documents for a courier service: how the signed documents come back to the sender.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZwrotDokumentowKurierskaType", Namespace="http://schemas.poczta-polska.pl/common")]
    public class ZwrotDokumentowKurierskaType {
        
        public ZwrotDokumentowEnum rodzaj {
            get;
            set;
        }
    }
}
