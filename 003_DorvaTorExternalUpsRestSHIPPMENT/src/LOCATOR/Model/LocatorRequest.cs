using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.LOCATOR.Model
{
    /// <summary>
    /// LocatorRequest
    /// </summary>
    [DataContract]
    public class LocatorRequest
    {
        /// <summary>
        /// Gets or Sets Request
        /// </summary>
        [DataMember(Name="Request", EmitDefaultValue=false)]
        public LocatorRequestRequest Request { get; set; }

        /// <summary>
        /// Gets or Sets OriginAddress
        /// </summary>
        [DataMember(Name="OriginAddress", EmitDefaultValue=false)]
        public LocatorRequestOriginAddress OriginAddress { get; set; }

        /// <summary>
        /// Gets or Sets Translate
        /// </summary>
        [DataMember(Name="Translate", EmitDefaultValue=false)]
        public LocatorRequestTranslate Translate { get; set; }

        /// <summary>
        /// Gets or Sets UnitOfMeasurement
        /// </summary>
        [DataMember(Name="UnitOfMeasurement", EmitDefaultValue=false)]
        public LocatorRequestUnitOfMeasurement UnitOfMeasurement { get; set; }

        /// <summary>
        /// Gets or Sets LocationSearchCriteria
        /// </summary>
        [DataMember(Name="LocationSearchCriteria", EmitDefaultValue=false)]
        public LocatorRequestLocationSearchCriteria LocationSearchCriteria { get; set; }
    }
}
