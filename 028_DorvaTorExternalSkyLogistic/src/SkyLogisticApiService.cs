/*
 * Exposes the SkyLogistic remote API as shipment operations: create, label download, delete,
 * dispatch manifest and status lookup. Each call fills a request object with the account's login
 * and key plus a method name, turns it into a query string, and POSTs it to Endpoint through a new
 * Komunikacja. It then deserializes the JSON envelope into the domain result. Most failures become
 * entries in a Bledy list, though UsunList throws KomunikatException and an unknown label type
 * throws NotImplementedException. ZapiszList writes the operator's parcel id and number back onto
 * the shipment, and the later calls take those values as input.
 */
namespace DorvaTor.External.SkyLogistic
{
    using DorvaTor.External.SkyLogistic.KONWERTERY;
    using DorvaTor.External.SkyLogistic.MODEL;
    using DorvaTor.Model.COMON;
    using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC;
    using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC.ENUMS;
    using DorvaTor.Model.UTILS;
    using DorvaTor.ModelSTD.COMMON;
    using DorvaTor.ModelSTD.COMON;
    using DorvaTor.ModelSTD.INTERFEJSY;
    using DorvaTor.ModelSTD.LOGER;
    using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
    using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
    using DorvaTor.ModelSTD.UTILS;
    using DorvaTor.ModelSTD.WYJATKI;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    
    public class SkyLogisticApiService : ISerwisStatusow, ISkyLogisticZapiszList
    {
        /// <summary>
        /// Static and writable, so every instance posts to whatever value it holds at call time.
        /// </summary>
        public static string Endpoint = "https://api.skylogisticspl.com/remote";
    
        /// <summary>
        /// May be null; only PobierzStatus checks for that, and it skips the query when there is no
        /// account.
        /// </summary>
        private KontoSkyLogistic _konto;
    
        public SkyLogisticApiService(KontoSkyLogistic konto)
        {
            this._konto = konto;
        }
    
        /// <summary>
        /// Converts and posts the shipment, then fills the returned state from the reply. Success
        /// requires a result with parcelId above zero, and it also updates the shipment's operator
        /// fields. Otherwise the state is BladLogikiBiznesowej, carrying a generic message followed
        /// by any server errors. Exceptions from conversion, transport or parsing are caught and
        /// recorded in the same state.
        /// </summary>
        public StanPrzygotowaniaListu ZapiszList(ListSkyLogistic list)
        {
            var stan = new StanPrzygotowaniaListu();
            Komunikacja komuni = new Komunikacja();
            try
            {
                // The conversion runs inside try, so a shipment with missing parts ends as an
                // error state rather than an exception.
                var queryString = ListKonwerter.Konwertuj(list, _konto).GetQueryString();
                var respJson = komuni.POST(Endpoint, queryString);
                // The exchange is stored before parsing, so it stays attached when the reply
                // proves to be a failure.
                stan.ZapiszRequestResponse(komuni.LastRequest, komuni.LastResponse);
                // The server sends "result":[] when nothing was created. A JSON array cannot fill
                // the object-typed result, so it becomes null; for example {"body":{"result":[]}}
                // then fails the parcelId test and takes the error branch.
                if (respJson.Contains(@"""result"":[]"))
                {
                    respJson = respJson.Replace(@"""result"":[]", @"""result"": null");
                }
                var resp = respJson.DeSerializeObjectFromJsonString<CreateParcelResponseObj>();
                if (resp != null && resp.body != null && resp.body.result != null && resp.body.result.parcelId > 0)
                {
                    stan.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
                    stan.IdListuHistoria = resp.body.result.parcelId;
                    stan.NumerListu = resp.body.result.response.ParcelNumber;
                    // The numeric id is stored as text. It is later the key for UsunList and
                    // PobierzManifest, while the parcel number is used for labels and status.
                    list.IdPaczkiOperatora = resp.body.result.parcelId.ToString();
                    list.NumerListu = resp.body.result.response.ParcelNumber;
                    list.NumerZamowieniaOperatora = resp.body.result.response.OrderNumber;
                    list.NumerTrackinguOperatora = resp.body.result.response.TrackingCode;
                    return stan;
                }
                else
                {
                    stan.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                    stan.Bledy.Add("Przy próbie wygenerowania listu wystąpiły błędy - sprawdź komunikat");
                    if (resp.errors != null && resp.errors.Length > 0)
                    {
                        stan.Bledy.AddRange(resp.errors);
                    }
                    return stan;
                }
            }
            catch (Exception ex)
            {
                // Any exception ends here, including transport errors and JSON that does not
                // deserialize.
                stan.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                stan.ZapiszRequestResponse(komuni.LastRequest, komuni.LastResponse);
                stan.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                {
                    stan.Bledy.Add(ex.InnerException.Message);
                }
                return stan;
            }
        }
    
        /// <summary>
        /// Maps each of the four label kinds to its API method; any other value throws
        /// NotImplementedException naming the type.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzEtykiete(TypListuSkyLogistic typ, string numerListu)
        {
            if (typ == TypListuSkyLogistic.CN23)
            {
                return PobierzEtykieteCn23(numerListu);
            }
            else if (typ == TypListuSkyLogistic.CP71)
            {
                return PobierzEtykieteCp71(numerListu);
            }
            else if (typ == TypListuSkyLogistic.TFP3)
            {
                return PobierzEtykieteTfp3(numerListu);
            }
            else if (typ == TypListuSkyLogistic.Etykieta)
            {
                return PobierzEtykiete(numerListu);
            }
    
            throw new NotImplementedException(string.Format("Brak zaimplementowanej metody wydruku etykiety typu: {0}", typ));
        }
    
        /// <summary>
        /// Shared by all label kinds, which differ only in metoda. The POST overload returns the
        /// file bytes, or null when the reply is an error. Non-empty bytes become a PDF label;
        /// otherwise respString is parsed for its errors.
        /// </summary>
        private StanOdpowiedziPobraniaPliku PobierzEtykiete(string numerListu, string metoda)
        {
            var stan = new StanOdpowiedziPobraniaPliku();
            var url = Endpoint;
            var komuni = new Komunikacja();
            var request = new PrintRequest();
            request.login = _konto.Login;
            request.key = _konto.Klucz;
            request.method = metoda;
            request.ParcelNumber = numerListu;
            try
            {
                var queryString = request.GetQueryString();
                string contenType;
                string respString;
                // contenType is filled by the call; respString holds the reply text for the error
                // branch.
                var bytes = komuni.POST(url, queryString, out contenType, out respString);
                if (bytes != null && bytes.Length > 0)
                {
                    stan.Status = StatusPobraniaEtykiety.Pobrano;
                    stan.ZapiszRequestResponse(komuni.LastRequest, komuni.LastResponse);
                    stan.Plik = new ZwroconaEtykieta();
                    stan.Plik.NumerPaczki = numerListu;
                    // The label is always marked as PDF, whatever content type the server sent.
                    stan.Plik.Rodzaj = RodzajPlikuEtykiety.Pdf;
                    stan.Plik.Zawartosc = bytes;
                    return stan;
                }
                else
                {
                    var resp = respString.DeSerializeObjectFromJsonString<PrintResponse>();
                    stan.Status = StatusPobraniaEtykiety.Blad;
                    stan.Bledy.AddRange(resp.errors);
                    stan.ZapiszRequestResponse(komuni.LastRequest, komuni.LastResponse);
                    return stan;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and returned in the state, not rethrown.
                Loger.Instance.ZalogujBlad(ex);
                stan.Status = StatusPobraniaEtykiety.Blad;
                stan.ZapiszRequestResponse(komuni.LastRequest, komuni.LastResponse);
                stan.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                {
                    stan.Bledy.Add(ex.InnerException.Message);
                }
                return stan;
            }
        }
    
        public StanOdpowiedziPobraniaPliku PobierzEtykieteCn23(string numerListu)
        {
            return PobierzEtykiete(numerListu, "PrintCN23");
        }
        public StanOdpowiedziPobraniaPliku PobierzEtykieteCp71(string numerListu)
        {
            return PobierzEtykiete(numerListu, "PrintCP71");
        }
        public StanOdpowiedziPobraniaPliku PobierzEtykieteTfp3(string numerListu)
        {
            return PobierzEtykiete(numerListu, "PrintTFP3");
        }
        /// <summary>
        /// Etykieta requests use the PrintLabel method.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzEtykiete(string numerListu) //CP71Landscape
        {
            return PobierzEtykiete(numerListu, "PrintLabel");
        }
    
        /// <summary>
        /// Returns true only when the nested result reports success, and false when body or result
        /// is blank. An exception ends in a logged KomunikatException that carries the last request
        /// and response joined by newlines.
        /// </summary>
        public bool UsunList(string idListuOperatora)
        {
            var komuni = new Komunikacja();
            var request = new DeleteParcelRequest();
            request.login = _konto.Login;
            request.key = _konto.Klucz;
            request.method = "DeleteParcel";
            request.ParcelId = idListuOperatora;
            try
            {
                var queryString = request.GetQueryString();
                var respJson = komuni.POST(Endpoint, queryString);
                var resp = respJson.DeSerializeObjectFromJsonString<DeleteParcelResponse>();
                if (resp.body != null && !string.IsNullOrWhiteSpace(resp.body.result))
                {
                    // result arrives as JSON text inside the JSON reply, so it is parsed a second
                    // time.
                    var body = resp.body.result.DeSerializeObjectFromJsonString<DeleteParcelResultResponse>();
                    if (body.success)
                    {
                        return true;
                    }
                    else
                    {
                        var bledy = new List<string>();
                        bledy.Add("Przy probie usunięcia listu wystąpiły błędy:");
                        if (resp.errors != null && resp.errors.Length > 0)
                        {
                            bledy.AddRange(resp.errors);
                        }
                        bledy.Add("error_code: " + body.error_code + ", data: " + body.data);
                        bledy.Add(respJson);
    
                        throw new KomunikatException(bledy.ZlaczStringi(Environment.NewLine));
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                var bledy = new List<string>();
                bledy.Add("Przy probie usunięcia listu wystąpiły błędy:");
                bledy.Add(komuni.LastRequest);
                bledy.Add(komuni.LastResponse);
                throw new KomunikatException(bledy.ZlaczStringi(Environment.NewLine));
            }
        }
    
        /// <summary>
        /// Registers a dispatch for the given parcel ids and reports success only when the server
        /// returns a dispatch number. Errors, the decoded error code, the raw reply and, on
        /// exception, the last exchange are appended to Bledy.
        /// </summary>
        public PotwierdzenieWysylkiSkyLogisic PobierzManifest(List<string> idListowOperatora)
        {
            var konfe = new PotwierdzenieWysylkiSkyLogisic();
            var komuni = new Komunikacja();
            var request = new RegisterDispatchRequest();
            request.login = _konto.Login;
            request.key = _konto.Klucz;
            request.method = "RegisterDispatch";
            //  (2DNR) Parcel id list, separated by commas (e.g. 75624,76433,76424)
            request.ParcelIds = idListowOperatora.ZlaczStringi(",");
            try
            {
                var queryString = request.GetQueryString();
                var respJson = komuni.POST(Endpoint, queryString);
                var resp = respJson.DeSerializeObjectFromJsonString<RegisterDispatchResponse>();
                if (resp != null && resp.body != null && resp.body.result != null)
                {
                    var result = resp.body.result;
                    if (!string.IsNullOrWhiteSpace(result.dispatchNumber))
                    {
                        konfe.CzySukces = true;
                        konfe.IdWysylki = result.dispatchId;
                        konfe.NrWysylki = result.dispatchNumber;
                    }
                    else
                    {
                        konfe.Bledy.Add("Serwer Sky Logistic nie zwrócił numeru wysyłki");
                        if (result.response != null)
                        {
                            var error_code = Dekodowanie.FromUtf8EntititesToString(result.response.error_code);
                            konfe.Bledy.Add(string.Format("success: {0}, error_code: {1}, data: {2}", result.response.success, error_code, result.response.data));
                        }
                        if (resp.errors != null && resp.errors.Length > 0)
                        {
                            konfe.Bledy.AddRange(resp.errors);
                        }
                    }
                }
                else
                {
                    konfe.Bledy.Add("Serwer Sky Logistic zwrócił nieprawidłową odpowiedź");
                    if (resp.errors != null && resp.errors.Length > 0)
                    {
                        konfe.Bledy.AddRange(resp.errors);
                    }
                    // The raw reply is appended so the unexpected shape can be inspected.
                    konfe.Bledy.Add(respJson);
                }
                return konfe;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                konfe.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                {
                    konfe.Bledy.Add(ex.InnerException.Message);
                }
                konfe.Bledy.Add(komuni.LastRequest);
                konfe.Bledy.Add(komuni.LastResponse);
                return konfe;
            }
        }
    
        /// <summary>
        /// Returns null when there is no account, an empty list for an empty or unreadable reply or
        /// any exception, and otherwise one entry per status record in server order. Failures are
        /// logged, not thrown.
        /// </summary>
        public List<StatusSkyLogistic> PobierzStatus(String numerListu)
        {
            if (_konto == null)
            {
                Loger.Instance.ZalogujWaznaInformacje("Brak konta dla numeru listu: " + numerListu + ". Sprawdzenie statusu wstrzymane");
                return null;
            }
    
            var komuni = new Komunikacja();
            var request = new GetOrderStatusRequest();
            request.login = _konto.Login;
            request.key = _konto.Klucz;
            request.method = "GetOrderStatus";
            request.ParcelNumber = numerListu;
            try
            {
                var queryString = request.GetQueryString();
                var respJson = komuni.POST(Endpoint, queryString);
                var resp = respJson.DeSerializeObjectFromJsonString<GetOrderStatusResponse>();
                if (resp != null && resp.body != null && resp.body.result != null && resp.body.result.Any())
                {
                    var statusy = new List<StatusSkyLogistic>();
                    foreach (var r in resp.body.result)
                    {
                        var stat = new StatusSkyLogistic();
                        stat.Id = r.statusId;
                        stat.Kod = r.statusCode;
                        stat.Nazwa = Dekodowanie.FromUtf8EntititesToString(r.statusName);
                        stat.IdPaczki = r.parcelId;
                        stat.NumerPaczki = r.ParcelNumber;
                        // The example value 1342010262 is seconds since the Unix epoch;
                        // DateTimeUtils turns it into a DateTime.
                        var unix = Convert.ToDouble(r.date_created);//1342010262
                        stat.Data = DateTimeUtils.UnixTimeStampToDateTime(unix);
                        statusy.Add(stat);
                    }
                    return statusy;
                }
                else
                {
                    Loger.Instance.ZalogujBlad("Przy pobieraniu statusu do listu SkyLogistic " + numerListu + " pojawiła się niepoprawna odpowiedź" + Environment.NewLine + respJson);
                    return new List<StatusSkyLogistic>();
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad("Przy próbie pobrania statusu Sky Logistic do przesyłki " + numerListu + " wystąpił błąd" + Environment.NewLine + komuni.LastRequest + Environment.NewLine + komuni.LastResponse, ex);
                return new List<StatusSkyLogistic>();
            }
        }
    
        /// <summary>
        /// Picks the entry with the latest Data among the statuses; ties keep the first in server
        /// order. CzyKonczacy is always false here, and DataAktualizacji is the local time of the
        /// check. A null or empty status list gives null.
        /// </summary>
        public RekordStatusu SprawdzOstatni(string numerListu)
        {
            var wynik = PobierzStatus(numerListu);
            if (wynik != null && wynik.Any())
            {
                var ost = wynik.OrderByDescending(x => x.Data).FirstOrDefault();
                return new RekordStatusu
                {
                    CzyKonczacy = false,
                    DataStatusu = ost.Data,
                    DataAktualizacji = DateTime.Now,
                    NumerPaczki = ost.NumerPaczki,
                    SymbolStatusu = ost.Kod,
                    OpisStatusu = ost.Nazwa
                };
            }
            return null;
        }
    
        public List<RekordStatusu> PobierzWszystkie(string numerListu)
        {
            throw new NotImplementedException();
        }
    }
}
