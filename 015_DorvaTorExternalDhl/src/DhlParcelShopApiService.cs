/*
 * Wraps the DHL ParcelShop SOAP service for one account. The constructor builds the auth data and
 * a single HTTPS channel with a message inspector; each operation converts model data into a
 * request, calls the channel and maps the reply into the program's result types. Every operation
 * except the point search first clears the inspector, then copies the captured request and
 * response XML into its result or the log, so that XML belongs to the latest call on this
 * instance. Failures become error statuses and messages, except in the point search, whose
 * exceptions reach the caller.
 */
namespace DorvaTor.External.Dhl
{
    using DorvaTor.External.Dhl.KONWERTERY;
    using DorvaTor.External.Dhl.ParcelShopApi;
    using DorvaTor.Model.COMON;
    using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP;
    using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP.ENUMS;
    using DorvaTor.ModelSTD.COMMON;
    using DorvaTor.ModelSTD.LOGER;
    using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
    using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;

    /// <summary>
    /// Serwis wykonujący zapytania do DHL ParcelShop (servicepoint), na wzór Dhl24WebApiService.
    /// Operation names and the endpoint come from ServicePointMethodsPort; the wire names of the
    /// request/response members and of the auth, label, pnp and point structures are not shown by
    /// the code and are derived.
    /// </summary>
    public class DhlParcelShopApiService : IPobieranieDhlParcelShop
    {
        private readonly KontoDhlParcelShop _konto;

        /// <summary>
        /// Built once from the account's login and password and attached to every request.
        /// </summary>
        private readonly AuthdataStructure _authData;

        private readonly ServicePointMethodsPort _client;

        /// <summary>
        /// Shared by all operations on this instance; it holds only the most recently exchanged
        /// request and response XML.
        /// </summary>
        private readonly InspectorBehavior _LogingInspector;

        /// <summary>
        /// Endpoint DHL ParcelShop
        /// </summary>
        public static string Endpoint = "https://dhl24.com.pl/servicepoint/provider/service.html?ws=1";

        public DhlParcelShopApiService(KontoDhlParcelShop konto)
        {
            _konto = konto;
            _authData = new AuthdataStructure { username = _konto.Login, password = _konto.Haslo };
            // Transport security needs an https address, which Endpoint provides.
            BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            // Raised to int.MaxValue because replies carry base64 label and manifest files that
            // can exceed the binding's default limit.
            binding.MaxReceivedMessageSize = int.MaxValue;
            // Endpoint is read at this point, so changing the static field afterwards affects only
            // services built later.
            var fabryka = new ChannelFactory<ServicePointMethodsPort>(binding, new EndpointAddress(Endpoint));
            _LogingInspector = new InspectorBehavior();
            fabryka.Endpoint.Behaviors.Add(_LogingInspector);
            _client = fabryka.CreateChannel();
        }

        /// <summary>
        /// Zapisuje List przewozowy w systemie operatora, z etykietą z odpowiedzi.
        /// </summary>
        public StanPrzygotowaniaListuZEtykieta ZapiszList(ListDhlParcelShop przygotowanyList)
        {
            // Clearing first keeps XML from an earlier call out of this result.
            _LogingInspector.WyczyscKomunikaty();
            UstawwProtokol.WszystkieTls();
            var result = new StanPrzygotowaniaListuZEtykieta();
            try
            {
                // The account's client number is passed to the converter as text.
                var request = new createShipmentRequest { authData = _authData, shipment = ListDhlParcelShopKonwerter.Konwertuj(przygotowanyList, _konto.NumerKlienta.ToString()) };
                var odpowiedz = _client.createShipment(request).createShipmentResult;
                result.ZapiszRequestResponse(_LogingInspector.LastRequestXml, _LogingInspector.LastResponseXml);
                // Success needs a non-blank shipment number. A null reply or a blank number is
                // reported as a business-logic error with no label.
                if (odpowiedz != null && !string.IsNullOrWhiteSpace(odpowiedz.shipmentNumber))
                {
                    result.NumerListu = odpowiedz.shipmentNumber;
                    result.IdListuOperator = odpowiedz.shipmentNumber;
                    result.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
                    // The caller's list object also receives the number.
                    przygotowanyList.NumerListu = result.NumerListu;
                    result.Plik = new ZwroconaEtykieta();
                    // The label arrives base64-encoded and is decoded to bytes here. Content that
                    // cannot be decoded throws, which lands in the general catch with status Blad.
                    result.Plik.Zawartosc = Convert.FromBase64String(odpowiedz.label.labelContent);
                    result.Plik.NumerPaczki = odpowiedz.shipmentNumber;
                    result.Plik.Rodzaj = RodzajPlikuEtykiety.Pdf;
                }
                else
                {
                    result.Bledy.Add("DHL ParcelShop nie zwrócił numeru listu przewozowego.");
                    result.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                }
            }
            catch (FaultException exc)
            {
                // SOAP faults are reported as communication errors. This catch must stay before
                // the general one, because FaultException derives from Exception.
                Loger.Instance.ZalogujBlad(exc);
                result.ZapiszRequestResponse(_LogingInspector.LastRequestXml, _LogingInspector.LastResponseXml);
                result.Status = StatusPrzygotowaniaListu.BladKomunikacyjny;
                result.Bledy.Add(exc.Message);
            }
            catch (Exception exc)
            {
                // Any other exception gives status Blad, and the captured XML is still saved.
                Loger.Instance.ZalogujBlad(exc);
                result.ZapiszRequestResponse(_LogingInspector.LastRequestXml, _LogingInspector.LastResponseXml);
                result.Status = StatusPrzygotowaniaListu.Blad;
                result.Bledy.Add(exc.Message);
            }
            return result;
        }

        /// <summary>
        /// Pobiera etykietę dla podanego numeru listu.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzEtykiete(string numerListu, FormatEtykietyDhlParcelShop format)
        {
            _LogingInspector.WyczyscKomunikaty();
            UstawwProtokol.WszystkieTls();
            var result = new StanOdpowiedziPobraniaPliku();
            try
            {
                // The label type sent is the member name of the format enum.
                var etykieta = _client.getLabel(new getLabelRequest { authData = _authData, shipmentNumber = numerListu, labelType = format.ToString() }).getLabelResult;
                result.Request = _LogingInspector.LastRequestXml;
                result.Response = _LogingInspector.LastResponseXml;
                // Null or blank content counts as a failure, so the result gets status Blad and a
                // message instead of an empty file.
                if (etykieta != null && !string.IsNullOrWhiteSpace(etykieta.labelContent))
                {
                    result.Status = StatusPobraniaEtykiety.Pobrano;
                    result.Plik = new ZwroconaEtykieta();
                    result.Plik.Zawartosc = Convert.FromBase64String(etykieta.labelContent);
                    result.Plik.NumerPaczki = numerListu;
                    result.Plik.Rodzaj = RodzajPlikuEtykiety.Pdf;
                }
                else
                {
                    result.Status = StatusPobraniaEtykiety.Blad;
                    result.Bledy.Add("Serwer DHL ParcelShop nie zwrócił etykiety");
                }
            }
            catch (Exception exc)
            {
                // Unlike ZapiszList, this catch records no request or response XML on the result.
                Loger.Instance.ZalogujBlad(exc);
                result.Status = StatusPobraniaEtykiety.Blad;
                result.Bledy.Add(exc.Message);
            }
            return result;
        }

        /// <summary>
        /// Pobiera manifest dla listów z podaną datą nadania.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzManifest(DateTime dataNadania)
        {
            _LogingInspector.WyczyscKomunikaty();
            UstawwProtokol.WszystkieTls();
            var result = new StanOdpowiedziPobraniaPliku();
            try
            {
                // The date is sent as yyyy-MM-dd with zero-padded month and day; all three
                // placeholders read the same value.
                var plik = _client.getPnp(new getPnpRequest { authData = _authData, date = string.Format("{0:yyyy}-{1:MM}-{2:dd}", dataNadania, dataNadania, dataNadania) }).getPnpResult;
                result.Request = _LogingInspector.LastRequestXml;
                result.Response = _LogingInspector.LastResponseXml;
                if (plik != null && !string.IsNullOrWhiteSpace(plik.fileData))
                {
                    result.Status = StatusPobraniaEtykiety.Pobrano;
                    result.Plik = new ZwroconaEtykieta();
                    result.Plik.Zawartosc = Convert.FromBase64String(plik.fileData);
                    // Here NumerPaczki holds the returned file name, not a parcel number.
                    result.Plik.NumerPaczki = plik.fileName;
                    result.Plik.Rodzaj = RodzajPlikuEtykiety.Pdf;
                }
                else
                {
                    result.Status = StatusPobraniaEtykiety.Blad;
                    result.Bledy.Add("Serwer DHL ParcelShop nie zwrócił pliku");
                }
            }
            catch (Exception exc)
            {
                Loger.Instance.ZalogujBlad(exc);
                result.Status = StatusPobraniaEtykiety.Blad;
                result.Bledy.Add(exc.Message);
            }
            return result;
        }

        /// <summary>
        /// Usuwa List w systemie DHL ParcelShop; false, gdy serwis go nie usunął (błąd trafia do logu).
        /// </summary>
        public bool UsunList(string numerListu)
        {
            _LogingInspector.WyczyscKomunikaty();
            UstawwProtokol.WszystkieTls();
            try
            {
                // The service's boolean is returned as is. The response XML is logged under the
                // endpoint address on both the success and the failure path.
                var wynik = _client.deleteShipment(new deleteShipmentRequest { authData = _authData, shipmentNumber = numerListu }).deleteShipmentResult;
                Loger.Instance.ZalogujKomunikat(Endpoint, _LogingInspector.LastResponseXml);
                return wynik;
            }
            catch (Exception exc)
            {
                Loger.Instance.ZalogujBlad(exc);
                Loger.Instance.ZalogujKomunikat(Endpoint, _LogingInspector.LastResponseXml);
                // Any exception, including a SOAP fault, yields false.
                return false;
            }
        }

        /// <summary>
        /// Wyszukuje punkty ParcelShop najbliższe podanemu adresowi; przy czyCod tylko punkty z pobraniem.
        /// </summary>
        public List<DhlParcelShop> GetNajblizszePunkty(string kodPocztowy, string miasto, int odleglosc, bool czyCod)
        {
            // The inspector is neither cleared nor read here, and with no try block, exceptions
            // reach the caller.
            UstawwProtokol.WszystkieTls();
            // Hyphens are removed from the postcode, e.g. "00-950" becomes "00950". A null
            // postcode is sent as an empty string.
            var kod = (kodPocztowy ?? string.Empty).Replace("-", "");
            // czyCod picks the COD search; both searches take the same postcode, city and radius.
            var punkty = czyCod
                ? _client.getNearestServicepointsCOD(new getNearestServicepointsCODRequest { authData = _authData, postcode = kod, city = miasto, radius = odleglosc }).getNearestServicepointsCODResult
                : _client.getNearestServicepoints(new getNearestServicepointsRequest { authData = _authData, postcode = kod, city = miasto, radius = odleglosc }).getNearestServicepointsResult;
            // A null reply becomes an empty list. A point without an address gets an empty
            // AdresDhlParcelShop rather than null.
            return (punkty ?? new ServicePointStructure[0]).Select(x => new DhlParcelShop
            {
                NumerSap = x.sap,
                Nazwa = x.name,
                Opis = x.description,
                Longitude = x.longitude,
                Latitude = x.latitude,
                Adres = x.address == null ? new AdresDhlParcelShop() : new AdresDhlParcelShop
                {
                    Nazwa = x.address.name,
                    KodPocztowy = x.address.postcode,
                    Miasto = x.address.city,
                    Ulica = x.address.street,
                    NumerDomu = x.address.houseNumber,
                    NumerLokalu = x.address.apartmentNumber
                }
            }).ToList();
        }
    }
}
