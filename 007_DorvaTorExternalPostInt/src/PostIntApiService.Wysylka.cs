/*
 * Registers a dispatch that groups several parcel numbers with the carrier API and downloads the
 * printed dispatch document. UtworzWysylke posts a RegisterDispatchRequest built from the dispatch
 * number and the parcel list, and throws on any failure. PobierzWydrukDispatch resolves the print
 * method through GetMetodaWydrukuDispatch and returns its outcome in a StanOdpowiedziPobraniaPliku
 * without throwing. Like the other parts of the class, each call masks the key in logged URLs and
 * calls UstawwProtokol.WszystkieTls first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.External.PostInt.MODEL;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.ENUMS;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.WYJATKI;

namespace DorvaTor.External.PostInt
{
    public partial class PostIntApiService
    {

        /// <summary>
        /// Rejestracja wysyłki
        /// </summary>
        /// <param name="numeryPaczek"></param>
        /// <returns>Odpowiedź zawierająca numer rejestracji wysyłki</returns>
        public string UtworzWysylke(List<string> numeryPaczek, string numerWysylki)
        {
            UstawwProtokol.WszystkieTls();
            try
            {
                var url = GetUlr("RegisterDispatch");
                // The parcel list is copied into an array for the Parcels field. A null list
                // throws before anything is sent, and the catch rethrows that exception.
                var tekstJson = Newtonsoft.Json.JsonConvert.SerializeObject(new RegisterDispatchRequest() { DispatchNumber = numerWysylki, Parcels = numeryPaczek.ToArray() });

                Loger.Instance.ZalogujKomunikat(UkryjKlucz(url), tekstJson);

                bool czyBlad;
                var odpowiedz = _komunikacja.POST(url, tekstJson, out czyBlad);

                Loger.Instance.ZalogujKomunikat(UkryjKlucz(url), odpowiedz);

                // A failed call, an unreadable body and success false each throw
                // KomunikatZOpisemException with both JSON texts attached.
                if (czyBlad)
                {
                    throw new KomunikatZOpisemException($"Wystąpił problem z utworzeniem wysyłki dla numeru: {numerWysylki}", tekstJson, odpowiedz);
                }
                var odpowiedzObiekt = Newtonsoft.Json.JsonConvert.DeserializeObject<RegisterDispatchResponse>(odpowiedz);
                if (odpowiedzObiekt == null)
                {
                    throw new KomunikatZOpisemException($"Wystąpił problem z konwersją odpowiedzi utworzenia wysyłki", tekstJson, odpowiedz);
                }
                if (!odpowiedzObiekt.success)
                {
                    throw new KomunikatZOpisemException($"Serwer odrzucił utworzenie wysyłki: {odpowiedzObiekt.error_code}", tekstJson, odpowiedz);
                }
                // The data string of a successful response is returned as delivered, with no check
                // for null or blank.
                return odpowiedzObiekt.data;
            }
            catch (Exception e)
            {
                // Logs and rethrows with throw; so the original exception is kept, including
                // Newtonsoft parse errors, which are not wrapped.
                Loger.Instance.ZalogujBlad(e);
                throw;
            }
        }

        public StanOdpowiedziPobraniaPliku PobierzWydrukDispatch(string numerDispatch, FormatWydrukuDispatchPostInt format)
        {
            // The result object is built up front, and every path, including the exception path,
            // returns it rather than throwing.
            var wynik = new StanOdpowiedziPobraniaPliku();
            UstawwProtokol.WszystkieTls();
            try
            {
                // An unknown format throws InvalidOperationException here, and the catch turns it
                // into a Blad result carrying its message.
                var metodaWydruku = GetMetodaWydrukuDispatch(format);
                var url = GetUlr(metodaWydruku);
                var request = new PrintDispatchRequest(numerDispatch);
                var tekstJson = Newtonsoft.Json.JsonConvert.SerializeObject(request);

                Loger.Instance.ZalogujKomunikat(UkryjKlucz(url), tekstJson);

                string odpowiedz;
                byte[] odpowiedzBytes;
                string typPliku;
                // Success requires bytes back and a blank odpowiedz. Any non-blank text makes the
                // result Blad even when bytes also arrived.
                odpowiedzBytes = _komunikacja.POST(url, tekstJson, out odpowiedz, out typPliku);

                if (odpowiedzBytes != null)
                {
                    Loger.Instance.ZalogujKomunikat(odpowiedzBytes.ToString(), UkryjKlucz(url));
                    // The stored response holds only the size, so a 512-byte file is recorded as
                    // "byte.lenght=512".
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
                    // Blank text with no bytes is still a failure, and the error names the
                    // dispatch number.
                    if (odpowiedzBytes == null)
                    {
                        wynik.Status = StatusPobraniaEtykiety.Blad;
                        wynik.Bledy.Add($"Brak pliku w odpowiedzi dla dokumentu wysyłki: {numerDispatch}");
                        return wynik;
                    }
                    else
                    {
                        // The document is always marked Pdf, and the dispatch number serves as
                        // both the package identifier and the package number.
                        wynik.Status = StatusPobraniaEtykiety.Pobrano;
                        wynik.Plik = new ZwroconaEtykieta()
                        {
                            Zawartosc = odpowiedzBytes,
                            Rodzaj = RodzajPlikuEtykiety.Pdf,
                            IdentyfikatorPaczki = numerDispatch,
                            NumerPaczki = numerDispatch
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
                // When the exception wraps another, the inner message is added as a separate error
                // entry.
                if (e.InnerException != null)
                {
                    wynik.Bledy.Add(e.InnerException.Message);
                }
                return wynik;
            }
        }

        /// <summary>
        /// Maps CP86 to PrintDispatchCP86 and CN16 to PrintDispatchCN16; any other value throws.
        /// </summary>
        private string GetMetodaWydrukuDispatch(FormatWydrukuDispatchPostInt format)
        {
            switch (format)
            {
                case FormatWydrukuDispatchPostInt.CP86:
                    return "PrintDispatchCP86";
                case FormatWydrukuDispatchPostInt.CN16:
                    return "PrintDispatchCN16";
                default:
                    throw new InvalidOperationException($"Brak mechanizmu wyznaczenia metody wydruku w API Post International dla formatu: {format}");
            }
        }
    }
}
