/*
 * Wraps the UPS shipping, void and label recovery SOAP services and the JSON locator service
 * behind one KontoUps account. The constructor builds three WCF clients that share one
 * InspectorBehavior and carry security headers filled from the account's API key, login and
 * password. Each SOAP method builds a request, calls its client and turns the reply or a caught
 * exception into a status object with an error list; ZapiszList and PobierzPonownieEtykiete clear
 * the inspector first and copy its captured request and response XML into that object.
 * WydrukujPonownieEtykiety reads a stored label file without any network call, and
 * WyszukajPlacowki throws KomunikatZOpisemException instead of returning a status.
 */
using DorvaTor.External.Ups.ApiLabelRecovery;
using DorvaTor.External.Ups.ApiShip;
using DorvaTor.External.Ups.ApiVoid;
using DorvaTor.External.Ups.KONWERTERY;
using DorvaTor.External.Ups.Locator;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.PRZEWOZNIK.UPS.INTERFEJSY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;

namespace DorvaTor.External.Ups
{
    /// <summary>
    /// One instance serves one account: credentials are copied into the security headers at
    /// construction, so later changes to the KontoUps login or key do not reach already built
    /// headers.
    /// </summary>
    public class UpsApiService : IWyszukiwaniePlacowekUps, IUpsApiService
    {
        /// <summary>
        /// These addresses are public and mutable; the three SOAP ones are read only in the
        /// constructor, so changing them affects instances created afterwards, while
        /// EndpointLocator is read on every WyszukajPlacowki call.
        /// </summary>
        public static String EndpointShip = "https://onlinetools.ups.com/webservices/Ship";
        public static String EndpointVoid = "https://onlinetools.ups.com/webservices/Void";
        public static String EndpointLabel = "https://onlinetools.ups.com/webservices/LBRecovery";
        public static String EndpointLocator = "https://onlinetools.ups.com/rest/Locator";
        private KontoUps _konto;
        /// <summary>
        /// The same inspector instance is attached to all three clients, so LastRequestXml and
        /// LastResponseXml hold whichever exchange passed through any of them most recently.
        /// </summary>
        private InspectorBehavior _inspector;
        private ShipPortTypeClient _clinetShip;
        private VoidPortTypeClient _clientVoid;
        /// <summary>
        /// Security headers are built once and passed unchanged as the first argument of every
        /// service call.
        /// </summary>
        private ApiShip.UPSSecurity _upsShipSecurity;
        private ApiVoid.UPSSecurity _upsVoidSecurity;
        private ApiLabelRecovery.PortTypeClient _clientLabel;
        private ApiLabelRecovery.UPSSecurity _upsLabelSecurity;

        public UpsApiService(KontoUps konto)
        {
            this._konto = konto;

            _inspector = new InspectorBehavior();
            // Transport mode means the endpoints must be HTTPS; the receive limit is raised from
            // the WCF default of 65536 bytes because responses carry base64 label images.
            BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            binding.MaxReceivedMessageSize = Int32.MaxValue;

            EndpointAddress address = new EndpointAddress(EndpointShip);
            _clinetShip = new ApiShip.ShipPortTypeClient(binding, address);
            _clinetShip.Endpoint.Behaviors.Add(_inspector);
            _upsShipSecurity = new ApiShip.UPSSecurity();
            _upsShipSecurity.ServiceAccessToken = new ApiShip.UPSSecurityServiceAccessToken();
            _upsShipSecurity.ServiceAccessToken.AccessLicenseNumber = konto.KluczApi;
            _upsShipSecurity.UsernameToken = new ApiShip.UPSSecurityUsernameToken();
            _upsShipSecurity.UsernameToken.Username = konto.Login;
            _upsShipSecurity.UsernameToken.Password = konto.Haslo;

            BasicHttpBinding bindingV = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            binding.MaxReceivedMessageSize = Int32.MaxValue;
            EndpointAddress addressV = new EndpointAddress(EndpointVoid);
            _clientVoid = new ApiVoid.VoidPortTypeClient(bindingV, addressV);
            // Attaching the shared inspector here means a Void call also overwrites the captured
            // XML that the other methods read.
            _clientVoid.Endpoint.Behaviors.Add(_inspector);
            _upsVoidSecurity = new ApiVoid.UPSSecurity();
            _upsVoidSecurity.ServiceAccessToken = new ApiVoid.UPSSecurityServiceAccessToken();
            _upsVoidSecurity.ServiceAccessToken.AccessLicenseNumber = konto.KluczApi;
            _upsVoidSecurity.UsernameToken = new ApiVoid.UPSSecurityUsernameToken();
            _upsVoidSecurity.UsernameToken.Username = konto.Login;
            _upsVoidSecurity.UsernameToken.Password = konto.Haslo;




            BasicHttpBinding bindingL = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            bindingL.MaxReceivedMessageSize = Int32.MaxValue;
            EndpointAddress addressL = new EndpointAddress(EndpointLabel);
            _clientLabel = new ApiLabelRecovery.PortTypeClient(bindingL, addressL);
            _clientLabel.Endpoint.Behaviors.Add(_inspector);
            _upsLabelSecurity = new ApiLabelRecovery.UPSSecurity();
            _upsLabelSecurity.ServiceAccessToken = new ApiLabelRecovery.UPSSecurityServiceAccessToken();
            _upsLabelSecurity.ServiceAccessToken.AccessLicenseNumber = konto.KluczApi;
            _upsLabelSecurity.UsernameToken = new ApiLabelRecovery.UPSSecurityUsernameToken();
            _upsLabelSecurity.UsernameToken.Username = konto.Login;
            _upsLabelSecurity.UsernameToken.Password = konto.Haslo;
        }

        /// <summary>
        /// Checks the service code for the destination country, converts the list to a
        /// ShipmentRequest, sends it and, on success, writes tracking numbers and prices back into
        /// the passed list and collects the labels into the returned state. Exceptions from
        /// Weryfikuj and DoShipment are not caught, but anything thrown from the call onward ends
        /// in a status and error list instead of propagating.
        /// </summary>
        public StanPrzygotowaniaListuZEtykietami ZapiszList(ListUps list)
        {
            StanPrzygotowaniaListuZEtykietami stan = new StanPrzygotowaniaListuZEtykietami();
            // Clearing first keeps XML from an earlier call on this instance from being saved with
            // this one.
            this._inspector.WyczyscKomunikaty();
            // A rejected service returns before any request is built, with status
            // WeryfikacjaWewnetrzna and a single error naming the service and country.
            if (!KodUslugiUps.Weryfikuj(list.MetodaEksportu, list.Odbiorca.Adres.KodKraju, list.KodUslugi, _konto.DostepneUslugi, _konto.DostepneUslugiAccessPoint))
            {
                stan.Status = StatusPrzygotowaniaListu.WeryfikacjaWewnetrzna;
                stan.Bledy.Add($"PP2: Usługa {list.KodUslugi} nie jest dozwolona dla kraju: {list.Odbiorca.Adres.KodKraju}");
                return stan;
            }

            // The account's net and gross price flags are passed on to the converter.
            ShipmentRequest request = ListUpsKonwerter.DoShipment(list, _konto.PobierajCeneNetto, _konto.PobierajCenęBrutto);
            try
            {
                // ServicePointManager.SecurityProtocol is process-wide, so this restricts every
                // later ServicePointManager connection in the application to TLS 1.2, not only
                // this client.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                var res = _clinetShip.ProcessShipment(_upsShipSecurity, request);
                // Saved straight after the call so both the success and the business-error
                // branches keep the exchanged XML.
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);


                // Only code "1" is treated as success; every other code goes to the business-error
                // branch.
                if (res.Response.ResponseStatus.Code == "1")
                {
                    stan.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
                    stan.NumerListu = res.ShipmentResults.ShipmentIdentificationNumber;
                    // Results are matched to list.Podpaczki by position, so the list needs at
                    // least as many packages as the response returns; otherwise the index
                    // exception ends in the general catch.
                    for (int i = 0; i < res.ShipmentResults.PackageResults.Length; i++)
                    {
                        ApiShip.PackageResultsType podpaczka = res.ShipmentResults.PackageResults[i];
                        list.Podpaczki[i].NumerPodpaczki = podpaczka.TrackingNumber;
                        stan.Podpaczki.Add(new ModelSTD.PRZEWOZNIK.COMMON.PrzygotowaniaPodpaczka() { NumerPodpaczki = podpaczka.TrackingNumber });
                    }
                    if (res.ShipmentResults.NegotiatedRateCharges != null)
                    {
                        if (res.ShipmentResults.NegotiatedRateCharges.TotalCharge != null)
                        {
                            decimal cenaNetto = 0.00M;
                            // Only a decimal point is allowed with the invariant culture: "12.50"
                            // parses to 12.50, while a sign, spaces or a thousands separator as in
                            // "1,234.50" fail and leave CenaNetto unchanged.
                            if (Decimal.TryParse(res.ShipmentResults.NegotiatedRateCharges.TotalCharge.MonetaryValue, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out cenaNetto))
                            {
                                list.CenaNetto = cenaNetto;
                            }
                            // The currency is set even when the amount failed to parse.
                            list.CenaNettoWaluta = res.ShipmentResults.NegotiatedRateCharges.TotalCharge.CurrencyCode;
                        }
                        if (res.ShipmentResults.NegotiatedRateCharges.TaxCharges != null)
                        {
                            // Tax amounts are added to whatever CenaPodatek already holds:
                            // starting from 0, items "4.60" and "1.15" give 5.75; items that do
                            // not parse are skipped.
                            foreach (ApiShip.TaxChargeType item in res.ShipmentResults.NegotiatedRateCharges.TaxCharges)
                            {
                                decimal kwotaPodatku = 0.00M;
                                if (Decimal.TryParse(item.MonetaryValue, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out kwotaPodatku))
                                {
                                    list.CenaPodatek += kwotaPodatku;
                                }
                            }

                            // The gross total is read only inside the TaxCharges block, so a
                            // response without tax charges leaves CenaBrutto and its currency
                            // untouched.
                            if (res.ShipmentResults.NegotiatedRateCharges.TotalChargesWithTaxes != null)
                            {
                                decimal cenaBrutto = 0.00M;
                                if (Decimal.TryParse(res.ShipmentResults.NegotiatedRateCharges.TotalChargesWithTaxes.MonetaryValue, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out cenaBrutto))
                                {
                                    list.CenaBrutto = cenaBrutto;
                                }
                                list.CenaBruttoWaluta = res.ShipmentResults.NegotiatedRateCharges.TotalChargesWithTaxes.CurrencyCode;
                            }
                        }
                    }
                    // zrzut formularza COD
                    String tekst = String.Empty;
                    // Each level is checked before GraphicImage is read, and a blank image is
                    // skipped; text that is not valid base64 makes FromBase64String throw into the
                    // general catch.
                    if (res.ShipmentResults != null &&
                      res.ShipmentResults.CODTurnInPage != null &&
                      res.ShipmentResults?.CODTurnInPage?.Image != null &&
                      !String.IsNullOrWhiteSpace(res.ShipmentResults.CODTurnInPage.Image.GraphicImage))
                    {
                        byte[] b = Convert.FromBase64String(res.ShipmentResults.CODTurnInPage.Image.GraphicImage);
                        String temp = Encoding.UTF8.GetString(b);
                    }

                    // zrzut listy kontroli odbioru
                    String tekstKontroli = String.Empty;
                    // Only the first ControlLogReceipt entry is decoded, as UTF-8 text.
                    if (res.ShipmentResults != null &&
                       res.ShipmentResults.ControlLogReceipt != null &&
                       res.ShipmentResults.ControlLogReceipt.Length > 0)
                    {
                        byte[] b = Convert.FromBase64String(res.ShipmentResults.ControlLogReceipt[0].GraphicImage);
                        tekstKontroli += Encoding.UTF8.GetString(b);
                    }



                    // pobranie final etykiet

                    foreach (ApiShip.PackageResultsType podpaczka in res.ShipmentResults.PackageResults)
                    {
                        // One label per package, in the order the response lists them, keyed by
                        // the package tracking number.
                        ZwroconaEtykieta zwroconaEtykieta = new ZwroconaEtykieta();
                        zwroconaEtykieta.NumerPaczki = podpaczka.TrackingNumber;
                        var base64 = podpaczka.ShippingLabel.GraphicImage;
                        zwroconaEtykieta.Zawartosc = Convert.FromBase64String(base64);
                        var typ = podpaczka.ShippingLabel.ImageFormat.Code;
                        // Format codes are compared case-sensitively; any code other than GIF or
                        // PDF throws NotImplementedException, which the general catch turns into
                        // BladKomunikacyjny while the prices and labels recorded so far stay in
                        // list and stan.
                        if (typ == "GIF") zwroconaEtykieta.Rodzaj = RodzajPlikuEtykiety.Gif;
                        else if (typ == "PDF") zwroconaEtykieta.Rodzaj = RodzajPlikuEtykiety.Pdf;
                        else throw new NotImplementedException($"Nie ustalono konwersji formatu '{typ}' na RodzajPlikuEtykiety");
                        var wykorzystywanyDruk = podpaczka.ShippingLabel.HTMLImage;
                        stan.Pliki.Add(zwroconaEtykieta);
                    }

                }
                else if (res.Response.ResponseStatus != null)
                {
                    // The status code and description come first in Bledy, followed by one "code:
                    // description" entry per alert.
                    stan.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                    stan.Bledy.Add($"{res.Response.ResponseStatus.Code}: {res.Response.ResponseStatus.Description}");
                    if (res.Response.Alert != null && res.Response.Alert.Length > 0)
                    {
                        foreach (var alert in res.Response.Alert)
                        {
                            stan.Bledy.Add($"{alert.Code}: {alert.Description}");
                        }
                    }
                }
            }
            catch (System.ServiceModel.FaultException<ApiShip.Errors> fault)
            {
                // The typed fault clauses must stay above the plain FaultException and Exception
                // clauses, because the first matching catch wins.
                stan.Status = StatusPrzygotowaniaListu.BladKomunikacyjny;
                stan.Bledy.Add($"{fault.Code.Name}: {fault.Message}");
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                if (fault.Detail != null)
                {
                    foreach (var d in fault.Detail.ErrorDetail)
                    {
                        // Severity and code are joined without a separator: severity "X" and code
                        // "Y" give "XY: description".
                        var msg = $"{d.Severity}{d.PrimaryErrorCode.Code}: {d.PrimaryErrorCode.Description}";
                        stan.Bledy.Add(msg);
                    }
                }
            }
            catch (System.ServiceModel.FaultException<ApiShip.ErrorDetailType[]> fault)
            {
                // The same handling as above, for faults whose detail is a bare ErrorDetailType
                // array.
                stan.Status = StatusPrzygotowaniaListu.BladKomunikacyjny;
                stan.Bledy.Add($"{fault.Code.Name}: {fault.Message}");
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                if (fault.Detail != null)
                {
                    foreach (var d in fault.Detail)
                    {
                        var msg = $"{d.Severity}{d.PrimaryErrorCode.Code}: {d.PrimaryErrorCode.Description}";
                        stan.Bledy.Add(msg);
                    }
                }
            }
            catch (System.ServiceModel.FaultException fault)
            {
                // Faults with no typed detail keep only the fault code name and message.
                stan.Status = StatusPrzygotowaniaListu.BladKomunikacyjny;
                stan.Bledy.Add($"{fault.Code.Name}: {fault.Message}");
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
            }
            catch (Exception ex)
            {
                // Also catches failures raised inside the success branch, such as a bad base64
                // string or an unknown label format; the inner exception message, when present,
                // becomes a second entry.
                stan.Status = StatusPrzygotowaniaListu.BladKomunikacyjny;
                stan.Bledy.Add(ex.Message);
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                if (ex.InnerException != null)
                {
                    stan.Bledy.Add(ex.InnerException.Message);
                }
            }
            return stan;
        }

        /// <summary>
        /// Rebuilds the label from the file stored for the list number instead of asking the
        /// service; a missing file gives status Blad with the full path in Bledy.
        /// </summary>
        public StanOdpowiedziPobraniaPlikow WydrukujPonownieEtykiety(string numerListu)
        {
            StanOdpowiedziPobraniaPlikow stan = new StanOdpowiedziPobraniaPlikow();
            var sciezkaPelna = EtykietaUps.GetScieskaOryginalnegoPliku(numerListu);
            if (!File.Exists(sciezkaPelna))
            {
                stan.Status = StatusPobraniaEtykiety.Blad;
                stan.Bledy.Add($"Plik z oryginalną etykietą nie istnieje: {sciezkaPelna}");
                return stan;
            }
            // The file is loaded as GIF and reported as Gif, and there is no try here, so an
            // exception while reading it reaches the caller.
            PlikObrazka plik = new PlikObrazka(sciezkaPelna, ImageFormat.Gif);

            stan.Status = StatusPobraniaEtykiety.Pobrano;
            ZwroconaEtykieta etykieta = new ZwroconaEtykieta();
            // The single returned entry carries the list number, not a package tracking number.
            etykieta.NumerPaczki = numerListu;
            etykieta.Zawartosc = plik.GetByte();
            etykieta.Rodzaj = RodzajPlikuEtykiety.Gif;
            stan.Pliki.Add(etykieta);
            return stan;
        }

        /// <summary>
        /// Asks the label recovery service for the labels of a tracking number, requesting GIF, and
        /// converts every returned item into a ZwroconaEtykieta.
        /// </summary>
        public StanOdpowiedziPobraniaPlikow PobierzPonownieEtykiete(String numerListu)
        {
            StanOdpowiedziPobraniaPlikow stan = new StanOdpowiedziPobraniaPlikow();
            this._inspector.WyczyscKomunikaty();
            LabelRecoveryRequest request = new LabelRecoveryRequest();
            request.Request = new ApiLabelRecovery.RequestType();
            // The SubVersion value is sent exactly as written.
            request.Request.SubVersion = "1707";
            request.LabelSpecification = new ApiLabelRecovery.LabelSpecificationType();
            request.LabelSpecification.LabelImageFormat = new ApiLabelRecovery.LabelImageFormatType();
            request.LabelSpecification.LabelImageFormat.Code = "GIF";
            request.TrackingNumber = numerListu;
            try
            {
                LabelRecoveryResponse labelRecoveryResponse = _clientLabel.ProcessLabelRecovery(_upsLabelSecurity, request);
                stan.ZapiszRequestResponse(this._inspector.LastRequestXml, this._inspector.LastResponseXml);

                // Only code "1" counts as success; any other code gives Blad with just the status
                // code and description.
                if (labelRecoveryResponse.Response.ResponseStatus.Code == "1")
                {
                    stan.Status = StatusPobraniaEtykiety.Pobrano;
                    foreach (ApiLabelRecovery.LabelResultsType label in labelRecoveryResponse.Items)
                    {
                        ZwroconaEtykieta etykieta = new ZwroconaEtykieta();
                        etykieta.NumerPaczki = label.TrackingNumber;
                        var tekstEtykietyZakodowany = label.LabelImage.GraphicImage;
                        byte[] b = Convert.FromBase64String(tekstEtykietyZakodowany);
                        etykieta.Zawartosc = b;
                        // PDF is matched exactly, while GIF is matched after ToUpper so "gif" is
                        // also accepted; any other code throws into the general catch, which sets
                        // Blad but leaves labels added so far in stan.Pliki.
                        if (label.LabelImage.LabelImageFormat.Code == "PDF") etykieta.Rodzaj = RodzajPlikuEtykiety.Pdf;
                        else if (label.LabelImage.LabelImageFormat.Code.ToUpper() == "GIF") etykieta.Rodzaj = RodzajPlikuEtykiety.Gif;
                        else throw new NotImplementedException($"Nie ma możliwości obsługi etykiety w formacie: {label.LabelImage.LabelImageFormat.Code}");
                        
                        stan.Pliki.Add(etykieta);
                    }
                }
                else
                {
                    stan.Status = StatusPobraniaEtykiety.Blad;
                    stan.Bledy.Add($"{labelRecoveryResponse.Response.ResponseStatus.Code}: {labelRecoveryResponse.Response.ResponseStatus.Description}");
                }
            }
            catch (System.ServiceModel.FaultException<ApiLabelRecovery.ErrorDetailType[]> fault)
            {
                // This typed fault clause has to stay above the plain FaultException and Exception
                // clauses.
                stan.Status = StatusPobraniaEtykiety.Blad;
                stan.Bledy.Add($"{fault.Code.Name}: {fault.Message}");
                stan.ZapiszRequestResponse(this._inspector.LastRequestXml, this._inspector.LastResponseXml);
                if (fault.Detail != null)
                {
                    foreach (ApiLabelRecovery.ErrorDetailType d in fault.Detail)
                    {
                        var err = $"{d.Severity}{d.PrimaryErrorCode.Code}: {d.PrimaryErrorCode.Description}";
                        stan.Bledy.Add(err);
                    }
                }
            }
            catch (System.ServiceModel.FaultException fault)
            {
                stan.Status = StatusPobraniaEtykiety.Blad;
                stan.Bledy.Add($"{fault.Code.Name}: {fault.Message}");
                stan.ZapiszRequestResponse(this._inspector.LastRequestXml, this._inspector.LastResponseXml);
            }
            catch (Exception ex)
            {
                // The general handler records the message and, if present, the inner exception
                // message as separate entries.
                stan.Status = StatusPobraniaEtykiety.Blad;
                stan.Bledy.Add(ex.Message);
                stan.ZapiszRequestResponse(this._inspector.LastRequestXml, this._inspector.LastResponseXml);
                if (ex.InnerException != null)
                {
                    stan.Bledy.Add(ex.InnerException.Message);
                }
            }
            return stan;
        }
        /// <summary>
        /// Sends a void request for the shipment identification number and reports CzyUsunieto true
        /// only for response code "1"; unlike the other SOAP methods it neither clears the
        /// inspector nor saves the exchanged XML.
        /// </summary>
        public StanUsunieciaPrzesylki Void(string numerListu)
        {
            StanUsunieciaPrzesylki res = new StanUsunieciaPrzesylki();
            try
            {
                VoidShipmentRequest request = new VoidShipmentRequest();
                request.Request = new ApiVoid.RequestType();
                // The request option is sent exactly as written.
                request.Request.RequestOption = new string[]
                {
                    "1"
                };
                request.VoidShipment = new VoidShipmentRequestVoidShipment
                {
                    ShipmentIdentificationNumber = numerListu
                };



                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                ApiVoid.VoidShipmentResponse voidResponse = _clientVoid.ProcessVoid(_upsVoidSecurity, request);
                if (voidResponse.Response.ResponseStatus.Code == "1")
                {
                    res.CzyUsunieto = true;
                }
                else
                {
                    res.CzyUsunieto = false;
                    // The error text here comes from SummaryResult.Status, not from ResponseStatus
                    // as in the other methods.
                    res.Bledy.Add($"{voidResponse.SummaryResult.Status.Code}: {voidResponse.SummaryResult.Status.Description}");
                }
            }
            catch (System.ServiceModel.FaultException<ApiVoid.ErrorDetailType[]> fault)
            {
                // Every catch clause sets CzyUsunieto to false and only differs in how many
                // messages it appends.
                res.CzyUsunieto = false;
                res.Bledy.Add($"{fault.Code.Name}: {fault.Message}");
                if (fault.Detail != null)
                {
                    foreach (var d in fault.Detail)
                    {
                        var err = $"{d.Severity}{d.PrimaryErrorCode.Code}: {d.PrimaryErrorCode.Description}";
                        res.Bledy.Add(err);
                    }
                }
            }
            catch (System.ServiceModel.FaultException fault)
            {
                res.CzyUsunieto = false;
                res.Bledy.Add($"{fault.Code.Name}: {fault.Message}");
            }
            catch (Exception e)
            {
                res.CzyUsunieto = false;
                res.Bledy.Add(e.Message);
                if (e.InnerException != null)
                {
                    res.Bledy.Add(e.InnerException.Message);
                }
            }
            return res;
        }


        /// <summary>
        /// Builds a locator request, posts it as JSON, logs both directions and converts each
        /// returned drop location to a PlacowkaUps; every failure leaves as
        /// KomunikatZOpisemException carrying the request and response text.
        /// </summary>
        public List<PlacowkaUps> WyszukajPlacowki(
            string idPunktu,
            string kodKraju,
            string kodPocztowy,
            string miasto,
            string adres)
        {
            List<PlacowkaUps> lista = new List<PlacowkaUps>();
            var com = new KomunikacjaUps();
            var req = LocatorKonwerter.GetRequest(idPunktu, kodKraju, kodPocztowy, adres, miasto, _konto);
            var reqTxt = Serializacja.SerializeObjectToJsonString(req);
            // The request is logged before sending, so it is recorded even when POST throws.
            Loger.Instance.ZalogujKomunikat(EndpointLocator, reqTxt);
            var resTxt = String.Empty;
            try
            {
                bool ok = false;
                resTxt = com.POST(EndpointLocator, reqTxt, out ok);
                Loger.Instance.ZalogujKomunikat(EndpointLocator, resTxt);
                // Only the exact form "SpecialInstructions":"", followed by a comma becomes
                // "SpecialInstructions":null, so the deserializer gets null instead of an empty
                // string; an occurrence directly before a closing brace is left as is.
                if (resTxt.Contains(@"""SpecialInstructions"":"""","))
                {
                    resTxt = resTxt.Replace(@"""SpecialInstructions"":"""",", @"""SpecialInstructions"":null,");
                }

                LocatorResponseRoot res = Serializacja.DeSerializeObjectFromJsonString<LocatorResponseRoot>(resTxt);
                if (res.LocatorResponse.Response.ResponseStatusCode == "1")
                {
                    // Missing SearchResults or DropLocation gives an empty list instead of an
                    // exception.
                    var resData = res.LocatorResponse.SearchResults?.DropLocation ?? new List<DropLocation>();
                    if (resData.Any())
                    {
                        foreach (DropLocation item in resData)
                        {
                            var placowka = LocatorKonwerter.GetPlacowka(item);
                            lista.Add(placowka);
                        }
                    }
                    return lista;
                }
                else
                {

                    var err = res?.LocatorResponse?.Response?.Error;
                    var msg = $"Przy wyszukiwaniu placówek w serwisie UPS wystąpiły błędy:" + Environment.NewLine +
                        err.ErrorCode + " " + err.ErrorSeverity + " " + err.ErrorDescription;
                    // This exception is caught by the catch below and wrapped again, so the caller
                    // gets a KomunikatZOpisemException whose message repeats this one and whose
                    // inner exception is this one.
                    throw new KomunikatZOpisemException(msg, reqTxt, resTxt, null);

                }
            }
            catch (Exception ex)
            {
                // Every failure is logged before being rethrown; resTxt is still empty when POST
                // itself threw.
                Loger.Instance.ZalogujBlad(ex);
                var msg = $"Przy wyszukiwaniu placówek w serwisie UPS wystąpiły błędy:" + Environment.NewLine +
                  ex.Message + Environment.NewLine +
                  ex.InnerException?.Message;
                throw new KomunikatZOpisemException(msg, reqTxt, resTxt, ex);
            }
        }
    }
}
