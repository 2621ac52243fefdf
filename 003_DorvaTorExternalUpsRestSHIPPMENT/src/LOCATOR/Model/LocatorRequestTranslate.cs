using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.LOCATOR.Model
{
    /// <summary>
    /// LocatorRequestTranslate
    /// </summary>
    [DataContract]
    public class LocatorRequestTranslate
    {
        /// <summary>
        /// Gets or Sets Locale
        /// </summary>
        [DataMember(Name="Locale", EmitDefaultValue=false)]
        public string Locale { get; set; }
    }
}
