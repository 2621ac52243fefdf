/*
 * Wraps the Allegro parcel-management REST endpoints so the carrier layer can create shipments,
 * read parcel details, download label and protocol PDFs, cancel parcels, list delivery services
 * and read waybill tracking. Every HTTP call first runs UstawTls and SprawdzWaznoscTokenu, builds
 * its URI from EndPointRest, logs the outgoing request and the reply, and sends it through
 * _klientRest with the same vendor media type. Creating a shipment is asynchronous: ZapiszList
 * sends a create command keyed by the list's Guid, SprawdzCzyJestJuzList polls that command, and
 * PobierzSzczegolyPaczki then fetches the package numbers. Creation and polling report failures as
 * status objects with Bledy, while most other calls wrap failures in KomunikatZOpisemException.
 */
using DorvaTor.External.Allegro.KONWERTERY;
using DorvaTor.External.Allegro.REST.KONWERTERY;
using DorvaTor.External.Allegro.REST.MODEL;
using DorvaTor.External.Allegro.REST.MODEL.PACZKI;
using DorvaTor.External.Allegro.REST.MODEL.PACZKI.ENUMS;
using DorvaTor.Model;
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ParcelError = DorvaTor.External.Allegro.REST.MODEL.PACZKI.ParcelError;

namespace DorvaTor.External.Allegro
{
    /// <summary>
    /// Takes token handling, the REST client and the endpoint base from AllegroApiService and
    /// fulfils IWzaApi, so callers can use it through that interface.
    /// </summary>
    public class AllegroParcelManagementApi : AllegroApiService, IWzaApi
    {
        /// <summary>
        /// The account and token-history objects go unchanged to the base class, which supplies the
        /// token and REST client the methods below use.
        /// </summary>
        public AllegroParcelManagementApi(KontoAllegro konto, IHisotoriaAllegroZapiszToken historiaZapisTokenu) : base(konto, historiaZapisTokenu) { }

        /// <summary>
        /// Blocking create-and-wait. czasOczekiwania is in seconds and liczbaProb caps the number
        /// of polls. With czasOczekiwania = 2 and liczbaProb = 3, a command that stays in progress
        /// is checked after 2, 4 and 6 seconds. It then returns with the status from ZapiszList and
        /// no list number. Only a command that finishes as Utworzony and whose details also map to
        /// Utworzony ends as PrzygotowanoList.
        /// </summary>
        public StanPrzygotowaniaListu ZapiszListZOczekiwaniem(ListWza list, int czasOczekiwania, int liczbaProb, bool oczyszczanieTelefonu)
        {
            // This changes the caller's ListWza in place, so the cleaned phone number is what
            // ParcelKonwerter serialises and what the caller sees afterwards.
            if (oczyszczanieTelefonu) { list.Odbiorca.Telefon = StringUtilsStd.OczyscTelefon(list.Odbiorca.Telefon); }
            // The command status is queried right after the PUT whatever its outcome. When the PUT
            // failed, the GET result decides the error branch below.
            var statusZapisu = ZapiszList(list);
            var stanListu = SprawdzCzyJestJuzList(list.Guid);
            // The polling exchange is recorded on the same result object as the PUT, so the caller
            // receives the raw traffic of every step.
            statusZapisu.ZapiszRequestResponse(stanListu.Request, stanListu.Response);
            if (statusZapisu != null) statusZapisu.IdListuOperator = stanListu.IdListuAllegro;
            // The later branches test list.StatusAllegro and list.IdAllegro rather than stanListu.
            // They depend on this update to move the list forward.
            list.ZaktualizujStan(stanListu);
            // A command already in error stops at once. Its errors are added to any errors from
            // the PUT and the result is marked as a business-logic error.
            if (stanListu.Status == StatusListuWza.Blad)
            {
                if (stanListu.Bledy?.Any() == true)
                {
                    statusZapisu.Bledy.AddRange(stanListu.Bledy);
                }
                statusZapisu.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                return statusZapisu;
            }

            // The loop runs only while the command is still being created. A command that is
            // already Utworzony goes straight to the details step.
            if (list.StatusAllegro == StatusListuWza.Tworzony)
            {
                // A do-while, so at least one wait and poll happens even when liczbaProb is zero
                // or negative on entry.
                do
                {
                    // This blocks the calling thread for the full interval before each poll,
                    // including the first one, so the server has time to process the command.
                    Thread.Sleep(czasOczekiwania * 1000);
                    var stanSprawdzania = SprawdzCzyJestJuzList(list.Guid);
                    statusZapisu.ZapiszRequestResponse(stanSprawdzania.Request, stanSprawdzania.Response);
                    if (statusZapisu != null) statusZapisu.IdListuOperator = stanSprawdzania.IdListuAllegro;
                    list.ZaktualizujStan(stanSprawdzania);
                    // An error found during polling ends the loop at once with the same handling
                    // as the first check.
                    if (stanSprawdzania.Status == StatusListuWza.Blad)
                    {
                        statusZapisu.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                        if (stanSprawdzania.Bledy?.Any() == true)
                        {
                            statusZapisu.Bledy.AddRange(stanSprawdzania.Bledy);
                        }
                        return statusZapisu;
                    }
                    // Each in-progress poll uses up one attempt. Any other state sets the counter
                    // to zero so the loop exits and the following branch evaluates the new state.
                    if (list.StatusAllegro == StatusListuWza.Tworzony)
                    {
                        liczbaProb--;
                    }
                    else
                    {
                        liczbaProb = 0;
                    }
                } while (liczbaProb > 0);
            }

            // If the attempts ran out while the status was still Tworzony, this branch is skipped.
            // The caller then gets the ZapiszList status without a number and can poll later.
            if (list.StatusAllegro == StatusListuWza.Utworzony)
            {
                // IdAllegro is the parcelId taken from the command status through ZaktualizujStan.
                // The details call needs this ID, not the Guid.
                var pobierzSzczegolyStan = PobierzSzczegolyPaczki(list.IdAllegro);
                statusZapisu.ZapiszRequestResponse(pobierzSzczegolyStan.Request, pobierzSzczegolyStan.Response);
                // If the details state maps to anything else, the status stays as ZapiszList set
                // it, even though the command succeeded.
                if (pobierzSzczegolyStan.Status == StatusListuWAllegroWza.Utworzony)
                {
                    // The list stores the returned package numbers first, and NumerListu is read
                    // from the list afterwards, so this order matters.
                    list.ZapiszNumeryPaczek(pobierzSzczegolyStan.Paczki);
                    statusZapisu.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
                    statusZapisu.NumerListu = list.NumerListu;
                }
            }
            return statusZapisu;
        }

        /// <summary>
        /// Sends the create command without waiting. A successful PUT means only that the command
        /// was accepted (ZarejestrowanoListBrakNumeru), and the list number comes later from
        /// polling. Local validation runs first and returns its errors without any network call.
        /// Exceptions never leave this method; they come back as a Blad status.
        /// </summary>
        private StanPrzygotowaniaListu ZapiszList(ListWza list)
        {
            // INPOST_LOCKERGO exports skip WalidacjaListuWza entirely, so their data reaches
            // Allegro unchecked.
            if (list.MetodaEksportu != ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.INPOST_LOCKERGO)
            {
                var bledy = WalidacjaListuWza.Waliduj(list);
                if (bledy.Any()) return StanPrzygotowaniaListu.DlaBledowWeryfikacji(bledy);
            }
            UstawTls();
            // Set to empty before the try so the catch can record whatever request and response
            // text had been captured when the failure happened.
            var request = string.Empty;
            var response = string.Empty;
            // The list's Guid is the command ID. SprawdzCzyJestJuzList later reads the same
            // resource by that Guid.
            var uri = StringUtils.CombineUrl(EndPointRest, $"parcel-management/parcel-create-commands/{list.Guid}");
            try
            {
                SprawdzWaznoscTokenu();
                request = Newtonsoft.Json.JsonConvert.SerializeObject(KONWERTERY.ParcelKonwerter.Konwertuj(list));
                Loger.Instance.ZalogujKomunikat(uri, request);
                // The statusCode output is not used. Only isError selects the branch.
                response = _klientRest.PUT(uri, request, "vnd.allegro.public.v1+json", out bool isError, out int statusCode);
                Loger.Instance.ZalogujKomunikat(uri, response);
                if (!isError)
                {
                    var statusPrzyjety = new StanPrzygotowaniaListu() { Status = StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru };
                    statusPrzyjety.ZapiszRequestResponse(request, response, uri);
                    return statusPrzyjety;
                }
                // A failed PUT is expected to return Allegro's error-array body. Text that cannot
                // be parsed as that makes the deserialiser throw, and the catch below handles it.
                var odpowiedz = Newtonsoft.Json.JsonConvert.DeserializeObject<ArrayError400>(response);

                var statusBledny = new StanPrzygotowaniaListu() { Status = StatusPrzygotowaniaListu.Blad };
                statusBledny.ZapiszRequestResponse(request, response, uri);
                if (odpowiedz.errors?.Any() == true)
                {
                    // KonwertujBledy400 turns the structured errors into message strings for
                    // Bledy.
                    statusBledny.Bledy.AddRange(ErrorKonwerter.KonwertujBledy400(odpowiedz.errors));
                }
                return statusBledny;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                var blad = new StanPrzygotowaniaListu() { Status = StatusPrzygotowaniaListu.Blad };
                blad.ZapiszRequestResponse(request, response, uri);
                // Up to three entries are added: the exception message, the inner exception
                // message when present, and the logger's description of the exception.
                blad.Bledy.Add(ex.Message);
                if (ex.InnerException != null) blad.Bledy.Add(ex.InnerException.Message);
                string infoOperatora = Loger.Instance.getInformacjeOWyjatku(ex);
                blad.Bledy.Add(infoOperatora);
                return blad;
            }
        }

        /// <summary>
        /// Reads the create command by its Guid and maps the remote status. SUCCESS gives Utworzony
        /// with the parcel ID, IN_PROGRESS gives Tworzony, ERROR gives Blad, and both of the last
        /// two carry converted errors. An unknown status, and any exception, are reported as
        /// Tworzony so that ZapiszListZOczekiwaniem keeps polling instead of failing. Only an HTTP
        /// error reply or an ERROR status give Blad.
        /// </summary>
        public StanPrzygotowaniaListuWza SprawdzCzyJestJuzList(string guidListu)
        {
            var response = new StanPrzygotowaniaListuWza();
            UstawTls();
            string request = string.Empty;
            string odpowiedz = string.Empty;
            string uri = StringUtils.CombineUrl(EndPointRest, $"/parcel-management/parcel-create-commands/{guidListu}");

            try
            {
                SprawdzWaznoscTokenu();
                // A GET has no body, so the URI itself is recorded as the request text.
                request = uri;
                Loger.Instance.ZalogujKomunikat(uri, string.Empty);
                odpowiedz = _klientRest.GET(uri, "vnd.allegro.public.v1+json", out bool isError, out int statusCode);
                Loger.Instance.ZalogujKomunikat(uri, odpowiedz);
                if (isError == false)
                {
                    var data = Newtonsoft.Json.JsonConvert.DeserializeObject<CheckParcelStatusRequest>(odpowiedz);
                    response.ZapiszRequestResponse(request, odpowiedz, uri);
                    if (data.status == ParcelStatus.SUCCESS)
                    {
                        response.Status = StatusListuWza.Utworzony;
                        response.IdListuAllegro = data.parcelId;
                        response.Guid = data.id;
                        return response;
                    }
                    if (data.status == ParcelStatus.IN_PROGRESS)
                    {
                        response.Status = StatusListuWza.Tworzony;
                        response.Guid = data.id;
                        response.IdListuAllegro = data.parcelId;
                        // In-progress commands can already carry errors. They are passed on, but
                        // they do not change the Tworzony status.
                        if (data.errors?.Any() == true)
                        {
                            response.Bledy.AddRange(ErrorKonwerter.KonwertujBledyPaczki(data.errors));
                        }
                        return response;
                    }
                    if (data.status == ParcelStatus.ERROR)
                    {
                        response.Status = StatusListuWza.Blad;
                        response.Guid = data.id;
                        response.IdListuAllegro = data.parcelId;
                        if (data.errors?.Any() == true)
                        {
                            response.Bledy.AddRange(ErrorKonwerter.KonwertujBledyPaczki(data.errors));
                        }
                        return response;
                    }
                    // An unrecognised status counts as still in progress, and the raw status value
                    // is added to Bledy so it shows up in the result.
                    response.Status = StatusListuWza.Tworzony;
                    response.Bledy.Add($@"Brak możliwości rozpoznania statusu: {data.status}");
                    return response;
                }
                // For an HTTP-level failure the raw response body becomes the error message, with
                // no parsing.
                response.Status = StatusListuWza.Blad;
                response.ZapiszRequestResponse(request, odpowiedz, uri);
                response.Bledy.Add(odpowiedz);
                return response;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                // Network or parsing exceptions are treated as a check that could not be made, not
                // as a creation failure, so a polling loop retries on its next pass.
                response.Status = StatusListuWza.Tworzony;
                response.Bledy.Add("Podczas sprawdzania statusu utworzenia listu wystąpiły błędy: " + ex.Message);
                if (ex.InnerException != null) response.Bledy.Add(ex.InnerException.Message);
                response.ZapiszRequestResponse(request, odpowiedz, uri);
                return response;
            }
        }

        /// <summary>
        /// Fetches a created parcel's state and items. StateKonwerter maps the state to
        /// StatusListuWAllegroWza and ParcelItemKonwerter turns the items into Paczki. On an HTTP
        /// error it returns the result with converted errors and leaves Status unset. Exceptions
        /// come out as KomunikatZOpisemException.
        /// </summary>
        public StanPobraniaSzczegolowPaczki PobierzSzczegolyPaczki(string idPaczkiAllegro)
        {
            var response = new StanPobraniaSzczegolowPaczki();
            UstawTls();
            var request = String.Empty;
            var odpowiedz = String.Empty;
            try
            {
                SprawdzWaznoscTokenu();
                string uri = StringUtils.CombineUrl(EndPointRest, $"/parcel-management/parcels/{idPaczkiAllegro}");
                request = uri;
                Loger.Instance.ZalogujKomunikat(uri, string.Empty);
                // This overload gives no status code, and only isError is needed here.
                odpowiedz = _klientRest.GET(uri, "vnd.allegro.public.v1+json", out bool isError);
                Loger.Instance.ZalogujKomunikat(uri, odpowiedz);
                response.ZapiszRequestResponse(request, odpowiedz, uri);
                if (isError == false)
                {
                    var data = Newtonsoft.Json.JsonConvert.DeserializeObject<ParcelDetails>(odpowiedz);
                    response.IdListuAllegro = data.parcelId;
                    response.Status = KONWERTERY.StateKonwerter.Konwertuj(data.state);
                    response.Paczki = ParcelItemKonwerter.Konwertuj(data.items);
                    return response;
                }
                else
                {
                    ArrayError400 odpowiedzBledna = Newtonsoft.Json.JsonConvert.DeserializeObject<ArrayError400>(odpowiedz);
                    if (odpowiedzBledna.errors?.Any() == true)
                    {
                        response.Bledy.AddRange(ErrorKonwerter.KonwertujBledy400(odpowiedzBledna.errors));
                    }
                    return response;
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                // The exact-type test rethrows only a plain KomunikatZOpisemException unchanged. A
                // derived exception type would be wrapped again.
                if (ex.GetType() == typeof(KomunikatZOpisemException)) throw;
                throw new KomunikatZOpisemException("Podczas pobierania szczegółów utworzonej paczki w serwisieAllegro wystąpiły błędy: " + ex.Message, request, odpowiedz, ex);
            }
        }

        /// <summary>
        /// Downloads the label PDF for one parcel. The page format is sent as the enum member's
        /// name through ToString, so the enum names must match the values the API accepts.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzEtykiete(string idPaczkiAllegro, FormatEtykietyWza format)
        {
            UstawTls();
            var request = string.Empty;

            byte[] response = null;
            string odpowiedz = string.Empty;

            try
            {
                SprawdzWaznoscTokenu();
                string uri = StringUtils.CombineUrl(EndPointRest, $"/parcel-management/parcels/label?parcelId={idPaczkiAllegro}&pageFormat={format.ToString()}");

                request = uri;
                Loger.Instance.ZalogujKomunikat(uri, string.Empty);
                // GET_PDF returns the bytes and also gives the textual body through odpowiedz,
                // which the error branch parses.
                response = _klientRest.GET_PDF(uri, "vnd.allegro.public.v1+json", out bool isError, out odpowiedz);
                if (isError == false)
                {
                    // ToString on a byte array gives its type name, so this log entry and the
                    // recorded response hold that name, not the PDF content.
                    Loger.Instance.ZalogujKomunikat(uri, response.ToString());
                    var odpowiedzAllegro = new StanOdpowiedziPobraniaPliku();
                    odpowiedzAllegro.ZapiszRequestResponse(request, response.ToString(), uri);
                    odpowiedzAllegro.Status = StatusPobraniaEtykiety.Pobrano;
                    // The parcel ID is stored with the label so that each file can be matched back
                    // to its parcel.
                    odpowiedzAllegro.Plik = new ZwroconaEtykieta() { Rodzaj = RodzajPlikuEtykiety.Pdf, Zawartosc = response, IdentyfikatorPaczki = idPaczkiAllegro };
                    return odpowiedzAllegro;
                }
                else
                {
                    Loger.Instance.ZalogujKomunikat(uri, odpowiedz);
                    var odpBlad = new StanOdpowiedziPobraniaPliku();
                    odpBlad.Status = StatusPobraniaEtykiety.Blad;
                    odpBlad.ZapiszRequestResponse(request, odpowiedz, uri);
                    ArrayError400 odpowiedzBledna = Newtonsoft.Json.JsonConvert.DeserializeObject<ArrayError400>(odpowiedz);
                    if (odpowiedzBledna.errors?.Any() == true)
                    {
                        odpBlad.Bledy.AddRange(ErrorKonwerter.KonwertujBledy400(odpowiedzBledna.errors));
                    }
                    return odpBlad;
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                if (ex.GetType() == typeof(KomunikatZOpisemException)) throw;
                // A non-empty byte result is described by its type name. Otherwise the textual
                // body is attached to the exception.
                var odpowiedzDlaWyjatku = (response != null && response.Length != 0) ? response.ToString() : odpowiedz;
                throw new KomunikatZOpisemException("Podczas pobierania etykiety do utworzonej paczki w serwisieAllegro wystąpiły błędy: " + ex.Message, request, odpowiedzDlaWyjatku, ex);
            }
        }

        /// <summary>
        /// Downloads one protocol PDF for several parcels. An HTTP success with zero bytes is still
        /// reported as Blad. Unlike a label, the returned file carries no parcel identifier.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzManifest(List<string> idPaczekAllegro)
        {
            UstawTls();
            var request = string.Empty;

            byte[] response = null;
            string odpowiedz = string.Empty;

            try
            {
                SprawdzWaznoscTokenu();

                // Each ID becomes its own repeated query parameter. For ["A1", "B2"] the joined
                // query is parcelId=A1&parcelId=B2.
                var listaParametrow = idPaczekAllegro.Select(x => "parcelId=" + x).ToList();
                var parametry = Laczenie.ZlaczStringi(listaParametrow, "&");

                var uri = StringUtils.CombineUrl(EndPointRest, $"/parcel-management/parcels/protocol?{parametry}");
                request = uri;
                Loger.Instance.ZalogujKomunikat(uri, string.Empty);
                response = _klientRest.GET_PDF(uri, "vnd.allegro.public.v1+json", out bool isError, out odpowiedz);
                if (isError == false)
                {
                    // Only the byte count is logged, to keep the PDF content out of the log.
                    Loger.Instance.ZalogujKomunikat(uri, response.Length.ToString());
                    var odpowiedzAllegro = new StanOdpowiedziPobraniaPliku();
                    odpowiedzAllegro.ZapiszRequestResponse(request, response.ToString(), uri);
                    // A successful call with an empty body produces an error result. Any text body
                    // that came back is added as a second message.
                    if (response.Length == 0)
                    {
                        odpowiedzAllegro.Status = StatusPobraniaEtykiety.Blad;
                        odpowiedzAllegro.Bledy.Add($@"API Wysyłam z Allegro nie zwróciło pliku z manifestem.");
                        if (!string.IsNullOrEmpty(odpowiedz)) { odpowiedzAllegro.Bledy.Add(odpowiedz); }
                        return odpowiedzAllegro;
                    }
                    odpowiedzAllegro.Status = StatusPobraniaEtykiety.Pobrano;
                    odpowiedzAllegro.Plik = new ZwroconaEtykieta() { Rodzaj = RodzajPlikuEtykiety.Pdf, Zawartosc = response };
                    return odpowiedzAllegro;
                }
                else
                {
                    Loger.Instance.ZalogujKomunikat(uri, odpowiedz);
                    var odpBlad = new StanOdpowiedziPobraniaPliku();
                    odpBlad.Status = StatusPobraniaEtykiety.Blad;
                    odpBlad.ZapiszRequestResponse(request, odpowiedz, uri);
                    ArrayError400 odpowiedzBledna = Newtonsoft.Json.JsonConvert.DeserializeObject<ArrayError400>(odpowiedz);
                    if (odpowiedzBledna.errors?.Any() == true)
                    {
                        odpBlad.Bledy.AddRange(ErrorKonwerter.KonwertujBledy400(odpowiedzBledna.errors));
                    }
                    return odpBlad;
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                if (ex.GetType() == typeof(KomunikatZOpisemException)) throw;
                var odpowiedzDlaWyjatku = (response != null && response.Length != 0) ? response.ToString() : odpowiedz;
                throw new KomunikatZOpisemException("Podczas pobierania protokołu do paczek z serwisu Allegro wystąpiły błędy: " + ex.Message, request, odpowiedzDlaWyjatku, ex);
            }
        }

        /// <summary>
        /// Sends a cancel command whose ID is guidAnulowania, with the parcel ID in the body. The
        /// request counts as accepted only when the reply echoes the same command ID. Any other
        /// reply throws, and so does any exception.
        /// </summary>
        public StanZgloszeniaAnulowaniaListuWza AnulujList(string idListuAllegro, string guidAnulowania)
        {
            var statusAnulowania = new StanZgloszeniaAnulowaniaListuWza();
            UstawTls();
            string request = string.Empty;
            string odpowiedz = string.Empty;
            var uri = StringUtils.CombineUrl(EndPointRest, $"/parcel-management/parcel-cancel-commands/{guidAnulowania}");

            try
            {
                SprawdzWaznoscTokenu();
                request = Newtonsoft.Json.JsonConvert.SerializeObject(new CancelParcelParameters() { parcelId = idListuAllegro });
                Loger.Instance.ZalogujKomunikat(uri, request);
                odpowiedz = _klientRest.PUT(uri, request, "vnd.allegro.public.v1+json", out bool isError, out int statusCode);
                Loger.Instance.ZalogujKomunikat(uri, odpowiedz);
                statusAnulowania.ZapiszRequestResponse(request, odpowiedz, uri);
                if (!isError)
                {
                    CancelParcelResponse data = Newtonsoft.Json.JsonConvert.DeserializeObject<CancelParcelResponse>(odpowiedz);
                    // Plain string equality, so the echoed ID must match exactly, including letter
                    // case.
                    if (data.id == guidAnulowania)
                    {
                        statusAnulowania.CzyPrzyjete = true;
                        statusAnulowania.Guid = data.id;
                        return statusAnulowania;
                    }
                    // Thrown inside the try, and the exact-type check in the catch lets it through
                    // without wrapping.
                    throw new KomunikatZOpisemException("Nie rozpoznano odpoweidzi zgłoszenia anulowania listu Allegro o id: " + idListuAllegro, statusAnulowania.Request, statusAnulowania.Response);
                }
                ArrayError400 odpowiedzBledna = Newtonsoft.Json.JsonConvert.DeserializeObject<ArrayError400>(odpowiedz);
                // On an HTTP error no exception is thrown. The caller gets CzyPrzyjete false with
                // the converted errors.
                statusAnulowania.CzyPrzyjete = false;
                if (odpowiedzBledna.errors?.Any() == true)
                {
                    statusAnulowania.Bledy.AddRange(ErrorKonwerter.KonwertujBledy400(odpowiedzBledna.errors));
                }
                return statusAnulowania;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                if (ex.GetType() == typeof(KomunikatZOpisemException)) throw;
                throw new KomunikatZOpisemException("Podczas zgłaszania listu do anujulowania  w serwisie Allegro wystąpiły błędy: " + ex.Message, request, odpowiedz, ex);
            }
        }

        /// <summary>
        /// Polls a cancel command and maps SUCCESS, IN_PROGRESS and ERROR to Anulowano, WTrakcie
        /// and Blad. Unlike creation polling, an unrecognised status throws instead of being
        /// treated as still in progress.
        /// </summary>
        public StanAnulowaniaListuWza SprawdzStatusAnulowania(string guidAnulowania)
        {
            var stanAnulowania = new StanAnulowaniaListuWza();
            UstawTls();
            string request = string.Empty;
            string odpowiedz = string.Empty;
            try
            {
                SprawdzWaznoscTokenu();
                var uri = StringUtils.CombineUrl(EndPointRest, $"/parcel-management/parcel-cancel-commands/{guidAnulowania}");
                request = uri;
                Loger.Instance.ZalogujKomunikat(uri, string.Empty);
                odpowiedz = _klientRest.GET(uri, "vnd.allegro.public.v1+json", out bool isError, out int statusCode);
                Loger.Instance.ZalogujKomunikat(uri, odpowiedz);
                stanAnulowania.ZapiszRequestResponse(request, odpowiedz, uri);
                if (!isError)
                {
                    ParcelCancelationStatus data = Newtonsoft.Json.JsonConvert.DeserializeObject<ParcelCancelationStatus>(odpowiedz);
                    // The command ID is copied before the status is examined, so it is set in
                    // every branch that returns.
                    stanAnulowania.Guid = data.id;
                    if (data.status == CancelationStatus.SUCCESS)
                    {
                        stanAnulowania.Status = StatusAnulowaniaListuWzaEnum.Anulowano;
                        return stanAnulowania;
                    }
                    if (data.status == CancelationStatus.IN_PROGRESS)
                    {
                        stanAnulowania.Status = StatusAnulowaniaListuWzaEnum.WTrakcie;
                        return stanAnulowania;
                    }
                    if (data.status == CancelationStatus.ERROR)
                    {
                        stanAnulowania.Status = StatusAnulowaniaListuWzaEnum.Blad;
                        if (data.errors?.Any() == true)
                        {
                            // Errors inside a successful reply use KonwertujBledy200, while HTTP
                            // error replies go through KonwertujBledy400.
                            stanAnulowania.Bledy.AddRange(ErrorKonwerter.KonwertujBledy200(data.errors));
                        }
                        return stanAnulowania;
                    }
                    throw new KomunikatZOpisemException($"Nie rozpoznano statusu anulowania listu: {data.status}", stanAnulowania.Request, stanAnulowania.Response);
                }
                ArrayError400 odpowiedzBledna = Newtonsoft.Json.JsonConvert.DeserializeObject<ArrayError400>(odpowiedz);
                stanAnulowania.Status = StatusAnulowaniaListuWzaEnum.Blad;
                if (odpowiedzBledna.errors?.Any() == true)
                {
                    stanAnulowania.Bledy.AddRange(ErrorKonwerter.KonwertujBledy400(odpowiedzBledna.errors));
                }
                return stanAnulowania;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                if (ex.GetType() == typeof(KomunikatZOpisemException)) throw;
                throw new KomunikatZOpisemException("Podczas sprawdzania statusu anuowania w serwisie Allegro wystąpiły błędy: " + ex.Message, request, odpowiedz, ex);
            }
        }

        /// <summary>
        /// Returns every delivery service Allegro offers to the account, each converted by
        /// DeliveryServiceKonwerter. Unlike the other methods, an error reply is parsed as a single
        /// error and description pair, ErrorResponse, and the call always throws on error rather
        /// than returning a status.
        /// </summary>
        public List<UslugaDostawyWza> PobierzUslugiWza()
        {
            var uslugi = new List<UslugaDostawyWza>();
            var request = string.Empty;
            var odpowiedz = string.Empty;
            try
            {
                // Here the TLS setup sits inside the try, so a failure in it is also wrapped in
                // KomunikatZOpisemException.
                UstawTls();
                SprawdzWaznoscTokenu();
                var uri = StringUtils.CombineUrl(EndPointRest, $"parcel-management/delivery-services");
                Loger.Instance.ZalogujKomunikat(uri, string.Empty);
                request = uri;
                odpowiedz = _klientRest.GET(uri, "vnd.allegro.public.v1+json", out bool isError);
                Loger.Instance.ZalogujKomunikat(uri, odpowiedz);
                if (isError == false)
                {
                    var odp = Newtonsoft.Json.JsonConvert.DeserializeObject<DeliveryServices>(odpowiedz);
                    foreach (var usluga in odp.deliveryServices)
                    {
                        var uslugaDostawy = DeliveryServiceKonwerter.Konwertuj(usluga);
                        uslugi.Add(uslugaDostawy);
                    }
                    return uslugi;
                }
                ErrorResponse odpBlad = Newtonsoft.Json.JsonConvert.DeserializeObject<ErrorResponse>(odpowiedz);
                // The message joins the error code and its description on separate lines, and the
                // exception carries the request and response.
                throw new KomunikatZOpisemException($"Podczas pobierania dostępnych usług wystąpił błąd: " + odpBlad.error + Environment.NewLine + odpBlad.error_description, request, odpowiedz);
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                if (ex.GetType() == typeof(KomunikatZOpisemException)) throw;
                throw new KomunikatZOpisemException("Podczas pobierania dostępnych usług wystąpił błąd: " + ex.Message, request, odpowiedz, ex);
            }
        }

        /// <summary>
        /// Reads tracking for one waybill of one carrier and returns only its most recent status.
        /// It returns null when there are no waybills, when none has exactly this number, or when
        /// the matching one has no statuses. An HTTP error throws with all converted messages
        /// joined by commas.
        /// </summary>
        public StatusPrzesylkiAllegro PobierzStatusy(string idPrzewoznika, string numerListu)
        {
            UstawTls();
            var request = string.Empty;
            var odpowiedz = string.Empty;

            try
            {
                SprawdzWaznoscTokenu();
                // The carrier ID and the waybill number are concatenated into the path and query
                // as they are, with no URL encoding.
                var uri = StringUtils.CombineUrl(EndPointRest, $"/order/carriers/" + idPrzewoznika + "/tracking?waybill=" + numerListu);

                request = uri;
                Loger.Instance.ZalogujKomunikat(uri, string.Empty);
                odpowiedz = _klientRest.GET(uri, "vnd.allegro.public.v1+json", out bool isError, out int statuscode);
                Loger.Instance.ZalogujKomunikat(uri, odpowiedz);

                if (isError == true)
                {
                    var odpowiedzBledna = Newtonsoft.Json.JsonConvert.DeserializeObject<ArrayError400>(odpowiedz);
                    var listaBledow = (odpowiedzBledna.errors?.Any() == true) ? ErrorKonwerter.KonwertujBledy400(odpowiedzBledna.errors) : new List<string>();
                    // Request and response are attached through DodajDodatkoweInformacje under
                    // REQUEST and RESPONSE labels, not through the constructor as in the other
                    // methods.
                    throw new KomunikatZOpisemException("Podczas sprawdzania statusu przesyłki " + numerListu + " wystąpiły błędy: " + Laczenie.ZlaczStringi(listaBledow, ", ")).DodajDodatkoweInformacje(request, "REQUEST").DodajDodatkoweInformacje(odpowiedz, "RESPONSE");
                }

                WaybillStatusResponse dane = Newtonsoft.Json.JsonConvert.DeserializeObject<WaybillStatusResponse>(odpowiedz);
                if (dane == null || dane.waybills == null || dane.waybills.Length == 0) return null;

                // The reply may list several waybills, so the one whose number equals the
                // requested number is chosen.
                WaybillStatus przesylka = dane.waybills.FirstOrDefault(x => x.waybill == numerListu);
                if (przesylka == null || przesylka.trackingDetails == null || przesylka.trackingDetails.statuses == null || przesylka.trackingDetails.statuses.Length == 0) return null;

                // The statuses are sorted by occurredAt, newest first. Given entries at 10:00 and
                // 12:00, the 12:00 one is returned.
                TrackingStatus ostatniStatus = przesylka.trackingDetails.statuses.OrderByDescending(x => x.occurredAt).First();
                return new StatusPrzesylkiAllegro() { Kod = ostatniStatus.code, Opis = ostatniStatus.description, Data = ostatniStatus.occurredAt };
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                if (ex.GetType() == typeof(KomunikatZOpisemException)) throw;
                throw new KomunikatZOpisemException("Podczas sprawdzania statusu przesyłki " + numerListu + " w serwisie Allegro wystąpiły błędy: " + ex.Message, request, odpowiedz, ex);
            }
        }
    }
}
