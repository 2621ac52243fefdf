/*
 * Creates shipments through the ShipX API for one account, polls them until they are prepared, and
 * fetches labels and manifests as PDF files. The public ZapiszList may first check the recipient's
 * e-mail, converts the list to a Shipment, posts it, then polls with sleeps set by the account; if
 * a check finds an error to be corrected, the created shipment is deleted again. One ApiService
 * instance is shared by all methods, and each result copies that service's LastRequest and
 * LastResponse right after its call, before another call can replace them. Bulk label and manifest
 * downloads split ids into batches of 100 and merge the files returned as PDF or ZIP.
 */
using DorvaTor.External.InPost.ShipX.API;
using DorvaTor.External.InPost.ShipX.KONWERTERY;
using DorvaTor.External.InPost.ShipX.MODEL;
using DorvaTor.Model.ALLEGRO.OPERACJE;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace DorvaTor.External.InPost.ShipX
{
    public class InPostApiShipXService : IShipXSprawdzeniePrzypisaniaNumeruListu
    {
        /// <summary>
        /// Public, static and mutable; each instance reads it only once, in its constructor, when
        /// it builds its ApiService.
        /// </summary>
        public static string Endpoint = @"https://api-shipx-pl.easypack24.net";
        private KontoInPostShipX _konto;
        private MODEL.IKomunikacjaShipX _komunikacja;
        /// <summary>
        /// Number of status checks made after a shipment is created; 0 means no check is made and
        /// the shipment is reported as having no number yet.
        /// </summary>
        private int _liczbaProb;
        /// <summary>
        /// Pause before each status check, in milliseconds.
        /// </summary>
        private int _czasMiedzyProbami;
        private API.ApiService _api;
        private string _katalogZapisuEtykiet;

        public InPostApiShipXService(KontoInPostShipX konto, MODEL.IKomunikacjaShipX komunikacja, string katalogZapisuEtykiet)
        {
            _konto = konto;
            _komunikacja = komunikacja;
            // One ApiService per instance, built from the account's organization id and token;
            // every method here goes through it.
            _api = new API.ApiService(_konto.IdOrganizacji, _konto.Token, komunikacja, Endpoint);
            _liczbaProb = _konto.LiczbaOdpytan;
            // The account gives seconds and Thread.Sleep expects milliseconds, so for example
            // CzasMiedzyOdpytaniami = 5 becomes 5000.
            _czasMiedzyProbami = _konto.CzasMiedzyOdpytaniami * 1000;
            _katalogZapisuEtykiet = katalogZapisuEtykiet;
        }

        /// <summary>
        /// Entry point for registering a list: returns the final preparation state after the
        /// optional e-mail check, conversion, posting and polling.
        /// </summary>
        public StanPrzygotowaniaListu ZapiszList(ListInPostShipX list)
        {
            // The recipient's marketplace e-mail is checked only when the account's switch for
            // that export method is on. A failed check returns WeryfikacjaWewnetrzna before anything is
            // sent to the courier.
            if ((_konto.SprawdzajCzyOdbiorcaMaMailZAllegroAllegroPaczkomaty && list.MetodaEksportu == ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostShipXAllegroPaczkomaty)
                || (_konto.SprawdzajCzyOdbiorcaMaMailZAllegroPaczkomaty && list.MetodaEksportu == ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostShipXPaczkomaty))
            {
                // A missing recipient or e-mail is passed on as an empty string, so the check
                // still runs and its own errors are returned.
                MailAllegroService sprawdzenieMaila = new MailAllegroService();
                if (!sprawdzenieMaila.Weryfikuj(list.Odbiorca?.Email ?? String.Empty))
                {
                    StanPrzygotowaniaListu blad = new StanPrzygotowaniaListu()
                    {
                        Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.WeryfikacjaWewnetrzna
                    };
                    blad.Bledy.AddRange(sprawdzenieMaila.Bledy);
                    return blad;
                }
            }
            // The converted Shipment goes to the private overload, which does the posting and
            // polling.
            MODEL.Shipment shxList = ListInPostShipXKonwerter.Konwertuj(list);
            return ZapiszList(shxList);
        }

        /// <summary>
        /// Re-checks a shipment that is already registered, using stan.IdListuOperator; the
        /// original list is converted only to learn its service code, which selects the offer when
        /// errors are looked for. A non-numeric id throws from the string overload below, and
        /// nothing here catches it.
        /// </summary>
        public StanPrzygotowaniaListu SprawdzCzyJestJuzList(ListInPostShipX listPierwotny, ref StanPrzygotowaniaListu stan)
        {
            MODEL.Shipment shxList = ListInPostShipXKonwerter.Konwertuj(listPierwotny);
            SprawdzStatusPrzygotowaniaListu(stan.IdListuOperator, ref stan, shxList.service);
            return stan;
        }

        /// <summary>
        /// Posts the shipment and polls its status. It returns PrzygotowanoList with numbers,
        /// BladLogikiBiznesowej with errors, ZarejestrowanoListBrakNumeru when the shipment exists
        /// but has no number yet, or Blad on any exception.
        /// </summary>
        private ModelSTD.PRZEWOZNIK.COMMON.StanPrzygotowaniaListu ZapiszList(MODEL.Shipment list)
        {
            ModelSTD.PRZEWOZNIK.COMMON.StanPrzygotowaniaListu stan = new ModelSTD.PRZEWOZNIK.COMMON.StanPrzygotowaniaListu();
            try
            {
                AddShipmentResponse response = _api.AddShipment(list);
                // Recorded right away, so the exchange is kept even when the next line returns
                // early.
                stan.ZapiszRequestResponse(_api.LastRequest, _api.LastResponse);
                // Short-circuit matters: when CzyBlad is true, UtworzonyList is not read; a reply
                // without error but with a status other than "created" is still treated as a
                // business error.
                if (response.CzyBlad || response.UtworzonyList.status != "created")
                {
                    stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                    stan.Bledy.AddRange(response.Bledy.GetLista());
                    return stan;
                }
                // Stored before polling, so a caller that gets a timeout still knows which
                // shipment was created.
                stan.IdListuOperator = response.UtworzonyList.id.ToString();
                // The sleep comes before each check, so the first check happens after one
                // interval. Example: 3 tries at 5000 ms give checks at about 5, 10 and 15 seconds,
                // then the timeout message.
                for (int i = 0; i < _liczbaProb; i++)
                {
                    System.Threading.Thread.Sleep(_czasMiedzyProbami);
                    SprawdzStatusPrzygotowaniaListu(response.UtworzonyList.id, ref stan, list.service);
                    if (stan.Status == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoList)
                    {
                        return stan;
                    }
                    // CzyBladDoPoprawy on the state decides this, after
                    // SprawdzStatusPrzygotowaniaListu has filled in status and errors. The
                    // shipment is then deleted, and only a successful delete clears its id.
                    if (stan.CzyBladDoPoprawy())
                    {
                        string wiadomosc;
                        if (UsunList(stan.IdListuOperator, out wiadomosc))
                        {
                            stan.Bledy.Add($"Usunieto błędny list o id: {stan.IdListuOperator}");
                            stan.IdListuOperator = string.Empty;
                        }
                        else
                        {
                            // The delete failed, so the shipment still exists on the server; the
                            // status says so instead of keeping the error status.
                            stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru;
                            stan.Bledy.Add($"Nie udało się usunąć błednego listu z systemu InPost: {wiadomosc}");
                        }
                        return stan;
                    }
                    // Status between tries; after the last try it is set again below together with
                    // the timeout message.
                    stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru;
                }
                stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru;
                // Divides by 1000 again so the message shows seconds, e.g. 5000 ms appears as 5 s.
                stan.Bledy.Add($"Serwer InPost nie przygotował przesyłki w odpowiednim czasie (prób: {_liczbaProb}, czas między próbami: {_czasMiedzyProbami / 1000} s");

                return stan;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                stan.ZapiszRequestResponse(_api.LastRequest, _api.LastResponse);
                stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.Blad;
                stan.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                {
                    stan.Bledy.Add(ex.InnerException.Message);
                }
                return stan;
            }
        }

        /// <summary>
        /// The string id is parsed as Int32 and widened to long, so a non-numeric id throws
        /// FormatException and one above Int32.MaxValue throws OverflowException.
        /// </summary>
        private void SprawdzStatusPrzygotowaniaListu(string idShipX, ref ModelSTD.PRZEWOZNIK.COMMON.StanPrzygotowaniaListu stan, string listService)
        {
            int numerIndentyfikacyjny = Convert.ToInt32(idShipX);
            SprawdzStatusPrzygotowaniaListu((long)numerIndentyfikacyjny, ref stan, listService);
        }

        /// <summary>
        /// Changes stan in place: "prepared" or "confirmed" mean ready; otherwise any errors found
        /// give BladLogikiBiznesowej, and no errors means still waiting.
        /// </summary>
        private void SprawdzStatusPrzygotowaniaListu(long idShipX, ref ModelSTD.PRZEWOZNIK.COMMON.StanPrzygotowaniaListu stan, string listService)
        {
            MODEL.Shipment pobrany = _api.PobierzList(idShipX);
            stan.ZapiszRequestResponse(_api.LastRequest, _api.LastResponse);
            if (pobrany.status == "prepared" || pobrany.status == "confirmed")
            {
                stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoList;
                stan.NumerListu = pobrany.tracking_number;
                // Overwrites the operator id with the one read back from the server.
                stan.IdListuOperator = pobrany.id.ToString();
                stan.Podpaczki = GetNumeryPaczek(pobrany);
                return;
            }
            // listService is the service the caller asked for, which may differ from the one the
            // server reports; see the fallback in SpradzBledyListu.
            List<string> bledy = SpradzBledyListu(pobrany, listService);
            if (bledy.Any())
            {
                stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                stan.Bledy.AddRange(bledy);
                return;
            }
            stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru;
        }

        private List<ModelSTD.PRZEWOZNIK.COMMON.PrzygotowaniaPodpaczka> GetNumeryPaczek(MODEL.Shipment pobrany)
        {
            // Returns an empty list, not null, when the shipment has no parcels.
            if (pobrany.parcels == null || pobrany.parcels.Count == 0)
            {
                return new List<ModelSTD.PRZEWOZNIK.COMMON.PrzygotowaniaPodpaczka>();
            }
            List<ModelSTD.PRZEWOZNIK.COMMON.PrzygotowaniaPodpaczka> podpaczki = new List<ModelSTD.PRZEWOZNIK.COMMON.PrzygotowaniaPodpaczka>();
            foreach (MODEL.Parcel parcel in pobrany.parcels)
            {
                // The parcel id fills both identifier fields; the parcel's tracking number becomes
                // the sub-parcel number.
                podpaczki.Add(new ModelSTD.PRZEWOZNIK.COMMON.PrzygotowaniaPodpaczka()
                {
                    Identyfikator = parcel.id.ToString(),
                    IdentyfikatorOperatora = parcel.id.ToString(),
                    NumerPodpaczki = parcel.tracking_number
                });
            }
            return podpaczki;
        }

        /// <summary>
        /// This public variant reports through StanPrzydzieleniaNumeruListu. It catches every
        /// exception and marks it Nieznany.
        /// </summary>
        public StanPrzydzieleniaNumeruListu SprawdzStatusPrzygotowaniaListu(int idShipX)
        {
            StanPrzydzieleniaNumeruListu stan = new StanPrzydzieleniaNumeruListu();
            try
            {
                MODEL.Shipment pobrany = _api.PobierzList(idShipX);
                stan.ZapiszRequestResponse(_api.LastRequest, _api.LastResponse);
                if (pobrany.status == "prepared" || pobrany.status == "confirmed")
                {
                    stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzydzieleniaNumeruListu.Nadany;
                    stan.NumerListu = pobrany.tracking_number;
                    stan.IdListuOperator = pobrany.id.ToString();
                    for (int i = 0; i < pobrany.parcels.Count; i++)
                    {
                        MODEL.Parcel parcel = pobrany.parcels[i];
                        stan.Podpaczki.Add(new ModelSTD.PRZEWOZNIK.COMMON.PrzygotowaniaPodpaczka()
                        {
                            Identyfikator = parcel.id.ToString(),
                            IdentyfikatorOperatora = parcel.id.ToString(),
                            NumerPodpaczki = parcel.tracking_number
                        });
                    }
                    return stan;
                }
                // Uses the shipment's own service, so the offer is matched against what the server
                // reports rather than what was requested.
                List<string> bledy = SpradzBledyListu(pobrany, pobrany.service);
                if (bledy.Any())
                {
                    stan.Bledy.AddRange(bledy);
                }
                // Any status other than prepared or confirmed is reported as NieNadany, even
                // when no error texts were found.
                stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzydzieleniaNumeruListu.NieNadany;
                return stan;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                stan.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                {
                    stan.Bledy.Add(ex.InnerException.Message);
                }
                stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzydzieleniaNumeruListu.Nieznany;
                return stan;
            }
        }

        /// <summary>
        /// Collects error texts from two places: the unavailability reasons of the offer for the
        /// requested service, and failed transactions for the selected offer. An empty list means
        /// nothing was found, not that the shipment is ready.
        /// </summary>
        private List<string> SpradzBledyListu(MODEL.Shipment pobrany, string shipmentService)
        {
            List<string> bledy = new List<string>();
            if (pobrany.offers != null && pobrany.offers.Any())
            {
                Offer wybranaOferta = pobrany.offers.FirstOrDefault(x => x.service.id == shipmentService);
                // Fallback for one case: the request named "inpost_locker_allegro" but the server
                // switched the shipment to "inpost_locker_allegro_smart", so the offer for the
                // server's service is used.
                if (wybranaOferta == null && shipmentService == "inpost_locker_allegro" && pobrany.service == "inpost_locker_allegro_smart")
                {
                    wybranaOferta = pobrany.offers.FirstOrDefault(x => x.service.id == pobrany.service);
                }
                if (wybranaOferta != null)
                {
                    if (wybranaOferta.unavailability_reasons != null && wybranaOferta.unavailability_reasons.Any())
                    {
                        foreach (Dictionary<string, string> powody in wybranaOferta.unavailability_reasons)
                        {
                            foreach (string key in powody.Keys)
                            {
                                string opisPowodu = powody[key];
                                // Each dictionary entry becomes "key - description"; a reason
                                // {"a": "b"} gives the text "a - b".
                                bledy.Add($"{key} - {opisPowodu}");
                            }
                        }
                    }
                }
                else
                {
                    // Offers exist but none fits the service; when there are no offers at all,
                    // this part adds no error.
                    bledy.Add($"Status listu: {pobrany.status}, ale nie znaleziono oferty dla wybranego serwisu: {shipmentService}");
                }
            }
            if (pobrany.selected_offer != null)
            {
                if (pobrany.transactions != null && pobrany.transactions.Any())
                {
                    // Only transactions tied to the selected offer and with status "failure"
                    // count; failures on other offers are ignored.
                    var transFailure = pobrany.transactions.Where(x => x.offer_id == pobrany.selected_offer.id && x.status == "failure").ToList();
                    if (transFailure.Any())
                    {
                        bledy.Add($"Status listu: {pobrany.status}. Znaleziono transakcje ze statusem błędu");
                        foreach (Transaction failed in transFailure)
                        {
                            // Details may be null; the null-conditional reads then leave blanks in
                            // the text instead of throwing.
                            bledy.Add($"{failed.status}, szczegóły: {failed.details?.status} {failed.details?.error} {failed.details?.message}");
                        }
                    }
                }
            }
            return bledy;
        }

        /// <summary>
        /// Splits the ids into batches of 100 and requests one manifest per batch; the status is
        /// Pobrano when at least one file came back, even if other batches added errors.
        /// </summary>
        public StanOdpowiedziPobraniaPlikow PrzygotujManifest(List<string> idsShipX)
        {
            StanOdpowiedziPobraniaPlikow result = new StanOdpowiedziPobraniaPlikow();
            // Works on a copy, so the caller's list is not emptied by the RemoveRange and Clear
            // calls below.
            List<string> wszystkieIds = new List<string>(idsShipX);
            int liczbaNaRaz = 100;
            // Rounds up: 250 ids give 2.5, so 3 batches of 100, 100 and 50; 0 ids give no batch,
            // no request and status Blad.
            int ilePobran = Zaokraglanie.WGoreDoCalkowitej(((decimal)idsShipX.Count) / liczbaNaRaz);
            for (int i = 0; i < ilePobran; i++)
            {
                List<string> ids = new List<string>();
                if (wszystkieIds.Count > liczbaNaRaz)
                {
                    ids.AddRange(wszystkieIds.GetRange(0, liczbaNaRaz));
                    wszystkieIds.RemoveRange(0, liczbaNaRaz);
                }
                else
                {
                    ids.AddRange(wszystkieIds);
                    wszystkieIds.Clear();
                }
                var pobrane = PrzygotujManifestBezGrupowania(ids);
                if (pobrane.Bledy.Any())
                {
                    result.Bledy.AddRange(pobrane.Bledy);
                }
                if (pobrane.Pliki.Any())
                {
                    result.Pliki.AddRange(pobrane.Pliki);
                }
                // Records the exchange of every batch on the combined result.
                result.ZapiszRequestResponse(pobrane.Request, pobrane.Response);
                // Stops once the copy is drained; the computed batch count normally ends the loop
                // at the same point.
                if (wszystkieIds.Count == 0)
                {
                    break;
                }
            }
            if (result.Pliki.Count > 0)
            {
                result.Status = StatusPobraniaEtykiety.Pobrano;
            }
            else
            {
                result.Status = StatusPobraniaEtykiety.Blad;
            }
            return result;
        }

        /// <summary>
        /// Sends one manifest request for all ids given and turns the reply into files according to
        /// the type the reply reports.
        /// </summary>
        public ModelSTD.PRZEWOZNIK.COMMON.StanOdpowiedziPobraniaPlikow PrzygotujManifestBezGrupowania(List<string> idsShipX)
        {
            StanOdpowiedziPobraniaPlikow result = new StanOdpowiedziPobraniaPlikow();
            GetLabelResponse manifest = _api.GetManifest(idsShipX);
            result.ZapiszRequestResponse(_api.LastRequest, _api.LastResponse);
            if (!manifest.CzyBlad)
            {
                result.Status = StatusPobraniaEtykiety.Pobrano;
                result.Pliki = PrzygotujPliki(manifest.label, manifest.Typ);
            }
            else
            {
                result.Status = StatusPobraniaEtykiety.Blad;
                result.Bledy.AddRange(manifest.Bledy.GetLista());
            }
            return result;
        }

        /// <summary>
        /// Gets the label for one shipment. Unlike the bulk methods, it does not record the request
        /// and response on the result.
        /// </summary>
        public ModelSTD.PRZEWOZNIK.COMMON.StanOdpowiedziPobraniaPliku PobierzEtykiete(string idShipX, string numerListu, FormatEtykietyShipXEnum format, RodzajEtykietyShipXEnum rodzaj)
        {
            StanOdpowiedziPobraniaPliku result = new StanOdpowiedziPobraniaPliku();
            GetLabelRequest req = new GetLabelRequest();
            // The format enum goes into the request's type field and rodzaj into its format field,
            // each as the enum member's name.
            req.type = format.ToString();
            req.shipment_ids.Add(idShipX);
            req.format = rodzaj.ToString();
            GetLabelResponse getlabel = _api.GetLabel(req);
            if (!getlabel.CzyBlad)
            {
                result.Status = StatusPobraniaEtykiety.Pobrano;
                result.Plik = new ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta();
                result.Plik.IdentyfikatorPaczki = idShipX;
                result.Plik.NumerPaczki = numerListu;
                // A6P and A4 both give a PDF file; any other kind throws InvalidOperationException
                // after the label was already fetched, and nothing here catches it.
                if (rodzaj == RodzajEtykietyShipXEnum.A6P)
                {
                    result.Plik.Rodzaj = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Pdf;
                }
                else if (rodzaj == RodzajEtykietyShipXEnum.A4)
                {
                    result.Plik.Rodzaj = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Pdf;
                }
                else
                {
                    throw new InvalidOperationException($"Brak mechanizmu ustalenia rodzaju pliku dla rodzaju etykiety: {rodzaj}");
                }
                result.Plik.Zawartosc = getlabel.label;
            }
            else
            {
                result.Status = StatusPobraniaEtykiety.Blad;
                result.Bledy.AddRange(getlabel.Bledy.GetLista());
            }
            return result;
        }

        /// <summary>
        /// Batches labels 100 ids at a time, like PrzygotujManifest. With 0 ids no request is sent
        /// and the status is Blad.
        /// </summary>
        public ModelSTD.PRZEWOZNIK.COMMON.StanOdpowiedziPobraniaPlikow PobierzEtykietyZbiorczo(List<string> idsShipX, FormatEtykietyShipXEnum format)
        {
            // Copy of the ids, so draining it leaves the caller's list unchanged.
            StanOdpowiedziPobraniaPlikow result = new StanOdpowiedziPobraniaPlikow();
            List<string> wszystkieIds = new List<string>(idsShipX);
            int liczbaNaRaz = 100;
            // Same rounding as the manifest: 101 ids give 2 batches, of 100 and 1.
            int ilePobran = ModelSTD.UTILS.Zaokraglanie.WGoreDoCalkowitej(((decimal)idsShipX.Count) / liczbaNaRaz);
            for (int i = 0; i < ilePobran; i++)
            {
                List<string> ids = new List<string>();
                if (wszystkieIds.Count > liczbaNaRaz)
                {
                    ids.AddRange(wszystkieIds.GetRange(0, liczbaNaRaz));
                    wszystkieIds.RemoveRange(0, liczbaNaRaz);
                }
                else
                {
                    ids.AddRange(wszystkieIds);
                    wszystkieIds.Clear();
                }
                var pobrane = PobierzEtykietyZbiorczoBezGrupowania(ids, format);
                if (pobrane.Bledy.Any())
                {
                    result.Bledy.AddRange(pobrane.Bledy);
                }
                if (pobrane.Pliki.Any())
                {
                    result.Pliki.AddRange(pobrane.Pliki);
                }
                if (wszystkieIds.Count == 0)
                {
                    break;
                }
            }
            if (result.Pliki.Count > 0)
            {
                result.Status = StatusPobraniaEtykiety.Pobrano;
            }
            else
            {
                result.Status = StatusPobraniaEtykiety.Blad;
            }
            return result;
        }

        public ModelSTD.PRZEWOZNIK.COMMON.StanOdpowiedziPobraniaPlikow PobierzEtykietyZbiorczoBezGrupowania(List<string> idsShipX, FormatEtykietyShipXEnum format)
        {
            StanOdpowiedziPobraniaPlikow result = new StanOdpowiedziPobraniaPlikow();
            GetLabelRequest req = new GetLabelRequest();
            req.type = format.ToString();
            req.shipment_ids.AddRange(idsShipX);
            // The requested format is fixed to "Pdf"; whether one PDF or a ZIP comes back is read
            // from the reply's Typ in PrzygotujPliki.
            req.format = "Pdf";
            GetLabelResponse getlabel = _api.GetLabel(req);
            if (!getlabel.CzyBlad)
            {
                result.Status = StatusPobraniaEtykiety.Pobrano;
                result.Pliki = PrzygotujPliki(getlabel.label, getlabel.Typ);
            }
            else
            {
                result.Status = StatusPobraniaEtykiety.Blad;
                result.Bledy.AddRange(getlabel.Bledy.GetLista());
            }
            return result;
        }

        /// <summary>
        /// "PDF" gives one file holding the whole content; "ZIP" gives one file per archive entry,
        /// each marked as PDF. The comparison is case-sensitive, and any other type throws
        /// NotImplementedException. The files carry no parcel id or number.
        /// </summary>
        private List<ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta> PrzygotujPliki(byte[] zawartosc, string typ)
        {
            List<ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta> result = new List<ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta>();
            if (typ == "PDF")
            {
                ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta plik = new ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta();
                plik.Rodzaj = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Pdf;
                plik.Zawartosc = zawartosc;
                result.Add(plik);
            }
            else if (typ == "ZIP")
            {
                // The archive is read from memory, and the stream lives only as long as the
                // archive.
                using (MemoryStream stream = new MemoryStream(zawartosc))
                using (ZipArchive archiwum = new ZipArchive(stream, ZipArchiveMode.Read))
                {
                    foreach (ZipArchiveEntry entry in archiwum.Entries)
                    {
                        // Each entry is copied whole into its own byte array, so the files stay
                        // valid after the archive and stream are disposed.
                        using (Stream strumien = entry.Open())
                        {
                            byte[] tablica;
                            using (MemoryStream pamiec = new MemoryStream())
                            {
                                strumien.CopyTo(pamiec);
                                tablica = pamiec.ToArray();
                            }
                            ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta plik = new ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta();
                            plik.Zawartosc = tablica;
                            plik.Rodzaj = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Pdf;
                            result.Add(plik);
                        }
                    }
                }
            }
            else
            {
                throw new NotImplementedException($"Brak obsługi plików typu: {typ}");
            }
            return result;
        }

        /// <summary>
        /// Returns true when the API returns null or status "201". Exceptions are not rethrown:
        /// they are logged with the last exchange and returned as the message with false.
        /// </summary>
        public bool UsunList(string idShipX, out string wiadomosc)
        {
            // A placeholder that the API call replaces; the catch block does not read it.
            StanAnulowaniaPrzesylki response = new StanAnulowaniaPrzesylki();
            try
            {
                response = _api.UsunList(idShipX);
                bool czyOk = false;
                if (response == null || response.Status == "201")
                {
                    wiadomosc = "";
                    czyOk = true;
                }
                else if (response.Message == "Action (cancel) can not be taken on shipment with status (confirmed).")
                {
                    wiadomosc = $"Przesyłka posiada niedozwolony status. Anulować można wyłącznie przesyłki posiadające status created lub offers_prepared{Environment.NewLine}{response.Message}";
                }
                else
                {
                    wiadomosc = $"Wiadomość od API ShipX: {response.Message}";
                }
                return czyOk;
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad($"{_api.LastRequest}{Environment.NewLine}{_api.LastResponse}", e);
                wiadomosc = e.Message;
                // Adds the inner exception's message, so the caller sees the cause as well.
                if (e.InnerException != null) wiadomosc += " inner: " + e.InnerException.Message;
                return false;
            }
        }

        /// <summary>
        /// Passes the id straight to ApiService.GetStatus; there is no error handling or state
        /// recording here.
        /// </summary>
        public ModelSTD.COMON.RekordStatusu SprawdzOstatni(string idListu)
        {
            return _api.GetStatus(idListu);
        }
    }
}
