using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.LOCATOR.Model
{
    /// <summary>
    /// LocatorRequestLocationSearchCriteria
    /// </summary>
    [DataContract]
    public class LocatorRequestLocationSearchCriteria
    {
        /// <summary>
        /// Gets or Sets AccessPointSearch
        /// </summary>
        [DataMember(Name="AccessPointSearch", EmitDefaultValue=false)]
        public LocationSearchCriteriaAccessPointSearch AccessPointSearch { get; set; }
    }
}
