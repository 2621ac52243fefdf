/*
 * Wraps the postal web service client EnService for one account. It sends a shipment into the
 * service's buffer, stores the accepted shipment and its labels, and prints labels,
 * cash-on-delivery forms and set summaries. The main path runs from the IEksportowalny overload of
 * PrzygotujListWElektronicznymNadawcy into the ref overload and then into PrzygotujList, which
 * alternates between the service call and an edit dialog until the shipment is accepted or
 * skipped. DrukujListy sorts records into groups by export method, and each group prints with its
 * own printer settings from _setWydruki. The account, the client and the print settings are state
 * shared by every method; failed downloads are turned into a KomunikatException by PrzekazBlad.
 */
using DorvaTor.External.PocztaPolska;
using DorvaTor.External.PocztaPolska.ETYKIETY;
using DorvaTor.Model;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.KONWERTERY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEW;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEWMODEL;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows;

namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA
{
    /// <summary>
    /// Odpowiada za komunikację z webserwisem Poczty Polskiej
    /// </summary>
    public class ElektronicznyNadawcaEksportService
    {
        /// <summary>
        /// Obiekt służący do komunikacji z poczty polskiej
        /// </summary>
        EnService _client;
        /// <summary>
        /// Adres usługi
        /// </summary>
        string _urlUslugi;
        /// <summary>
        /// Określa czy dane połączenie korzysta ze środowiska testowego czy produkcyjnego.
        /// </summary>
        public bool CzySrodowiskoTestowe { get; private set; }
        /// <summary>
        /// Dane połączenia z pocztą
        /// </summary>
        KontoPocztyPolskiej _konto;
        /// <summary>
        /// Ustawienia wydruków
        /// </summary>
        UstawieniaWydrukuPoczty _setWydruki;

        /// <summary>
        /// The window and message services are handed to every edit form opened by PrzygotujList.
        /// The message service also reports errors from downloading letters out of a buffer.
        /// </summary>
        IWindowService _windowService;
        IMessageBoxService _messageService;
        /// <summary>
        /// Only passed on to the edit form's view model; this class does not call it itself.
        /// </summary>
        IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        /// <summary>
        /// Only passed on to the edit form's view model together with the account.
        /// </summary>
        IPocztaWyszukiwaniePlacowek _placowkiPoczty;
        /// <summary>
        /// After a successful send it stores the service messages and the label files, keyed by the
        /// history ID of the new record.
        /// </summary>
        IZapisywanieDanychListu _zapisywarka;

        /// <summary>
        /// Punkt startu, konstruktor
        /// </summary>
        /// <param name="ustPolaczenia">Ustawienia połączenia z pocztą polską</param>
        /// <param name="ustWydrukow">Ustawienia wydruku</param>
        public ElektronicznyNadawcaEksportService(KontoPocztyPolskiej ustPolaczenia, UstawieniaWydrukuPoczty ustWydrukow, IWindowService windowService, IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IPocztaWyszukiwaniePlacowek placowkiPoczty, IZapisywanieDanychListu zapisywarka)
        {
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            _konto = ustPolaczenia;
            // A null print-settings argument makes the constructor load the saved settings with
            // UstawieniaWydrukuPoczty.Odczytaj. Callers can therefore pass null to use the stored
            // configuration.
            _setWydruki = ustWydrukow ?? UstawieniaWydrukuPoczty.Odczytaj();

            _windowService = windowService;
            _messageService = messageService;
            _placowkiPoczty = placowkiPoczty;
            _zapisywarka = zapisywarka;

            // One client per service instance, built from the account. Every web call in this
            // class goes through this object.
            _client = new EnService(_konto);

            // The test-or-production flag is read from the client once, at construction. Later
            // changes to the account do not update it.
            CzySrodowiskoTestowe = _client.CzySrodowiskoTestowe;
        }

        #region eksport listow do e-nadawcy

        /// <summary>
        /// Wysyła paczkę do poczty (_client..addParcel )
        /// </summary>
        /// <param name="paczka">Etykieta z historii</param>
        /// <param name="przesylka">Obiekt do wysyłki</param>
        /// <param name="edycjaPrzedEksportem">Czy uruchamiać formularz edycji pól</param>
        /// <param name="metoda">Metoda eksportu</param>
        public bool PrzygotujListWElektronicznymNadawcy(IEksportowalny paczka, PrzesylkaType przesylka, bool edycjaPrzedEksportem, MetodaEksportuEnum metoda, Historia historia)
        {
            // The fresh record carries only source data, import date, related source records and
            // the export method. The ref overload then replaces it with a record built from the
            // shipment the service accepted.
            RekordListuPoczty listPoczty = new RekordListuPoczty();
            listPoczty.ZapiszDaneZrodla(paczka.GetDaneZrodla(), paczka.GetDataImportu(), _konto);
            listPoczty.DodatkowoPowiazaneRekordyZrodla = paczka.GetDanePowiazanychZrodel();
            listPoczty.MetodaEksportu = metoda;

            // Because the record is passed by ref, listPoczty refers to the new record on success,
            // with its history ID and shipment number filled in. On failure or skip it is still
            // the seed record.
            bool czyUtworzono = PrzygotujListWElektronicznymNadawcy(ref listPoczty, przesylka, edycjaPrzedEksportem, metoda, historia);

            if (czyUtworzono)
            {
                //przekazujemy utworzony rekord do wstawienia do paczki
                IHistoriaSlownikKrajow slownik = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);

                // The country dictionary chosen for this history converts the record into a
                // history entry and attaches it to the exported item. Nothing is attached when the
                // shipment was not accepted.
                paczka.SetNadanie(listPoczty.GetRekordHistorii(slownik));
            }

            // True only when the service accepted the shipment; a later label or print failure
            // that was only displayed does not change this value.
            return czyUtworzono;
        }

        /// <summary>
        /// Wysyła paczkę do poczty (_client..addParcel )
        /// </summary>
        /// <param name="list">Rekord listu z danymi źródła, po utworzeniu zastępowany rekordem nadania</param>
        /// <param name="przesylka">Obiekt do wysyłki</param>
        /// <param name="edycjaPrzedEksportem">Czy uruchamiać formularz edycji pól</param>
        /// <param name="metoda">Metoda eksportu</param>
        public bool PrzygotujListWElektronicznymNadawcy(ref RekordListuPoczty list, PrzesylkaType przesylka, bool edycjaPrzedEksportem, MetodaEksportuEnum metoda, Historia historia)
        {
            bool wyslanoDoWysylki = false;
            // The caller's export method is written onto the shipment before preparation. The edit
            // form and the service call therefore see that method, and it is later copied onto the
            // stored record.
            przesylka.Metoda = metoda;
            string nrNadania;
            StanPrzygotowaniaListu stan;

            // PrzygotujList may replace przesylka with the edited copy returned by the form. It
            // also hands back the service's shipment number and its last preparation state, which
            // supplies sub-parcel numbers and messages below.
            if (this.PrzygotujList(ref przesylka, edycjaPrzedEksportem, out nrNadania, historia, out stan))
            {
                // The stored record is rebuilt from the shipment as finally accepted, so
                // corrections made in the form are what gets saved. Source data, import date and
                // related records are copied over from the incoming record.
                RekordListuPoczty listPoczty = RekordListuPocztyKonwerter.KonwertujBezNumerowPaczek(przesylka);
                listPoczty.ZapiszDaneZrodla(list.GetDaneZrodla(), list.DataImportu, _konto);
                listPoczty.DodatkowoPowiazaneRekordyZrodla = list.DodatkowoPowiazaneRekordyZrodla;
                // The number returned by the service and the current local time become the
                // record's dispatch data.
                listPoczty.SetNadanie(nrNadania, DateTime.Now);
                listPoczty.MetodaEksportu = przesylka.Metoda;

                // Sub-parcel numbers from the service are matched to the record's sub-parcels by
                // comparing Guid with IdentyfikatorOperatora. Unmatched entries on either side
                // stay unchanged, and nothing happens when either list is null or empty. For
                // example, a returned item whose IdentyfikatorOperatora equals a sub-parcel's Guid
                // sets that sub-parcel's Numer to its NumerPodpaczki.
                if (stan.Podpaczki?.Any() == true)
                {
                    if (listPoczty.Podpaczki?.Any() == true)
                    {
                        foreach (var zOdp in stan.Podpaczki)
                        {
                            var podp = listPoczty.Podpaczki.FirstOrDefault(x => x.Guid == zOdp.IdentyfikatorOperatora);
                            if (podp != null)
                            {
                                podp.Numer = zOdp.NumerPodpaczki;
                            }
                        }
                    }
                }

                // The history assigns the ID. It must exist before messages and labels are saved,
                // because both are stored under it.
                listPoczty.ID = historia.DodajList(listPoczty as IZapytanieHistorii);

                // From this point the method reports success even if the label steps below fail.
                // The shipment is already in the buffer and the record is already in the history.
                list = listPoczty;
                wyslanoDoWysylki = true;

                // Messages are stored with the last preparation state returned by the service for
                // the accepted attempt.
                _zapisywarka.ZapiszKomunikaty(listPoczty.ID, stan.GetStanKomunikacji());

                #region pobranie i wydruk etykiety z bufora
                // With no active set, 0 is used as the buffer id for both the dispatch-date lookup
                // and the cash-on-delivery form print below.
                int idBufor = _konto.AktywnyZbior?.idBufor ?? 0;

                StanOdpowiedziPobraniaPlikow odp = new StanOdpowiedziPobraniaPlikow();

                // The four regular-letter methods get a locally rendered PDF label instead of a
                // download from the buffer. The comment inside this branch explains why the
                // service route is not used for them.
                if (metoda == MetodaEksportuEnum.PocztaZwyklyEkonomiczny || metoda == MetodaEksportuEnum.PocztaZwyklyPriorytetowy || metoda == MetodaEksportuEnum.PocztaZwyklyFirmowyEkonomiczny || metoda == MetodaEksportuEnum.PocztaZwyklyFirmowyPriorytetowy)
                {
                    //dla list zwykłych nie zadziała funkcja pobrania etykiet:
                    //- najpierw trzeba wykonać funkcja addParcelForQuickLabel
                    //- później całe paczki wrzucić do zbioru
                    //- i pobrać wszystkie toboły ze zbioru (zgodnie z instrukcja https://oe.poczta-polska.pl/redmine/projects/uslugaencp/wiki/Interfejs_programistyczny_uslugi_EN#addParcelForQuickLabel)
                    //W związku z tym najlepiej będzie, valrelio ta funkcja skłąda plik tej etykiety ręcznie
                    DateTime dataNadania = this.GetDatanadaniaDoListuZwyklego(idBufor);
                    // The dispatch date comes from the matching or active set (see
                    // GetDatanadaniaDoListuZwyklego). The sender and contract text come from the
                    // print settings.
                    ZwroconaEtykieta xmlEtykieta = this.PrzygotujEtykietyListuZwyklego(listPoczty, dataNadania, _setWydruki.DaneNadawcyNaEtykietyWlasne, _setWydruki.DaneUmowyNaEtykietyWlasne);

                    //Przygotowujemy własny plik etykiety (zamiast ścieżki do pliku na serwerze pocztowym)
                    //w ten sposób, żeby podczas wyśiwtlania listy nadań na tej metodzie sprzedaży nie popraszać
                    //o pobieranie pliku etykiety na serwerze pocztowym (w przeszłości pobierało to bardzo długo)

                    odp.Status = StatusPobraniaEtykiety.Pobrano;
                    // The status is set to Pobrano so the shared save-and-print path below treats
                    // the locally built label like a downloaded one.
                    odp.Pliki.Add(xmlEtykieta);
                }
                else
                {
                    // Other methods download labels from the buffer for the single GUID of the new
                    // record.
                    odp = _client.PobierzEtykietyZBufora(new List<string>() { listPoczty.NumerGuid });
                }

                // Only a successful download or local build leads to saving and printing.
                if(odp.Status == StatusPobraniaEtykiety.Pobrano)
                {
                    // Labels are saved before any printing, so they stay stored even if a print
                    // call throws.
                    _zapisywarka.ZapiszEtykiete(listPoczty.ID, odp.Pliki);

                    // DaneWydruku selects, from the print settings, whether and to which printer
                    // this export method's labels go.
                    var daneWydruku = DaneWydruku.Get(listPoczty.MetodaEksportu, _setWydruki);

                    if (_setWydruki.DrukujEtykietyPrzyEksporcie)
                    {
                        foreach (ZwroconaEtykieta etykieta in odp.Pliki)
                        {
                            // Each label is named by its parcel number when one is present,
                            // otherwise by the record's shipment number. An empty or whitespace
                            // NumerPaczki therefore falls back to NumerListu.
                            string identyfikator = !string.IsNullOrWhiteSpace(etykieta.NumerPaczki) ? etykieta.NumerPaczki : listPoczty.NumerListu;

                            Drukowanie.WydrukujEtykietePdf(etykieta.Zawartosc, identyfikator, daneWydruku.WysylajDoDrukarki, daneWydruku.NazwaDrukarki, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                        }
                    }

                    // A business shipment's cash-on-delivery form is printed separately only when
                    // the setting for a separate printer is on and the amount is above zero. It
                    // uses the buffer id from above, which is 0 when no set is active.
                    if (listPoczty.MetodaEksportu == MetodaEksportuEnum.PocztaPrzesylkaBiznesowa && _setWydruki.BiznesowaBlankietCodNaInnejDrukarce && listPoczty.KwotaPobrania > 0)
                    {
                        DrukujBlankietPobraniaZBufora(listPoczty, idBufor);
                    }
                }
                else
                {
                    // A failed download is shown to the user rather than thrown, so the method
                    // still returns true.
                    WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException("Przy wydruku etykiet wystąpiły błędy", odp));
                }

                #endregion
            }


            return wyslanoDoWysylki;
        }

        /// <summary>
        /// Sends the shipment to the buffer, repeating until the service accepts it or the user
        /// skips it in the edit form. It returns true only on acceptance; numerNadania is then the
        /// service's number and stan its answer. The paczki argument is only passed to the form's
        /// view model.
        /// </summary>
        private bool PrzygotujList(ref PrzesylkaType paczka, bool editBeforeSend, out string numerNadania, IHistoriaSlownikPaczek paczki, out StanPrzygotowaniaListu stan)
        {
            // Stays empty unless the service accepts the shipment.
            numerNadania = string.Empty;

            bool wyslanoDoWysylki = false;

            //przycisk od wysłania robi pętlę, do dopóki wysylka do poczty się nie powiedzie lub użytkownik nie poddaje się i klika cancel
            bool czyZakonczycEdycje = false;

            // A new GUID is generated: the standard 8-4-4-4-12 hex form becomes 32 upper-case hex
            // digits with the hyphens removed. It is assigned once before the loop, so every retry
            // after an error reuses the same GUID.
            paczka.guid = Guid.NewGuid().ToString().ToUpper().Replace("-", "");
            // The buffer id stays 0 only when there is no active set and the account allows
            // inserting into the default set. Otherwise the method throws before any dialog opens
            // or the service is called.
            int envelopeId = 0;
            if (_konto.AktywnyZbior != null && _konto.AktywnyZbior.idBufor > 0)
            {
                envelopeId = _konto.AktywnyZbior.idBufor;
            }
            else if (!_konto.WstawiajDoDomyslnegoZbioruValrelioNieMaAktywnego)
            {
                throw new KomunikatException("Brak podanego aktywnego zbioru i wyłączona opcja wprowadzania przesyłek do domyślnego zbioru");
            }

            // stan is created here so the first form has a state object. This also assigns the out
            // parameter when the user skips before any service call.
            stan = new StanPrzygotowaniaListu();
            // With editing requested, the form opens once before the first send. Skipping there
            // means the loop never runs, the service is never contacted and the method returns
            // false.
            if (editBeforeSend)
            {
                var vm = new FormularzListuPocztyViewModel(paczka, string.Empty, paczki, stan, _windowService, _messageService, _wyszukiwarkaKontrahentow, _konto, _placowkiPoczty);
                var view = new FormularzListuPocztyView(vm);
                view.ShowDialog();
                if (vm.CzyPominiety) czyZakonczycEdycje = true;
                // The form may return a different shipment object, so the ref parameter is updated
                // to carry the edits back to the caller.
                paczka = vm.Przesylka;
            }

            while (!czyZakonczycEdycje)
            {
                // Each pass replaces stan with the service's answer for the current shipment and
                // buffer id.
                stan = _client.PrzygotujList(paczka, envelopeId);

                // Only PrzygotowanoList ends the loop as a success; every other status goes to the
                // error form.
                if (stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    czyZakonczycEdycje = true;
                    wyslanoDoWysylki = true;

                    // The shipment number is taken from the accepted answer only.
                    numerNadania = stan.NumerListu;
                }
                else
                {
                    #region sklejanie komuniaktu bledow

                    // All service errors are joined one per line and shown at the top of the form,
                    // so the user can correct the data and retry. The loop has no retry limit and
                    // repeats as long as the user keeps confirming.
                    StringBuilder blad = new StringBuilder();

                    foreach (string b in stan.Bledy)
                    {
                        blad.AppendLine(b);
                    }

                    var vm = new FormularzListuPocztyViewModel(paczka, blad.ToString(), paczki, stan, _windowService, _messageService, _wyszukiwarkaKontrahentow, _konto, _placowkiPoczty);
                    var view = new FormularzListuPocztyView(vm);
                    view.ShowDialog();
                    // Skipping here ends the loop with wyslanoDoWysylki still false, while paczka
                    // keeps the state returned by the form.
                    if (vm.CzyPominiety) czyZakonczycEdycje = true;
                    paczka = vm.Przesylka;

                    #endregion
                }
            }

            // True only when a pass ended with PrzygotowanoList.
            return wyslanoDoWysylki;
        }

        /// <summary>
        /// Zwraca listy w wybranym  envelopeId
        /// </summary>
        /// <param name="idBufor">Id bufora (zbioru listów) z którego mają być pobrane listy</param>
        public List<PrzesylkaType> PobierzListyZBufora(int idBufor)
        {
            // The client fills bledy through the out parameter, so the list created here is
            // replaced.
            List<string> bledy = new List<string>();
            var listy = _client.PobierzListyZBufora(idBufor, out bledy);
            // Errors are shown in a message box with the buffer id and each error on its own line.
            // The list returned by the client is passed back in either case.
            if (bledy.Any() == true)
            {
                _messageService.Show($"Przy pobieraniu listów z bufora {idBufor} wystąpiły błędy:{Environment.NewLine}{Laczenie.ZlaczStringi(bledy, Environment.NewLine)}", "Pobieranie paczek z bufora", MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            // The caller receives the client's list as is.
            return listy;
        }

        /// <summary>
        /// Usuwa wszystkie listy z wybranego buforu
        /// </summary>
        internal bool WyczyscBufor(int idZbioru)
        {
            // Passes the client's result straight through, without a confirmation dialog or any
            // local state change.
            return _client.WyczyscBufor(idZbioru);
        }

        internal bool AktualizujDaneBuforu(BuforType bufor)
        {
            var ok = false;
            // The client's result decides the return value; no local state is updated.
            ok = _client.AktualizujDaneBuforu(bufor);
            return ok;
        }

        /// <summary>
        /// Usuwa wybraną listę z bufora.
        /// </summary>
        /// <param name="guidDoUsuniecia">GUID listu, który usunąć</param>
        /// <param name="idBufora">ID bufora z którego przesyłkę należy usunąć. Brak tej wartości trzeba uzupełnić używając funkcji <see cref="PobierzListyZBufora(int)"/></param>
        internal bool UsunPozycjeZBufora(string guidDoUsuniecia, int idBufora)
        {
            // The caller must supply the buffer id. This method does not look it up.
            return _client.UsunPozycjeZBufora(guidDoUsuniecia, idBufora);
        }

        /// <summary>
        /// Zwraca przesyłki z wybranego envelopeId. W przypadku bufora należy używać funkcji <see cref="PobierzListyZBufora(int)"/>. Pierwotnie metoda była przewidziana pod parametr zbioru.
        /// </summary>
        internal List<PrzesylkaType> GetPrzesylkiZeZbioru(int idZbioru)
        {
            // Passes the set id straight to the client and returns its list unchanged.
            return _client.PobierzPrzesylkiZeZbioru(idZbioru);
        }

        /// <summary>
        /// Zamyka zbiór
        /// </summary>
        /// <returns>id utworzonego zbioru</returns>
        public int ZamknijZbior(int idUrzeduNadania, int idBufora)
        {
            // Both ids are required; 0 in either one throws before the service is called. For
            // example, ZamknijZbior(0, 15) throws, and the message shows both values.
            if (idUrzeduNadania == 0 || idBufora == 0)
            {
                throw new KomunikatException($"Aby zamknąć zbiór należy podać urząd nadania ({idUrzeduNadania}) i identyfikator bufora ({idBufora})");
            }

            // The value returned by the client is passed back unchanged.
            var ret = _client.ZamknijZbior(idUrzeduNadania, idBufora);

            return ret;
        }

        /// <summary>
        /// Zwraca zbiory z bufora
        /// </summary>
        internal List<BuforType> PobierzZbioryWbuforze()
        {
            // Returns the client's list of sets. GetDatanadaniaDoListuZwyklego also relies on it
            // to find a dispatch date.
            return _client.PobierzZbioryWbuforze();
        }

        /// <summary>
        /// Tworzy folder (o ile nie istnieje) o podanym identyfikatorze i przypisuje go do bufora. Bufor to zbiór przesyłek wybranego urzędu nadania.
        /// </summary>
        /// <param name="idUrzedu">Urząd nadania</param>
        /// <param name="opis">Opis buforu. Ponieważ Elektroniczny Nadawca automatycznie nadaje nazwy to opis goto nie jest wykorzystywany</param>
        /// <param name="dataNadania">Data nadania która będzie nadana identyfikatorowi</param>
        internal BuforType DodajZbiorDoBufora(int idUrzedu, DateTime dataNadania, string opis)
        {
            // All three values are passed to the client unchanged.
            return _client.DodajZbiorDoBufora(idUrzedu, dataNadania, opis);
        }

        /// <summary>
        /// Zwraca listę zbiorów z podanego zakresu dat
        /// </summary>
        /// <param name="dataOD">Data od...</param>
        /// <param name="dataDo">Data do...</param>
        internal List<EnvelopeInfoType> GetListaZbiorow(DateTime dataOD, DateTime dataDo)
        {
            // The date range is passed to the client as given.
            return _client.GetListaZbiorow(dataOD, dataDo);
        }

        /// <summary>
        /// Returns the set's print files on success. On failure PrzekazBlad always throws, so in
        /// practice the method returns only after a successful download.
        /// </summary>
        internal List<ZwroconaEtykieta> GetWydrukiDlaZbioru(int idZbioru)
        {
            StanOdpowiedziPobraniaPlikow stan = _client.PobierzWydrukiDlaZbioru(idZbioru);
            if (stan.Status == StatusPobraniaEtykiety.Pobrano)
            {
                return stan.Pliki;
            }
            else
            {
                PrzekazBlad(stan.Bledy, "Nie udało się pobrać etykiet");
                return null;
            }
        }

        /// <summary>
        /// Downloads the labels for a whole set in one request and prints each file with printer
        /// output off and no printer name. Each file is named from the set id and its parcel
        /// identifier; for example, set 7 and identifier ABC give etykiety_zbior_7_ABC.
        /// </summary>
        internal void GetNalepkiDlaZbioru(int idZbioru)
        {
            StanOdpowiedziPobraniaPlikow stan = _client.PobierzEtykietyDlaCalegoZbioruZbiorczo(idZbioru);
            if (stan.Status == StatusPobraniaEtykiety.Pobrano)
            {
                foreach (ZwroconaEtykieta pdfFile in stan.Pliki)
                {
                    Drukowanie.WydrukujEtykietePdf(pdfFile.Zawartosc, $"etykiety_zbior_{idZbioru}_{pdfFile.IdentyfikatorPaczki}", false, string.Empty, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                }
            }
            else
            {
                PrzekazBlad(stan.Bledy, "Nie udało się pobrać etykiet");
            }
        }

        /// <summary>
        /// Usuwa wybriany zbioru
        /// </summary>
        public bool UsunZbior(int idZbioru)
        {
            // Returns the client's answer on whether the set was deleted.
            bool udaloSieUsunac = _client.UsunZbior(idZbioru);

            return udaloSieUsunac;
        }

        /// <summary>
        /// Sprawdza czy połączenie z webserwisem jest poprawne
        /// </summary>
        public string Test()
        {
            // Returns the client's message text unchanged; interpreting it is left to the caller.
            string komunikat = _client.Test();

            return komunikat;
        }

        /// <summary>
        /// Zwraca liste urzedów nadania
        /// </summary>
        public List<UrzadNadaniaFullType> GetUrzedyNadania()
        {
            // Returns the client's list of posting offices.
            return _client.GetUrzedyNadania();
        }

        /// <summary>
        /// Sprawdza czy treść wyjątku zawiera informację o błędzie autoryzcji
        /// </summary>
        private static void SprawdzCzyBladAutoryzacji(WebException wex)
        {
            if (wex.Message.Contains("HTTP 401"))
            {
                StringBuilder blad = new StringBuilder();
                blad.AppendLine("Serwer Poczty Polskiej odrzucił komunikat z powodu błędnego logowania.");
                blad.AppendLine("Sprawdź czy hasło jest aktualne.");
                blad.AppendLine("Jeżeli hasło jest nieaktualne, to zmień je i dopiero spróbuj ponownie.");
                blad.AppendLine(string.Empty);
                blad.AppendLine("Treść komunikatu:");
                blad.AppendLine(wex.Message);

                throw new KomunikatException(blad.ToString());
            }
        }

        /// <summary>
        /// Always throws. If any error text contains 79401, the specific exception from
        /// KomunikatZOpisemExceptionFactory is thrown instead. Otherwise the message is the
        /// caller's heading followed by each error on its own line; a null list gives the heading
        /// alone.
        /// </summary>
        private void PrzekazBlad(List<string> bledy, string komunikat)
        {
            if (bledy != null && bledy.Exists(x => x.Contains("79401")))
            {
                throw KomunikatZOpisemExceptionFactory.PocztaPlanowanaDataNadaniaWPrzeszlosci();
            }

            StringBuilder sb = new StringBuilder();

            sb.AppendLine(komunikat);
            if (bledy != null)
            {
                foreach (var n in bledy)
                {
                    sb.AppendLine(n);
                }
            }

            throw new KomunikatException(sb.ToString());
        }


        #endregion

        #region Drukowanie
        /// <summary>
        /// Drukuje zbiorcze zestawienie przesyłek prostych i shapingowych (w przypadku licznych przesyłek).
        /// </summary>
        /// <param name="envelopeId"></param>
        public void DrukujZbior(int envelopeId)
        {
            // Downloads the document returned by PobierzKsiazkeAdresowa for the set and prints it
            // with the book's printer setting, printer name and copy count. The file name is
            // pp_ksiazka_ followed by the id, for example pp_ksiazka_42; a failed download throws
            // through PrzekazBlad.
            StanOdpowiedziPobraniaPliku odp = _client.PobierzKsiazkeAdresowa(envelopeId);
            if (odp.Status == StatusPobraniaEtykiety.Pobrano)
            {
                Drukowanie.WydrukujDpp(odp.Plik.Zawartosc, string.Format("pp_ksiazka_{0}", envelopeId), _setWydruki.KsiazkaNadawczaWysylajNaDrukarke, _setWydruki.KsiazkaNadawczaNazwaDrukarki, _setWydruki.IloscKopiiKsiazkiNadawczej, AdminPrefs.Instance.ProgramDoWydruku);
            }
            else
            {
                PrzekazBlad(odp.Bledy, "Nie udało się pobrać książki nadawczej");
            }
        }

        /// <summary>
        /// Drukuje poczte firmową dla zbioru
        /// </summary>
        public void DrukujPocztaFirmowa(int idZbioru)
        {
            // Same flow as DrukujZbior, using the company-mail printer settings and copy count.
            // The file name is pp_firmowa_ followed by the set id.
            StanOdpowiedziPobraniaPliku odp = _client.PobierzPocztaFirmowa(idZbioru);
            if (odp.Status == StatusPobraniaEtykiety.Pobrano)
            {
                Drukowanie.WydrukujDpp(odp.Plik.Zawartosc, string.Format("pp_firmowa_{0}", idZbioru), _setWydruki.PocztaFirmowaWysylajNaDrukarke, _setWydruki.PocztaFirmowaNazwaDrukarki, _setWydruki.IloscKopiiPocztyFirmowej, AdminPrefs.Instance.ProgramDoWydruku);
            }
            else
            {
                PrzekazBlad(odp.Bledy, "Nie udało się pobrać zestawienia poczty firmowej");
            }
        }

        /// <summary>
        /// Drukuje etykietę dla wybranego listu z aktywnego zbioru
        /// </summary>
        /// <param name="list">List do wydruku</param>
        public void DrukujListZBufora(RekordListuPoczty list)
        {
            // With an active set, the label is looked up in that set and the id is flagged as set.
            // Otherwise 0 is passed with the flag false.
            if (_konto.AktywnyZbior != null && _konto.AktywnyZbior.idBufor > 0)
            {
                DrukujListy(new List<RekordListuPoczty>() { list }, _konto.AktywnyZbior.idBufor, true);
            }
            else
            {
                DrukujListy(new List<RekordListuPoczty>() { list }, 0, false);
            }
        }

        /// <summary>
        /// Drukuje etykietę dla wybranego listu
        /// </summary>
        /// <param name="list">List do wydruku</param>
        /// <param name="idBufora">Zbior w ktorym znajduje sie przesylka</param>
        internal void DrukujListZBufora(RekordListuPoczty list, int idBufora)
        {
            // Wraps the single record in a list and marks the given buffer id as set.
            var listy = new List<RekordListuPoczty>() { list };
            this.DrukujListy(listy, idBufora, true);
        }

        /// <summary>
        /// Drukuje blankiet pobrania dla wybranego listu
        /// </summary>
        /// <param name="list">List do wydruku</param>
        /// <param name="idBufora">Zbior w ktorym znajduje sie przesylka</param>
        internal void DrukujBlankietPobraniaZBufora(RekordListuPoczty list, int idBufora)
        {
            // Goes through DrukujBlankietyPobrania, which keeps only business shipments. A record
            // with any other export method prints nothing.
            var listy = new List<RekordListuPoczty>() { list };
            this.DrukujBlankietyPobrania(listy, idBufora, true);
        }

        /// <summary>
        /// Drukuje etykietę dla numerów nadań z tabeli etykiety
        /// </summary>
        /// <param name="listy">Listy do wydruku</param>
        /// <param name="etykiety">Pobrane wcześniej etykiety</param>
        internal void DrukujListy(List<RekordListuPoczty> listy, List<ZwroconaEtykieta> etykiety)
        {
            // Passing labels makes DrukujListy print from them instead of downloading. Buffer id 0
            // with the flag false is used, but cash-on-delivery forms are still downloaded, and
            // regular letters are still rendered locally using the active set's date.
            this.DrukujListy(listy, 0, false, etykiety);
        }

        /// <summary>
        /// Drukuje etykiety dla wybranych produktów
        /// </summary>
        /// <param name="listy">Listy do wydruku</param>
        /// <param name="idBufora">Id zbioru, w którym znajdują się listy do wydruku</param>
        public void DrukujListy(List<RekordListuPoczty> listy, int idBufora, bool idBuforaUstawione, List<ZwroconaEtykieta> etykiety = null)
        {
            // Record GUIDs are sorted into one list per group of export methods, and each group is
            // printed in one call with its own printer settings. The first matching condition
            // wins; any method not listed falls into listyAseFkFBPDO.
            List<string> listyWg19 = new List<string>();
            List<string> listyWg19FPodejrzenie = new List<string>();
            List<string> listyPolecone = new List<string>();
            List<string> listyAseFkFBPDO = new List<string>();
            List<string> listyFirmowePolecone = new List<string>();
            List<string> listyPoczteks = new List<string>();
            List<string> listyPE = new List<string>();
            List<string> listyPP = new List<string>();
            List<string> listyUniwersalne = new List<string>();
            List<string> listyListyWZwyklyeFireg = new List<string>();
            List<string> listyListyWZwyklyeFzfg = new List<string>();
            List<string> listyListyWZwyklyeFirmowe = new List<string>();
            List<string> uslugiPaczkowe = new List<string>();
            List<string> listyPaletowe = new List<string>();
            List<string> przesylkiGlobalExpress = new List<string>();
            List<string> paczkaZagranicznaDoUnii = new List<string>();
            List<string> paczkaAllegroOdbiorWPunkcie = new List<string>();
            List<string> paczkaAllegroValrovia48 = new List<string>();
            List<string> paczkaAllegroValrovia24 = new List<string>();
            List<string> paczkaAllegroPolecony = new List<string>();

            foreach (RekordListuPoczty list in listy)
            {
                if (list.MetodaEksportu == MetodaEksportuEnum.PocztaPoleconyEkonomiczny || list.MetodaEksportu == MetodaEksportuEnum.PocztaPoleconyPriorytetowy)
                {
                    listyPolecone.Add(list.NumerGuid);
                }
                else if (list.MetodaEksportu == MetodaEksportuEnum.PocztaPrzesylkaFirmowaPolecona || list.MetodaEksportu == MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaEkonomiczna || list.MetodaEksportu == MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaPriorytetowa || list.MetodaEksportu == MetodaEksportuEnum.PocztaZagranicznaPolecona)
                {
                    listyFirmowePolecone.Add(list.NumerGuid);
                }
                else if (list.MetodaEksportu == MetodaEksportuEnum.PocztaPrzesylkaBiznesowa)
                {
                    listyWg19.Add(list.NumerGuid);

                    // A business shipment always joins the label group. When the separate-printer
                    // setting is on and its cash-on-delivery amount is above zero, it also joins
                    // the form group.
                    if (_setWydruki.BiznesowaBlankietCodNaInnejDrukarce && list.KwotaPobrania > 0)
                    {
                        listyWg19FPodejrzenie.Add(list.NumerGuid);
                    }
                }
                else if (list.MetodaEksportu == MetodaEksportuEnum.PocztaValrovia || list.MetodaEksportu == MetodaEksportuEnum.PocztaValroviaKurier2021 || list.MetodaEksportu == MetodaEksportuEnum.PocztaValroviaKurierNaDzis)
                {
                    listyPoczteks.Add(list.NumerGuid);
                }
                else if (list.MetodaEksportu == MetodaEksportuEnum.ListZwyklyZiPD2 || list.MetodaEksportu == MetodaEksportuEnum.ListPriorytetowyZiPD)
                {
                    listyPE.Add(list.NumerGuid);
                }
                else if (list.MetodaEksportu == MetodaEksportuEnum.PocztaPaczkaPocztowa || list.MetodaEksportu == MetodaEksportuEnum.PocztaPaczkaPocztowaEkonomiczna || list.MetodaEksportu == MetodaEksportuEnum.PocztaPaczkaPocztowaPriorytetowa)
                {
                    listyPP.Add(list.NumerGuid);
                }
                else if (list.MetodaEksportu == MetodaEksportuEnum.ListPriorytetowy)
                {
                    listyUniwersalne.Add(list.NumerGuid);
                }
                else if (list.MetodaEksportu == MetodaEksportuEnum.PocztaZwyklyFirmowyEkonomiczny || list.MetodaEksportu == MetodaEksportuEnum.PocztaZwyklyFirmowyPriorytetowy)
                {
                    listyListyWZwyklyeFireg.Add(list.NumerGuid);
                }
                else if (list.MetodaEksportu == MetodaEksportuEnum.PocztaZwyklyEkonomiczny || list.MetodaEksportu == MetodaEksportuEnum.PocztaZwyklyPriorytetowy)
                {
                    listyListyWZwyklyeFzfg.Add(list.NumerGuid);
                }
                else if (list.MetodaEksportu == MetodaEksportuEnum.ListZwyklyPrzemyslowyQuality || list.MetodaEksportu == MetodaEksportuEnum.ListZwyklyPrzemyslowy)
                {
                    listyListyWZwyklyeFirmowe.Add(list.NumerGuid);
                }
                else if (list.MetodaEksportu == MetodaEksportuEnum.PocztaGlobalExpres)
                {
                    przesylkiGlobalExpress.Add(list.NumerGuid);
                }
                else if (list.MetodaEksportu == MetodaEksportuEnum.PocztaPrzesylkaPaletowa)
                {
                    listyPaletowe.Add(list.NumerGuid);
                }
                else if (list.MetodaEksportu == MetodaEksportuEnum.PocztaPaczka24 || list.MetodaEksportu == MetodaEksportuEnum.PocztaPaczka48)
                {
                    uslugiPaczkowe.Add(list.NumerGuid);
                }
                else if (list.MetodaEksportu == MetodaEksportuEnum.PocztaPaczkaZagranicznaDoUniiEkon || list.MetodaEksportu == MetodaEksportuEnum.PocztaPaczkaZagranicznaDoUniiPrio)
                {
                    paczkaZagranicznaDoUnii.Add(list.NumerGuid);
                }
                else if (list.MetodaEksportu == MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie)
                {
                    paczkaAllegroOdbiorWPunkcie.Add(list.NumerGuid);
                }
                else if (list.MetodaEksportu == MetodaEksportuEnum.AllegroValroviaKurier48)
                {
                    paczkaAllegroValrovia48.Add(list.NumerGuid);
                }
                else if (list.MetodaEksportu == MetodaEksportuEnum.AllegroValroviaKurier24)
                {
                    paczkaAllegroValrovia24.Add(list.NumerGuid);
                }
                else if (list.MetodaEksportu == MetodaEksportuEnum.AllegroPrzesylkaPolecona)
                {
                    paczkaAllegroPolecony.Add(list.NumerGuid);
                }
                else
                {
                    // Any export method not matched above ends here and is printed without a named
                    // printer.
                    listyAseFkFBPDO.Add(list.NumerGuid);
                }
            }

            // Every group follows this pattern. Without pre-fetched labels, the group's labels are
            // downloaded from the buffer in one request. With labels given, each GUID is matched
            // to a file by IdentyfikatorPaczki, and missing ones are reported in a single
            // exception.
            if (listyPolecone.Any())
            {
                if (etykiety == null)
                {
                    this.DrukujListyZBufora(listyPolecone, _setWydruki.PoleconyWysylajDoDrukarki, _setWydruki.PoleconyNazwaDrukarki, idBufora, idBuforaUstawione);
                }
                else
                {
                    this.DrukujListyZeZbioru(listyPolecone, etykiety, _setWydruki.PoleconyWysylajDoDrukarki, _setWydruki.PoleconyNazwaDrukarki);
                }
            }
            if (listyFirmowePolecone.Any())
            {
                if (etykiety == null)
                {
                    this.DrukujListyZBufora(listyFirmowePolecone, _setWydruki.FirmowaPoleconaWysylajDoDrukarki, _setWydruki.FirmowaPoleconaNazwaDrukarki, idBufora, idBuforaUstawione);
                }
                else
                {
                    this.DrukujListyZeZbioru(listyFirmowePolecone, etykiety, _setWydruki.FirmowaPoleconaWysylajDoDrukarki, _setWydruki.FirmowaPoleconaNazwaDrukarki);
                }
            }
            if (listyWg19.Any())
            {
                if (etykiety == null)
                {
                    this.DrukujListyZBufora(listyWg19, _setWydruki.BiznesowaWysylajDoDrukarki, _setWydruki.BiznesowaNazwaDrukarki, idBufora, idBuforaUstawione);
                }
                else
                {
                    this.DrukujListyZeZbioru(listyWg19, etykiety, _setWydruki.BiznesowaWysylajDoDrukarki, _setWydruki.BiznesowaNazwaDrukarki);
                }
            }
            // Cash-on-delivery forms are always downloaded from the buffer, even when labels were
            // passed in.
            if (listyWg19FPodejrzenie.Any())
            {
                this.DrukujBlankietyPobraniaZBufora(listyWg19FPodejrzenie, _setWydruki.BlankietWysylajDoDrukarki, _setWydruki.BlankietNazwaDrukarki, idBufora, idBuforaUstawione);
            }
            if (listyPoczteks.Any())
            {
                if (etykiety == null)
                {
                    this.DrukujListyZBufora(listyPoczteks, _setWydruki.ValroviaWysylajDoDrukarki, _setWydruki.ValroviaNazwaDrukarki, idBufora, idBuforaUstawione);
                }
                else
                {
                    this.DrukujListyZeZbioru(listyPoczteks, etykiety, _setWydruki.ValroviaWysylajDoDrukarki, _setWydruki.ValroviaNazwaDrukarki);
                }
            }
            if (listyPE.Any())
            {
                if (etykiety == null)
                {
                    this.DrukujListyZBufora(listyPE, _setWydruki.PaczkaMiniWysylajDoDrukarki, _setWydruki.PaczkaMiniNazwaDrukarki, idBufora, idBuforaUstawione);
                }
                else
                {
                    this.DrukujListyZeZbioru(listyPE, etykiety, _setWydruki.PaczkaMiniWysylajDoDrukarki, _setWydruki.PaczkaMiniNazwaDrukarki);
                }
            }
            if (listyPP.Any())
            {
                if (etykiety == null)
                {
                    this.DrukujListyZBufora(listyPP, _setWydruki.PaczkaPocztowaWysylajDoDrukarki, _setWydruki.PaczkaPocztowaNazwaDrukarki, idBufora, idBuforaUstawione);
                }
                else
                {
                    this.DrukujListyZeZbioru(listyPP, etykiety, _setWydruki.PaczkaPocztowaWysylajDoDrukarki, _setWydruki.PaczkaPocztowaNazwaDrukarki);
                }
            }
            if (listyUniwersalne.Any())
            {
                if (etykiety == null)
                {
                    // The priority letter group uses the printer settings named for foreign
                    // registered mail.
                    this.DrukujListyZBufora(listyUniwersalne, _setWydruki.ZagranicznaPoleconaWysylajDoDrukarki, _setWydruki.ZagranicznaPoleconaNazwaDrukarki, idBufora, idBuforaUstawione);
                }
                else
                {
                    this.DrukujListyZeZbioru(listyUniwersalne, etykiety, _setWydruki.ZagranicznaPoleconaWysylajDoDrukarki, _setWydruki.ZagranicznaPoleconaNazwaDrukarki);
                }
            }
            // Company regular letters ignore any passed labels and are rendered locally, one PDF
            // per GUID. The dispatch-date lookup calls the service for the list of sets.
            if (listyListyWZwyklyeFireg.Any())
            {
                DateTime dataNadania = this.GetDatanadaniaDoListuZwyklego(idBufora);

                this.DrukujPojedynczeEtykietyListuZwyklego(listy, listyListyWZwyklyeFireg, dataNadania, _setWydruki.DaneNadawcyNaEtykietyWlasne, _setWydruki.DaneUmowyNaEtykietyWlasne);
            }
            // Ordinary regular letters are rendered the same way. The date lookup is repeated, so
            // when both regular groups are present the set list is requested twice.
            if (listyListyWZwyklyeFzfg.Any())
            {
                DateTime dataNadania = this.GetDatanadaniaDoListuZwyklego(idBufora);

                this.DrukujPojedynczeEtykietyListuZwyklego(listy, listyListyWZwyklyeFzfg, dataNadania, _setWydruki.DaneNadawcyNaEtykietyWlasne, _setWydruki.DaneUmowyNaEtykietyWlasne);
            }
            if (listyListyWZwyklyeFirmowe.Any())
            {
                if (etykiety == null)
                {
                    this.DrukujListyZBufora(listyListyWZwyklyeFirmowe, _setWydruki.ListZwyklyFirmowyWysylajNaDrukarke, _setWydruki.ListZwyklyFirmowyNazwaDrukarki, idBufora, idBuforaUstawione);
                }
                else
                {
                    this.DrukujListyZeZbioru(listyListyWZwyklyeFirmowe, etykiety, _setWydruki.ListZwyklyFirmowyWysylajNaDrukarke, _setWydruki.ListZwyklyFirmowyNazwaDrukarki);
                }
            }
            if (uslugiPaczkowe.Any())
            {
                if (etykiety == null)
                {
                    this.DrukujListyZBufora(uslugiPaczkowe, _setWydruki.UslugaPaczkowaWysylajNaDrukarke, _setWydruki.UslugaPaczkowaNazwaDrukarki, idBufora, idBuforaUstawione);
                }
                else
                {
                    this.DrukujListyZeZbioru(uslugiPaczkowe, etykiety, _setWydruki.UslugaPaczkowaWysylajNaDrukarke, _setWydruki.UslugaPaczkowaNazwaDrukarki);
                }
            }
            if (listyPaletowe.Any())
            {
                if (etykiety == null)
                {
                    this.DrukujListyZBufora(listyPaletowe, _setWydruki.PrzesylkaPaletowaWysylajNaDrukarke, _setWydruki.PrzesylkaPaletowaNazwaDrukarki, idBufora, idBuforaUstawione);
                }
                else
                {
                    this.DrukujListyZeZbioru(listyPaletowe, etykiety, _setWydruki.PrzesylkaPaletowaWysylajNaDrukarke, _setWydruki.PrzesylkaPaletowaNazwaDrukarki);
                }
            }
            if (przesylkiGlobalExpress.Any())
            {
                if (etykiety == null)
                {
                    this.DrukujListyZBufora(przesylkiGlobalExpress, _setWydruki.GlobalExpresWysylajNaDrukarke, _setWydruki.GlobalExpresNazwaDrukarki, idBufora, idBuforaUstawione);
                }
                else
                {
                    this.DrukujListyZeZbioru(przesylkiGlobalExpress, etykiety, _setWydruki.GlobalExpresWysylajNaDrukarke, _setWydruki.GlobalExpresNazwaDrukarki);
                }
            }
            if (paczkaZagranicznaDoUnii.Any())
            {
                if (etykiety == null)
                {
                    this.DrukujListyZBufora(paczkaZagranicznaDoUnii, _setWydruki.PaczkaZagranicznaDoUniiWysylajNaDrukarke, _setWydruki.PaczkaZagranicznaDoUniiNazwaDrukarki, idBufora, idBuforaUstawione);
                }
                else
                {
                    this.DrukujListyZeZbioru(paczkaZagranicznaDoUnii, etykiety, _setWydruki.PaczkaZagranicznaDoUniiWysylajNaDrukarke, _setWydruki.PaczkaZagranicznaDoUniiNazwaDrukarki);
                }
            }

            if (paczkaAllegroOdbiorWPunkcie.Any())
            {
                if (etykiety == null)
                {
                    this.DrukujListyZBufora(paczkaAllegroOdbiorWPunkcie, _setWydruki.AllegroOdbiorWPunkcieWysylajNaDrukarke, _setWydruki.AllegroOdbiorWPunkcieNazwaDrukarki, idBufora, idBuforaUstawione);
                }
                else
                {
                    this.DrukujListyZeZbioru(paczkaAllegroOdbiorWPunkcie, etykiety, _setWydruki.AllegroOdbiorWPunkcieWysylajNaDrukarke, _setWydruki.AllegroOdbiorWPunkcieNazwaDrukarki);
                }
            }
            if (paczkaAllegroValrovia48.Any())
            {
                if (etykiety == null)
                {
                    this.DrukujListyZBufora(paczkaAllegroValrovia48, _setWydruki.AllegroValrovia48WysylajNaDrukarke, _setWydruki.AllegroValrovia48NazwaDrukarki, idBufora, idBuforaUstawione);
                }
                else
                {
                    this.DrukujListyZeZbioru(paczkaAllegroValrovia48, etykiety, _setWydruki.AllegroValrovia48WysylajNaDrukarke, _setWydruki.AllegroValrovia48NazwaDrukarki);
                }
            }
            if (paczkaAllegroValrovia24.Any())
            {
                if (etykiety == null)
                {
                    this.DrukujListyZBufora(paczkaAllegroValrovia24, _setWydruki.AllegroValrovia24WysylajNaDrukarke, _setWydruki.AllegroValrovia24NazwaDrukarki, idBufora, idBuforaUstawione);
                }
                else
                {
                    this.DrukujListyZeZbioru(paczkaAllegroValrovia24, etykiety, _setWydruki.AllegroValrovia24WysylajNaDrukarke, _setWydruki.AllegroValrovia24NazwaDrukarki);
                }
            }
            if (paczkaAllegroPolecony.Any())
            {
                if (etykiety == null)
                {
                    // This group reads its printer name from the setting whose name ends in
                    // 4NazwaDrukarki.
                    this.DrukujListyZBufora(paczkaAllegroPolecony, _setWydruki.AllegroPoleconyWysylajNaDrukarke, _setWydruki.AllegroPolecony4NazwaDrukarki, idBufora, idBuforaUstawione);
                }
                else
                {
                    this.DrukujListyZeZbioru(paczkaAllegroPolecony, etykiety, _setWydruki.AllegroPoleconyWysylajNaDrukarke, _setWydruki.AllegroPolecony4NazwaDrukarki);
                }
            }
            if (listyAseFkFBPDO.Any())
            {
                if (etykiety == null)
                {
                    // The fallback group prints with printer output off and an empty printer name,
                    // whatever the settings say.
                    this.DrukujListyZBufora(listyAseFkFBPDO, false, string.Empty, idBufora, idBuforaUstawione);
                }
                else
                {
                    this.DrukujListyZeZbioru(listyAseFkFBPDO, etykiety, false, string.Empty);
                }
            }
        }

        /// <summary>
        /// Finds the dispatch date of the given set, or of the active set when idBufora is 0 or
        /// below, in the service's list of sets. For example, idBufora 12 with set 12 dated D gives
        /// D, while idBufora 0 with no active set gives DateTime.Now.
        /// </summary>
        private DateTime GetDatanadaniaDoListuZwyklego(int idBufora)
        {
            // Today is only a starting value, since both branches below overwrite it.
            DateTime dataNadania = DateTime.Today;

            List<BuforType> bufory = this.PobierzZbioryWbuforze();

            if (idBufora > 0)
            {
                // If no set with that id is in the list, the current time including the clock is
                // used.
                dataNadania = bufory.FirstOrDefault(x => x.idBufor == idBufora)?.dataNadania ?? DateTime.Now;
            }
            else
            {
                dataNadania = bufory.FirstOrDefault(x => x.active)?.dataNadania ?? DateTime.Now;
            }

            return dataNadania;
        }

        /// <summary>
        /// Keeps only business shipments, whatever their cash-on-delivery amount, and prints their
        /// forms. The forms are downloaded in one request, or matched against the passed files when
        /// etykiety is given.
        /// </summary>
        public void DrukujBlankietyPobrania(List<RekordListuPoczty> listy, int idBufora, bool idBuforaUstawione, List<ZwroconaEtykieta> etykiety = null)
        {
            List<string> listyWg19FPodejrzenie = new List<string>();

            foreach (RekordListuPoczty list in listy)
            {
                if (list.MetodaEksportu == MetodaEksportuEnum.PocztaPrzesylkaBiznesowa)
                {
                    listyWg19FPodejrzenie.Add(list.NumerGuid);
                }
            }
            if (listyWg19FPodejrzenie.Any())
            {
                if (etykiety == null)
                {
                    this.DrukujBlankietyPobraniaZBufora(listyWg19FPodejrzenie, _setWydruki.BlankietWysylajDoDrukarki, _setWydruki.BlankietNazwaDrukarki, idBufora, idBuforaUstawione);
                }
                else
                {
                    this.DrukujBlankietyPobraniaZeZbioru(listyWg19FPodejrzenie, etykiety, _setWydruki.BlankietWysylajDoDrukarki, _setWydruki.BlankietNazwaDrukarki);
                }
            }
        }

        /// <summary>
        /// Drukuje pojedyncze etykiety listów zwykłych
        /// </summary>
        /// <param name="daneListowZwyklych">Dane listów zwykłych</param>
        /// <param name="guidListowZwyklych">Guidy listów, które wydrukować</param>
        /// <param name="dataNadania">Ta data zostanie wprowadzona w miejsce daty przekazanej w identyfikatorze (przyjąć sposób czytania "ta data powinnaby pojawić się na pojedynczej etykiecie")</param>
        public void DrukujPojedynczeEtykietyListuZwyklego(List<RekordListuPoczty> daneListowZwyklych, List<string> guidListowZwyklych, DateTime dataNadania, string daneNadawcy, string daneUmowy)
        {
            // Each GUID is looked up among the records by NumerGuid, and the first record with
            // that GUID is printed.
            foreach (var numer in guidListowZwyklych)
            {
                var pozycja = daneListowZwyklych.FirstOrDefault(x => x.NumerGuid == numer);

                this.DrukujPojedynczeEtykietyListuZwyklego(pozycja, dataNadania, daneNadawcy, daneUmowy);
            }
        }

        /// <summary>
        /// Drukuje pojedyncze etykiety listów zwykłych
        /// </summary>
        /// <param name="listZwykly">List, który wydrukować</param>
        /// <param name="dataNadania">Ta data zostanie wprowadzona w miejsce daty przekazanej w identyfikatorze (przyjąć sposób czytania "ta data powinnaby pojawić się na pojedynczej etykiecie")</param>
        public void DrukujPojedynczeEtykietyListuZwyklego(RekordListuPoczty listZwykly, DateTime dataNadania, string daneNadawcy, string daneUmowy)
        {
            // Builds the XtraReport-based label from the record, sender text, contract text and
            // dispatch date. It is then printed with the regular-letter printer settings, named by
            // the record's GUID.
            ListZwyklyEtykieta xtraReport = new ListZwyklyEtykieta(listZwykly, daneNadawcy, daneUmowy, dataNadania);
            DrukujEtykieteWlasna(xtraReport, _setWydruki.ListZwyklyWysylajNaDrukarke, _setWydruki.ListZwyklyNazwaDrukarki, listZwykly.NumerGuid);
        }

        /// <summary>
        /// Przugotowuje do druku lub zwraca zapisywany (przez serwis) do bazy danych plik etykiety
        /// </summary>
        public ZwroconaEtykieta PrzygotujEtykietyListuZwyklego(RekordListuPoczty listZwykly, DateTime dataNadania, string daneNadawcy, string daneUmowy)
        {            
            // Builds the same label as the single-print method, but exports it to a PDF in the
            // application's main folder. It returns the file's bytes instead of printing.
            ListZwyklyEtykieta etykieta = new ListZwyklyEtykieta(listZwykly, daneNadawcy, daneUmowy, dataNadania);
            var folder = Serializacja.GetKatalogAplikacji(MiejsceZapisu.Glowny);
            // The file name combines the GUID as 32 hex digits with the current time, following
            // the pattern poczta_list_zwykly_{guid}_{time}.pdf. new Guid throws when NumerGuid is
            // null or not a valid GUID.
            string plikDocelowy = Path.Combine(folder, string.Format("poczta_list_zwykly_{0}_{1:yyyyMMddhhmmss}.pdf", new Guid(listZwykly.NumerGuid).ToString("N"), DateTime.Now));
            etykieta.ExportToPdf(plikDocelowy);
            // The bytes are read back from the exported file. IdentyfikatorPaczki is set to the
            // record's GUID, which is how DrukujListyZeZbioru later matches labels to records.
            ZwroconaEtykieta zEtyk = new ZwroconaEtykieta()
            {
                Zawartosc = System.IO.File.ReadAllBytes(plikDocelowy),
                IdentyfikatorPaczki = listZwykly.NumerGuid,
                Rodzaj = RodzajPlikuEtykiety.Pdf
            };

            return zEtyk;
        }

        /// <summary>
        /// Drukuje zbiorczo etykiety dla wybranych listów zwykłych
        /// </summary>
        /// <param name="dataNadania">Wszystkie listy w tym zbiorze zostaną przygotowane pod jednym identyfikatorem, a identyfikator zawiera datę nadania. Data nadania jest uzależniona od numeru guid pierwszej pozycji z tablicy</param>
        /// <param name="daneListowZwyklych">Listy do wydruku</param>
        public void DrukujZbiorczoEtykietyListuZwyklego(List<RekordListuPoczty> daneListowZwyklych, DateTime dataNadania, string daneNadawcy, string daneUmowy)
        {
            // Null and empty input are rejected before any report is built.
            if (daneListowZwyklych == null) throw new ArgumentNullException(nameof(daneListowZwyklych));
            if (!daneListowZwyklych.Any())
                throw new ArgumentException("Musisz podać przynajmniej jeden list do wydruku", nameof(daneListowZwyklych));

            // The first record supplies the base report and the GUID used both for the file name
            // and as the identifier passed to printing.
            var pozycjaPierwsza = daneListowZwyklych.FirstOrDefault();

            ListZwyklyEtykieta report = new ListZwyklyEtykieta(pozycjaPierwsza, daneNadawcy, daneUmowy, dataNadania);
            // CreateDocument builds the pages now, so the other records' pages can be appended to
            // this report's page collection.
            report.CreateDocument();

            foreach (var poz in daneListowZwyklych)
            {
                // Records whose ID equals the first record's ID are skipped, so the first label is
                // not added twice. Any other record with that same ID is skipped as well.
                if (poz.ID != pozycjaPierwsza.ID)
                {
                    ListZwyklyEtykieta tmpReport = new ListZwyklyEtykieta(poz, daneNadawcy, daneUmowy, dataNadania);
                    tmpReport.CreateDocument();

                    report.Pages.AddRange(tmpReport.Pages);
                }
            }

            // The merged pages go out as a single PDF print job with the regular-letter printer
            // settings.
            DrukujEtykieteWlasna(report, _setWydruki.ListZwyklyWysylajNaDrukarke, _setWydruki.ListZwyklyNazwaDrukarki, pozycjaPierwsza.NumerGuid);
        }

        /// <summary>
        /// Exports the report to a PDF in the application's main folder, named from the list GUID
        /// and the current time. The file is then handed to Drukowanie.WydrukujPlik with the
        /// printer choice and the admin preferences for saving copies and the print program.
        /// </summary>
        private void DrukujEtykieteWlasna(DevExpress.XtraReports.UI.XtraReport etykieta, bool wysylajNaDrukarke, string nazwaDrukarki, string guidListu)
        {
            var folder = Serializacja.GetKatalogAplikacji(MiejsceZapisu.Glowny);
            string plikDocelowy = Path.Combine(folder, string.Format("poczta_list_zwykly_{0}_{1:yyyyMMddhhmmss}.pdf", new Guid(guidListu).ToString("N"), DateTime.Now));
            etykieta.ExportToPdf(plikDocelowy);
            Drukowanie.WydrukujPlik(plikDocelowy, wysylajNaDrukarke, nazwaDrukarki, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, guidListu, AdminPrefs.Instance.ProgramDoWydruku);
        }

        /// <summary>
        /// Prints labels from files already in hand, taking for each GUID the first file whose
        /// IdentyfikatorPaczki equals it. Missing files do not stop the rest; they are listed one
        /// per line in one KomunikatException thrown after all found labels were sent.
        /// </summary>
        private void DrukujListyZeZbioru(List<string> listaGuid, List<ZwroconaEtykieta> etykiety, bool wyslijDoDrukarki, string nazwaDrukarki)
        {
            StringBuilder wyjatki = new StringBuilder();
            foreach (string guid in listaGuid)
            {
                var etykieta = etykiety.Where(e => e.IdentyfikatorPaczki == guid).FirstOrDefault();
                if (etykieta != null)
                {
                    Drukowanie.WydrukujEtykietePdf(etykieta.Zawartosc, etykieta.NumerPaczki, wyslijDoDrukarki, nazwaDrukarki, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                }
                else
                {
                    wyjatki.AppendLine("Brak etykiety dla przesyłki: " + guid);
                }
            }

            if (wyjatki.Length > 0)
            {
                throw new KomunikatException(wyjatki.ToString());
            }
        }

        /// <summary>
        /// Drukuje etykiety dla wybranych listów
        /// </summary>
        /// <param name="listaGuid">Lista z identyfikatorami listów</param>
        /// <param name="wyslijDoDrukarki">Ustawienie określające czy ma być wysłany wydruk do drukarki, czy należy do zapisać do pliku</param>
        /// <param name="nazwaDrukarki">Nazwa drukarki, której drukować</param>
        /// <param name="idBufora">Id zbioru, w  którym znajdują się listy</param>
        private void DrukujListyZBufora(List<string> listaGuid, bool wyslijDoDrukarki, string nazwaDrukarki, int idBufora, bool idBuforaUstawione)
        {
            // Downloads labels for every GUID in one request and prints each returned file named
            // by its parcel number. On failure PrzekazBlad throws, so nothing is printed.
            StanOdpowiedziPobraniaPlikow stan = _client.PobierzEtykietyZBufora(listaGuid);

            if (stan.Status == StatusPobraniaEtykiety.Pobrano)
            {
                foreach (ZwroconaEtykieta pdfFile in stan.Pliki)
                {
                    Drukowanie.WydrukujEtykietePdf(pdfFile.Zawartosc, pdfFile.NumerPaczki, wyslijDoDrukarki, nazwaDrukarki, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                }
            }
            else
            {
                PrzekazBlad(stan.Bledy, "Nie udało się pobrać etykiet");
            }
        }

        /// <summary>
        /// Uses the same matching as DrukujListyZeZbioru; missing entries are reported as missing
        /// cash-on-delivery forms.
        /// </summary>
        private void DrukujBlankietyPobraniaZeZbioru(List<string> listaGuid, List<ZwroconaEtykieta> etykiety, bool wyslijDoDrukarki, string nazwaDrukarki)
        {
            StringBuilder wyjatki = new StringBuilder();
            foreach (string guid in listaGuid)
            {
                var etykieta = etykiety.Where(e => e.IdentyfikatorPaczki == guid).FirstOrDefault();
                if (etykieta != null)
                {
                    Drukowanie.WydrukujEtykietePdf(etykieta.Zawartosc, etykieta.NumerPaczki, wyslijDoDrukarki, nazwaDrukarki, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                }
                else
                {
                    wyjatki.AppendLine("Brak blankietu dla przesyłki: " + guid);
                }
            }
            if (wyjatki.Length > 0)
            {
                throw new KomunikatException(wyjatki.ToString());
            }
        }

        /// <summary>
        /// Drukuje blankiety pobrania dla wybranych listów
        /// </summary>
        /// <param name="listaGuid">Lista z identyfikatorami listów</param>
        /// <param name="wyslijDoDrukarki">Ustawienie określające czy ma być wysłany wydruk do drukarki, czy należy do zapisać do pliku</param>
        /// <param name="nazwaDrukarki">Nazwa drukarki, której drukować</param>
        /// <param name="idBufora">Id zbioru, w  którym znajdują się listy</param>
        private void DrukujBlankietyPobraniaZBufora(List<string> listaGuid, bool wyslijDoDrukarki, string nazwaDrukarki, int idBufora, bool idBuforaUstawione)
        {
            // Downloads cash-on-delivery forms for every GUID in one request and prints each file
            // named by its parcel number. On failure PrzekazBlad throws.
            StanOdpowiedziPobraniaPlikow stan = _client.PobierzBlankietyPobraniaZBufora(listaGuid);
            if (stan.Status == StatusPobraniaEtykiety.Pobrano)
            {
                foreach (ZwroconaEtykieta pdfFile in stan.Pliki)
                {
                    Drukowanie.WydrukujEtykietePdf(pdfFile.Zawartosc, pdfFile.NumerPaczki, wyslijDoDrukarki, nazwaDrukarki, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                }
            }
            else
            {
                PrzekazBlad(stan.Bledy, "Nie udało się pobrać blankietów");
            }
        }



        /// <summary>
        /// Drukuje etykiety dla wybranych listów
        /// </summary>
        /// <param name="listaGuid">Lista z identyfikatorami listów</param>
        /// <param name="wyslijDoDrukarki">Ustawienie określające czy ma być wysłany wydruk do drukarki, czy należy do zapisać do pliku</param>
        /// <param name="nazwaDrukarki">Nazwa drukarki, której drukować</param>
        public void DrukujListyZbiorczoZBufora(List<string> listaGuid, bool wyslijDoDrukarki, string nazwaDrukarki)
        {
            // Uses the collective label download. Each returned file is named poczta_zbiorcze_
            // plus its parcel identifier and a trailing underscore.
            StanOdpowiedziPobraniaPlikow stan = _client.PobierzEtykietyZBuforaZbiorczo(listaGuid);
            if (stan.Status == StatusPobraniaEtykiety.Pobrano)
            {
                foreach (ZwroconaEtykieta pdfFile in stan.Pliki)
                {
                    Drukowanie.WydrukujEtykietePdf(pdfFile.Zawartosc, "poczta_zbiorcze_" + pdfFile.IdentyfikatorPaczki + "_", wyslijDoDrukarki, nazwaDrukarki, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                }
            }
            else
            {
                PrzekazBlad(stan.Bledy, "Nie udało się pobrać etykiet");
            }
        }

        /// <summary>
        /// Otwiera etykietę w domyślnej przeglądarce pliku PDF
        /// </summary>
        /// <param name="zeZbioruGuid">Guid listu, do którego etykieta się odnosi</param>
        /// <param name="idBufora">Id zbioru, w którym znajduje się list</param>
        public void PobierzIOtworzEtykiete(string zeZbioruGuid, int idBufora)
        {
            // Sends one GUID through the buffer download with printer output off and no printer
            // name. What happens to the file then is decided by Drukowanie and the admin
            // preferences.
            List<string> guidLIstuLista = new List<string>();
            guidLIstuLista.Add(zeZbioruGuid);

            DrukujListyZBufora(guidLIstuLista, false, string.Empty, idBufora, true);
        }
        #endregion

        #region karty

        /// <summary>
        /// Pobiera dane kont istniejących w e-nadawcy
        /// </summary>
        public List<KartaType> GetKarty()
        {
            // Returns the client's list of cards for this account.
            return _client.PobierzKarty();
        }

        /// <summary>
        /// Ustawia wybraną kartę jako aktywną
        /// </summary>
        public void SetAktywnaKarte(int idKarty)
        {
            // The client changes the active card.
            _client.SetAktywnaKarte(idKarty);
        }

        #endregion

        public int PrzeslijZbiorIwd(int idUrzeduNadania, string xml)
        {
            // Forwards the office id and XML text to the client and returns its integer result.
            return _client.PrzeslijZbiorIwd(idUrzeduNadania, xml);
        }

        public List<PlacowkaOdbioruPrzesylkiPoczty> GetPlacowkiPocztowe()
        {
            // Returns the client's list of pickup offices unchanged.
            return this._client.GetPlacowkiPocztowe();
        }

        public void AktualizujUstawieniaWydruku(UstawieniaWydrukuPoczty setWydruki)
        {
            // Later print calls use the new settings, because every print path reads _setWydruki
            // when it runs. The constructor's fallback to saved settings does not apply here, so a
            // null argument is stored as null.
            _setWydruki = setWydruki;
        }
    }
}
