/*
 * Creates shipments with PDF labels, cancels parcels and reads tracking data through the carrier's
 * REST API. Each method builds a new KomunikacjaGlsDe from the account's login and password. Each
 * method writes the request and the reply to Loger when CzyKomunikaty is on, then branches on the
 * error flag that KomunikacjaGlsDe returns. When that flag is set, the body is read as an
 * ErrorResponse and each entry becomes a message of the form description (exitCode - exitMessage).
 * ZapiszList reports failures in the returned state object and writes parcel data back into the
 * list it was given. Anuluj and PobierzStatus report failures by throwing
 * KomunikatZOpisemException.
 */
namespace DorvaTor.External.GlsDe
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using KONWERTERY;
    using MODEL;
    using Model.COMON;
    using Model.PRZEWOZNIK.GLS_DE;
    using Model.PRZEWOZNIK.GLS_DE.ENUMS;
    using ModelSTD.COMON;
    using ModelSTD.LOGER;
    using ModelSTD.PRZEWOZNIK.COMMON;
    using ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
    using ModelSTD.UTILS;
    using ModelSTD.WYJATKI;
    using Newtonsoft.Json;
    using System.Net;

    public class GlsDeApiService
    {
        /// <summary>
        /// Base address that Anuluj and PobierzStatus combine with their relative paths through
        /// StringUtilsStd.CombineUrl; ZapiszList writes out its full shipments address instead.
        /// </summary>
        public const string Endpoint = "https://api.gls-group.eu/public/v1/";

        /// <summary>
        /// Account whose Login and Haslo are turned into a new KomunikacjaGlsDe on every call.
        /// </summary>
        private KontoGlsDe _konto;
        public GlsDeApiService(KontoGlsDe konto)
        {
            _konto = konto;
            
        }

        /// <summary>
        /// Books the shipment described by list and returns its state. PrzygotowanoList carries
        /// NumerListu, the PDF files and the sub-parcels. BladLogikiBiznesowej means the server
        /// sent a readable error body. Blad covers format, transport, parsing and
        /// missing-identifier failures. Request is stored before sending and Response right after
        /// the call, so both stay available in the error states that follow the call.
        /// </summary>
        public StanPrzygotowaniaListuZEtykietami ZapiszList(ListGlsDe list)
        {
            var stan = new StanPrzygotowaniaListuZEtykietami();
            try
            {
                // Only PDF labels are handled; any other format throws before the shipment is
                // booked, and the outer catch reports it as Blad.
                if (list.FormatEtykiety != FormatEtykietyGlsDe.PDF)
                {
                    throw new InvalidOperationException($"Brak obsługi formatu etykiety GLS DE: {list.FormatEtykiety}");
                }

                var url = "https://api.gls-group.eu/public/v1/shipments";

                KomunikacjaGlsDe komunikacja = new KomunikacjaGlsDe(_konto.Login, _konto.Haslo);

                // ShipmentKonwerter.Get maps the list onto the request model, and its JSON is both
                // sent and kept in stan.Request.
                var shipment = ShipmentKonwerter.Get(list);
                var jsonContent = JsonConvert.SerializeObject(shipment);

                // The message log gets the request and the reply only when CzyKomunikaty is
                // enabled; every call in this class follows the same pattern.
                if (Loger.Instance.CzyKomunikaty)
                {
                    Loger.Instance.ZalogujKomunikat(url, jsonContent);
                }

                bool czyWiadomoscBledu = false;
                stan.Request = jsonContent;
                HttpStatusCode status;
                // czyWiadomoscBledu is true only when the server answered with an error status,
                // and then response holds that body or the exception text. A failure with no reply
                // comes back as KomunikatZOpisemException and ends in the outer catch.
                var response = komunikacja.POST(url, jsonContent, out czyWiadomoscBledu, out status);
                stan.Response = response;

                if (Loger.Instance.CzyKomunikaty)
                {
                    Loger.Instance.ZalogujKomunikat(url, response);
                }

                if (czyWiadomoscBledu)
                {

                    // SeeOther is the default that KomunikacjaGlsDe puts into status, so the code
                    // line is added only for a status that was really received; a 400 reply adds
                    // "400 - BadRequest".
                    if (status != HttpStatusCode.SeeOther)
                    {
                        stan.Bledy.Add($"{(int)status} - {status}");
                    }

                    ErrorResponse error;
                    try
                    {
                        // An error body that is not JSON for ErrorResponse, such as the plain
                        // exception text KomunikacjaGlsDe puts in for a blank body, ends here as
                        // Blad.
                        error = JsonConvert.DeserializeObject<ErrorResponse>(response);
                    }
                    catch (Exception err)
                    {
                        Loger.Instance.ZalogujBlad(err);
                        stan.Status = StatusPrzygotowaniaListu.Blad;
                        stan.Bledy.Add($"Nie udało się odczytać wiadomości z komunikatami błędów");
                        stan.Bledy.Add($"{err.Message}");
                        if (err.InnerException != null)
                        {
                            stan.Bledy.Add($"{err.InnerException.Message}");
                        }
                        return stan;
                    }

                    // A readable error body means the server refused the shipment, which is told
                    // apart from Blad, used when the reply could not be understood.
                    stan.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                    foreach (var item in error.errors)
                    {
                        // An entry with description D, exitCode 5 and exitMessage M becomes "D (5
                        // - M)".
                        stan.Bledy.Add(item.description + " (" + item.exitCode + " - " + item.exitMessage + ")");
                    }

                    return stan;
                }

                ShipmentResponse newShipment;
                try
                {
                    // A success status whose body cannot be read as ShipmentResponse is reported
                    // as Blad with the parser's message.
                    newShipment = JsonConvert.DeserializeObject<ShipmentResponse>(response);
                }
                catch (Exception err)
                {
                    Loger.Instance.ZalogujBlad(err);
                    stan.Status = StatusPrzygotowaniaListu.Blad;
                    stan.Bledy.Add($"{err.Message}");
                    if (err.InnerException != null)
                    {
                        stan.Bledy.Add($"{err.InnerException.Message}");
                    }
                    return stan;
                }

                var numerListu = newShipment.consignmentId;
                // A null or empty parcels array yields an empty string instead of a null, so the
                // check below only has to test for blanks.
                var numerPaczki = newShipment.parcels?.FirstOrDefault()?.parcelNumber ?? string.Empty;
                

                // Fails only when both identifiers are blank; either one alone is enough to accept
                // the shipment.
                if (string.IsNullOrWhiteSpace(newShipment.consignmentId) 
                    && string.IsNullOrWhiteSpace(numerPaczki))
                {
                    stan.Status = StatusPrzygotowaniaListu.Blad;
                    stan.Bledy.Add("Nie otrzymano identyfikatora przesyłki z systemu GLS DE");
                    return stan;
                }

                stan.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
                // consignmentId wins when present; a blank consignmentId with a first parcel
                // number of 123 gives NumerListu 123.
                stan.NumerListu = !string.IsNullOrWhiteSpace(numerListu) ? numerListu : numerPaczki;

                // The shipment-level location is preferred; otherwise the first returned parcel's
                // location is used.
                list.Location = !string.IsNullOrWhiteSpace(newShipment.location) ? newShipment.location : newShipment.parcels.FirstOrDefault().location;

                // Each label string is Base64 and becomes one PDF file. A string that is not valid
                // Base64 makes Convert.FromBase64String throw FormatException, which the outer
                // catch reports as Blad.
                foreach (var base64Label in newShipment.labels)
                {
                    var dokument = new ZwroconaEtykieta();
                    dokument.Rodzaj = RodzajPlikuEtykiety.Pdf;

                    dokument.Zawartosc = Convert.FromBase64String(base64Label);
                    stan.Pliki.Add(dokument);
                }

                // tutaj dajemy wszystkie podpaczki
                foreach (var parcel in newShipment.parcels)
                {
                    // Sub-parcels follow the response order, and each parcel's trackId becomes its
                    // operator identifier.
                    stan.Podpaczki.Add(new PrzygotowaniaPodpaczka()
                    {
                        NumerPodpaczki = parcel.parcelNumber,
                        IdentyfikatorOperatora = parcel.trackId,
                    });
                }

                // w modelu listu ważne są też paczki ale tylko te które mieszczą się w maksymalnym rozmiarze
                // dlatego lecimy po ilości na wejściu i zakładamy że wszystko się mieści
                for (int i = 0; i < newShipment.parcels.Length; i++)
                {
                    ParcelResponse parcelResponse = newShipment.parcels[i];
                    // Response parcel i updates list.Paczki[i] in place, so the caller sees the
                    // numbers, tracking ids and locations on the object it passed in.
                    list.Paczki[i].Numer = parcelResponse.parcelNumber;
                    list.Paczki[i].IdTrackingu = parcelResponse.trackId;
                    list.Paczki[i].Location = parcelResponse.location;
                }

                // Return parcels are matched to PaczkiZwrotne by position in the same way; a
                // shipment without returns carries no returns array.
                for (int i = 0; i < (newShipment.returns?.Length ?? 0); i++)
                {
                    ReturnResponse returnResponse = newShipment.returns[i];
                    list.PaczkiZwrotne[i].Numer = returnResponse.parcelNumber;
                    list.PaczkiZwrotne[i].IdTrackingu = returnResponse.trackId;
                    list.PaczkiZwrotne[i].Location = returnResponse.location;
                }

                return stan;
            }
            catch (Exception err)
            {
                // Anything thrown above lands here and is logged, then reported as Blad with its
                // message and any inner message. This covers the unsupported-format exception and
                // KomunikatZOpisemException from KomunikacjaGlsDe.
                Loger.Instance.ZalogujBlad(err);
                stan.Status = StatusPrzygotowaniaListu.Blad;
                stan.Bledy.Add($"{err.Message}");
                if (err.InnerException != null)
                {
                    stan.Bledy.Add($"{err.InnerException.Message}");
                }

                return stan;
            }
        }

        /// <summary>
        /// Cancels all given parcels in one PUT with an empty body. It returns normally only if the
        /// server accepts the request and no status entry in the reply has a code other than E000.
        /// Otherwise it throws KomunikatZOpisemException carrying the URL and the raw reply.
        /// </summary>
        public void Anuluj(List<string> ids)
        {
            KomunikacjaGlsDe komunikacja = new KomunikacjaGlsDe(_konto.Login, _konto.Haslo);
            
            // The ids are joined by Laczenie.ZlaczStringi with a comma separator and placed in the
            // URL path.
            string numery = Laczenie.ZlaczStringi(ids, ",");
            string url = StringUtilsStd.CombineUrl(Endpoint, "cancellation/parcelids/" + numery);

            if (Loger.Instance.CzyKomunikaty)
            {
                Loger.Instance.ZalogujKomunikat(url, string.Empty);
            }

            bool czyWiadomoscBledu;
            HttpStatusCode status;
            var response = komunikacja.PUT(url, string.Empty, out czyWiadomoscBledu, out status);

            if (Loger.Instance.CzyKomunikaty)
            {
                Loger.Instance.ZalogujKomunikat(url, response);
            }

            if (czyWiadomoscBledu)
            {
                List<string> komunikaty = new List<string>();

                if (status != HttpStatusCode.SeeOther)
                {
                    komunikaty.Add($"{(int)status} - {status}");
                }

                ErrorResponse error;
                try
                {
                    error = JsonConvert.DeserializeObject<ErrorResponse>(response);
                }
                catch (Exception err)
                {
                    Loger.Instance.ZalogujBlad(err);
                    throw new KomunikatZOpisemException("Podczas odczytywania odpowiedzi z serwera GLS wystąpiły błędy", url, response, err);
                }

               
                foreach (var item in error.errors)
                {
                    komunikaty.Add(item.description + " (" + item.exitCode + " - " + item.exitMessage + ")");
                }
                // All messages, the HTTP status line first, go under one header separated by new
                // lines; no inner exception is attached.
                throw new KomunikatZOpisemException($"Nie udało się anulować przesyłek:{Environment.NewLine}{Laczenie.ZlaczStringi(komunikaty, Environment.NewLine)}",
                    url, response, null);

            }

            CancelationResponse newCancelation;
            try
            {
                newCancelation = JsonConvert.DeserializeObject<CancelationResponse>(response);
            }
            catch (Exception err)
            {
                Loger.Instance.ZalogujBlad(err);
                throw new KomunikatZOpisemException("Podczas odczytywania odpowiedzi z serwera GLS wystąpiły błędy", url, response, err);
            }

            var statusy = newCancelation.status.Where(x => x.code != "E000").ToList();
            if (statusy.Count > 0)
            {
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                foreach (var item in statusy)
                {
                    builder.AppendLine($"{item.parcelId}: {item.code} - {item.info}");
                }
                throw new KomunikatZOpisemException($"Nie udało się anulować przesyłek:{Environment.NewLine}{builder.ToString()}", url, response, null);
            }
        }

        /// <summary>
        /// Reads tracking data for one reference with a GET and no body. Error replies and
        /// unreadable bodies throw KomunikatZOpisemException, as in Anuluj.
        /// </summary>
        public TrackingResponse PobierzStatus(string trackingId)
        {
            var url = StringUtilsStd.CombineUrl(Endpoint, "tracking/references/" + trackingId);

            KomunikacjaGlsDe komunikacja = new KomunikacjaGlsDe(_konto.Login, _konto.Haslo);
            
            if (Loger.Instance.CzyKomunikaty)
            {
                Loger.Instance.ZalogujKomunikat(url, string.Empty);
            }

            bool czyWiadomoscBledu;
            HttpStatusCode status;
            var response = komunikacja.GET(url, out czyWiadomoscBledu, out status);

            if (Loger.Instance.CzyKomunikaty)
            {
                Loger.Instance.ZalogujKomunikat(url, response);
            }

            if (czyWiadomoscBledu)
            {
                List<string> komunikaty = new List<string>();

                if (status != HttpStatusCode.SeeOther)
                {
                    komunikaty.Add($"{(int)status} - {status}");
                }

                ErrorResponse error;
                try
                {
                    error = JsonConvert.DeserializeObject<ErrorResponse>(response);
                }
                catch (Exception err)
                {
                    Loger.Instance.ZalogujBlad(err);
                    throw new KomunikatZOpisemException("Podczas odczytywania odpowiedzi z serwera GLS wystąpiły błędy", url, response, err);
                }

                foreach (var item in error.errors)
                {
                    komunikaty.Add(item.description + " (" + item.exitCode + " - " + item.exitMessage + ")");
                }
                throw new KomunikatZOpisemException($"Nie udało się pobrać statusów dla przesyłek:{Environment.NewLine}{Laczenie.ZlaczStringi(komunikaty, Environment.NewLine)}", url, response, null);

            }

            TrackingResponse trackingResponse;
            try
            {
                // The result is returned without checks; GlsDeTrackingService handles a null
                // result and reads parcels[0] itself.
                trackingResponse = JsonConvert.DeserializeObject<TrackingResponse>(response);
            }
            catch (Exception err)
            {
                Loger.Instance.ZalogujBlad(err);
                throw new KomunikatZOpisemException("Podczas odczytywania odpowiedzi z serwera GLS wystąpiły błędy", url, response, err);
            }

           

            return trackingResponse;

            
        }

    }
}
