/*
 * Runs a kompletacja session for one Subiekt GT document or for a combined set of documents, then
 * records the result on the documents. Positions are fetched or supplied, optionally broken into
 * components, filtered by product kind and converted into IPozycjaDoKompletacji items. These are
 * shown in a modal KompletacjaView driven by a KompletacjaViewModel, which reports whether the
 * session finished, the end data and the next action. When the session finished,
 * SprawdzWsawStanKompeltacji writes a summary string into the document remarks or into a custom
 * field. The single-document path can also lock the document through Sfera while the window is
 * open, and releases that lock on both success and failure.
 */
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.SUBIEKT_GT.MODEL.POZYCJE;
using DorvaTor.View.KOMPLETACJA;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.Utils;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.MODEL.KOMPLETACJA;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY.KOMPLETACJA
{
    /// <summary>
    /// Holds the injected services and settings shared by both entry methods, so one instance can
    /// run several sessions in a row.
    /// </summary>
    public class KompletacjaSubiektGt
    {
        private UstawieniaKompletacjiSubiektGt _setKompletacja;
        private ISubiektGtPobieraniePozycji _subiektPozycje;
        private ISubiektGtPobieranieSkladnikow _subiektPobieranieSkladnikow;
        private ISubiektGtUzupelnianieKodow _subiektUzupelnianieKodow;
        /// <summary>
        /// Built once in the constructor from the settings and reused by every session, in both the
        /// single and the combined path.
        /// </summary>
        private IOknoPytaniaOliczbeJednostek _pytanieOIlosci;
        /// <summary>
        /// Reassigned on each KompletujDokument call. KompletujDokumenty uses a local variable
        /// instead, so this field keeps the value from the last single-document run.
        /// </summary>
        private IDrobnica _drobnica;
        private IZrodloDoKompletacji _zrodloDoKompletacji;
        private ISferauruchamianieNowejWTle _sfera;
        private ISferaGtZapisWPoluWlasnym _sferaZapisWPoluWlasnym;
        private IHistoriaOgolna _historiaOgolna;
        private ISubiektGtZapisywanieStanuKompletacji _subiektZapisStanu;
        private ISferaZapisWartosciDoPozycji _sferaZapisWPozycjach;
        private IMessageBoxService _messageService;
        private IWindowService _windowService;

        /// <summary>
        /// Only stores the dependencies. The one derived object is the quantity-question window,
        /// chosen by the factory from UstawieniaPytaniaOJednostki.
        /// </summary>
        public KompletacjaSubiektGt(UstawieniaKompletacjiSubiektGt setKompletacja,
            ISubiektGtPobieraniePozycji subiektPozycje,
            ISubiektGtPobieranieSkladnikow subiektPobieranieSkladnikow,
            ISubiektGtUzupelnianieKodow subiektUzupelnianieKodow,
            IZrodloDoKompletacji zrodloDoKompletacji,
            ISferauruchamianieNowejWTle sfera,
            ISferaGtZapisWPoluWlasnym sferaZapisWPoluWlasnym,
            IHistoriaOgolna historiaOgolna,
            ISubiektGtZapisywanieStanuKompletacji subiektZapisStanu,
            ISferaZapisWartosciDoPozycji sferaZapisWPozycjach,
            IMessageBoxService messageService,
            IWindowService windowService)
        {
            this._setKompletacja = setKompletacja;
            this._subiektPozycje = subiektPozycje;
            this._subiektPobieranieSkladnikow = subiektPobieranieSkladnikow;
            this._subiektUzupelnianieKodow = subiektUzupelnianieKodow;
            this._zrodloDoKompletacji = zrodloDoKompletacji;
            this._sfera = sfera;
            this._sferaZapisWPoluWlasnym = sferaZapisWPoluWlasnym;
            this._historiaOgolna = historiaOgolna;
            this._subiektZapisStanu = subiektZapisStanu;
            this._sferaZapisWPozycjach = sferaZapisWPozycjach;
            this._messageService = messageService;
            this._windowService = windowService;

            //ustawienie okna pytań o ilości
            this._pytanieOIlosci = IOknoPytaniaOliczbeJednostekFactory.Get(_setKompletacja.UstawieniaPytaniaOJednostki);
        }

        /// <summary>
        /// Reset to null at the start of KompletujDokument, so it stays null if that call throws.
        /// It is set from the view model's end data once the window closes. KompletujDokumenty
        /// never assigns it, so after a combined run it still holds the previous single-document
        /// result.
        /// </summary>
        public DaneKompletacji DaneWykonanejKompletacji { get; private set; }

        /// <summary>
        /// Order of steps: lock, fetch positions, decompose, load thumbnails, convert, check for an
        /// empty list, show the window, unlock, save state. Returns the action chosen in the
        /// window. Every exception is logged, the lock is released, and the exception is rethrown
        /// to the caller.
        /// </summary>
        public AkcjaPoZakonczeniuKompletacji KompletujDokument(DokumentSubiektGT dokument)
        {
            Loger.Instance.ZalogujInformacje("Uruchomiono kompletację dokumentu: " + dokument.NumerPelny);
            Benchmark benchmark = new Benchmark();

            DaneWykonanejKompletacji = null;

            // Created even when locking is off, so that the code after the dialog and the catch
            // block can both check CzyZablokowano.
            BlokerDokumentuSubiektaGt blokerDokumentuSubiektaGt = new BlokerDokumentuSubiektaGt(_sfera);

            // Locking needs both the global feature flag and the per-setting switch. If either is
            // off, the document is opened without a lock.
            if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtKompletacjaBlokowaniePrzezSfere && _setKompletacja.BlokujDokumentPrzezSfere)
            {
                blokerDokumentuSubiektaGt.BlokujDokument(dokument.ID, dokument.IdMagazynu);
            }

            try
            {
                //pobieramy pozycje dokumentu
                List<PozycjaDokumentuSubiektGt> pozycjeDokumentu = _subiektPozycje.PobierzPozycjeDokumentu(dokument.ID, dokument.CzyHandlowy);

                // Rozbij takes the list by ref and may replace it. The extra codes are filled in
                // afterwards, so they cover whatever list Rozbij leaves.
                if (_setKompletacja.DekompletujTowary)
                {
                    //dekompletujemy towary
                    KompletySubiektGt.Rozbij(_subiektPobieranieSkladnikow, ref pozycjeDokumentu, _setKompletacja.IgnorujDekompletacjeTowruBezSKladnikow);
                    _subiektUzupelnianieKodow.UzupelnijDodatkoweKody(pozycjeDokumentu);
                }

                //pobieramy miniatury jeżeli włączone
                List<ZdjecieTowaruSubiektGt> zdjeciaTowarow = new List<ZdjecieTowaruSubiektGt>();
                if (_setKompletacja.PobierajMiniaturki)
                {
                    // Distinct means each product is requested once, even when it appears on
                    // several lines, for example after decomposition.
                    List<int> idTowarow = pozycjeDokumentu.Select(x => x.IdTowaru).Distinct().ToList();
                    zdjeciaTowarow = _subiektPozycje.PobierzZdjeciaTowarow(idTowarow);
                }

                //konwertujemy na pozycje kompletacji
                List<IPozycjaDoKompletacji> pozycje = new List<IPozycjaDoKompletacji>();
                foreach (PozycjaDokumentuSubiektGt pozycja in pozycjeDokumentu)
                {
                    // The numeric kind id is cast to the enum. Positions whose kind is not in the
                    // configured set are dropped silently and never reach the window.
                    if (_setKompletacja.RodzajeTowarowDoKompletacji.Contains((RodzajTowaruSubiektGt)pozycja.IdRodzajuTowaru))
                    {
                        // A missing drobnica settings object or a missing extra-scan settings
                        // object becomes an empty list, so the converter never receives null.
                        List<string> cechyDrobnicowe = this._setKompletacja.UstawieniaDrobnicy?.CechyDrobnicowe ?? new List<string>();
                        List<string> cechyTowaruDoSkanowaniaWyzwalajaceProblem = this._setKompletacja.UstawieniaDodatkowychSkanow?.WyzwalajaceCechyTowaru ?? new List<string>();

                        PozycjaDoKompletacji pozycjaDoKompletacji = PozycjaDokumentuSubiektGtKonwerter.KonwertujNaPozycjeDoKompletacji(pozycja, cechyDrobnicowe, cechyTowaruDoSkanowaniaWyzwalajaceProblem);
                        // Takes the first photo returned for the product. A position with no
                        // matching photo, or any position when thumbnails are switched off, gets
                        // no Miniatura.
                        ZdjecieTowaruSubiektGt zdjeciaTowaru = zdjeciaTowarow.FirstOrDefault(x => x.IdTowaru == pozycja.IdTowaru);
                        if (zdjeciaTowaru != null)
                        {
                            pozycjaDoKompletacji.Miniatura = (ImageSource)ImageUtils.LoadImage(zdjeciaTowaru.Zdjecie);
                        }
                        pozycje.Add(pozycjaDoKompletacji);
                    }
                }

                // Reached when the document had no positions or all of them were filtered out by
                // kind. The exception passes through the catch block below, which unlocks the
                // document and rethrows, so the caller gets this message with its three steps.
                if (pozycje == null || !pozycje.Any())
                {
                    throw new KomunikatZOpisemException("Brak produktów do kompletacji", new List<string>() {
                        "1. Przejdż do SUBIEKT GT -> koło zębate -> PROGRAM -> KOMPLETACJA -> OGÓLNE",
                        "2. Sprawdź, czy nie są wyłączone (odznaczone) rodzaje towarów, które znajdują się na dokumencie",
                        "3. Spróbuj ponownie" });
                }

                //określamy sposób wyboru opakowań do drobnicy
                _drobnica = IDrobnicaFactory.Get(_setKompletacja.UstawieniaDrobnicy, dokument.NumerPelny, dokument.NumerOryginalu);

                //ustawienie dodatkowych wartości do kompletacji
                IDodatkoweWartosciPrzyKompletacji dodatkoweWartosciPrzyKompletacji = null;
                if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtKompletacjaDodatkoweSkany)
                {
                    // A missing settings object counts as disabled. In that case null stays in
                    // place and goes to the view model, just as it does when the feature flag is
                    // off.
                    if (this._setKompletacja.UstawieniaDodatkowychSkanow?.Wlacz ?? false)
                    {
                        dodatkoweWartosciPrzyKompletacji = new DodatkoweWartosciPrzyKompletacji(_windowService, new ZapisywanieDodatkowychWartosciPoKompletacji(dokument, _sferaZapisWPozycjach));
                    }
                }

                //okno kompletacji
                KompletacjaViewModel kompletacjaView = new KompletacjaViewModel(
                    _zrodloDoKompletacji,
                    pozycje,
                    _historiaOgolna,
                    dokument,
                    _setKompletacja.KodZakonczenia,
                    _setKompletacja.KodPrzygotowaniaListu,
                    _setKompletacja.KodPrzygotowaniaListuZEdycja,
                    _setKompletacja.KodAnulowania,
                    _setKompletacja.KodDodawania,
                    _setKompletacja.KodUsuwania,
                    _setKompletacja.AutomatycznieZamykajOkno,
                    _pytanieOIlosci,
                    _drobnica,
                    _setKompletacja.WidocznoscDanychDokumentu,
                    AdminPrefs.Instance.GetUzytkownikaZalogowanego(),
                    dodatkoweWartosciPrzyKompletacji,
                    _messageService,
                    _setKompletacja.DomyslnaAkcjaPoKompletacji);
                // ShowDialog blocks until the window closes, with the main window as owner.
                // Everything after this line reads the view model's final state.
                new KompletacjaView(kompletacjaView) { Owner = System.Windows.Application.Current.MainWindow }.ShowDialog();

                // The lock is released before the state is saved. Unlocking checks only the
                // feature flag and CzyZablokowano, not the settings switch; CzyZablokowano alone
                // tells whether a lock was taken.
                if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtKompletacjaBlokowaniePrzezSfere)
                {
                    if (blokerDokumentuSubiektaGt.CzyZablokowano)
                    {
                        blokerDokumentuSubiektaGt.OdblokujDokument();
                    }
                }

                //sprawdz i zapisz stan kompletacji
                if (kompletacjaView.CzyZakonczonoKompletacje)
                {
                    // Runs only for a finished session, so cancelled or abandoned sessions leave
                    // nothing on the document.
                    this.SprawdzWsawStanKompeltacji(dokument, kompletacjaView.DaneZakonczenia);
                }

                //ustawienie danych ukoncznia kompletacji
                DaneWykonanejKompletacji = kompletacjaView.DaneZakonczenia;

                Loger.Instance.ZalogujInformacje(string.Format("Zakończono kompletację dokumentu: {0} - akcja: {1}", dokument.NumerPelny, kompletacjaView.DalszaAkcja));
                Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());
                return kompletacjaView.DalszaAkcja;
            }
            catch (Exception ex)
            {
                // Logs and unlocks in the same way as the success path, records the timing, and
                // then uses a bare throw so the original stack trace reaches the caller.
                Loger.Instance.ZalogujBlad(ex);

                if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtKompletacjaBlokowaniePrzezSfere)
                {
                    if (blokerDokumentuSubiektaGt.CzyZablokowano)
                    {
                        blokerDokumentuSubiektaGt.OdblokujDokument();
                    }
                }

                Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());
                throw;
            }
        }

        /// <summary>
        /// Combined variant for a main document and its additional documents, whose positions the
        /// caller supplies. Compared with KompletujDokument, it has no lock, no thumbnails, no
        /// extra scans, no empty-list check, no try/catch and no start log. It also does not set
        /// DaneWykonanejKompletacji.
        /// </summary>
        public AkcjaPoZakonczeniuKompletacji KompletujDokumenty(DokumentZbiorczySubiektGt dokumentZbiorczy, List<PozycjaDokumentuSubiektGt> pozycjeDokumentow)
        {
            Benchmark benchmark = new Benchmark();

            // The parameter is not ref here. If Rozbij assigns a new list, only this method's
            // parameter sees it, and the caller's variable keeps its original reference.
            if (_setKompletacja.DekompletujTowary)
            {
                //dekompletujemy towary
                KompletySubiektGt.Rozbij(_subiektPobieranieSkladnikow, ref pozycjeDokumentow, _setKompletacja.IgnorujDekompletacjeTowruBezSKladnikow);
                _subiektUzupelnianieKodow.UzupelnijDodatkoweKody(pozycjeDokumentow);
            }

            //konwertujemy na pozycje kompletacji
            List<IPozycjaDoKompletacji> pozycje = new List<IPozycjaDoKompletacji>();
            foreach (PozycjaDokumentuSubiektGt pozycja in pozycjeDokumentow)
            {
                if (_setKompletacja.RodzajeTowarowDoKompletacji.Contains((RodzajTowaruSubiektGt)pozycja.IdRodzajuTowaru))
                {
                    List<string> cechyDrobnicowe = this._setKompletacja.UstawieniaDrobnicy?.CechyDrobnicowe ?? new List<string>();
                    // Left empty so that no product characteristic triggers extra scans. This fits
                    // the null passed for the extra values in the view model below.
                    List<string> cechyTowaruDoSkanowaniaWyzwalajaceProblem = new List<string>();

                    PozycjaDoKompletacji pozycjaDoKompletacji = PozycjaDokumentuSubiektGtKonwerter.KonwertujNaPozycjeDoKompletacji(pozycja, cechyDrobnicowe, cechyTowaruDoSkanowaniaWyzwalajaceProblem);
                    pozycje.Add(pozycjaDoKompletacji);
                }
            }

            //określamy sposób wyboru opakowań do drobnicy
            IDrobnica drobnica = IDrobnicaFactory.Get(_setKompletacja.UstawieniaDrobnicy, dokumentZbiorczy.GetNumerPms(), dokumentZbiorczy.Glowny.NumerOryginalu);

            //okno kompletacji
            KompletacjaViewModel kompletacjaView = new KompletacjaViewModel(
                _zrodloDoKompletacji,
                pozycje,
                _historiaOgolna,
                dokumentZbiorczy,
                _setKompletacja.KodZakonczenia,
                _setKompletacja.KodPrzygotowaniaListu,
                _setKompletacja.KodPrzygotowaniaListuZEdycja,
                _setKompletacja.KodAnulowania,
                _setKompletacja.KodDodawania,
                _setKompletacja.KodUsuwania,
                _setKompletacja.AutomatycznieZamykajOkno,
                _pytanieOIlosci,
                drobnica,
                _setKompletacja.WidocznoscDanychDokumentu,
                AdminPrefs.Instance.GetUzytkownikaZalogowanego(),
                null,
                _messageService,
                _setKompletacja.DomyslnaAkcjaPoKompletacji);

            // No Owner is set here, unlike the single-document window.
            KompletacjaView okno = new KompletacjaView(kompletacjaView);
            okno.ShowDialog();

            if (kompletacjaView.CzyZakonczonoKompletacje)
            {
                // The same end data is written first to the main document and then to each
                // additional one. A failure on one document shows its own message and does not
                // stop the rest.
                this.SprawdzWsawStanKompeltacji(dokumentZbiorczy.Glowny, kompletacjaView.DaneZakonczenia);

                foreach (DokumentSubiektGT dokumentSubiektGt in dokumentZbiorczy.Dodatkowe)
                {
                    this.SprawdzWsawStanKompeltacji(dokumentSubiektGt, kompletacjaView.DaneZakonczenia);
                }
            }

            Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());
            return kompletacjaView.DalszaAkcja;
        }

        /// <summary>
        /// Builds the summary string and writes it to one target: the remarks, or else a custom
        /// field. Write failures are reported to the user and never rethrown.
        /// </summary>
        private void SprawdzWsawStanKompeltacji(DokumentSubiektGT dokument, DaneKompletacji daneKompletacji)
        {
            Benchmark benchmark = new Benchmark();

            // Built outside the try block, so an exception here propagates to the caller and is
            // not shown in the error view below. The user name falls back to an empty string when
            // no user or user data is available.
            string wartoscDoWpisu = daneKompletacji.PrzygotujWartoscDoZapisu(
                _setKompletacja.ZapiszDateRozpoczecia,
                _setKompletacja.ZapiszCzas,
                _setKompletacja.ZapiszUzytkownika,
                AdminPrefs.Instance.ZalogowanyUzytkownik?.DaneUzytkownika?.GetImieINazwisko() ?? string.Empty,
                _setKompletacja.ZapiszStanowiskoPracy,
                AdminPrefs.Instance.GetNazwaStanowiskaPracy());

            try
            {
                // The remarks target wins when both targets are enabled, because of the else-if. A
                // null or whitespace summary writes nothing and shows no message.
                if (!string.IsNullOrWhiteSpace(wartoscDoWpisu) && _setKompletacja.ZapiszStanKompletacjiWUwagach)
                {
                    if (!this._subiektZapisStanu.ZapiszWartoscWUwagac("KOMP: " + wartoscDoWpisu, dokument.ID))
                    {
                        _messageService.Show("Nie udało się wstawić stanu kompletacji " + wartoscDoWpisu + " do dokumentu " + dokument.NumerPelny, "Zapis stanu kompletacji", MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }
                else if (!string.IsNullOrWhiteSpace(wartoscDoWpisu) && _setKompletacja.ZapiszStanKompletacjiWPoluWlasnym)
                {
                    // The first configured field for the document's type is used. When no field
                    // matches, nothing is saved and no message appears.
                    PoleWlasneSubiektGT poleSubiekta = _setKompletacja.PolaWlasneDoZapisuStanu.FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);

                    if (poleSubiekta != null)
                    {
                        // A value of 0 means failure. The two direct writes return an int that is
                        // tested only against 0. The Sfera write returns a bool, which is mapped
                        // to 1 on success, so a false result leaves 0 and shows the message.
                        int wynik = 0;
                        // Chooses between a plain update and an update-or-add. Both use the column
                        // and document type from the matched field, and the plain update marks the
                        // field as text.
                        if (!_setKompletacja.ZapiszStanKompletacjiWPoluWlasnymZeSfera)
                        {
                            if (!_setKompletacja.ZapiszStanKompletacjiWPoluWlasnymZDodaniem)
                            {
                                wynik = this._subiektZapisStanu.AktualizujPoleWlasne(poleSubiekta.NazwaKolumny, TypPolaWlasnegoSubiektGT.Tekstowe, poleSubiekta.TypDokumentu, dokument.ID, wartoscDoWpisu);
                            }
                            else
                            {
                                wynik = this._subiektZapisStanu.AktualizujLubDodajPoleWlasne(poleSubiekta.NazwaKolumny, poleSubiekta.TypDokumentu, dokument.ID, wartoscDoWpisu);
                            }
                        }
                        else if (this._sferaZapisWPoluWlasnym.ZapisTekstWPoluWlasnym(dokument.ID, dokument.IdMagazynu, wartoscDoWpisu, poleSubiekta))
                        {
                            wynik = 1;
                        }

                        if (wynik == 0)
                        {
                            _messageService.Show("Nie udało się zapisać stanu kompletacji " + wartoscDoWpisu + " w polu " + poleSubiekta.Nazwa + " dla dokumentu " + dokument.NumerPelny + ".", "Zapis numeru listu", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error view opens with Show rather than ShowDialog and the exception is
                // swallowed. Even so, KompletujDokument still returns the window's action after a
                // failed save.
                new BladZOpisemView(new KomunikatZOpisemException("Nie udało się zapisać stanu kompletacji dla dokumentu: " + dokument.NumerPelny + ": " + wartoscDoWpisu, string.Empty, new List<string>() {
                        "Dla zapisu w uwagach:",
                        "1. Sprawdź czy uwagi dokumentu nie są przepełnione.",
                        "Dla zapisu w polach własnych",
                        "1. Sprawdź czy pole własne nie jest przepełnione"
                    }, ex)).Show();
            }

            // Reached whether the save succeeded, failed with a message, or threw, because the
            // catch above does not rethrow.
            Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());
        }
    }
}
