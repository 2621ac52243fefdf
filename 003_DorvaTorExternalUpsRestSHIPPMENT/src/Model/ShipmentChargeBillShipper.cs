using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ShipmentChargeBillShipper
    /// </summary>
    [DataContract]
    public class ShipmentChargeBillShipper
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentChargeBillShipper" /> class.
        /// </summary>
        /// <param name="accountNumber">AccountNumber.</param>
        public ShipmentChargeBillShipper(string accountNumber = default(string))
        {
            this.AccountNumber = accountNumber;
        }

        /// <summary>
        /// Gets or Sets AccountNumber
        /// </summary>
        [DataMember(Name="AccountNumber", EmitDefaultValue=false)]
        public string AccountNumber { get; set; }
    }
}
