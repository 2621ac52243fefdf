//------------------------------------------------------------------------------
// Typy usługi SOAP Apaczki (https://www.apaczka.pl/webservice/order), w postaci klienta
// WCF (DataContract), tylko operacje i pola używane przez ApaczkaApiService i konwerter.
//------------------------------------------------------------------------------

namespace DorvaTor.External.Apaczka.API
{
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>
    /// Holds the one XML namespace used by every data contract, collection contract, service
    /// contract and SOAP action in this file, so changing it renames every element and action on
    /// the wire together.
    /// </summary>
    internal static class ApaczkaNs
    {
        /// <summary>
        /// Each operation's action is this value plus "#" and the operation name, for example
        /// "urn:apaczka#placeOrder".
        /// </summary>
        public const string Ns = "urn:apaczka";
    }

    [DataContract(Name = "Authorization", Namespace = ApaczkaNs.Ns)]
    public partial class Authorization
    {
        /// <summary>
        /// DataMember Order fixes the element sequence in the serialized XML, so apiKey, login and
        /// password are written in that order regardless of declaration order or name.
        /// </summary>
        [DataMember(Order = 0)] public string apiKey { get; set; }
        [DataMember(Order = 1)] public string login { get; set; }
        [DataMember(Order = 2)] public string password { get; set; }
    }

    /// <summary>
    /// CollectionDataContract turns the list into a named array type whose items are written as
    /// elements named by ItemName; for example the ids 5 and 7 become two "long" elements inside
    /// one ArrayOfLong.
    /// </summary>
    [CollectionDataContract(Name = "ArrayOfLong", Namespace = ApaczkaNs.Ns, ItemName = "long")]
    public class ArrayOfLong : System.Collections.Generic.List<long> { }

    [CollectionDataContract(Name = "ArrayOfString", Namespace = ApaczkaNs.Ns, ItemName = "string")]
    public class ArrayOfString : System.Collections.Generic.List<string> { }

    /// <summary>
    /// Items are written as "Shipment" elements, each using the Shipment contract below.
    /// </summary>
    [CollectionDataContract(Name = "ArrayOfShipment", Namespace = ApaczkaNs.Ns, ItemName = "Shipment")]
    public class ArrayOfShipment : System.Collections.Generic.List<Shipment> { }

    [CollectionDataContract(Name = "ArrayOfMessage", Namespace = ApaczkaNs.Ns, ItemName = "Message")]
    public class ArrayOfMessage : System.Collections.Generic.List<Message> { }

    [CollectionDataContract(Name = "ArrayOfCountry", Namespace = ApaczkaNs.Ns, ItemName = "Country")]
    public class ArrayOfCountry : System.Collections.Generic.List<Country> { }

    [DataContract(Name = "Message", Namespace = ApaczkaNs.Ns)]
    public partial class Message
    {
        /// <summary>
        /// A code and its text, as carried in the messages list of a Result.
        /// </summary>
        [DataMember(Order = 0)] public string code { get; set; }
        [DataMember(Order = 1)] public string description { get; set; }
    }

    [DataContract(Name = "Result", Namespace = ApaczkaNs.Ns)]
    public partial class Result
    {
        /// <summary>
        /// Each response type in this file, all five of them, carries its Result as member 0, so
        /// the service's messages are read the same way for every operation.
        /// </summary>
        [DataMember(Order = 0)] public ArrayOfMessage messages { get; set; }
    }

    [DataContract(Name = "Address", Namespace = ApaczkaNs.Ns)]
    public partial class Address
    {
        [DataMember(Order = 0)] public string name { get; set; }
        [DataMember(Order = 1)] public string contactName { get; set; }
        [DataMember(Order = 2)] public string addressLine1 { get; set; }
        [DataMember(Order = 3)] public string addressLine2 { get; set; }
        [DataMember(Order = 4)] public string city { get; set; }
        /// <summary>
        /// Nullable, so an address without a country is sent as a nil element instead of 0; the
        /// type matches Country.id, whose values can be copied here directly.
        /// </summary>
        [DataMember(Order = 5)] public int? countryId { get; set; }
        [DataMember(Order = 6)] public string postalCode { get; set; }
        [DataMember(Order = 7)] public string stateCode { get; set; }
        [DataMember(Order = 8)] public string phone { get; set; }
        [DataMember(Order = 9)] public string email { get; set; }
    }

    [DataContract(Name = "Notification", Namespace = ApaczkaNs.Ns)]
    public partial class Notification
    {
        /// <summary>
        /// Plain bools are always written, so every flag goes out as false unless set.
        /// </summary>
        [DataMember(Order = 0)] public bool isReceiverEmail { get; set; }
        [DataMember(Order = 1)] public bool isReceiverSms { get; set; }
        [DataMember(Order = 2)] public bool isSenderEmail { get; set; }
        [DataMember(Order = 3)] public bool isSenderSms { get; set; }
    }

    [DataContract(Name = "Shipment", Namespace = ApaczkaNs.Ns)]
    public partial class Shipment
    {
        [DataMember(Order = 0)] public string shipmentTypeCode { get; set; }
        /// <summary>
        /// Sizes, weight, position and value are non-nullable, so each is always sent and is 0 when
        /// the caller leaves it unset.
        /// </summary>
        [DataMember(Order = 1)] public decimal dimension1 { get; set; }
        [DataMember(Order = 2)] public decimal dimension2 { get; set; }
        [DataMember(Order = 3)] public decimal dimension3 { get; set; }
        [DataMember(Order = 4)] public decimal weight { get; set; }
        [DataMember(Order = 5)] public int position { get; set; }
        [DataMember(Order = 6)] public decimal shipmentValue { get; set; }
        /// <summary>
        /// Options of this one parcel, separate from the order-wide options list of Order.
        /// </summary>
        [DataMember(Order = 7)] public ArrayOfString options { get; set; }
    }

    [DataContract(Name = "Order", Namespace = ApaczkaNs.Ns)]
    public partial class Order
    {
        [DataMember(Order = 0)] public string serviceCode { get; set; }
        [DataMember(Order = 1)] public string referenceNumber { get; set; }
        [DataMember(Order = 2)] public string contents { get; set; }
        /// <summary>
        /// Sender and receiver share the Address contract.
        /// </summary>
        [DataMember(Order = 3)] public Address sender { get; set; }
        [DataMember(Order = 4)] public Address receiver { get; set; }
        [DataMember(Order = 5)] public ArrayOfShipment shipments { get; set; }
        [DataMember(Order = 6)] public ArrayOfString options { get; set; }
        [DataMember(Order = 7)] public string accountNumber { get; set; }
        /// <summary>
        /// Nullable, so leaving it null sends a nil element, which is not the same as an amount of
        /// 0.
        /// </summary>
        [DataMember(Order = 8)] public decimal? codAmount { get; set; }
        [DataMember(Order = 9)] public string orderPickupType { get; set; }
        /// <summary>
        /// Pickup date and times are plain strings, so these types do no date formatting; the text
        /// is sent as the caller builds it.
        /// </summary>
        [DataMember(Order = 10)] public string pickupDate { get; set; }
        [DataMember(Order = 11)] public string pickupTimeFrom { get; set; }
        [DataMember(Order = 12)] public string pickupTimeTo { get; set; }
        /// <summary>
        /// Four separate Notification members, one for each point in the order's life; each has its
        /// own four flags.
        /// </summary>
        [DataMember(Order = 13)] public Notification notificationNew { get; set; }
        [DataMember(Order = 14)] public Notification notificationSent { get; set; }
        [DataMember(Order = 15)] public Notification notificationException { get; set; }
        [DataMember(Order = 16)] public Notification notificationDelivered { get; set; }
    }

    [DataContract(Name = "OrderReturn", Namespace = ApaczkaNs.Ns)]
    public partial class OrderReturn
    {
        /// <summary>
        /// A long, the same type as WaybillRequest.orderId and the items of ArrayOfLong, so a
        /// placed order's id can be passed on to the document requests without conversion.
        /// </summary>
        [DataMember(Order = 0)] public long id { get; set; }
        [DataMember(Order = 1)] public string orderNumber { get; set; }
        [DataMember(Order = 2)] public int? netAmount { get; set; }
    }

    [DataContract(Name = "Country", Namespace = ApaczkaNs.Ns)]
    public partial class Country
    {
        [DataMember(Order = 0)] public int? id { get; set; }
        [DataMember(Order = 1)] public string code { get; set; }
        [DataMember(Order = 2)] public string name { get; set; }
    }

    [DataContract(Name = "PlaceOrderRequest", Namespace = ApaczkaNs.Ns)]
    public partial class PlaceOrderRequest
    {
        /// <summary>
        /// Each request pairs the Authorization with its payload, Authorization first.
        /// </summary>
        [DataMember(Order = 0)] public Authorization authorization { get; set; }
        [DataMember(Order = 1)] public Order order { get; set; }
    }

    [DataContract(Name = "PlaceOrderResponse", Namespace = ApaczkaNs.Ns)]
    public partial class PlaceOrderResponse
    {
        [DataMember(Order = 0)] public Result result { get; set; }
        [DataMember(Order = 1)] public OrderReturn order { get; set; }
    }

    [DataContract(Name = "WaybillRequest", Namespace = ApaczkaNs.Ns)]
    public partial class WaybillRequest
    {
        [DataMember(Order = 0)] public Authorization authorization { get; set; }
        /// <summary>
        /// One order per request; the collective requests below take several ids in one ArrayOfLong
        /// instead.
        /// </summary>
        [DataMember(Order = 1)] public long orderId { get; set; }
    }

    [DataContract(Name = "CollectiveWaybillRequest", Namespace = ApaczkaNs.Ns)]
    public partial class CollectiveWaybillRequest
    {
        [DataMember(Order = 0)] public Authorization authorization { get; set; }
        [DataMember(Order = 1)] public ArrayOfLong orderIds { get; set; }
    }

    [DataContract(Name = "CollectiveTurnInCopyRequest", Namespace = ApaczkaNs.Ns)]
    public partial class CollectiveTurnInCopyRequest
    {
        [DataMember(Order = 0)] public Authorization authorization { get; set; }
        [DataMember(Order = 1)] public ArrayOfLong orderIds { get; set; }
    }

    [DataContract(Name = "WaybillResponse", Namespace = ApaczkaNs.Ns)]
    public partial class WaybillResponse
    {
        [DataMember(Order = 0)] public Result result { get; set; }
        /// <summary>
        /// DataContractSerializer carries a byte array as Base64 text, so the document arrives as
        /// raw bytes here.
        /// </summary>
        [DataMember(Order = 1)] public byte[] waybillDocument { get; set; }
    }

    [DataContract(Name = "TurnInCopyResponse", Namespace = ApaczkaNs.Ns)]
    public partial class TurnInCopyResponse
    {
        [DataMember(Order = 0)] public Result result { get; set; }
        [DataMember(Order = 1)] public byte[] turnInCopyDocument { get; set; }
    }

    [DataContract(Name = "CountryRequest", Namespace = ApaczkaNs.Ns)]
    public partial class CountryRequest
    {
        [DataMember(Order = 0)] public Authorization authorization { get; set; }
    }

    [DataContract(Name = "CountryResponse", Namespace = ApaczkaNs.Ns)]
    public partial class CountryResponse
    {
        [DataMember(Order = 0)] public Result result { get; set; }
        /// <summary>
        /// The list of countries whose ids an Address.countryId can take.
        /// </summary>
        [DataMember(Order = 1)] public ArrayOfCountry countries { get; set; }
    }

    [DataContract(Name = "ValidateAuthDataResponse", Namespace = ApaczkaNs.Ns)]
    public partial class ValidateAuthDataResponse
    {
        [DataMember(Order = 0)] public Result result { get; set; }
        [DataMember(Order = 1)] public bool isValid { get; set; }
    }

    /// <summary>
    /// ConfigurationName is the key for looking up an endpoint in configuration; Order1Client below
    /// is given its binding and address in code instead.
    /// </summary>
    [ServiceContract(Namespace = ApaczkaNs.Ns, ConfigurationName = "Apaczka.API.Order1")]
    public interface Order1
    {
        /// <summary>
        /// ReplyAction "*" makes the client accept a reply with any action, so only the request
        /// action has to match the service.
        /// </summary>
        [OperationContract(Action = ApaczkaNs.Ns + "#placeOrder", ReplyAction = "*")]
        PlaceOrderResponse placeOrder(PlaceOrderRequest PlaceOrderRequest);

        [OperationContract(Action = ApaczkaNs.Ns + "#getWaybillDocument", ReplyAction = "*")]
        WaybillResponse getWaybillDocument(WaybillRequest WaybillRequest);

        [OperationContract(Action = ApaczkaNs.Ns + "#getCollectiveWaybillDocument", ReplyAction = "*")]
        WaybillResponse getCollectiveWaybillDocument(CollectiveWaybillRequest CollectiveWaybillRequest);

        [OperationContract(Action = ApaczkaNs.Ns + "#getCollectiveTurnInCopyDocument", ReplyAction = "*")]
        TurnInCopyResponse getCollectiveTurnInCopyDocument(CollectiveTurnInCopyRequest CollectiveTurnInCopyRequest);

        [OperationContract(Action = ApaczkaNs.Ns + "#getCountries", ReplyAction = "*")]
        CountryResponse getCountries(CountryRequest CountryRequest);

        /// <summary>
        /// Unlike the other operations, this one takes the Authorization directly rather than
        /// inside a request wrapper.
        /// </summary>
        [OperationContract(Action = ApaczkaNs.Ns + "#validateAuthData", ReplyAction = "*")]
        ValidateAuthDataResponse validateAuthData(Authorization Authorization);
    }

    public partial class Order1Client : ClientBase<Order1>, Order1
    {
        /// <summary>
        /// Binding and address are supplied by the caller, so no endpoint configuration is read for
        /// this client.
        /// </summary>
        public Order1Client(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// Each method forwards to Channel, which ClientBase creates on first use; the call is
        /// synchronous and blocks until the reply arrives or the channel throws.
        /// </summary>
        public PlaceOrderResponse placeOrder(PlaceOrderRequest PlaceOrderRequest)
        {
            return base.Channel.placeOrder(PlaceOrderRequest);
        }

        public WaybillResponse getWaybillDocument(WaybillRequest WaybillRequest)
        {
            return base.Channel.getWaybillDocument(WaybillRequest);
        }

        public WaybillResponse getCollectiveWaybillDocument(CollectiveWaybillRequest CollectiveWaybillRequest)
        {
            return base.Channel.getCollectiveWaybillDocument(CollectiveWaybillRequest);
        }

        public TurnInCopyResponse getCollectiveTurnInCopyDocument(CollectiveTurnInCopyRequest CollectiveTurnInCopyRequest)
        {
            return base.Channel.getCollectiveTurnInCopyDocument(CollectiveTurnInCopyRequest);
        }

        public CountryResponse getCountries(CountryRequest CountryRequest)
        {
            return base.Channel.getCountries(CountryRequest);
        }

        public ValidateAuthDataResponse validateAuthData(Authorization Authorization)
        {
            // As with the other operations, an error from the channel propagates to the caller;
            // nothing here catches it or closes the client.
            return base.Channel.validateAuthData(Authorization);
        }
    }
}
