using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// NotificationLocale
    /// </summary>
    [DataContract]
    public class NotificationLocale
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NotificationLocale" /> class.
        /// </summary>
        /// <param name="language">Language.</param>
        /// <param name="dialect">Dialect.</param>
        public NotificationLocale(string language = default(string), string dialect = default(string))
        {
            this.Language = language;
            this.Dialect = dialect;
        }

        /// <summary>
        /// Gets or Sets Language
        /// </summary>
        [DataMember(Name="Language", EmitDefaultValue=false)]
        public string Language { get; set; }

        /// <summary>
        /// Gets or Sets Dialect
        /// </summary>
        [DataMember(Name="Dialect", EmitDefaultValue=false)]
        public string Dialect { get; set; }
    }
}
