/*
 * Wraps the ShipX REST calls of one organization. Each public method builds its URL from the
 * trimmed endpoint, records the outgoing request with Zapamietaj, sends it through the injected
 * communication object and turns the reply into a result or an error. GetError reads error bodies
 * for every call. LastRequest and LastResponse are shared, so each call overwrites the previous
 * one's values and they describe only the latest call.
 */
using DorvaTor.External.InPost.ShipX.MODEL;
using DorvaTor.ModelSTD.COMON;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web.Script.Serialization;

namespace DorvaTor.External.InPost.ShipX.API
{
    /// <summary>
    /// The ShipX calls of one organization. Every call keeps what it sent and what came back in
    /// LastRequest and LastResponse; a refused call comes back with CzyBlad and the service's
    /// error in Bledy. The token travels with the communication object.
    /// </summary>
    internal class ApiService
    {
        private string _idOrganizacji;
        private IKomunikacjaShipX _komunikacja;
        private string _endpoint;

        public ApiService(string idOrganizacji, string token, IKomunikacjaShipX komunikacja, string endpoint)
        {
            _idOrganizacji = idOrganizacji;
            _komunikacja = komunikacja;
            _endpoint = endpoint.TrimEnd('/');
        }

        public string LastRequest { get; private set; }

        public string LastResponse { get; private set; }

        public AddShipmentResponse AddShipment(Shipment list)
        {
            string url = $"{_endpoint}/v1/organizations/{_idOrganizacji}/shipments";
            // Null properties are left out of the body. Zapamietaj must run before the POST,
            // because the POST sends LastRequest as its body.
            Zapamietaj(JsonConvert.SerializeObject(list, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }), null);
            bool czyBlad;
            LastResponse = _komunikacja.POST(url, LastRequest, out czyBlad);
            var result = new AddShipmentResponse { CzyBlad = czyBlad };
            // On failure only Bledy is filled and UtworzonyList stays null; on success it is the
            // other way round.
            if (czyBlad)
            {
                result.Bledy = GetError(LastResponse);
            }
            else
            {
                result.UtworzonyList = JsonConvert.DeserializeObject<ShipmentResponse>(LastResponse);
            }
            return result;
        }

        public Shipment PobierzList(long idShipX)
        {
            string url = $"{_endpoint}/v1/shipments/{idShipX}";
            Zapamietaj(url, null);
            bool czyBlad;
            LastResponse = _komunikacja.GET(url, out czyBlad);
            if (czyBlad)
            {
                // This call throws instead of returning a flag, joining each line from
                // Error.GetLista with newlines into the message.
                throw new InvalidOperationException(string.Join(Environment.NewLine, GetError(LastResponse).GetLista()));
            }
            return JsonConvert.DeserializeObject<Shipment>(LastResponse);
        }

        public GetLabelResponse GetLabel(GetLabelRequest request)
        {
            string url = $"{_endpoint}/v1/organizations/{_idOrganizacji}/shipments/labels";
            // Serialized with default settings, so null properties are sent, unlike in
            // AddShipment.
            Zapamietaj(JsonConvert.SerializeObject(request), null);
            string error, typ;
            // This overload reports failure by returning a null array, which becomes the czyBlad
            // passed to GetPlik.
            byte[] label = _komunikacja.POST(url, LastRequest, out error, out typ);
            return GetPlik(label, typ, label == null, error);
        }

        /// <summary>
        /// Dispatch manifest (printout) of the given shipments as a PDF.
        /// </summary>
        public GetLabelResponse GetManifest(List<string> idsShipX)
        {
            // Each id is URL-escaped and repeated as its own parameter, e.g. ["12","34"] gives
            // shipment_ids[]=12&shipment_ids[]=34.
            string ids = string.Join("&", idsShipX.Select(x => "shipment_ids[]=" + Uri.EscapeDataString(x)));
            string url = $"{_endpoint}/v1/organizations/{_idOrganizacji}/dispatch_orders/printouts?format=Pdf&{ids}";
            Zapamietaj(url, null);
            bool czyBlad;
            string error, typ;
            byte[] manifest = _komunikacja.GET(url, out czyBlad, out error, out typ);
            return GetPlik(manifest, typ, czyBlad, error);
        }

        /// <summary>
        /// Cancels a shipment. An empty reply means it was removed and gives null; an error reply
        /// gives its status and message.
        /// </summary>
        public StanAnulowaniaPrzesylki UsunList(string idShipX)
        {
            string url = $"{_endpoint}/v1/shipments/{idShipX}";
            Zapamietaj(url, null);
            bool czyBlad;
            LastResponse = _komunikacja.DELETE(url, out czyBlad);
            // Only the body decides the outcome. An empty or whitespace body counts as removed,
            // and any other body is read as an error.
            if (string.IsNullOrWhiteSpace(LastResponse))
            {
                return null;
            }
            Error blad = GetError(LastResponse);
            return new StanAnulowaniaPrzesylki
            {
                Status = blad.status.ToString(CultureInfo.InvariantCulture),
                Error = blad.error,
                Message = blad.message
            };
        }

        /// <summary>
        /// The latest tracking event of a tracking number, or null when the service knows none.
        /// </summary>
        public RekordStatusu GetStatus(string numerListu)
        {
            string url = $"{_endpoint}/v1/tracking/{numerListu}";
            Zapamietaj(url, null);
            bool czyBlad;
            LastResponse = _komunikacja.GET(url, out czyBlad);
            if (czyBlad)
            {
                return null;
            }
            Shipment sledzenie = JsonConvert.DeserializeObject<Shipment>(LastResponse);
            // The latest event is found by parsing each datetime with the invariant culture and
            // sorting descending. A datetime that cannot be parsed throws FormatException.
            TrackingDetails ostatni = sledzenie?.tracking_details?
                .OrderByDescending(x => DateTime.Parse(x.datetime, CultureInfo.InvariantCulture))
                .FirstOrDefault();
            // With no events, the shipment's overall status is used instead.
            string symbol = ostatni?.status ?? sledzenie?.status;
            if (string.IsNullOrEmpty(symbol))
            {
                return null;
            }
            // The date falls back from the event time to updated_at, then to the current local
            // time.
            DateTime data = ostatni != null ? DateTime.Parse(ostatni.datetime, CultureInfo.InvariantCulture) : (sledzenie.updated_at ?? DateTime.Now);
            return new RekordStatusu(data, numerListu, ostatni?.agency ?? string.Empty, symbol, symbol,
                symbol == "delivered" || symbol == "returned_to_sender" || symbol == "canceled");
        }

        private GetLabelResponse GetPlik(byte[] plik, string typ, bool czyBlad, string error)
        {
            // On success LastResponse holds just the content type, not the file bytes.
            LastResponse = czyBlad ? error : typ;
            var result = new GetLabelResponse { CzyBlad = czyBlad, label = plik, Typ = typ };
            if (czyBlad)
            {
                result.Bledy = GetError(error);
            }
            return result;
        }

        private void Zapamietaj(string request, string response)
        {
            LastRequest = request;
            LastResponse = response;
        }

        /// <summary>
        /// Read with JavaScriptSerializer, so that nested details arrive as the dictionaries and
        /// arrays that Error.GetLista reads; a reply that is not JSON becomes the message.
        /// </summary>
        private static Error GetError(string odpowiedz)
        {
            try
            {
                // A body that deserializes to null, or one that throws, is kept whole as the
                // message.
                return new JavaScriptSerializer().Deserialize<Error>(odpowiedz) ?? new Error { message = odpowiedz };
            }
            catch (Exception)
            {
                return new Error { message = odpowiedz };
            }
        }
    }
}
