/*
 * Defines the JSON shapes exchanged with the carrier API. OrderDto and its nested parties,
 * packages, product, services and settings form the booking request. ResultDto, ErrorDto and
 * ShipmentDto with EventDto are read from replies. Property names are written in the API's
 * lower-case form because, with default settings, Newtonsoft.Json uses them unchanged as keys.
 * Enum-typed properties carry StringEnumConverter, so they travel as member names instead of
 * numbers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace DorvaTor.External.Dsv.MODEL
{
    /// <summary>
    /// Postal address of a party; the type itself requires none of its strings to be set.
    /// </summary>
    [Serializable]
    public class AddressDto
    {

		public AddressDto() { }

		public string address1 { get; set; }

		public string address2 { get; set; }

		public string address3 { get; set; }

		public string alias { get; set; }

		public string city { get; set; }

		public string countryCode { get; set; }

		public string instructions { get; set; }

		public string name { get; set; }

		public string state { get; set; }

		public string zipCode { get; set; }
	}

    /// <summary>
    /// Contact details attached to a PartyDto alongside its address.
    /// </summary>
    [Serializable]
    public class ContactPersonDto
    {

		public ContactPersonDto() { }

		public string email { get; set; }

		public string name { get; set; }

		public string telephone { get; set; }
	}

    /// <summary>
    /// Hazardous goods details for one package. The numeric members are non-nullable, so an unset
    /// value is sent as 0 rather than left out.
    /// </summary>
    [Serializable]
    public class DangerousGoodsDto
    {

        [JsonConverter(typeof(StringEnumConverter))]
        public ENUMS.DangerrousKindEnum packingKind { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
		public ENUMS.DangerrousTypeEnum type { get; set; }

		public string className { get; set; }

		public DangerousGoodsDto() { }

		public decimal flashPoint { get; set; }

		public decimal grossQuantity { get; set; }

		[JsonConverter(typeof(StringEnumConverter))]
		public WeightUnitEnum grossQuantityUnit { get; set; }

		public bool limitedQuantity { get; set; }

		public bool marinePollutant { get; set; }

		public decimal netQuantity { get; set; }

		[JsonConverter(typeof(StringEnumConverter))]
		public WeightUnitEnum netQuantityUnit { get; set; }

		public int packagesCount { get; set; }

		public string packingGroup { get; set; }

		public string properShippingName { get; set; }

		public string subRisk { get; set; }

		public string technicalNam { get; set; }

		public decimal temperatureFrom { get; set; }

		public decimal temperatureTo { get; set; }

		public string tunnelCode { get; set; }

		public int unCode { get; set; }
	}

    /// <summary>
    /// All values are preformatted strings produced by DateTimeKonwerter, so the serializer applies
    /// no date formatting of its own.
    /// </summary>
    [Serializable]
    public class DateTimeDto
    {

		public DateTimeDto() { }

		public string pickupDate { get; set; }

		public string pickupTimeStart { get; set; }

		public string pickupTimeEnd { get; set; }

		public string deliveryDate { get; set; }

		public string deliveryTimeStart { get; set; }

		public string deliveryTimeEnd { get; set; }
	}

    /// <summary>
    /// Error reply read by ZapiszList and PobierzDanePrzesylki; fields holds per-field errors and
    /// may be null or empty.
    /// </summary>
    [Serializable]
    public class ErrorDto
    {

		public ErrorDto() { }

		public string code { get; set; }

		public string message { get; set; }


		public ErrorFieldDto[] fields { get; set; }
    }

    [Serializable]
    public class ErrorFieldDto
    {

        public ErrorFieldDto() { }

        public string name { get; set; }

        public string message { get; set; }

        public string code { get; set; }
    }

    /// <summary>
    /// One tracking event. SprawdzOstatni filters events by scopeType and sorts them by date, which
    /// Newtonsoft.Json parses into a DateTime.
    /// </summary>
    [Serializable]
    public class EventDto
    {

        public EventDto() { }

        public string code { get; set; }

        public DateTime date { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public ENUMS.ScopeTypeEnum scopeType { get; set; }

        /// <summary>
        /// Nested events of the same shape; SprawdzOstatni reads only the top-level events array,
        /// not these.
        /// </summary>
        public EventDto[] history { get; set; }

        public LocationDto location { get; set; }
    }

    [Serializable]
    public class LocationDto
    {

        public LocationDto() { }

        public string code { get; set; }

        public string countryCode { get; set; }

        public string place { get; set; }
    }

    [Serializable]
    public class OrderReferenceDto
    {

        public OrderReferenceDto() { }

        public string number { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public ENUMS.OrderReferenceTypeEnum type { get; set; }
    }

    /// <summary>
    /// One package line. The nullable members can stay unset, while the plain decimals and ints
    /// always carry a number, 0 when never assigned.
    /// </summary>
    [Serializable]
    public class PackageDto
    {

		public PackageDto() { }

		public int? containerNo { get; set; }

		public bool isDangerous { get; set; }

		public DangerousGoodsDto[] dangerous { get; set; }

		public string description { get; set; }

		public decimal height { get; set; }

		public decimal length { get; set; }

		public decimal width { get; set; }

		public decimal? loadingMeters { get; set; }

		public int? palletSpace { get; set; }

		public decimal netWeight { get; set; }

		public decimal totalVolume { get; set; }

		[JsonConverter(typeof(StringEnumConverter))]
		public ENUMS.PackageTypeEnum packageType { get; set; }

		public int quantity { get; set; }

		public decimal totalWeight { get; set; }

		public string shippingMark { get; set; }

		public bool stackable { get; set; }

		public int? temperatureMin { get; set; }

		public int? temperatureMax { get; set; }
	}

    /// <summary>
    /// Links an address and a contact to a role given by a PartyTypeEnum name.
    /// </summary>
    [Serializable]
    public class PartyDto
    {

		public PartyDto() { }

		public AddressDto address { get; set; }

        public ContactPersonDto contact { get; set; }

		[JsonConverter(typeof(StringEnumConverter))]
		public ENUMS.PartyTypeEnum type { get; set; }
    }

    [Serializable]
    public class PaymentDto
    {

        public PaymentDto() { }

        [JsonConverter(typeof(StringEnumConverter))]
		public ENUMS.PaymentCodeEnum code { get; set; }

		public string location { get; set; }
	}

    [Serializable]
    public class ProductDto
    {

		public ProductDto() { }

		[JsonConverter(typeof(StringEnumConverter))]
		public ENUMS.ProductEnum name { get; set; }

		/// <summary>
		/// The @ prefix lets the C# keyword params serve as a property name, serialized as params.
		/// Being object, it accepts any JSON shape.
		/// </summary>
		public object @params { get; set; }
	}

    /// <summary>
    /// Successful booking reply. BookingId is PascalCase yet still matches a bookingId key, because
    /// Newtonsoft.Json matches property names case-insensitively when deserializing.
    /// </summary>
    [Serializable]
    public class ResultDto
    {

		public ResultDto() { }

		public string BookingId { get; set; }

        public string message { get; set; }
    }

    [Serializable]
    public class ServiceDto
    {

		public ServiceDto() { }

		[JsonConverter(typeof(StringEnumConverter))]
		public ENUMS.ServiceEnum name { get; set; }

		public object @params { get; set; }
	}

    /// <summary>
    /// Unit choices for the whole order, each sent as an enum member name.
    /// </summary>
    [Serializable]
    public class SettingsDto
    {

        public SettingsDto() { }

        [JsonConverter(typeof(StringEnumConverter))]
        public ENUMS.DimensionEnum dimension { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public ENUMS.LoadingSpaceEnum loadingSpace { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public ENUMS.TemperatureEnum temperature { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public ENUMS.VolumeEnum volume { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public ENUMS.WeightEnum weight { get; set; }
    }

    /// <summary>
    /// Root of the booking request that ZapiszList serializes after OrderKonwerter fills it.
    /// </summary>
    [Serializable]
    public class OrderDto
    {

        public OrderDto() { }

        public bool autobook { get; set; }

        public DateTimeDto dateTime { get; set; }

        public OrderReferenceDto[] orderReferences { get; set; }

        public PackageDto[] packages { get; set; }

        public PartyDto[] parties { get; set; }

        public PaymentDto payment { get; set; }

        public ProductDto product { get; set; }

        public ServiceDto[] services { get; set; }

        public SettingsDto settings { get; set; }

        public string templateName { get; set; }
    }

    /// <summary>
    /// Shipment record returned by the lookup on a booking id; its status decides whether
    /// SprawdzOstatni marks the record as ending.
    /// </summary>
    [Serializable]
    public class ShipmentDto
    {

        public ShipmentDto() { }

        public string bookedBy { get; set; }

        public string bookingId { get; set; }

        public DateTimeDto dateTime { get; set; }

        public EventDto[] events { get; set; }

        public PartyDto[] parties { get; set; }

        public ProductDto product { get; set; }

        public TypeValueDTto[] references { get; set; }

        public string shipmentId { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public ENUMS.ShipmentStatusEnum status { get; set; }
    }

    /// <summary>
    /// Typed reference value inside ShipmentDto.references, with its kind given by a ValueTypeEnum
    /// name.
    /// </summary>
    [Serializable]
    public class TypeValueDTto
    {

        public TypeValueDTto() { }

        [JsonConverter(typeof(StringEnumConverter))]
        public ENUMS.ValueTypeEnum type { get; set; }

        public string value { get; set; }
    }
}
