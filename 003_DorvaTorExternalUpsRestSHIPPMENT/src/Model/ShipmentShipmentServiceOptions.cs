using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Model {
  /// <summary>
  /// Shipment Service Options
/// </summary>
  [DataContract]
  public class ShipmentShipmentServiceOptions :  IEquatable<ShipmentShipmentServiceOptions>, IValidatableObject
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ShipmentShipmentServiceOptions" /> class.
    /// </summary>
    /// <param name="saturdayDeliveryIndicator">SaturdayDeliveryIndicator.</param>
    /// <param name="saturdayPickupIndicator">SaturdayPickupIndicator.</param>
    /// <param name="cOD">COD.</param>
    /// <param name="accessPointCOD">AccessPointCOD.</param>
    /// <param name="deliverToAddresseeOnlyIndicator">This field indicates that the package must be delivered *only to the addressee (residence or business). If the addressee is not present to sign for the package, the driver will return the package for another delivery attempt or to a UPS facility, depending on the service. This option is only available on certain UPS Standard to Canada shipments..</param>
    /// <param name="directDeliveryOnlyIndicator">This field indicates that the package must be delivered *only to the addressee (residence or business). If the addressee is not present to sign for the package, the driver will return the package for another delivery attempt or to a UPS facility, depending on the service. This option is only available on certain UPS Standard to Canada shipments..</param>
    /// <param name="notification">Notification.</param>
    /// <param name="labelDelivery">LabelDelivery.</param>
    /// <param name="internationalForms">InternationalForms.</param>
    /// <param name="deliveryConfirmation">DeliveryConfirmation.</param>
    /// <param name="returnOfDocumentIndicator">ReturnOfDocumentIndicator.</param>
    /// <param name="importControlIndicator">ImportControlIndicator.</param>
    /// <param name="labelMethod">LabelMethod.</param>
    /// <param name="commercialInvoiceRemovalIndicator">CommercialInvoiceRemovalIndicator.</param>
    /// <param name="uPScarbonneutralIndicator">UPScarbonneutralIndicator.</param>
    /// <param name="preAlertNotification">PreAlertNotification.</param>
    /// <param name="exchangeForwardIndicator">ExchangeForwardIndicator.</param>
    /// <param name="holdForPickupIndicator">A request for the package to be held for pick up by the recipient at a specified UPS location. When this option you must specify the UPS office location where the package will be held..</param>
    /// <param name="dropoffAtUPSFacilityIndicator">DropoffAtUPSFacilityIndicator.</param>
    /// <param name="liftGateForPickUpIndicator">To request that the shipper’s location be serviced with hydraulic lift gate equipment (ACG only), use the Lift gate for Pick Up special service field (element).</param>
    /// <param name="liftGateForDeliveryIndicator">To request that the shipper’s location be serviced with hydraulic lift gate equipment (ACG only), use the Lift gate for Pick Up special service field (element).</param>
    /// <param name="sDLShipmentIndicator">SDLShipmentIndicator.</param>
    /// <param name="ePRAReleaseCode">EPRAReleaseCode.</param>
    /// <param name="restrictedArticles">RestrictedArticles.</param>
    /// <param name="insideDelivery">InsideDelivery.</param>
    /// <param name="itemDisposal">ItemDisposal.</param>
    public ShipmentShipmentServiceOptions(string saturdayDeliveryIndicator = null, string saturdayPickupIndicator = null, ShipmentServiceOptionsCOD cOD = null, ShipmentServiceOptionsAccessPointCOD accessPointCOD = null, string deliverToAddresseeOnlyIndicator = null, string directDeliveryOnlyIndicator = null, List<ShipmentServiceOptionsNotification> notification = null, ShipmentServiceOptionsLabelDelivery labelDelivery = null, ShipmentServiceOptionsInternationalForms internationalForms = null, ShipmentServiceOptionsDeliveryConfirmation deliveryConfirmation = null, string returnOfDocumentIndicator = null, string importControlIndicator = null, ShipmentServiceOptionsLabelMethod labelMethod = null, string commercialInvoiceRemovalIndicator = null, string uPScarbonneutralIndicator = null, List<ShipmentServiceOptionsPreAlertNotification> preAlertNotification = null, string exchangeForwardIndicator = null, string holdForPickupIndicator = null, string dropoffAtUPSFacilityIndicator = null, string liftGateForPickUpIndicator = null, string liftGateForDeliveryIndicator = null, string sDLShipmentIndicator = null, string ePRAReleaseCode = null, ShipmentServiceOptionsRestrictedArticles restrictedArticles = null, string insideDelivery = null, string itemDisposal = null)
    {
      // Every option defaults to null, so a parameterless call builds an object with no services
      // set. Because each member is marked EmitDefaultValue=false, those nulls are left out of the
      // serialized request entirely rather than sent as empty values.
      this.SaturdayDeliveryIndicator = saturdayDeliveryIndicator;
      this.SaturdayPickupIndicator = saturdayPickupIndicator;
      this.COD = cOD;
      this.AccessPointCOD = accessPointCOD;
      this.DeliverToAddresseeOnlyIndicator = deliverToAddresseeOnlyIndicator;
      this.DirectDeliveryOnlyIndicator = directDeliveryOnlyIndicator;
      // The list is stored by reference, not copied. Later changes to the caller's list show up in
      // this object, in its equality result and in its hash code.
      this.Notification = notification;
      this.LabelDelivery = labelDelivery;
      this.InternationalForms = internationalForms;
      this.DeliveryConfirmation = deliveryConfirmation;
      this.ReturnOfDocumentIndicator = returnOfDocumentIndicator;
      this.ImportControlIndicator = importControlIndicator;
      this.LabelMethod = labelMethod;
      this.CommercialInvoiceRemovalIndicator = commercialInvoiceRemovalIndicator;
      this.UPScarbonneutralIndicator = uPScarbonneutralIndicator;
      // As with Notification, the caller's list is kept by reference. Equality compares its items
      // in order, while the hash code uses the list instance itself.
      this.PreAlertNotification = preAlertNotification;
      this.ExchangeForwardIndicator = exchangeForwardIndicator;
      this.HoldForPickupIndicator = holdForPickupIndicator;
      this.DropoffAtUPSFacilityIndicator = dropoffAtUPSFacilityIndicator;
      this.LiftGateForPickUpIndicator = liftGateForPickUpIndicator;
      this.LiftGateForDeliveryIndicator = liftGateForDeliveryIndicator;
      this.SDLShipmentIndicator = sDLShipmentIndicator;
      this.EPRAReleaseCode = ePRAReleaseCode;
      this.RestrictedArticles = restrictedArticles;
      this.InsideDelivery = insideDelivery;
      this.ItemDisposal = itemDisposal;
    }
    
    /// <summary>
    /// Gets or Sets SaturdayDeliveryIndicator
    /// </summary>
    [DataMember(Name="SaturdayDeliveryIndicator", EmitDefaultValue=false)]
    public string SaturdayDeliveryIndicator { get; set; }

    /// <summary>
    /// Gets or Sets SaturdayPickupIndicator
    /// </summary>
    [DataMember(Name="SaturdayPickupIndicator", EmitDefaultValue=false)]
    public string SaturdayPickupIndicator { get; set; }

    /// <summary>
    /// Gets or Sets COD
    /// </summary>
    [DataMember(Name="COD", EmitDefaultValue=false)]
    public ShipmentServiceOptionsCOD COD { get; set; }

    /// <summary>
    /// Gets or Sets AccessPointCOD
    /// </summary>
    [DataMember(Name="AccessPointCOD", EmitDefaultValue=false)]
    public ShipmentServiceOptionsAccessPointCOD AccessPointCOD { get; set; }

    /// <summary>
    /// This field indicates that the package must be delivered *only to the addressee (residence or business). If the addressee is not present to sign for the package, the driver will return the package for another delivery attempt or to a UPS facility, depending on the service. This option is only available on certain UPS Standard to Canada shipments.
    /// </summary>
    /// <value>This field indicates that the package must be delivered *only to the addressee (residence or business). If the addressee is not present to sign for the package, the driver will return the package for another delivery attempt or to a UPS facility, depending on the service. This option is only available on certain UPS Standard to Canada shipments.</value>
    [DataMember(Name="DeliverToAddresseeOnlyIndicator", EmitDefaultValue=false)]
    public string DeliverToAddresseeOnlyIndicator { get; set; }

    /// <summary>
    /// This field indicates that the package must be delivered *only to the addressee (residence or business). If the addressee is not present to sign for the package, the driver will return the package for another delivery attempt or to a UPS facility, depending on the service. This option is only available on certain UPS Standard to Canada shipments.
    /// </summary>
    /// <value>This field indicates that the package must be delivered *only to the addressee (residence or business). If the addressee is not present to sign for the package, the driver will return the package for another delivery attempt or to a UPS facility, depending on the service. This option is only available on certain UPS Standard to Canada shipments.</value>
    [DataMember(Name="DirectDeliveryOnlyIndicator", EmitDefaultValue=false)]
    public string DirectDeliveryOnlyIndicator { get; set; }

    /// <summary>
    /// Gets or Sets Notification
    /// </summary>
    [DataMember(Name="Notification", EmitDefaultValue=false)]
    public List<ShipmentServiceOptionsNotification> Notification { get; set; }

    /// <summary>
    /// Gets or Sets LabelDelivery
    /// </summary>
    [DataMember(Name="LabelDelivery", EmitDefaultValue=false)]
    public ShipmentServiceOptionsLabelDelivery LabelDelivery { get; set; }

    /// <summary>
    /// Gets or Sets InternationalForms
    /// </summary>
    [DataMember(Name="InternationalForms", EmitDefaultValue=false)]
    public ShipmentServiceOptionsInternationalForms InternationalForms { get; set; }

    /// <summary>
    /// Gets or Sets DeliveryConfirmation
    /// </summary>
    [DataMember(Name="DeliveryConfirmation", EmitDefaultValue=false)]
    public ShipmentServiceOptionsDeliveryConfirmation DeliveryConfirmation { get; set; }

    /// <summary>
    /// Gets or Sets ReturnOfDocumentIndicator
    /// </summary>
    [DataMember(Name="ReturnOfDocumentIndicator", EmitDefaultValue=false)]
    public string ReturnOfDocumentIndicator { get; set; }

    /// <summary>
    /// Gets or Sets ImportControlIndicator
    /// </summary>
    [DataMember(Name="ImportControlIndicator", EmitDefaultValue=false)]
    public string ImportControlIndicator { get; set; }

    /// <summary>
    /// Gets or Sets LabelMethod
    /// </summary>
    [DataMember(Name="LabelMethod", EmitDefaultValue=false)]
    public ShipmentServiceOptionsLabelMethod LabelMethod { get; set; }

    /// <summary>
    /// Gets or Sets CommercialInvoiceRemovalIndicator
    /// </summary>
    [DataMember(Name="CommercialInvoiceRemovalIndicator", EmitDefaultValue=false)]
    public string CommercialInvoiceRemovalIndicator { get; set; }

    /// <summary>
    /// Gets or Sets UPScarbonneutralIndicator
    /// </summary>
    [DataMember(Name="UPScarbonneutralIndicator", EmitDefaultValue=false)]
    public string UPScarbonneutralIndicator { get; set; }

    /// <summary>
    /// Gets or Sets PreAlertNotification
    /// </summary>
    [DataMember(Name="PreAlertNotification", EmitDefaultValue=false)]
    public List<ShipmentServiceOptionsPreAlertNotification> PreAlertNotification { get; set; }

    /// <summary>
    /// Gets or Sets ExchangeForwardIndicator
    /// </summary>
    [DataMember(Name="ExchangeForwardIndicator", EmitDefaultValue=false)]
    public string ExchangeForwardIndicator { get; set; }

    /// <summary>
    /// A request for the package to be held for pick up by the recipient at a specified UPS location. When this option you must specify the UPS office location where the package will be held.
    /// </summary>
    /// <value>A request for the package to be held for pick up by the recipient at a specified UPS location. When this option you must specify the UPS office location where the package will be held.</value>
    [DataMember(Name="HoldForPickupIndicator", EmitDefaultValue=false)]
    public string HoldForPickupIndicator { get; set; }

    /// <summary>
    /// Gets or Sets DropoffAtUPSFacilityIndicator
    /// </summary>
    [DataMember(Name="DropoffAtUPSFacilityIndicator", EmitDefaultValue=false)]
    public string DropoffAtUPSFacilityIndicator { get; set; }

    /// <summary>
    /// To request that the shipper’s location be serviced with hydraulic lift gate equipment (ACG only), use the Lift gate for Pick Up special service field (element).
    /// </summary>
    /// <value>To request that the shipper’s location be serviced with hydraulic lift gate equipment (ACG only), use the Lift gate for Pick Up special service field (element).</value>
    [DataMember(Name="LiftGateForPickUpIndicator", EmitDefaultValue=false)]
    public string LiftGateForPickUpIndicator { get; set; }

    /// <summary>
    /// To request that the shipper’s location be serviced with hydraulic lift gate equipment (ACG only), use the Lift gate for Pick Up special service field (element).
    /// </summary>
    /// <value>To request that the shipper’s location be serviced with hydraulic lift gate equipment (ACG only), use the Lift gate for Pick Up special service field (element).</value>
    [DataMember(Name="LiftGateForDeliveryIndicator", EmitDefaultValue=false)]
    public string LiftGateForDeliveryIndicator { get; set; }

    /// <summary>
    /// Gets or Sets SDLShipmentIndicator
    /// </summary>
    [DataMember(Name="SDLShipmentIndicator", EmitDefaultValue=false)]
    public string SDLShipmentIndicator { get; set; }

    /// <summary>
    /// Gets or Sets EPRAReleaseCode
    /// </summary>
    [DataMember(Name="EPRAReleaseCode", EmitDefaultValue=false)]
    public string EPRAReleaseCode { get; set; }

    /// <summary>
    /// Gets or Sets RestrictedArticles
    /// </summary>
    [DataMember(Name="RestrictedArticles", EmitDefaultValue=false)]
    public ShipmentServiceOptionsRestrictedArticles RestrictedArticles { get; set; }

    /// <summary>
    /// Gets or Sets InsideDelivery
    /// </summary>
    [DataMember(Name="InsideDelivery", EmitDefaultValue=false)]
    public string InsideDelivery { get; set; }

    /// <summary>
    /// Gets or Sets ItemDisposal
    /// </summary>
    [DataMember(Name="ItemDisposal", EmitDefaultValue=false)]
    public string ItemDisposal { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()  {
      // Nested models and lists are appended through their own ToString. A list prints its type
      // name rather than its items, and a null member prints as an empty value after the label.
      var sb = new StringBuilder();
      sb.Append("class ShipmentShipmentServiceOptions {\n");
      sb.Append("  SaturdayDeliveryIndicator: ").Append(SaturdayDeliveryIndicator).Append("\n");
      sb.Append("  SaturdayPickupIndicator: ").Append(SaturdayPickupIndicator).Append("\n");
      sb.Append("  COD: ").Append(COD).Append("\n");
      sb.Append("  AccessPointCOD: ").Append(AccessPointCOD).Append("\n");
      sb.Append("  DeliverToAddresseeOnlyIndicator: ").Append(DeliverToAddresseeOnlyIndicator).Append("\n");
      sb.Append("  DirectDeliveryOnlyIndicator: ").Append(DirectDeliveryOnlyIndicator).Append("\n");
      sb.Append("  Notification: ").Append(Notification).Append("\n");
      sb.Append("  LabelDelivery: ").Append(LabelDelivery).Append("\n");
      sb.Append("  InternationalForms: ").Append(InternationalForms).Append("\n");
      sb.Append("  DeliveryConfirmation: ").Append(DeliveryConfirmation).Append("\n");
      sb.Append("  ReturnOfDocumentIndicator: ").Append(ReturnOfDocumentIndicator).Append("\n");
      sb.Append("  ImportControlIndicator: ").Append(ImportControlIndicator).Append("\n");
      sb.Append("  LabelMethod: ").Append(LabelMethod).Append("\n");
      sb.Append("  CommercialInvoiceRemovalIndicator: ").Append(CommercialInvoiceRemovalIndicator).Append("\n");
      sb.Append("  UPScarbonneutralIndicator: ").Append(UPScarbonneutralIndicator).Append("\n");
      sb.Append("  PreAlertNotification: ").Append(PreAlertNotification).Append("\n");
      sb.Append("  ExchangeForwardIndicator: ").Append(ExchangeForwardIndicator).Append("\n");
      sb.Append("  HoldForPickupIndicator: ").Append(HoldForPickupIndicator).Append("\n");
      sb.Append("  DropoffAtUPSFacilityIndicator: ").Append(DropoffAtUPSFacilityIndicator).Append("\n");
      sb.Append("  LiftGateForPickUpIndicator: ").Append(LiftGateForPickUpIndicator).Append("\n");
      sb.Append("  LiftGateForDeliveryIndicator: ").Append(LiftGateForDeliveryIndicator).Append("\n");
      sb.Append("  SDLShipmentIndicator: ").Append(SDLShipmentIndicator).Append("\n");
      sb.Append("  EPRAReleaseCode: ").Append(EPRAReleaseCode).Append("\n");
      sb.Append("  RestrictedArticles: ").Append(RestrictedArticles).Append("\n");
      sb.Append("  InsideDelivery: ").Append(InsideDelivery).Append("\n");
      sb.Append("  ItemDisposal: ").Append(ItemDisposal).Append("\n");
      sb.Append("}\n");
      return sb.ToString();
    }
  
    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public virtual string ToJson()  {
      // This goes through Newtonsoft.Json with indented output, not through the DataContract
      // serializer. Whether the DataMember names and the EmitDefaultValue=false setting apply
      // depends on Newtonsoft honouring those attributes.
      return JsonConvert.SerializeObject(this, Formatting.Indented);
    }

    /// <summary>
    /// Returns true if objects are equal
    /// </summary>
    /// <param name="input">Object to be compared</param>
    /// <returns>Boolean</returns>
    public override bool Equals(object input)  {
      // A null argument, or an object of another type, becomes null through the "as" cast and so
      // compares unequal. A subclass instance is still compared field by field.
      return Equals(input as ShipmentShipmentServiceOptions);
    }

    /// <summary>
    /// Returns true if ShipmentShipmentServiceOptions instances are equal
    /// </summary>
    /// <param name="input">Instance of ShipmentShipmentServiceOptions to be compared</param>
    /// <returns>Boolean</returns>
    public bool Equals(ShipmentShipmentServiceOptions input)  {
      // Returning false here keeps the member checks below from dereferencing a null input.
      if (input == null)
        return false;

      // Each string or object member is equal when both sides are the same reference, which covers
      // both being null, or when this side is non-null and its Equals accepts the other. This side
      // null against the other side set gives false without throwing. String comparison is ordinal
      // and case-sensitive. Nested models rely on their own Equals.
      return 
        (
          this.SaturdayDeliveryIndicator == input.SaturdayDeliveryIndicator ||
          (this.SaturdayDeliveryIndicator != null &&
          this.SaturdayDeliveryIndicator.Equals(input.SaturdayDeliveryIndicator))
        ) && 
        (
          this.SaturdayPickupIndicator == input.SaturdayPickupIndicator ||
          (this.SaturdayPickupIndicator != null &&
          this.SaturdayPickupIndicator.Equals(input.SaturdayPickupIndicator))
        ) && 
        (
          this.COD == input.COD ||
          (this.COD != null &&
          this.COD.Equals(input.COD))
        ) && 
        (
          this.AccessPointCOD == input.AccessPointCOD ||
          (this.AccessPointCOD != null &&
          this.AccessPointCOD.Equals(input.AccessPointCOD))
        ) && 
        (
          this.DeliverToAddresseeOnlyIndicator == input.DeliverToAddresseeOnlyIndicator ||
          (this.DeliverToAddresseeOnlyIndicator != null &&
          this.DeliverToAddresseeOnlyIndicator.Equals(input.DeliverToAddresseeOnlyIndicator))
        ) && 
        (
          this.DirectDeliveryOnlyIndicator == input.DirectDeliveryOnlyIndicator ||
          (this.DirectDeliveryOnlyIndicator != null &&
          this.DirectDeliveryOnlyIndicator.Equals(input.DirectDeliveryOnlyIndicator))
        ) && 
        (
          this.Notification == input.Notification ||
          this.Notification != null &&
          input.Notification != null &&
          this.Notification.SequenceEqual(input.Notification)
        ) && 
        (
          this.LabelDelivery == input.LabelDelivery ||
          (this.LabelDelivery != null &&
          this.LabelDelivery.Equals(input.LabelDelivery))
        ) && 
        (
          this.InternationalForms == input.InternationalForms ||
          (this.InternationalForms != null &&
          this.InternationalForms.Equals(input.InternationalForms))
        ) && 
        (
          this.DeliveryConfirmation == input.DeliveryConfirmation ||
          (this.DeliveryConfirmation != null &&
          this.DeliveryConfirmation.Equals(input.DeliveryConfirmation))
        ) && 
        (
          this.ReturnOfDocumentIndicator == input.ReturnOfDocumentIndicator ||
          (this.ReturnOfDocumentIndicator != null &&
          this.ReturnOfDocumentIndicator.Equals(input.ReturnOfDocumentIndicator))
        ) && 
        (
          this.ImportControlIndicator == input.ImportControlIndicator ||
          (this.ImportControlIndicator != null &&
          this.ImportControlIndicator.Equals(input.ImportControlIndicator))
        ) && 
        (
          this.LabelMethod == input.LabelMethod ||
          (this.LabelMethod != null &&
          this.LabelMethod.Equals(input.LabelMethod))
        ) && 
        (
          this.CommercialInvoiceRemovalIndicator == input.CommercialInvoiceRemovalIndicator ||
          (this.CommercialInvoiceRemovalIndicator != null &&
          this.CommercialInvoiceRemovalIndicator.Equals(input.CommercialInvoiceRemovalIndicator))
        ) && 
        (
          this.UPScarbonneutralIndicator == input.UPScarbonneutralIndicator ||
          (this.UPScarbonneutralIndicator != null &&
          this.UPScarbonneutralIndicator.Equals(input.UPScarbonneutralIndicator))
        ) && 
        (
          this.PreAlertNotification == input.PreAlertNotification ||
          this.PreAlertNotification != null &&
          input.PreAlertNotification != null &&
          this.PreAlertNotification.SequenceEqual(input.PreAlertNotification)
        ) && 
        (
          this.ExchangeForwardIndicator == input.ExchangeForwardIndicator ||
          (this.ExchangeForwardIndicator != null &&
          this.ExchangeForwardIndicator.Equals(input.ExchangeForwardIndicator))
        ) && 
        (
          this.HoldForPickupIndicator == input.HoldForPickupIndicator ||
          (this.HoldForPickupIndicator != null &&
          this.HoldForPickupIndicator.Equals(input.HoldForPickupIndicator))
        ) && 
        (
          this.DropoffAtUPSFacilityIndicator == input.DropoffAtUPSFacilityIndicator ||
          (this.DropoffAtUPSFacilityIndicator != null &&
          this.DropoffAtUPSFacilityIndicator.Equals(input.DropoffAtUPSFacilityIndicator))
        ) && 
        (
          this.LiftGateForPickUpIndicator == input.LiftGateForPickUpIndicator ||
          (this.LiftGateForPickUpIndicator != null &&
          this.LiftGateForPickUpIndicator.Equals(input.LiftGateForPickUpIndicator))
        ) && 
        (
          this.LiftGateForDeliveryIndicator == input.LiftGateForDeliveryIndicator ||
          (this.LiftGateForDeliveryIndicator != null &&
          this.LiftGateForDeliveryIndicator.Equals(input.LiftGateForDeliveryIndicator))
        ) && 
        (
          this.SDLShipmentIndicator == input.SDLShipmentIndicator ||
          (this.SDLShipmentIndicator != null &&
          this.SDLShipmentIndicator.Equals(input.SDLShipmentIndicator))
        ) && 
        (
          this.EPRAReleaseCode == input.EPRAReleaseCode ||
          (this.EPRAReleaseCode != null &&
          this.EPRAReleaseCode.Equals(input.EPRAReleaseCode))
        ) && 
        (
          this.RestrictedArticles == input.RestrictedArticles ||
          (this.RestrictedArticles != null &&
          this.RestrictedArticles.Equals(input.RestrictedArticles))
        ) && 
        (
          this.InsideDelivery == input.InsideDelivery ||
          (this.InsideDelivery != null &&
          this.InsideDelivery.Equals(input.InsideDelivery))
        ) && 
        (
          this.ItemDisposal == input.ItemDisposal ||
          (this.ItemDisposal != null &&
          this.ItemDisposal.Equals(input.ItemDisposal))
        );
    }

    /// <summary>
    /// Gets the hash code
    /// </summary>
    /// <returns>Hash code</returns>
    public override int GetHashCode()  {
      // Multiplying by 59 across 26 members overflows int quickly, and unchecked keeps that wrap
      // silent even if the project enables overflow checking. For example, the first non-null
      // member gives 41 * 59 + h = 2419 + h, and each later member repeats the step on that
      // running value.
      unchecked // Overflow is fine, just wrap
      {
        int hashCode = 41;
        // A null member is skipped rather than mixed in as a fixed value. The hash therefore
        // depends on which members are set and in what order they appear here, so reordering these
        // lines changes every hash.
        if (this.SaturdayDeliveryIndicator != null)
          hashCode = hashCode * 59 + this.SaturdayDeliveryIndicator.GetHashCode();
        if (this.SaturdayPickupIndicator != null)
          hashCode = hashCode * 59 + this.SaturdayPickupIndicator.GetHashCode();
        if (this.COD != null)
          hashCode = hashCode * 59 + this.COD.GetHashCode();
        if (this.AccessPointCOD != null)
          hashCode = hashCode * 59 + this.AccessPointCOD.GetHashCode();
        if (this.DeliverToAddresseeOnlyIndicator != null)
          hashCode = hashCode * 59 + this.DeliverToAddresseeOnlyIndicator.GetHashCode();
        if (this.DirectDeliveryOnlyIndicator != null)
          hashCode = hashCode * 59 + this.DirectDeliveryOnlyIndicator.GetHashCode();
        // List<T> does not override GetHashCode, so this uses the list's reference identity. Two
        // objects holding different list instances with equal items are equal under Equals, which
        // uses SequenceEqual, but will usually hash differently. The same applies to
        // PreAlertNotification below.
        if (this.Notification != null)
          hashCode = hashCode * 59 + this.Notification.GetHashCode();
        if (this.LabelDelivery != null)
          hashCode = hashCode * 59 + this.LabelDelivery.GetHashCode();
        if (this.InternationalForms != null)
          hashCode = hashCode * 59 + this.InternationalForms.GetHashCode();
        if (this.DeliveryConfirmation != null)
          hashCode = hashCode * 59 + this.DeliveryConfirmation.GetHashCode();
        if (this.ReturnOfDocumentIndicator != null)
          hashCode = hashCode * 59 + this.ReturnOfDocumentIndicator.GetHashCode();
        if (this.ImportControlIndicator != null)
          hashCode = hashCode * 59 + this.ImportControlIndicator.GetHashCode();
        if (this.LabelMethod != null)
          hashCode = hashCode * 59 + this.LabelMethod.GetHashCode();
        if (this.CommercialInvoiceRemovalIndicator != null)
          hashCode = hashCode * 59 + this.CommercialInvoiceRemovalIndicator.GetHashCode();
        if (this.UPScarbonneutralIndicator != null)
          hashCode = hashCode * 59 + this.UPScarbonneutralIndicator.GetHashCode();
        // Reference-based list hash, as for Notification. Objects used as dictionary keys or in
        // hash sets can therefore miss each other despite being equal.
        if (this.PreAlertNotification != null)
          hashCode = hashCode * 59 + this.PreAlertNotification.GetHashCode();
        if (this.ExchangeForwardIndicator != null)
          hashCode = hashCode * 59 + this.ExchangeForwardIndicator.GetHashCode();
        if (this.HoldForPickupIndicator != null)
          hashCode = hashCode * 59 + this.HoldForPickupIndicator.GetHashCode();
        if (this.DropoffAtUPSFacilityIndicator != null)
          hashCode = hashCode * 59 + this.DropoffAtUPSFacilityIndicator.GetHashCode();
        if (this.LiftGateForPickUpIndicator != null)
          hashCode = hashCode * 59 + this.LiftGateForPickUpIndicator.GetHashCode();
        if (this.LiftGateForDeliveryIndicator != null)
          hashCode = hashCode * 59 + this.LiftGateForDeliveryIndicator.GetHashCode();
        if (this.SDLShipmentIndicator != null)
          hashCode = hashCode * 59 + this.SDLShipmentIndicator.GetHashCode();
        if (this.EPRAReleaseCode != null)
          hashCode = hashCode * 59 + this.EPRAReleaseCode.GetHashCode();
        if (this.RestrictedArticles != null)
          hashCode = hashCode * 59 + this.RestrictedArticles.GetHashCode();
        if (this.InsideDelivery != null)
          hashCode = hashCode * 59 + this.InsideDelivery.GetHashCode();
        if (this.ItemDisposal != null)
          hashCode = hashCode * 59 + this.ItemDisposal.GetHashCode();
        // Hash codes for strings in .NET are not guaranteed stable across processes, so this value
        // must not be persisted or sent anywhere.
        return hashCode;
      }
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
      // No rules are checked. Validation over this object always succeeds, and nested models are
      // not validated from here.
      yield break;
    }
  }
}
