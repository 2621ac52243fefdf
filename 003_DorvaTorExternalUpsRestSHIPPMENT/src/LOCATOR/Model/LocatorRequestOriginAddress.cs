using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.LOCATOR.Model
{
    /// <summary>
    /// LocatorRequestOriginAddress
    /// </summary>
    [DataContract]
    public class LocatorRequestOriginAddress
    {
        /// <summary>
        /// Gets or Sets AddressKeyFormat
        /// </summary>
        [DataMember(Name="AddressKeyFormat", EmitDefaultValue=false)]
        public OriginAddressAddressKeyFormat AddressKeyFormat { get; set; }
    }
}
