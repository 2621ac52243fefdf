using System;
using System.Collections.Generic;

namespace DorvaTor.External.Polkurier.MODEL
{

    /// <summary>
    /// dane autoryzacji
    /// </summary>
    [Serializable]
    public class Authorization
    {
        /// <summary>
        /// Numer klienta
        /// </summary>
        public string login { get; set; }

        /// <summary>
        /// 128-bitowy token z Panelu klienta w dziale „API”
        /// </summary>
        public string token { get; set; }
    }

    /// <summary>
    /// Dostępność usługi
    /// </summary>
    [Serializable]
    public class AvaiabilityData
    {
        public bool available { get; set; }
        public string description { get; set; }
    }
    [Serializable]
    public class AvaiabilityStatus
    {
        public bool status { get; set; }
        public string description { get; set; }
    }


    /// <summary>
    /// dane przewoźnika
    /// </summary>
    [Serializable]
    public class AvaiableCarrier
    {
        /// <summary>
        /// Identyfikator przewoźnika
        /// </summary>
        public string servicecode { get; set; }
        /// <summary>
        /// Nazwa przewoźnika
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// Not read by the mapping in PolkurierApiService.
        /// </summary>
        public bool foreign_shipments { get; set; }

        public AvaiableCarrierDetails additional_data { get; set; }
    }

    [Serializable]
    public class AvaiableCarrierDetails
    {
        public AvaiabilityData COD { get; set; }

        public AvaiabilityData insurance { get; set; }

        public CarrierService courierservice { get; set; }
        
        public ShipmentType shipmenttype { get; set; }

        public PickupData pickup { get; set; }
    }

    /// <summary>
    /// Request odpytajacy API o przewoźników
    /// </summary>
    [Serializable]
    public class AvaiableCarriersData
    {
        /// <summary>
        /// true - zwr&oacute;ci tablicę z informacjami o dodatkowych opcjach przesyłki z wszystkich przewoźników dostępnych na koncie (m.in. firma/OC, pobranie, opcje przestrzeni załadunkowej, dostępne usługi i dodatki, informacje o godzinach pracy kurier&oacute;w). <br />
        /// false - nie zwr&oacute;ci tablicy additional_data ale spowoduje znacznie szybsze odpowiedzenie na zapytanie<br />
        /// Zaleca się ustawić ten parametr na „false” przy pobieraniu iformacji o przewoźnikach w celu uzyskania valrelio najszybszej odpowiedzi na zapytanie.<br />
        /// </summary>
        /// <remarks>Formatki wyboru przewoźnika powinny wykorzystać informacje z additional_data do uzupełnienia opcji. Może to wymagać dodatkowych parametrów do metody create_order.</remarks>
        public bool additional_data { get; set; }

        /// <summary>
        /// Parametr wymagany jeśli authorization.apimethod=available_carriers<br />
        /// Login konta Polkurier do którego ma zostać przypisany list. Konto musi być aktywnym kontem w ramach obecnych zasad kont partnerskich. TO-KONTO MUSI ISTNIEĆ. <br />
        /// </summary>
        /// <remarks>Po podaniu loginu konta partnerskiego (zdefiniowanego w panelu partnera) list zostanie utworzony (i opłacony) na to konto. 
        /// Uprawnienia partnerskie oraz firmowe co do dostęp do przewoźników i wzorca etykiety obowiązują.</remarks>
        public string returncarrier { get; set; }
    }

    /// <summary>
    /// Zapytanie do API o przewoźników
    /// </summary>
    [Serializable]
    public class AvailableCarriersRequest : RequestBase
    {
        /// <summary>
        /// Each request type fixes its API method in its constructor; the string must match the
        /// broker's method name exactly.
        /// </summary>
        public AvailableCarriersRequest()
        {
            this.apimethod = "available_carriers";
        }
        public AvaiableCarriersData data { get; set; }
    }

    /// <summary>
    /// Odpowiedź z API o przewoźników
    /// </summary>
    [Serializable]
    public class AvaiableCarriersResponse
    {
        /// <summary>
        /// The default empty list is replaced when the JSON carries "response", and becomes null if
        /// that value is null, hence the null check in PobierzPrzewoznikow.
        /// </summary>
        public AvaiableCarriersResponse()
        {
            this.response = new List<AvaiableCarrier>();
        }

        public string status { get; set; }

        public List<AvaiableCarrier> response { get; set; }
    }
    [Serializable]
    public class CancelOrderData
    {
        /// <summary>
        /// Numer zamówienia
        /// </summary>
        public string orderno { get; set; }
    }
    [Serializable]
    public class CancelOrderRequest : RequestBase
    {
        public CancelOrderRequest()
        {
            // This value is sent exactly as written.
            this.apimethod = "cancel_order";
        }

        public CancelOrderData data { get; set; }
    }

    [Serializable]
    public class CancelOrderResponse : ResponseBase
    {

        /// <summary>
        /// Only "cancellation" is checked; false is turned into an exception by AnulujPrzesylke.
        /// </summary>
        public CancelOrderResponseData response { get; set; }
    }

    [Serializable]
    public class CancelOrderResponseData
    {
        public bool cancellation { get; set; }
    }

    [Serializable]
    public class CarrierService
    {
        public AvaiabilityData ROD { get; set; }
    }

    [Serializable]
    public class CodData
    {
        /// <summary>
        /// Metoda pobrania:
        ///transfer – na konto pocztowe na nazwę Polkurier
        ///PP - przekazanie kurierowi
        /// 
        /// Polkurier przekazuje nadawcy informacje o wpłatach na jego konto bankowe we wtorki i piątki. Rozliczenia przy pobraniu za pomocą przelewu bankowego nie są standardową usługa Polkurier i są dostępne tylko dla wybranych przewoźników (np. GLS).
        ///Za rozliczenia „pobraniowe” PolKurier jako pośrednik pobiera prowizje w uzgodnionej wysokości. Definicje procentowe prowizji zdefniejowane są w Regulaminie Użytkownika.
        ///Polkurier gwarantuje w takiej usłudze wypłatę uzyskanej kwoty pobrania niezależnie od tego, czy odbiorca rzeczywiście wykupił przesyłkę.
        /// </summary>
        public string codtype { get; set; }

        /// <summary>
        /// Kwota pobrania brutto
        /// </summary>
        public decimal codamount { get; set; }

        /// <summary>
        /// Numer rachunku bankowego, na który zostanie wpłacona kwota pobrania (po kolei odejmowane sa koszty przesyłki i prowizja Polkurier)
        /// </summary>
        public string codbankaccount { get; set; }

        /// <summary>
        /// Zwrot pobrania
        /// </summary>
        public string return_cod { get; set; }

    }
    [Serializable]
    public class CreateOrderData
    {
        /// <summary>
        /// Starts with an empty option map so serialisation sends {} rather than null when no
        /// options are set.
        /// </summary>
        public CreateOrderData()
        {
            this.courierservice = new Dictionary<string, bool>();
        }

        /// <summary>
        /// Metoda dostarczenia przesyłki (rodzaj przesyłki) 
        /// W aktualnej wersji: 
        /// P (paczka), 
        /// L (list), 
        /// K (kaseta), 
        /// E (paleta). 
        /// Pole wymagane warunkowo jeśli nie ma daniach przewozników do którego ma być utworzony list. 
        ///Domyślne jeśli NIE ma przewoźnika: P
        /// </summary>
        public string shipmenttype { get; set; }

        /// <summary>
        /// ko identyfikatora zrokodowanego przewoźnika które zostało przesłane
        /// </summary>
        public string courier { get; set; }

        /// <summary>
        /// Tablica z ustawieniami szczegółowymi 
        ///Dostepne sa tylo te elementy które poprzednio zostały zwrócone przez available_carriers (lub left_ad przewoźnika)
        ///Wymagane tylko jeśli wskazano na przewoźnika (przedłymy metody API)
        /// </summary>
        public Dictionary<string, bool> courierservice { get; set; }

        /// <summary>
        /// Opis przesyłki (obowiązkowo, jeśli jest to dokument)
        /// </summary>
        public string description { get; set; }

        public Address sender { get; set; }

        public Address recipient { get; set; }

        public PackData[] packs { get; set; }

        /// <summary>
        /// Odbiór przesyłki
        /// </summary>
        public Pickup pickup { get; set; }

        /// <summary>
        /// Pobranie
        /// </summary>
        public CodData COD { get; set; }

        /// <summary>
        /// Wartość ubezpieczenia w PLN. Wymagane tylko, jeśli POZA nadawca lub odbiorca ma uzupełnioną informacje o NIP firmy.
        /// </summary>
        public decimal insurance { get; set; }
    }

    [Serializable]
    public class CreateOrderRequest : RequestBase
    {
        public CreateOrderRequest()
        {
            // Sent exactly as written, like the other create, cancel
            // and protocol method names.
            this.apimethod = "create_order";
        }

        public CreateOrderData data { get; set; }
    }

    public class CreateOrderResponse : ResponseBase
    {
        /// <summary>
        /// Assumes "response" is present; a success reply without it throws NullReferenceException,
        /// which ZapiszList catches.
        /// </summary>
        public bool CzySaNumeryListow()
        {
            return this.response.label != null && this.response.label.Length > 0;
        }

        public CreateOrderResponseData response { get; set; }
    }

    [Serializable]
    public class CreateOrderResponseData
    {
        public string order_number { get; set; }

        /// <summary>
        /// identyfikatory przesyłąl; jeśli list to pierwszy numer zewnętrzny, jeśli paczka to n listów
        /// </summary>
        public string[] label { get; set; }

        /// <summary>
        /// Koszt brutto – obliczone wiążąco (ostateczny)
        /// </summary>
        public decimal price_gross { get; set; }

        /// <summary>
        /// Koszt netto – obliczone wiążąco (ostateczny)
        /// </summary>
        public decimal price_net { get; set; }

        public string url_tracktrace { get; set; }
    }
    [Serializable]
    public class GetProtocolRequest : RequestBase
    {
        public GetProtocolRequest()
        {
            // Sent exactly as written.
            this.apimethod = "get_protocol";
        }

        public GetProtocolRequestData data { get; set; }
    }

    public class GetProtocolRequestData
    {
        /// <summary>
        /// Numery zamówień dla których ma zostać utworzony protokół
        /// </summary>
        public string[] orderno { get; set; }
    }
    /// <summary>
    /// Odpowiedź API z protokołem nadania dla przesyłek
    /// </summary>
    [Serializable]
    public class GetProtocolResponse : ResponseBase
    {
        /// <summary>
        /// Pre-created so a missing "response" field leaves an object with a null file rather than
        /// a null reference. A JSON null still overwrites it.
        /// </summary>
        public GetProtocolResponse()
        {
            this.response = new GetProtocolResponseData();
        }

        public GetProtocolResponseData response { get; set; }
    }


    [Serializable]
    public class GetStatusRequest : RequestBase
    {
        public GetStatusRequest()
        {
            this.apimethod = "get_status";
        }

        public GetStatusRequestData data { get; set; }
    }


    /// <summary>
    /// Decoded in PobierzProtokol; a null file makes Convert.FromBase64String throw, which is
    /// reported as a protocol error.
    /// </summary>
    public class GetProtocolResponseData
    {
        /// <summary>
        /// Plik w formacie Base64 zawierający protokół nadań (PDF)
        /// </summary>
        public string file { get; set; }
    }
    [Serializable]
    public class GetStatusRequestData
    {
        /// <summary>
        /// Numer zamówienia
        /// </summary>
        public string orderno { get; set; }
    }

    [Serializable]
    public class GetStatusResponse : ResponseBase
    {
        public GetStatusResponseData response { get; set; }
    }

    [Serializable]
    public class GetStatusResponseData
    {
        /// <summary>
        /// All fields may be absent in the reply. The dates are nullable so a missing value
        /// deserialises to null instead of failing.
        /// </summary>
        public string url { get; set; }

        /// <summary>
        /// Data statusu (jeśli Push API)
        /// </summary>
        public DateTime? status_date { get; set; }

        /// <summary>
        /// Opis statusu
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// Kod statusu (jeśli Push API)
        /// </summary>
        public string status_code { get; set; }

        /// <summary>
        /// Data doręczenia (jeśli Push API)
        /// </summary>
        public DateTime? delivered_date { get; set; }
    }
    /// <summary>
    /// Used only after a failed status check. "response" is expected to be a plain message string;
    /// an object there makes deserialisation throw.
    /// </summary>
    public class ResponseError : ResponseBase
    {
        public string response { get; set; }
    }


    [Serializable]
    public class GetLabelData
    {
        public string[] orderno { get; set; }
    }

    [Serializable]
    public class GetLabelRequest : RequestBase
    {
        public GetLabelRequest()
        {
            this.apimethod = "get_label";
            // The service overwrites this default with its own instance, so either path yields a
            // non-null data object.
            this.data = new GetLabelData();
        }
        public GetLabelData data { get; set; }
    }

    [Serializable]
    public class GetLabelResponse : ResponseBase
    {
        public GetLabelResponseData response { get; set; }
    }
    [Serializable]
    public class GetLabelResponseData
    {
        /// <summary>
        /// Base64 PDF content, decoded by PobierzWydruk.
        /// </summary>
        public string file { get; set; }
    }


    /// <summary>
    /// Dane wysyłke
    /// </summary>
    [Serializable]
    public class PackData
    {
        /// <summary>
        /// Dimensions are whole numbers; weight allows fractions, for example 2.5.
        /// </summary>
        public int length { get; set; }
        public int width { get; set; }
        public int height { get; set; }
        public decimal weight { get; set; }
        /// <summary>
        /// Liczba paczek. Obsługuje wymiary różne od 60-40-15cm
        /// </summary>
        public int amount { get; set; }

        /// <summary>
        /// P=paczka, F=paleta
        /// </summary>
        public string type { get; set; }
    }

    [Serializable]
    public class Pickup
    {

        /// <summary>
        /// Pickup date and times are passed as strings, so their format is whatever the converter
        /// produces.
        /// </summary>
        public string pickupdate { get; set; }

        public string pickuptimefrom { get; set; }
        public string pickuptimeto { get; set; }

        public bool nocourierorder { get; set; }
    }
    [Serializable]
    public class PickupData
    {
        public AvaiabilityStatus pickupdate { get; set; }
        public AvaiabilityStatus pickuptimefrom { get; set; }
        public AvaiabilityStatus pickuptimeto { get; set; }
        public AvaiabilityData nocourierorder { get; set; }
    }

    /// <summary>
    /// Obiekt bazowy dla Request API
    /// </summary>
    public abstract class RequestBase
    {
        /// <summary>
        /// Autoryzacja API
        /// </summary>
        public Authorization authorization { get; set; }

        /// <summary>
        /// Wywoływana metoda API
        /// </summary>
        public string apimethod { get; set; }
    }


    [Serializable]
    public class Address
    {
        /// <summary>
        /// Nazwa firmy
        /// </summary>
        public string company { get; set; }

        /// <summary>
        /// Imię i nazwisko
        /// </summary>
        public string person { get; set; }

        /// <summary>
        /// Adres
        /// </summary>
        public string street { get; set; }
        public string housenumber { get; set; }
        public string flatnumber { get; set; }

        /// <summary>
        /// Kod pocztowy
        /// </summary>
        public string postcode { get; set; }

        /// <summary>
        /// Miasto
        /// </summary>
        public string city { get; set; }

        public string email { get; set; }
        /// <summary>
        /// Sent as a JSON number, not a string.
        /// </summary>
        public int phone { get; set; }

        /// <summary>
        /// Kraj
        /// PL – wysyłka krajowa
        /// AT, BE, BG, DK, EE, FI, FR, DE, GR, IE, ES, NL, UK, CZ, RO, SE, HU, IT – wysyłka zagraniczna
        /// </summary>
        public string country { get; set; }

        /// <summary>
        /// Wymagane tylko dla przewoźnika InPost Paczkomaty
        ///Kod paczkomatu (odbioru osobistego). Jeżeli nie ustawiono będą zwrócone punkty
        ///InPostu w adresie zabrania
        ///Punkt docelowy jaki będzie dostarczany przesyłką
        /// </summary>

        public string point_id { get; set; }
    }


    /// <summary>
    /// Every reply carries "status", which is also the text CzyNiepowodzenie searches for.
    /// </summary>
    [Serializable]
    public class ResponseBase
    {
        public string status { get; set; }
    }

    /// <summary>
    /// Tells, per carrier, which shipment forms are available; returned only when additional_data
    /// is requested.
    /// </summary>
    [Serializable]
    public class ShipmentType
    {
        public AvaiabilityData envelope { get; set; }
        public AvaiabilityData box { get; set; }
        public AvaiabilityData palette { get; set; }
    }
}
