/*
 * Fetches the status history of one parcel from the carrier API and returns the entry whose parcel
 * number matches the request. PobierzStatus posts a GetOrderStatusHistory request and validates
 * the response step by step. Every failure is turned into a KomunikatZOpisemException that carries
 * the request and response text.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using DorvaTor.External.PostInt.MODEL;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.WYJATKI;

namespace DorvaTor.External.PostInt
{
    /// <summary>
    /// Statusu
    /// </summary>
    public partial class PostIntApiService
    {
        public ParcelStatusData PobierzStatus(string parcelNumber)
        {
            UstawwProtokol.WszystkieTls();

            // Declared outside the try so the catch can attach them. Either one is still null if
            // the failure happened before it was set.
            string tekstJson = null;
            string odpowiedzAPI = null;
            try
            {

                var url = GetUlr("GetOrderStatusHistory");
                var request = new GetOrderStatusHistoryRequest(parcelNumber);
                tekstJson = JsonConvert.SerializeObject(request);
                Loger.Instance.ZalogujKomunikat(UkryjKlucz(url), tekstJson);

                bool czyBlad;
                odpowiedzAPI = _komunikacja.POST(url, tekstJson, out czyBlad);

                Loger.Instance.ZalogujKomunikat(UkryjKlucz(url), odpowiedzAPI);

                if (czyBlad)
                {
                    // Failures are thrown here as plain exceptions only so the catch below can
                    // wrap them in one uniform way.
                    throw new Exception(odpowiedzAPI);
                }

                var odpowiedzObiekt = JsonConvert.DeserializeObject<GetOrderStatusHistoryResponse>(odpowiedzAPI);
                if (odpowiedzObiekt == null)
                {
                    throw new Exception("Problem z konwersją odpowiedzi Post Int: " + odpowiedzAPI);
                }
                if (!odpowiedzObiekt.success)
                {
                    throw new Exception("Błąd zwrócony przez api PostInt: " + odpowiedzObiekt.error_code);
                }
                if (odpowiedzObiekt.data == null)
                {
                    throw new Exception("Brak obiektu z danymi o przesyłkach w odpoweidzi API Post Int.");
                }

                // data is a list, so the entry is picked by an exact, case-sensitive ParcelNumber
                // match. If nothing matches, the next check throws.
                var wynik = odpowiedzObiekt.data.FirstOrDefault(x => x.ParcelNumber == parcelNumber);
                if (wynik == null)
                {
                    throw new Exception("Brak informacji o przesyłce " + parcelNumber + " w odpowiedzi API Post Int.");
                }

                return wynik;
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                // The original exception becomes the inner exception, and its message is appended
                // after the parcel number.
                throw new KomunikatZOpisemException("Podczas pobierania statusu do przesyłki: " + parcelNumber + " wystąpiły błędy: " + e.Message, tekstJson, odpowiedzAPI, e);
            }
        }
    }
}
