/*
 * Core of the client for the carrier API. It holds the account and the communication object, and
 * provides URL building, key masking, parcel creation, label download and parcel deletion. Every
 * request URL comes from GetUlr, and every URL written to the log passes through UkryjKlucz first.
 * ZapiszList, PobierzEtykiete and UsunList report failures in a returned result object instead of
 * throwing, and they record the exchanged request and response on it. On success, ZapiszList also
 * writes the assigned numbers back onto the ListPostInt it was given.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.POST_INT;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using DorvaTor.External.PostInt.KONWERTERY;
using DorvaTor.External.PostInt.MODEL;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.ENUMS;

namespace DorvaTor.External.PostInt
{
    public partial class PostIntApiService
    {
        /// <summary>
        /// Supplies the Login and Klucz for every URL built by GetUlr, and the key that UkryjKlucz
        /// masks.
        /// </summary>
        private readonly KontoPostInt _konto;
        /// <summary>
        /// One communication object per service instance, shared by every call made through it.
        /// </summary>
        private readonly KomunikacjaPostInt _komunikacja;

        private string _endpoint = "http://203.0.113.10/postint/hs/api/create";

        public PostIntApiService(KontoPostInt konto)
        {
            _konto = konto;
            _komunikacja = new KomunikacjaPostInt();
        }

        /// <summary>
        /// For the method CreateParcel, the result is the endpoint followed by
        /// ?method=CreateParcel&amp;login=, then the login, then &amp;key= and the key. The values
        /// are inserted as they are, without URL encoding.
        /// </summary>
        private string GetUlr(string metoda)
        {
            return $"{_endpoint}?method={metoda}&login={_konto.Login}&key={_konto.Klucz}";
        }

        private string UkryjKlucz(string url)
        {
            // An empty key must return early because string.Replace throws on an empty search
            // value. A null url is passed through unchanged.
            if (url == null || string.IsNullOrEmpty(_konto.Klucz))
            {
                return url;
            }
            // Replaces every occurrence of the key anywhere in the URL with ***, so the key part
            // reads key=***.
            return url.Replace(_konto.Klucz, "***");
        }

        /// <summary>
        /// Converts the list with ListPostIntKonwerter and posts it as a CreateParcel request. Each
        /// outcome maps to a status: failed call, empty body, unreadable JSON, null object, success
        /// false, missing data, or PrzygotowanoList.
        /// </summary>
        public StanPrzygotowaniaListu ZapiszList(ListPostInt list)
        {
            var wynik = new StanPrzygotowaniaListu();
            UstawwProtokol.WszystkieTls();
            try
            {
                var url = GetUlr("CreateParcel");
                var czescJson = ListPostIntKonwerter.Konwertuj(list);
                var tekstJson = Newtonsoft.Json.JsonConvert.SerializeObject(czescJson);
                Loger.Instance.ZalogujKomunikat(UkryjKlucz(url), tekstJson);
                bool czyBlad;
                var odpowiedz = _komunikacja.POST(url, tekstJson, out czyBlad);
                Loger.Instance.ZalogujKomunikat(UkryjKlucz(url), odpowiedz);
                //Zapisanie odpowiedzi i zapytania API
                wynik.ZapiszRequestResponse(tekstJson, odpowiedz, url);
                // The exchange is recorded before any check, so the result holds the request and
                // response on every path that got a reply.
                if (czyBlad)
                {
                    wynik.Status = StatusPrzygotowaniaListu.Blad;
                    wynik.Bledy.Add(odpowiedz);
                    return wynik;
                }
                else
                {
                    // A call that succeeds but returns a blank body is reported as an error rather
                    // than parsed.
                    if (string.IsNullOrWhiteSpace(odpowiedz))
                    {
                        wynik.Status = StatusPrzygotowaniaListu.Blad;
                        wynik.Bledy.Add("Serwer Post Int. nie zwrócił żadnych danych w odpoweidzi");
                        return wynik;
                    }
                    else
                    {
                        CreateParcelResponse odpowiedzApi;
                        // Parsing has its own try so that a malformed body is reported with the
                        // raw response text instead of the parser's message.
                        try
                        {
                            odpowiedzApi = Newtonsoft.Json.JsonConvert.DeserializeObject<CreateParcelResponse>(odpowiedz);
                        }
                        catch (Exception e)
                        {
                            Loger.Instance.ZalogujBlad(e);
                            wynik.Status = StatusPrzygotowaniaListu.Blad;
                            wynik.Bledy.Add($"Nie udało się odczytać danych odpowiedzi: {odpowiedz}");
                            return wynik;
                        }
                        if (odpowiedzApi == null)
                        {
                            wynik.Status = StatusPrzygotowaniaListu.Blad;
                            wynik.Bledy.Add($"Brak odczytanego obiektu z odpowiedzi: {odpowiedz}");
                            return wynik;
                        }
                        else if (odpowiedzApi.success == false)
                        {
                            // A rejection adds two entries: a general message, and one formatted
                            // as error_code, a colon, then Error.
                            wynik.Status = StatusPrzygotowaniaListu.Blad;
                            wynik.Bledy.Add("Nie udało się utworzyć listu w API Post International");
                            wynik.Bledy.Add($"{odpowiedzApi.error_code}: {odpowiedzApi.Error}");
                            return wynik;
                        }
                        else if (odpowiedzApi.data == null)
                        {
                            wynik.Status = StatusPrzygotowaniaListu.Blad;
                            wynik.Bledy.Add($"Brak struktury z numerem listu w odpoweidzi");
                            return wynik;
                        }
                        else
                        {
                            // The parcel number goes into both NumerListu and NumerPaczkiKlienta
                            // on the caller's list, and TrackingCode goes into NumerTrackingu. The
                            // caller's object is changed in place.
                            wynik.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
                            wynik.NumerListu = odpowiedzApi.data.ParcelNumber;
                            list.NumerTrackingu = odpowiedzApi.data.TrackingCode;
                            list.NumerListu = odpowiedzApi.data.ParcelNumber;
                            list.NumerPaczkiKlienta = odpowiedzApi.data.ParcelNumber;
                            return wynik;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                wynik.Status = StatusPrzygotowaniaListu.Blad;
                wynik.Bledy.Add(e.Message);
                if (e.InnerException != null)
                {
                    wynik.Bledy.Add(e.InnerException.Message);
                }
                return wynik;
            }

        }

        /// <summary>
        /// Downloads the label for one parcel in the requested format. The parcel number passed in
        /// is sent in the PrintRequest and also used as the identifier and number of the returned
        /// file.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzEtykiete(string listNumerPaczkiKlienta, FormatWydrukuPostInt format)
        {
            var wynik = new StanOdpowiedziPobraniaPliku();
            UstawwProtokol.WszystkieTls();
            try
            {
                // An unsupported format throws here and comes back as a Blad result carrying the
                // exception message.
                var metodaWydruku = GetMetodaWydruku(format);
                var url = GetUlr(metodaWydruku);
                var request = new PrintRequest(listNumerPaczkiKlienta);
                var czescJson = request;
                var tekstJson = Newtonsoft.Json.JsonConvert.SerializeObject(czescJson);

                Loger.Instance.ZalogujKomunikat(UkryjKlucz(url), tekstJson);

                string odpowiedz;
                byte[] odpowiedzBytes;
                string typPliku;
                // Non-blank text in odpowiedz counts as an error even if bytes also came back.
                // Blank text with no bytes counts as a missing file.
                odpowiedzBytes = _komunikacja.POST(url, tekstJson,out odpowiedz, out typPliku);

                if (odpowiedzBytes != null)
                {
                    Loger.Instance.ZalogujKomunikat(odpowiedzBytes.ToString(), UkryjKlucz(url));
                    // Only the size is recorded; for example, a 1024-byte label is stored as
                    // "byte.lenght=1024".
                    wynik.ZapiszRequestResponse(tekstJson, $"byte.lenght={odpowiedzBytes.Length}", url);
                }
                else
                {
                    Loger.Instance.ZalogujKomunikat(UkryjKlucz(url), odpowiedz);
                    //Zapisanie odpowiedzi i zapytania API
                    wynik.ZapiszRequestResponse(tekstJson, odpowiedz, url);
                }
                if (!string.IsNullOrWhiteSpace(odpowiedz))
                {
                    wynik.Status = StatusPobraniaEtykiety.Blad;
                    wynik.Bledy.Add(odpowiedz);
                    return wynik;
                }
                else 
                {
                    if (odpowiedzBytes == null)
                    {
                        wynik.Status = StatusPobraniaEtykiety.Blad;
                        wynik.Bledy.Add($"Brak pliku w odpowiedzi dla paczki: {listNumerPaczkiKlienta}");
                        return wynik;
                    }
                    else
                    {
                        wynik.Status = StatusPobraniaEtykiety.Pobrano;
                        wynik.Plik = new ZwroconaEtykieta()
                        {
                            Zawartosc = odpowiedzBytes,
                            Rodzaj = RodzajPlikuEtykiety.Pdf,
                            IdentyfikatorPaczki = listNumerPaczkiKlienta,
                            NumerPaczki = listNumerPaczkiKlienta
                        };
                        return wynik;
                    }
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                wynik.Status = StatusPobraniaEtykiety.Blad;
                wynik.Bledy.Add(e.Message);
                if (e.InnerException != null)
                {
                    wynik.Bledy.Add(e.InnerException.Message);
                }
                return wynik;
            }
        }


        /// <summary>
        /// Maps each label format to its print method. CN23_A6 maps to PrintCN23_100x150, and the
        /// other listed formats map to "Print" followed by the format name. Any unlisted value
        /// throws InvalidOperationException.
        /// </summary>
        private string GetMetodaWydruku(FormatWydrukuPostInt format)
        {
            switch (format)
            {
                case FormatWydrukuPostInt.CN22:
                    return "PrintCN22";
                case FormatWydrukuPostInt.CN23:
                    return "PrintCN23";
                case FormatWydrukuPostInt.CN23_A6:
                    return "PrintCN23_100x150";
                case FormatWydrukuPostInt.CP71:
                    return "PrintCP71";
                case FormatWydrukuPostInt.TFP3:
                    return "PrintTFP3";
                default:
                    throw new InvalidOperationException($"Brak mechanizmu wyznaczenia metody wydruku w API Post International dla formatu: {format}");
            }
        }

        /// <summary>
        /// Deletes a parcel and reports CzyUsunieto together with any error texts. Like the other
        /// calls, it records the exchange on the result.
        /// </summary>
        public StanUsunieciaPrzesylki UsunList(string numerPaczki)
        {
            var wynik = new StanUsunieciaPrzesylki();
            UstawwProtokol.WszystkieTls();
            try
            {
                var url = GetUlr("DeleteParcel");
                var request = new DeleteParcelRequest() { ParcelNumber = numerPaczki };
                var tekstJson = Newtonsoft.Json.JsonConvert.SerializeObject(request);

                Loger.Instance.ZalogujKomunikat(UkryjKlucz(url), tekstJson);

                
                string odpowiedz;
                bool czyBlad;
                odpowiedz = _komunikacja.POST(url, tekstJson, out czyBlad);

                Loger.Instance.ZalogujKomunikat(UkryjKlucz(url), odpowiedz);
                //Zapisanie odpowiedzi i zapytania API
                wynik.ZapiszRequestResponse(tekstJson, odpowiedz, url);

                // A failed call sets CzyUsunieto to false and keeps the raw response as the error.
                if (czyBlad)
                {
                    wynik.CzyUsunieto = false;
                    wynik.Bledy.Add(odpowiedz);
                    return wynik;
                }
                else
                {
                    // CzyUsunieto copies the API's success flag, and a non-blank error_code is
                    // added even when success is true. Any exception raised while parsing here is
                    // handled by the outer catch.
                    var odpowiedzApi = Newtonsoft.Json.JsonConvert.DeserializeObject<DeleteParcelResponse>(odpowiedz);
                    wynik.CzyUsunieto = odpowiedzApi.success;
                    if (!string.IsNullOrWhiteSpace(odpowiedzApi.error_code))
                    {
                        wynik.Bledy.Add(odpowiedzApi.error_code);
                    }
                    return wynik;
                }
            }
            catch (Exception e)
            {
                // Every exception, including parse failures, ends with CzyUsunieto false, the
                // exception message, and the inner message if there is one.
                Loger.Instance.ZalogujBlad(e);
                wynik.CzyUsunieto = false;
                wynik.Bledy.Add(e.Message);
                if (e.InnerException != null)
                {
                    wynik.Bledy.Add(e.InnerException.Message);
                }
                return wynik;
            }
        }
    }
}
