using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// NotificationEMail
    /// </summary>
    [DataContract]
    public class NotificationEMail
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NotificationEMail" /> class.
        /// </summary>
        /// <param name="eMailAddress">EMailAddress.</param>
        public NotificationEMail(List<string> eMailAddress = default(List<string>))
        {
            this.EMailAddress = eMailAddress;
        }

        /// <summary>
        /// Gets or Sets EMailAddress
        /// </summary>
        [DataMember(Name="EMailAddress", EmitDefaultValue=false)]
        public List<string> EMailAddress { get; set; }
    }
}
