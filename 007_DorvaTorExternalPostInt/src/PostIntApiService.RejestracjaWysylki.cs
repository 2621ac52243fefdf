/*
 * Registers a shipment number with the carrier API and downloads the printed register document.
 * UtworzRegister sends a CreateRegister request and either returns the register number or throws.
 * PobierzWydrukRegister picks a print method through GetMetodaWydrukuRegister, sends a
 * PrintRegisterRequest and reports its outcome in a StanOdpowiedziPobraniaPliku instead of
 * throwing. Both methods build their URL with GetUlr, mask the key with UkryjKlucz before logging,
 * and use the shared _komunikacja.
 */
using System;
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
        /// <param name="numerWysylki"></param>
        /// <returns>Odpowiedź zawierająca numer rejestracji wysyłki</returns>
        public string UtworzRegister(string numerWysylki)
        {
            UstawwProtokol.WszystkieTls();
            try
            {
                var url = GetUlr("CreateRegister");
                var tekstJson = Newtonsoft.Json.JsonConvert.SerializeObject(new CreateRegisterRequest(numerWysylki));

                Loger.Instance.ZalogujKomunikat(UkryjKlucz(url), tekstJson);

                bool czyBlad;
                var odpowiedz = _komunikacja.POST(url, tekstJson, out czyBlad);

                Loger.Instance.ZalogujKomunikat(UkryjKlucz(url), odpowiedz);

                // Checks run in a fixed order: failed call, unreadable body, success false, then a
                // missing register number. Each check throws KomunikatZOpisemException with the
                // request and response text attached.
                if (czyBlad)
                {
                    throw new KomunikatZOpisemException($"Wystąpił problem z zarejestrowaniem wysyłki dla numeru: {numerWysylki}", tekstJson, odpowiedz);
                }
                // If the JSON is malformed, Newtonsoft throws its own exception, which goes
                // straight to the catch. An empty or null body deserializes to null instead.
                var odpowiedzObiekt = Newtonsoft.Json.JsonConvert.DeserializeObject<CreateRegisterResponse>(odpowiedz);
                if (odpowiedzObiekt == null)
                {
                    throw new KomunikatZOpisemException($"Wystąpił problem z konwersją odpowiedzi rejestracji wysyłki", tekstJson, odpowiedz);
                }
                if (!odpowiedzObiekt.success)
                {
                    throw new KomunikatZOpisemException($"Serwer odrzucił utworzenie wysyłki: {odpowiedzObiekt.error_code}", tekstJson, odpowiedz);
                }
                // A successful response is still rejected when data is absent or RegisterNumber is
                // blank, so callers never receive an empty register number.
                if (odpowiedzObiekt.data == null || string.IsNullOrWhiteSpace(odpowiedzObiekt.data.RegisterNumber))
                {
                    throw new KomunikatZOpisemException($"W odpowiedzi z API nie było zawartego numeru rejestracji", tekstJson, odpowiedz);
                }
                return odpowiedzObiekt.data.RegisterNumber;
            }
            catch (Exception e)
            {
                // Every exception, including the ones thrown above, is logged and then rethrown
                // with throw; so the caller sees the original type and stack trace.
                Loger.Instance.ZalogujBlad(e);
                throw;
            }
        }

        public StanOdpowiedziPobraniaPliku PobierzWydrukRegister(string numerRegister, FormatWydrukuRegisterPostInt format)
        {
            // Created before the try so the catch can fill it and return it.
            var wynik = new StanOdpowiedziPobraniaPliku();
            UstawwProtokol.WszystkieTls();
            try
            {
                var metodaWydruku = GetMetodaWydrukuRegister(format);
                var url = GetUlr(metodaWydruku);
                var request = new PrintRegisterRequest(numerRegister);
                var tekstJson = Newtonsoft.Json.JsonConvert.SerializeObject(request);

                Loger.Instance.ZalogujKomunikat(UkryjKlucz(url), tekstJson);

                string odpowiedz;
                byte[] odpowiedzBytes;
                string typPliku;
                // The byte overload returns the file as bytes and any text answer in odpowiedz.
                // The checks below treat any non-blank text as an error.
                odpowiedzBytes = _komunikacja.POST(url, tekstJson, out odpowiedz, out typPliku);

                if (odpowiedzBytes != null)
                {
                    Loger.Instance.ZalogujKomunikat(odpowiedzBytes.ToString(), UkryjKlucz(url));
                    // Only the file size goes into the stored response. For example, a 2048-byte
                    // file is recorded as "byte.lenght=2048".
                    wynik.ZapiszRequestResponse(tekstJson, $"byte.lenght={odpowiedzBytes.Length}", url);
                }
                else
                {
                    Loger.Instance.ZalogujKomunikat(UkryjKlucz(url), odpowiedz);
                    //Zapisanie odpowiedzi i zapytania API
                    wynik.ZapiszRequestResponse(tekstJson, odpowiedz, url);
                }

                // Text takes priority over bytes: a non-blank odpowiedz marks the result Blad even
                // if a file also came back.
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
                        wynik.Bledy.Add($"Brak pliku w odpowiedzi dla dokumentu wysyłki: {numerRegister}");
                        return wynik;
                    }
                    else
                    {
                        // The file is labelled Pdf regardless of what came back, and the register
                        // number fills both the package identifier and the package number.
                        wynik.Status = StatusPobraniaEtykiety.Pobrano;
                        wynik.Plik = new ZwroconaEtykieta()
                        {
                            Zawartosc = odpowiedzBytes,
                            Rodzaj = RodzajPlikuEtykiety.Pdf,
                            IdentyfikatorPaczki = numerRegister,
                            NumerPaczki = numerRegister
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
        /// Maps the register print format to an API method name: CN37 to PrintRegisterCN37 and CN38
        /// to PrintRegisterCN38. Any other value throws InvalidOperationException.
        /// </summary>
        private string GetMetodaWydrukuRegister(FormatWydrukuRegisterPostInt format)
        {
            switch (format)
            {
                case FormatWydrukuRegisterPostInt.CN37:
                    return "PrintRegisterCN37";
                case FormatWydrukuRegisterPostInt.CN38:
                    return "PrintRegisterCN38";
                default:
                    throw new InvalidOperationException($"Brak mechanizmu wyznaczenia metody wydruku (Register) w API Post International dla formatu: {format}");
            
            }
        }
    }
}
