using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// NotificationTextMessage
    /// </summary>
    [DataContract]
    public class NotificationTextMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NotificationTextMessage" /> class.
        /// </summary>
        /// <param name="phoneNumber">PhoneNumber.</param>
        public NotificationTextMessage(string phoneNumber = default(string))
        {
            this.PhoneNumber = phoneNumber;
        }

        /// <summary>
        /// Gets or Sets PhoneNumber
        /// </summary>
        [DataMember(Name="PhoneNumber", EmitDefaultValue=false)]
        public string PhoneNumber { get; set; }
    }
}
