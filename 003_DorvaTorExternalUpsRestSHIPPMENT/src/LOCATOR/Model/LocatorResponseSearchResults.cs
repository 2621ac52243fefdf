using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.LOCATOR.Model
{
    /// <summary>
    /// LocatorResponseSearchResults
    /// </summary>
    [DataContract]
    public class LocatorResponseSearchResults
    {
        /// <summary>
        /// Gets or Sets DropLocation
        /// </summary>
        [DataMember(Name="DropLocation", EmitDefaultValue=false)]
        public List<SearchResultsDropLocation> DropLocation { get; set; }
    }
}
