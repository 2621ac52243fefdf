using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model
{
    /// <summary>
    /// ShipmentServiceOptionsCOD
    /// </summary>
    [DataContract]
    public class ShipmentServiceOptionsCOD
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShipmentServiceOptionsCOD" /> class.
        /// </summary>
        /// <param name="cODFundsCode">CODFundsCode.</param>
        /// <param name="cODAmount">CODAmount.</param>
        public ShipmentServiceOptionsCOD(string cODFundsCode = default(string), CODCODAmount cODAmount = default(CODCODAmount))
        {
            this.CODFundsCode = cODFundsCode;
            this.CODAmount = cODAmount;
        }

        /// <summary>
        /// Gets or Sets CODFundsCode
        /// </summary>
        [DataMember(Name="CODFundsCode", EmitDefaultValue=false)]
        public string CODFundsCode { get; set; }

        /// <summary>
        /// Gets or Sets CODAmount
        /// </summary>
        [DataMember(Name="CODAmount", EmitDefaultValue=false)]
        public CODCODAmount CODAmount { get; set; }
    }
}
