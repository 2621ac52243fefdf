using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.LOCATOR.Model
{
    /// <summary>
    /// DropLocationAccessPointInformation
    /// </summary>
    [DataContract]
    public class DropLocationAccessPointInformation
    {
        /// <summary>
        /// The point's id that a shipment names as its access point.
        /// </summary>
        [DataMember(Name="PublicAccessPointID", EmitDefaultValue=false)]
        public string PublicAccessPointID { get; set; }
    }
}
