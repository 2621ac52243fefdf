/*
 * Runs one picking session for a Subiekt Nexo document and stores its result. Kompletuj loads the
 * document positions and can decompose them, filter them by product kind and convert them to base
 * units. It then turns them into picking positions, optionally with thumbnails, and shows them in
 * a modal KompletacjaView. After the dialog closes, finished sessions are written back to the
 * document through SprawdzWsawStanKompeltacji, DaneWykonanejKompletacji takes the view model's
 * completion data, and the chosen follow-up action is returned. Errors in Kompletuj are logged and
 * rethrown, while errors while saving state are only shown to the user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.Model.SubiektNexo.TOWARY;
using DorvaTor.Model.SubiektNexo.ZAPISYWANIE;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.View.KOMPLETACJA;
using DorvaTor.SUBIEKT_NEXO.KONWERTERY;
using DorvaTor.SUBIEKT_NEXO.VIEW;
using DorvaTor.Model.UTILS;
using DorvaTor.Model.SubiektNexo.POZYCJE;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.SUBIEKT_NEXO.MODEL.ZDJECIA;

namespace DorvaTor.SUBIEKT_NEXO.MODEL
{
    /// <summary>
    /// One instance keeps the services given to the constructor and can run several sessions; each
    /// Kompletuj call that reaches the end of the dialog overwrites the stored result of the
    /// previous one.
    /// </summary>
    public class KompletacjaSubiektNexo
    {
        /// <summary>
        /// Null until a Kompletuj call gets past the dialog; then it holds the view model's
        /// DaneZakonczenia, assigned whether or not the session was marked finished.
        /// </summary>
        public DaneKompletacji DaneWykonanejKompletacji { get; private set; }
        SubiektNexoService _subiekt;
        UstawieniaKompletacjiSubiektNexo _setKompletacja;

        IMessageBoxService _messageService;
        IWindowService _windowService;
        IHistoriaOgolna _historia;
        IHistoriaStanyHistoryczne _historiaStany;
        DorvaTor.View.UPRAWNIENIA.INTERFEJSY.IKontrolaUprawnieniaUzytkownikaView _kontrolaUprawnienia;

        /// <summary>
        /// Konstruktor inicjalizujący ustawieniami kompletacji
        /// </summary>
        public KompletacjaSubiektNexo(SubiektNexoService subiekt, UstawieniaKompletacjiSubiektNexo setKompletacja, IMessageBoxService messageBox,
            IHistoriaOgolna historia, DorvaTor.View.UPRAWNIENIA.INTERFEJSY.IKontrolaUprawnieniaUzytkownikaView kontrolaUprawnienia,
            IWindowService windowService, IHistoriaStanyHistoryczne historiaStany)
        {
            this._subiekt = subiekt;
            this._setKompletacja = setKompletacja;
            this._messageService = messageBox;
            this._historia = historia;
            this._kontrolaUprawnienia = kontrolaUprawnienia;
            this._windowService = windowService;
            // Only historiaStany is checked for null here; the other dependencies are stored as
            // given, so a null one fails only where it is first used.
            this._historiaStany = historiaStany ?? throw new System.ArgumentNullException(nameof(historiaStany));
            DaneWykonanejKompletacji = null;
        }

        /// <summary>
        /// Metoda odpowiedzialna za kompletacjędokumentu
        /// </summary>
        public AkcjaPoZakonczeniuKompletacji Kompletuj(DokumentSubiektNexo dokument, DaneUzytkownika uzytkownikKompletujacy)
        {
            if (Loger.Instance.CzyInformacja) Loger.Instance.ZalogujInformacje("Uruchomiono kompletację dokumentu: " + dokument.NumerWewnetrznyPelny);

            // Started before any data is fetched, so the timing logged on success or failure
            // covers loading, the time the dialog is open and the saving of state.
            Benchmark benchmark = new Benchmark();
            try
            {
                //Pobranie pozycji z dokumentu
                List<PozycjaDokumentuSubiektNexo> pozycje = _subiekt.PobierzPozycjeDokumentu(dokument.ID);

                // Decomposition runs on the full list before kind filtering and gets the list by
                // ref, so it may replace the list instance; every later step works on whatever
                // list it leaves.
                if (_setKompletacja.DekompletujTowary)
                {
                    var dekompletacja = new DekompletacjaSubiektNexoService(_subiekt);
                    dekompletacja.Dekompletuj(ref pozycje);
                }


                // ---------------------Filtrowanie pozycji
                if (_setKompletacja.KompletujWybraneRodzaje)
                {
                    // Only positions whose IdRodzaju is among the configured kinds remain; with an
                    // empty configured list every position is dropped and the empty-result check
                    // below throws.
                    List<int> idRodzajowDoKompletacji = _setKompletacja.RodzajeTowarowDoKompletacji.Select(x => x.Id).ToList();
                    pozycje = pozycje.Where(x => idRodzajowDoKompletacji.Contains(x.IdRodzaju)).ToList();
                }
                // -------------------\\ Filtrowanie pozycji

                //-----------------Dane pomocnicze
                List<long> idAsortymentu = pozycje.Select(x => x.IdAsortymentu).Distinct().ToList();
                // Product ids come from the filtered positions only, so measures, converters,
                // barcodes and gallery are queried just for products that stay in the session.
                List<MiaraAsortymentuNexo> miaryAsortymentow = this._subiekt.PobierzMiaryAsortymentow(idAsortymentu, false);
                List<long> idMiar = miaryAsortymentow.Select(x => x.IdMiary).Distinct().ToList();
                //Pobranie informacji o przeliczniku dla konkretnego towaru
                List<PrzelicznikMiarySubiektNexo> przeliczniki = this._subiekt.PobierzPrzeliczniki(idMiar);
                //Pobranie kodów kreskowych z przelicznikami
                List<KodKreskowyPrzelicznikSubiektNexo> kodyZPrzelicznikami = this._subiekt.PobierzKodyZPrzelicznikiem(idAsortymentu);
                // Przeliczenie ilosci na jednostke podstawowa, oraz przeliczenie kodu kreskowego
                List<KodKreskowyPrzelicznikSubiektNexo> noweKody = KodKreskowyPrzelicznikSubiektNexoKonwerter.NaJednostkiPodstawowe(kodyZPrzelicznikami, miaryAsortymentow, przeliczniki);
                // Stays empty unless base-unit conversion is on, so in that case the view model
                // receives no package converters.
                List<PrzelicznikOpakowaniaZbiorczego> przelicznikiOpakowan = new List<PrzelicznikOpakowaniaZbiorczego>();
                //-------------------\\Dane pomocnicze
                //Przeliczenie na jednostki podstawowe w wydaniu
                if (_setKompletacja.PrzeliczNaJmPodstawowe)
                {
                    // Only product positions (IdAsortymentu not 0) whose unit differs from the
                    // base unit are rewritten: Ilosc takes IloscPodstawowa, Jm takes JmPodstawowa
                    // and IdMiary the base measure id; e.g. Ilosc 2 with IloscPodstawowa 24
                    // becomes 24 in the base unit.
                    foreach (var pozycja in pozycje)
                    {
                        //Jesli jest to towar
                        if (pozycja.IdAsortymentu != 0)
                        {
                            // Oraz jm sa rozne
                            if (pozycja.Jm != pozycja.JmPodstawowa)
                            {
                                pozycja.Ilosc = pozycja.IloscPodstawowa;
                                pozycja.Jm = pozycja.JmPodstawowa;
                                // A product with no base measure among the loaded measures aborts
                                // the whole run with an exception naming its id and symbol, which
                                // the outer catch logs and rethrows.
                                pozycja.IdMiary = (miaryAsortymentow.FirstOrDefault(x => x.IdTowaru == pozycja.IdAsortymentu && x.CzyJmPodstawowa) ??
                                    throw new Exception(string.Format("Nie znaleziono miary podstawowej dla asortymentu {0} {1}", pozycja.IdAsortymentu, pozycja.Symbol)))
                                    .IdMiary;
                            }
                        }
                    }

                    // Package converters are built from the barcodes already recalculated to base
                    // units, while the conversion to picking positions below receives the original
                    // kodyZPrzelicznikami.
                    przelicznikiOpakowan = KodKreskowyPrzelicznikSubiektNexoKonwerter.NaPrzelicznikOpakowan(noweKody);
                }
                //Konwersja pozycji dokumentu na pozycje kompletacji
                List<IPozycjaDoKompletacji> pozycjeDoKompletacji = KonwertujNaPozycjeKompletacji(pozycje, kodyZPrzelicznikami, _setKompletacja.PrzeliczNaJmPodstawowe);
                // An empty result ends the run before any window opens; the exception carries the
                // steps shown to the user for checking the configured product kinds.
                if (pozycjeDoKompletacji is null || !pozycjeDoKompletacji.Any()) throw new DorvaTor.ModelSTD.WYJATKI.KomunikatZOpisemException(
                "Brak produktów do kompletacji",
                new List<string>
                {
                    "1. Przejdż do SUBIEKT NEXO -> koło zębate -> PROGRAM -> KOMPLETACJA -> TOWARY",
                    "2. Sprawdź, czy na liście nie brakuje rodzajów towarów, które znajdują się na dokumencie",
                    "3. Spróbuj ponownie"
                });
                //Sprawdzenie, czy wymagane jest pobranie zdjęć
                if (this._setKompletacja.PokazujMiniaturki && AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoKompletacjaMiniaturki)
                {
                    // Loaded only when both the setting and the admin feature flag are on. A
                    // position is matched by comparing the media object id as text with its
                    // IdAsortymentu; the first gallery entry wins, and positions with no entry or
                    // no content keep no thumbnail.
                    List<MediaSubiektNexo> galeria = _subiekt.PobierzGalerieAsortymentow(idAsortymentu, true);

                    foreach (var pozycja in pozycjeDoKompletacji)
                    {
                        var zdjecie = galeria.FirstOrDefault(x => x.Dane.IdObiektu.ToString() == pozycja.IdAsortymentu);
                        if (zdjecie != null)
                        {
                            if (zdjecie.Zawartosc != null)
                            {
                                System.Windows.Media.Imaging.BitmapImage miniatura = Model.UTILS.ImageUtils.LoadImage(zdjecie.Zawartosc);
                                pozycja.Miniatura = miniatura;
                            }
                        }
                    }
                }

                // The factory picks the unit-count question window from the settings, and the view
                // model uses it during picking.
                IOknoPytaniaOliczbeJednostek okno = IOknoPytaniaOliczbeJednostekFactory.Get(this._setKompletacja.UstawieniaPytaniaOJednostki);

                // These feature flags are read once per run and passed to the view model, so a
                // change while the dialog is open does not reach it.
                bool editIlosc = AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoKompletacjaZmianaIlosci;
                bool kompletujWszystko = AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoKompletacjaWszystkiego;

                KompletacjaViewModel viewModel = new KompletacjaViewModel(
                    _subiekt,
                    pozycjeDoKompletacji,
                    _historia,
                    _historiaStany,
                    dokument,
                    _setKompletacja.GetKodyAkcji(),
                    _setKompletacja.AutomatycznieZamykajOkno,
                    okno,
                    null,
                    _setKompletacja.WidocznoscDanychDokumentu,
                    uzytkownikKompletujacy,
                    null,
                    _messageService,
                    _setKompletacja.DomyslnaAkcjaPoKompletacji,
                    _kontrolaUprawnienia,
                    _windowService,
                    przelicznikiOpakowan,
                    editIlosc,
                    kompletujWszystko,
                    AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoKompletacjaPrzerwanie,
                    false,
                    string.Empty,
                    new UstawieniaOknaOstrzezenia());

                // Owned by the application's main window; ShowDialog blocks until the user closes
                // it, and every result is read from the view model only after that.
                KompletacjaView widok = new KompletacjaView(viewModel)
                {
                    Owner = System.Windows.Application.Current.MainWindow
                };
                widok.ShowDialog();

                //Zapis stanu kompletacji po jej zakończeniu
                if (viewModel.CzyZakonczonoKompletacje)
                {
                    // State is saved only when CzyZakonczonoKompletacje is true; otherwise saving
                    // is skipped, but the completion data is still stored and the action returned.
                    SprawdzWsawStanKompeltacji(dokument, viewModel.DaneZakonczenia, uzytkownikKompletujacy);
                }

                DaneWykonanejKompletacji = viewModel.DaneZakonczenia;

                Loger.Instance.ZalogujInformacje(string.Format("Zakończono kompletację dokumentu: {0} - akcja: {1}", dokument.NumerWewnetrznyPelny, viewModel.DalszaAkcja));
                if (Loger.Instance.CzyWydajnoscMetody) Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());

                return viewModel.DalszaAkcja;
            }
            catch (Exception ex)
            {
                // The error is logged with timing and rethrown unchanged so the caller decides how
                // to show it; here the timing call is made without the CzyWydajnoscMetody check
                // used on success.
                Loger.Instance.ZalogujBlad(ex);
                Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());
                throw;
            }
        }

        /// <summary>
        /// Maps each position one to one and in order through the converter, passing the grouping
        /// settings, barcodes and base-unit flag; an empty input gives an empty list.
        /// </summary>
        private System.Collections.Generic.List<DorvaTor.Model.INTERFEJSY.IPozycjaDoKompletacji> KonwertujNaPozycjeKompletacji(System.Collections.Generic.List<DorvaTor.Model.SubiektNexo.POZYCJE.PozycjaDokumentuSubiektNexo> pozycje, System.Collections.Generic.List<DorvaTor.Model.SubiektNexo.TOWARY.KodKreskowyPrzelicznikSubiektNexo> kody, bool czyPrzeliczoneNaJmPodstawowe)
        {
            System.Collections.Generic.List<DorvaTor.Model.INTERFEJSY.IPozycjaDoKompletacji> pozycjeDoKompletacji = new System.Collections.Generic.List<DorvaTor.Model.INTERFEJSY.IPozycjaDoKompletacji>();
            foreach (DorvaTor.Model.SubiektNexo.POZYCJE.PozycjaDokumentuSubiektNexo x in pozycje)
            {
                DorvaTor.Model.INTERFEJSY.IPozycjaDoKompletacji c = DorvaTor.SUBIEKT_NEXO.KONWERTERY.PozycjaDokumentuSubiektNexoKonwerter.NaPozycjeKompletacji(x, _setKompletacja.GrupujWybraneRodzajeTowarow, _setKompletacja.RodzajeTowarowDoGrupowania, kody, czyPrzeliczoneNaJmPodstawowe);
                pozycjeDoKompletacji.Add(c);
            }
            return pozycjeDoKompletacji;
        }

        /// <summary>
        /// Formats the completion data once, writes it to at most one target, checked in the order
        /// notes, custom field, custom field 2, and then runs the two advanced writers
        /// independently of that choice.
        /// </summary>
        private void SprawdzWsawStanKompeltacji(DokumentSubiektNexo dokument, DaneKompletacji daneKompletacji, DaneUzytkownika uzytkownikKompletujacy)
        {
            Benchmark benchmark = new Benchmark();

            // The Zapisz flags decide which parts go into the text; a missing user gives an empty
            // name instead of an exception.
            string wartosc = daneKompletacji.PrzygotujWartoscDoZapisu(
                _setKompletacja.ZapiszDateRozpoczecia,
                _setKompletacja.ZapiszCzas,
                _setKompletacja.ZapiszUzytkownika,
                uzytkownikKompletujacy?.GetImieINazwisko() ?? string.Empty,
                _setKompletacja.ZapiszStanowiskoPracy,
                AdminPrefs.Instance.GetNazwaStanowiskaPracy());
            // Every failure inside is caught and shown in an error window, after which the method
            // returns normally, so Kompletuj still returns the user's action.
            try
            {

                //Zapis stanu kompletacji w uwagach
                if (!string.IsNullOrWhiteSpace(wartosc) && _setKompletacja.ZapiszStanKompletacjiWUwagach)
                {
                    // The value is stored with a KOMP: prefix; a false result is reported in a
                    // message box and does not throw.
                    if (!this._subiekt.ZapiszNrLpWUwagach(dokument.ID, dokument.NumerWewnetrznyPelny, @"KOMP: " + wartosc))
                    {
                        this._messageService.Show("Nie udało się wstawić stanu kompletacji " + wartosc + " do dokumentu " + dokument.NumerWewnetrznyPelny, "Zapis stanu kompletacji", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Stop);
                    }
                }
                // Zapis stanu kompletacji w polach własnych
                else if (!string.IsNullOrWhiteSpace(wartosc) && _setKompletacja.ZapiszStanKompletacjiWPoluWlasnym)
                {
                    // Takes the first configured field that applies to the document symbol; when
                    // none applies nothing is written and no message appears.
                    PoleWlasneSubiektNexo pole = WyborPolaWlasnego.PierwszeDlaDokumentu(this._setKompletacja.PolaWlasneDoZapisuStanu, dokument.Symbol);
                    if (pole != null)
                    {

                        // A return value of 0 is treated as a failed write and reported to the
                        // user.
                        if (_subiekt.ZapiszWPoluWlasnym(pole, dokument.ID, dokument.Symbol, wartosc) == 0)
                        {
                            this._messageService.Show("Nie udało się zapisać stanu kompletacji " + wartosc + " w polu " + pole.NazwaKolumny + " dla dokumentu " + dokument.NumerWewnetrznyPelny + ".", "Zapis numeru listu", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                        }
                    }
                }
                // Zapis stanu kompletacji w polach własnych
                else if (!string.IsNullOrWhiteSpace(wartosc) && _setKompletacja.ZapiszStanKompletacjiWPoluWlasnym2)
                {
                    // Reached only when neither notes nor the first custom-field kind is enabled;
                    // field choice and failure handling work as in the branch above.
                    PoleWlasne2Nexo pole = WyborPolaWlasnego2.PierwszeDlaDokumentu(this._setKompletacja.PolaWlasne2DoZapisuStanu, dokument.Symbol);
                    if (pole != null)
                    {

                        if (_subiekt.ZapiszOgolnyWPoluWlasnym2(pole, dokument.ID, dokument.Symbol, wartosc) == 0)
                        {
                            this._messageService.Show("Nie udało się zapisać stanu kompletacji " + wartosc + " w polu " + pole.NazwaKolumny + " dla dokumentu " + dokument.NumerWewnetrznyPelny + ".", "Zapis numeru listu", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                        }
                    }
                }

                //Zaawansowany zapis w polach
                if (this._setKompletacja.ZaawansowanyzapisWPolach is not null
                    && this._setKompletacja.ZaawansowanyzapisWPolach.Zapisuj
                    && AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoZaawansowanyZapisWPolach)
                {
                    // Runs only when this setting exists, is enabled and the admin feature flag is
                    // on; errors the service collects are joined one per line into one message
                    // instead of stopping the method.
                    var zapisywanyObiekt = new StanKompletacjiDoZapisu(daneKompletacji, uzytkownikKompletujacy);
                    var zapisz = new ZapisywaneInformacjeService(this._setKompletacja.ZaawansowanyzapisWPolach, this._subiekt);
                    zapisz.Zapisz(dokument.ID, dokument.NumerWewnetrznyPelny, dokument.Symbol, zapisywanyObiekt);
                    if (zapisz.CzyBylyBledy)
                    {
                        string bledy = Laczenie.ZlaczStringi(zapisz.Bledy, System.Environment.NewLine);
                        _messageService.Show("Podczas zapisywania do pól własnych wystąpiły błędy:" + System.Environment.NewLine + bledy, "Błędy", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    }
                }
                if (this._setKompletacja.ZaawansowanyzapisWPolach2 is not null
                    && this._setKompletacja.ZaawansowanyzapisWPolach2.Zapisuj
                    && AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoZaawansowanyZapisWPolach)
                {
                    // The second field set follows the same flow under the same admin flag, so
                    // both advanced writers can run in one call.
                    var zapisywanyObiekt = new StanKompletacjiDoZapisu(daneKompletacji, uzytkownikKompletujacy);
                    var zapisz = new ZapisywaneInformacjeService2(this._setKompletacja.ZaawansowanyzapisWPolach2, this._subiekt);
                    zapisz.Zapisz(dokument.ID, dokument.NumerWewnetrznyPelny, dokument.Symbol, zapisywanyObiekt);
                    if (zapisz.CzyBylyBledy)
                    {
                        string bledy = Laczenie.ZlaczStringi(zapisz.Bledy, System.Environment.NewLine);
                        _messageService.Show("Podczas zapisywania do pól własnych wystąpiły błędy:" + System.Environment.NewLine + bledy, "Błędy", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    }
                }

            }
            catch (Exception ex)
            {
                // The error window names the document and value, lists checks for notes and custom
                // fields, and has the caught exception attached.
                new BladZOpisemView(new KomunikatZOpisemException("Nie udało się zapisać stanu kompletacji dla dokumentu: " + dokument.NumerWewnetrznyPelny + ": " + wartosc, string.Empty, new List<string>
                {
                    "Dla zapisu w uwagach:",
                    "1. Sprawdź czy uwagi dokumentu nie są przepełnione.",
                    "Dla zapisu w polach własnych",
                    "1. Sprawdź czy pole własne nie jest przepełnione",
                    "2. Sprawdź czy wybrane jest prawidłowe pole w konfiguracji"
                }, ex)).Show();
            }

            // Reached on both the normal path and after a handled error, so the timing is logged
            // for either case when enabled.
            if (Loger.Instance.CzyWydajnoscMetody) Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());
        }
    }
}
