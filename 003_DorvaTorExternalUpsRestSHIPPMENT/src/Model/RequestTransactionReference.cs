using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// RequestTransactionReference
    /// </summary>
    [DataContract]
    public class RequestTransactionReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RequestTransactionReference" /> class.
        /// </summary>
        /// <param name="customerContext">CustomerContext.</param>
        public RequestTransactionReference(string customerContext = default(string))
        {
            this.CustomerContext = customerContext;
        }

        /// <summary>
        /// Gets or Sets CustomerContext
        /// </summary>
        [DataMember(Name="CustomerContext", EmitDefaultValue=false)]
        public string CustomerContext { get; set; }
    }
}
