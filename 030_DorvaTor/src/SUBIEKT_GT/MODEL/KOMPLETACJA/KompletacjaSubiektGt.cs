/*
 * Runs a picking session for one document or for a merged group of documents, then records the
 * outcome on those documents. The source lines are loaded and reshaped step by step: converted to
 * warehouse units, kits split into components, filtered by goods type, converted to picking items,
 * then enriched with thumbnails, locations and bulk-package converters. These steps are switched
 * by both the settings object and AdminPrefs feature switches. KompletujDokument may lock the
 * document for the length of the modal picking window and unlocks it on both the success and
 * exception paths. After the window closes, the view model's completion flag selects the finished
 * or the interrupted write-back path. That path writes to remarks, a custom field or a flag, and
 * the write helpers catch, log and display their own errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY.KOMPLETACJA;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.SUBIEKT_GT.MODEL.KOMPLETACJA;
using DorvaTor.SUBIEKT_GT.MODEL.POZYCJE;
using DorvaTor.SUBIEKT_GT.MODEL.TOWAR;
using DorvaTor.SUBIEKT_GT.MODEL.ZDJECIA;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using DorvaTor.View.KOMPLETACJA;
using DorvaTor.View.UPRAWNIENIA.INTERFEJSY;
using Application = System.Windows.Application;
using MessageBox = System.Windows.MessageBox;

namespace DorvaTor.SUBIEKT_GT.MODEL.KOMPLETACJA
{
    /// <summary>
    /// Holds only injected services and settings between calls; each public method builds a fresh
    /// view model and window per run.
    /// </summary>
    public class KompletacjaSubiektGt
    {
        /// <summary>
        /// Read by every step below; nearly every optional behaviour checks a setting here, often
        /// together with an AdminPrefs feature switch.
        /// </summary>
        private readonly UstawieniaKompletacjiSubiektGt _setKompletacja;
        private readonly ISubiektGtPobieraniePozycji _subiektPozycje;
        private readonly ISubiektGtPobieranieSkladnikow _subiektPobieranieSkladnikow;
        private readonly ISubiektGtUzupelnianieKodow _subiektUzupelnianieKodow;
        private readonly IOknoPytaniaOliczbeJednostek _pytanieOIlosci;
        /// <summary>
        /// Not readonly: KompletujDokument replaces it on every call, while KompletujDokumenty uses
        /// a local instead and leaves it untouched.
        /// </summary>
        private IDrobnica _drobnica;
        private readonly IZrodloDoKompletacji _zrodloDoKompletacji;
        private readonly ISferauruchamianieNowejWTle _sfera;
        private readonly ISferaGtZapisWPoluWlasnym _sferaZapisWPoluWlasnym;
        private readonly ISferaGtZmianaFlagi _sferaGtZmianaFlagi;
        private readonly IHistoriaOgolna _historiaOgolna;
        private readonly IHistoriaStanyHistoryczne _historiaStany;
        private readonly ISubiektGtZapisywanieStanuKompletacji _subiektZapisStanu;
        private readonly ISferaZapisWartosciDoPozycji _sferaZapisWPozycjach;
        private readonly IMessageBoxService _messageService;
        private readonly IWindowService _windowService;
        private readonly IKontrolaUprawnieniaUzytkownikaView _kontrolaUprawnienia;

        /// <summary>
        /// Only historiaStany is null-checked; setKompletacja is dereferenced right away to build
        /// the quantity prompt, so a null settings object throws here.
        /// </summary>
        public KompletacjaSubiektGt(UstawieniaKompletacjiSubiektGt setKompletacja,
            ISubiektGtPobieraniePozycji subiektPozycje, ISubiektGtPobieranieSkladnikow subiektPobieranieSkladnikow,
             ISubiektGtUzupelnianieKodow subiektUzupelnianieKodow,
            IZrodloDoKompletacji zrodloDoKompletacji, ISferauruchamianieNowejWTle sfera, ISferaGtZapisWPoluWlasnym sferaZapisWPoluWlasnym, IHistoriaOgolna historiaOgolna,
            ISubiektGtZapisywanieStanuKompletacji subiektZapisStanu, ISferaZapisWartosciDoPozycji sferaZapisWPozycjach,
            IMessageBoxService messageService,
            IWindowService windowService,
            IKontrolaUprawnieniaUzytkownikaView kontrolaUprawnienia,
            ISferaGtZmianaFlagi sferaGtZmianaFlagi,
            IHistoriaStanyHistoryczne historiaStany)
        {
            _setKompletacja = setKompletacja;
            _subiektPozycje = subiektPozycje;
            _subiektPobieranieSkladnikow = subiektPobieranieSkladnikow;
            _subiektUzupelnianieKodow = subiektUzupelnianieKodow;
            _zrodloDoKompletacji = zrodloDoKompletacji;
            _sfera = sfera;
            _sferaZapisWPoluWlasnym = sferaZapisWPoluWlasnym;
            _historiaOgolna = historiaOgolna;
            _subiektZapisStanu = subiektZapisStanu;
            _sferaZapisWPozycjach = sferaZapisWPozycjach;
            _messageService = messageService;
            _windowService = windowService;
            _kontrolaUprawnienia = kontrolaUprawnienia;
            _sferaGtZmianaFlagi = sferaGtZmianaFlagi;
            _historiaStany = historiaStany ?? throw new ArgumentNullException(nameof(historiaStany));
            _pytanieOIlosci = IOknoPytaniaOliczbeJednostekFactory.Get(_setKompletacja.UstawieniaPytaniaOJednostki);
        }

        /// <summary>
        /// Reset to null at the start of KompletujDokument and assigned only after the post-picking
        /// steps ran, so it stays null when that run throws; KompletujDokumenty never assigns it.
        /// </summary>
        public DaneKompletacji DaneWykonanejKompletacji { get; private set; }

        /// <summary>
        /// Returns the action chosen in the picking window; any exception is logged and rethrown
        /// after the document lock is released.
        /// </summary>
        public AkcjaPoZakonczeniuKompletacji KompletujDokument(DokumentSubiektGT dokument)
        {
            Loger.Instance.ZalogujInformacje($"Uruchomiono kompletację dokumentu: {dokument.NumerPelny}");
            var b = new DorvaTor.ModelSTD.COMON.Benchmark();
            // Clearing first keeps a caller from reading the previous run's data if this run
            // throws before reaching the assignment below.
            DaneWykonanejKompletacji = null;
            // Created unconditionally so the unlock checks further down can always test
            // CzyZablokowano, even when no lock was taken.
            var blokadaDokumentu = new BlokerDokumentuSubiektaGt(_sfera);
            if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtKompletacjaBlokowaniePrzezSfere)
            {
                // The lock is taken only for a ZK order that is not yet fulfilled, with the
                // feature switch and the BlokujDokumentPrzezSfere setting both on.
                if (dokument.TypDokumentu == TypDokumentuSubiektGT.ZK && dokument.CzyZamowienieNieZrealizowane() &&
                    _setKompletacja.BlokujDokumentPrzezSfere)
                {
                    blokadaDokumentu.BlokujDokument(dokument.ID, dokument.IdMagazynu);
                }
            }

            // Everything from here to the return sits in the try so a failure after locking still
            // reaches the unlock in the catch block.
            try
            {
                var pozycje = _subiektPozycje.PobierzPozycjeDokumentu(dokument.ID, dokument.CzyHandlowy);
                // Both the setting and the feature switch must be on; converting before Rozbij
                // means the kit split works on already converted quantities.
                if (_setKompletacja.PrzeliczNaJednostkiMagazynowe && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtKompletacjaWJednostkachMagazynowych)
                {
                    foreach (var pozycja in pozycje)
                        pozycja.PrzeliczNaJednostkiMagazynowe();
                }

                if (_setKompletacja.DekompletujTowary)
                {
                    // Rozbij takes the list by ref and may replace it; codes are filled in
                    // afterwards so the component lines it produced are covered too.
                    KompletySubiektGt.Rozbij(_subiektPobieranieSkladnikow, ref pozycje, _setKompletacja.IgnorujDekompletacjeTowruBezSKladnikow);
                    _subiektUzupelnianieKodow.UzupelnijDodatkoweKody(pozycje);
                }

                var zdjeciaTowarow = new List<ZdjecieTowaruSubiektGt>();
                if (_setKompletacja.PobierajMiniaturki)
                {
                    // Distinct ids mean each product's photo is requested once even when it
                    // appears on several lines.
                    var idTowarow = pozycje.Select(x => x.IdTowaru).Distinct().ToList();
                    zdjeciaTowarow = _subiektPozycje.PobierzZdjeciaTowarow(idTowarow);
                }

                var pozycjeDoKompletacji = new List<IPozycjaDoKompletacji>();
                foreach (var pozycja in pozycje)
                {
                    // Lines whose goods type is not among the selected types are dropped here and
                    // never reach the picking window.
                    if (_setKompletacja.RodzajeTowarowDoKompletacji.Contains((RodzajTowaruSubiektGt)pozycja.IdRodzajuTowaru))
                    {
                        // Missing drobnica or extra-scan settings become empty lists, so the
                        // converter never receives null.
                        var cechyDrobnicowe = _setKompletacja.UstawieniaDrobnicy?.CechyDrobnicowe ?? new List<string>();
                        var wyzwalajaceCechTowaru = _setKompletacja.UstawieniaDodatkowychSkanow?.WyzwalajaceCechyTowaru ?? new List<string>();
                        // With the feature switch off, Ean is used whatever PoleKoduSkanowania
                        // holds.
                        var poleKodu = AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtKompletacjaZmianaKoduSkanowania
                            ? _setKompletacja.PoleKoduSkanowania
                            : PoleKoduSkanowaniaSubiektGt.Ean;
                        var dokompletacji = PozycjaDokumentuSubiektGtKonwerter.KonwertujNaPozycjeDoKompletacji(pozycja, cechyDrobnicowe, wyzwalajaceCechTowaru, _setKompletacja.NieGrupujZOpisemPozycji, poleKodu);
                        // Takes the first photo whose product id matches; with no match, Miniatura
                        // is left as the converter set it.
                        var miniatura = zdjeciaTowarow.FirstOrDefault(x => x.Dane.IdTowaru == pozycja.IdTowaru);
                        if (miniatura != null)
                            dokompletacji.Miniatura = ImageUtils.LoadImage(miniatura.Zdjecie);
                        
                        pozycjeDoKompletacji.Add(dokompletacji);
                    }
                }

                // An empty result aborts the run with guidance steps for the user; the catch block
                // below logs it, releases the lock and rethrows.
                if (pozycjeDoKompletacji == null || !pozycjeDoKompletacji.Any())
                {
                    throw new KomunikatZOpisemException("Brak produktów do kompletacji",
                        new List<string>
                        {
                            "1. Przejdż do SUBIEKT GT -> koło zębate -> PROGRAM -> KOMPLETACJA -> OGÓLNE",
                            "2. Sprawdź, czy nie są wyłączone (odznaczone) rodzaje towarów, które znajdują się na dokumencie",
                            "3. Spróbuj ponownie"
                        });
                }


                // Built per document from its full number and original number and kept in the
                // field for this run.
                _drobnica = IDrobnicaFactory.Get(_setKompletacja.UstawieniaDrobnicy, dokument.NumerPelny, dokument.NumerOryginalu);
                
                // Stays null unless both the feature switch and Wlacz are on; the view model then
                // gets no extra-scan handler.
                IDodatkoweWartosciPrzyKompletacji dodatkoweWartosciDoPytan = null;
                if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtKompletacjaDodatkoweSkany)
                {
                    if (_setKompletacja.UstawieniaDodatkowychSkanow?.Wlacz ?? false)
                    {
                        dodatkoweWartosciDoPytan = new DodatkoweWartosciPrzyKompletacji(_windowService, new ZapisywanieDodatkowychWartosciPoKompletacji(dokument, _sferaZapisWPozycjach));
                    }
                }
                
                // Remains an empty list when bulk packages are disabled.
                var przeliczniki = new List<PrzelicznikOpakowaniaZbiorczego>();
                if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtKompletacjaOpakowaniaZbiorcze)
                {
                    if (_setKompletacja.KodyDodatkoweJakoOpakowaniaZbiorcze)
                    {
                        // Ids come from all loaded lines after Rozbij, not only the filtered
                        // picking items, so converters may include products of excluded goods
                        // types.
                        var idTowarow = pozycje.Select(x => x.IdTowaru).Distinct().ToList();
                        var towary = _subiektPozycje.PobierzTowary2(idTowarow);
                        var func = new WyznaczeniePrzelicznikowOpakowanSubiektGt();
                        przeliczniki = func.Wyznacz(_setKompletacja.KodyDodatkoweJakoOpakowaniaZbiorczeAtrybuty, _setKompletacja.KodyDodatkoweJakoOpakowaniaZbiorczeJednaWartosc,
                            _setKompletacja.KodyDodatkoweJakoOpakowaniaZbiorczeWieleWartosci, towary);
                       
                    }
                }

                if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtKompletacjaLokalizacja)
                {
                    if (_setKompletacja.PokazLokalizacje)
                    {
                        // Works on the filtered picking items and sets their Lokalizacja in place.
                        UzupelnijLokalizacjeWPozycjach(pozycjeDoKompletacji, _setKompletacja.AtrybutyLokalizacji);
                    }
                }

                var zmianaIlosci = AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtKompletacjaZmianaIlosci;
                var wszystkiego = AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtKompletacjaWszystkiego;
                // The view model takes ownership of the whole picking state; its
                // CzyZakonczonoKompletacje, DaneZakonczenia, ZgrupowanePozycjeDoKompeltacji and
                // DalszaAkcja are read once the window closes.
                var viewModel = new KompletacjaViewModel(_zrodloDoKompletacji, pozycjeDoKompletacji,  _historiaOgolna, _historiaStany, dokument,
                    _setKompletacja.GetKodyAKcji(), _setKompletacja.AutomatycznieZamykajOkno, 
                    _pytanieOIlosci, _drobnica, _setKompletacja.WidocznoscDanychDokumentu,
                    AdminPrefs.Instance.GetUzytkownikaZalogowanego(), dodatkoweWartosciDoPytan, _messageService, _setKompletacja.DomyslnaAkcjaPoKompletacji, 
                    _kontrolaUprawnienia, _windowService, przeliczniki, zmianaIlosci, wszystkiego, AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtKompletacjaPrzerwanie, _setKompletacja.AutomatycznyZapisStanu, string.Empty, new UstawieniaOknaOstrzezenia());
                // Owned by the main window and shown modally, so the code below runs only after
                // the user closes it.
                var window = new KompletacjaView(viewModel)
                {
                    Owner = Application.Current.MainWindow
                };
                window.ShowDialog();

                // The lock is released before any write-back below, so the remarks, custom field
                // and flag writes run on an unlocked document.
                if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtKompletacjaBlokowaniePrzezSfere)
                {
                    if (blokadaDokumentu.CzyZablokowano)
                        blokadaDokumentu.OdblokujDokument();
                }

                // A run counts as finished only when the view model says so; every other close,
                // including an interruption, takes the shortage path.
                if (viewModel.CzyZakonczonoKompletacje)
                {
                    WykonajKrokiPoCalkowitejKompletacji(dokument, viewModel.DaneZakonczenia);
                }
                else
                {
                    // The grouped items still carry their remaining quantities, which ListujBraki
                    // turns into the shortage list.
                    WykonajKrokiPoPrzerwanejjKompletacji(dokument, viewModel.DaneZakonczenia, viewModel.ZgrupowanePozycjeDoKompeltacji.ToList());
                }
                // Assigned after the write-back helpers; those catch their own errors, but an
                // exception from PrzygotujWartoscDoZapisu would skip this line.
                DaneWykonanejKompletacji = viewModel.DaneZakonczenia;
                Loger.Instance.ZalogujInformacje($"Zakończono kompletację dokumentu: {dokument.NumerPelny} - akcja: {viewModel.DalszaAkcja}");
                Loger.Instance.ZalogujWydajnoscMetody(b.Stop());
                return viewModel.DalszaAkcja;
            }
            catch (Exception e)
            {
                // Logs, releases any lock, records timing and rethrows with the original stack, so
                // the caller still sees the failure.
                Loger.Instance.ZalogujBlad(e);
                if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtKompletacjaBlokowaniePrzezSfere)
                {
                    if (blokadaDokumentu.CzyZablokowano)
                        blokadaDokumentu.OdblokujDokument();
                }
                Loger.Instance.ZalogujWydajnoscMetody(b.Stop());
                throw;
            }
        }

        /// <summary>
        /// Looks up products for the picking items and writes each one's location text, built from
        /// the chosen attributes, into Lokalizacja.
        /// </summary>
        private void UzupelnijLokalizacjeWPozycjach(List<IPozycjaDoKompletacji> pozycje,
            List<AtrybutSubiektGtBase> atrybutyTowaru)
        {
            // Null and empty ids are skipped before parsing; Convert.ToInt32 throws on a
            // non-numeric id such as "A1", and from KompletujDokument that failure lands in its
            // catch block.
            var idTowarow = pozycje.Where(x => x.IdAsortymentu != null).Select(x => x.IdAsortymentu).Distinct().Where(x=>!string.IsNullOrEmpty(x)).Select(x=>Convert.ToInt32(x)).ToList();
            var towary = _subiektPozycje.PobierzTowary2(idTowarow);
            var atrybutService = new AtrybutySubiektGtService();
            foreach (var pozycja in pozycje)
            {

                if (!string.IsNullOrEmpty(pozycja.IdAsortymentu))
                {
                    // E.g. IdAsortymentu "15" parses to 15 and is matched against IdTowaru 15 in
                    // the loaded product list.
                    var idTowaru = Convert.ToInt32(pozycja.IdAsortymentu);
                    var towar = towary.FirstOrDefault(x => x.IdTowaru == idTowaru);
                    // Items whose product was not returned keep their existing Lokalizacja.
                    if (towar != null)
                    {
                        pozycja.Lokalizacja = atrybutService.GetTekstTowaru(towar, atrybutyTowaru);
                    }
                }
            }
        }

        /// <summary>
        /// Same pipeline for a merged document group, with these differences: no locking,
        /// thumbnails, locations or extra scans, no try/catch and no owner window, and only a
        /// finished run triggers write-back.
        /// </summary>
        public AkcjaPoZakonczeniuKompletacji KompletujDokumenty(DokumentZbiorczySubiektGt dokumentZbiorczy, List<PozycjaDokumentuSubiektGt> pozycjeDokumentow)
        {
            var b = new DorvaTor.ModelSTD.COMON.Benchmark();
            if (_setKompletacja.PrzeliczNaJednostkiMagazynowe && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtKompletacjaWJednostkachMagazynowych)
            {
                foreach (var pozycja in pozycjeDokumentow)
                    pozycja.PrzeliczNaJednostkiMagazynowe();
            }
            if (_setKompletacja.DekompletujTowary)
            {
                // The ref rebinds only this method's parameter; the caller's own variable is not
                // reassigned.
                KompletySubiektGt.Rozbij(_subiektPobieranieSkladnikow, ref pozycjeDokumentow, _setKompletacja.IgnorujDekompletacjeTowruBezSKladnikow);
                _subiektUzupelnianieKodow.UzupelnijDodatkoweKody(pozycjeDokumentow);
            }
            
            var pozycjeDoKompletacji = new List<IPozycjaDoKompletacji>();
            foreach (var pozycja in pozycjeDokumentow)
            {
                if (_setKompletacja.RodzajeTowarowDoKompletacji.Contains((RodzajTowaruSubiektGt)pozycja.IdRodzajuTowaru))
                {
                    var cechyDrobnicowe = _setKompletacja.UstawieniaDrobnicy?.CechyDrobnicowe ?? new List<string>();
                    // Extra-scan trigger features are always empty for merged documents.
                    var wyzwalajaceCechTowaru = new List<string>();
                    var poleKodu = AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtKompletacjaZmianaKoduSkanowania ? _setKompletacja.PoleKoduSkanowania : PoleKoduSkanowaniaSubiektGt.Ean;
                    var dokompletacji = PozycjaDokumentuSubiektGtKonwerter.KonwertujNaPozycjeDoKompletacji(pozycja, cechyDrobnicowe, wyzwalajaceCechTowaru, _setKompletacja.NieGrupujZOpisemPozycji, poleKodu);
                    pozycjeDoKompletacji.Add(dokompletacji);
                }
            }

            // Uses the group's GetNumerPms number and the main document's original number.
            var drobnica = IDrobnicaFactory.Get(_setKompletacja.UstawieniaDrobnicy, dokumentZbiorczy.GetNumerPms(), dokumentZbiorczy.Glowny.NumerOryginalu);
            var przeliczniki = new List<PrzelicznikOpakowaniaZbiorczego>();
            if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtKompletacjaOpakowaniaZbiorcze)
            {
                if (_setKompletacja.KodyDodatkoweJakoOpakowaniaZbiorcze)
                {
                    var idTowarow = pozycjeDokumentow.Select(x => x.IdTowaru).Distinct().ToList();
                    var towary = _subiektPozycje.PobierzTowary2(idTowarow);
                    var func = new WyznaczeniePrzelicznikowOpakowanSubiektGt();
                    przeliczniki = func.Wyznacz(_setKompletacja.KodyDodatkoweJakoOpakowaniaZbiorczeAtrybuty, _setKompletacja.KodyDodatkoweJakoOpakowaniaZbiorczeJednaWartosc,
                        _setKompletacja.KodyDodatkoweJakoOpakowaniaZbiorczeWieleWartosci, towary);
                }
            }


            var zmianaIlosci = AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtKompletacjaZmianaIlosci;
            var wszystkiego = AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtKompletacjaWszystkiego;
            var viewModel = new KompletacjaViewModel(_zrodloDoKompletacji, pozycjeDoKompletacji, _historiaOgolna, _historiaStany,
                dokumentZbiorczy,
                _setKompletacja.GetKodyAKcji(), _setKompletacja.AutomatycznieZamykajOkno, 
                _pytanieOIlosci, drobnica, _setKompletacja.WidocznoscDanychDokumentu,
                AdminPrefs.Instance.GetUzytkownikaZalogowanego(), null, _messageService,
                _setKompletacja.DomyslnaAkcjaPoKompletacji, _kontrolaUprawnienia,_windowService, przeliczniki, zmianaIlosci, wszystkiego, AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtKompletacjaPrzerwanie, _setKompletacja.AutomatycznyZapisStanu, string.Empty, new UstawieniaOknaOstrzezenia());
            // No Owner is set here, unlike the single-document window.
            var window = new KompletacjaView(viewModel);
            window.ShowDialog();
            // The same completion data is written to the main document and then to each additional
            // document; an interrupted run writes nothing to any of them.
            if (viewModel.CzyZakonczonoKompletacje)
            {
                WykonajKrokiPoCalkowitejKompletacji(dokumentZbiorczy.Glowny, viewModel.DaneZakonczenia);
                foreach (var dokument in dokumentZbiorczy.Dodatkowe)
                {
                    WykonajKrokiPoCalkowitejKompletacji(dokument, viewModel.DaneZakonczenia);
                }
            }
            Loger.Instance.ZalogujWydajnoscMetody(b.Stop());
            return viewModel.DalszaAkcja;
        }


        /// <summary>
        /// Builds one status text from the completion data, using the settings for start date,
        /// time, user and workstation, then writes it to every target enabled in the settings.
        /// </summary>
        private void WykonajKrokiPoCalkowitejKompletacji(DokumentSubiektGT dokument, DaneKompletacji daneKompletacji)
        {
            var b = new DorvaTor.ModelSTD.COMON.Benchmark();
            // Runs outside the try, so an exception here propagates to the caller instead of being
            // shown; the user name falls back to empty when nobody is logged in.
            var wartoscDoZapisania = daneKompletacji.PrzygotujWartoscDoZapisu(
                _setKompletacja.ZapiszDateRozpoczecia, _setKompletacja.ZapiszCzas, _setKompletacja.ZapiszUzytkownika,
                AdminPrefs.Instance.ZalogowanyUzytkownik?.DaneUzytkownika?.GetImieINazwisko() ?? string.Empty, _setKompletacja.ZapiszStanowiskoPracy,
                AdminPrefs.Instance.GetNazwaStanowiskaPracy());

            try
            {
                
                    // A blank status skips both the remarks and the custom field.
                    if (!string.IsNullOrWhiteSpace(wartoscDoZapisania) && _setKompletacja.ZapiszStanKompletacjiWUwagach)
                    {
                        ZapiszStanWUwagach(dokument, wartoscDoZapisania);
                    }

                    if (!string.IsNullOrWhiteSpace(wartoscDoZapisania) && _setKompletacja.ZapiszStanKompletacjiWPoluWlasnym)
                        ZapiszStanWPoluWlasnym(dokument, wartoscDoZapisania);

                    // The flag step runs even when the status is blank, passing it as the flag
                    // comment.
                    if (_setKompletacja.ZmienFlagePoPoprawnym)
                    {
                        // Only the first flag entry configured for this document type is used;
                        // with none, no flag changes.
                        var flaga = _setKompletacja.ZmienFlagePoPoprawnymFlagi.FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);
                        if (flaga != null)
                            ZapiszStanWFladze(dokument, flaga.Tekst, wartoscDoZapisania);
                    }
                    


                
            }
            catch (Exception e)
            {
                // The write helpers catch their own errors, so this mainly catches failures in the
                // steps around them, such as the flag lookup; any later steps are then skipped.
                WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException($"Nie udało się zapisać stanu kompletacji dla dokumentu: {dokument.NumerPelny}: {wartoscDoZapisania}",string.Empty ,new List<string> { "Dla zapisu w uwagach:", "1. Sprawdź czy uwagi dokumentu nie są przepełnione.", "Dla zapisu w polach własnych", "1. Sprawdź czy pole własne nie jest przepełnione" }, e));
            }
            
                
            Loger.Instance.ZalogujWydajnoscMetody(b.Stop());
        }

        /// <summary>
        /// Interrupted-run path: builds the status from the Blad* settings, optionally appends
        /// shortages, then optionally sets a flag and writes remarks. Both of those last steps also
        /// require the SubiektGtKompletacjaZmianaFlagi feature switch.
        /// </summary>
        private void WykonajKrokiPoPrzerwanejjKompletacji(DokumentSubiektGT dokument, DaneKompletacji daneKompletacji, List<IZgrupowanaPozycjaKompletacji> grupyPozycji)
        {
            var b = new DorvaTor.ModelSTD.COMON.Benchmark();
            try
            {
                // Inside the try, unlike the finished path, so a failure building the status is
                // logged and shown rather than propagated.
                var wartoscDoZapisania = daneKompletacji.PrzygotujWartoscDoZapisu(
                    _setKompletacja.BladZapiszDateRozpoczecia, _setKompletacja.BladZapiszCzas, _setKompletacja.BladZapiszUzytkownika,
                    AdminPrefs.Instance.ZalogowanyUzytkownik?.DaneUzytkownika?.GetImieINazwisko() ?? string.Empty, _setKompletacja.BladZapiszStanowiskoPracy,
                    AdminPrefs.Instance.GetNazwaStanowiskaPracy());

                if (_setKompletacja.BladZapiszBraki)
                {
                    var listaBrakow = ListujBraki(grupyPozycji);
                    if (!string.IsNullOrWhiteSpace(listaBrakow))
                    {
                        // E.g. a status "X" with shortages "[2xA][1xB]" becomes "X" followed by a
                        // newline and "[2xA][1xB]"; a blank shortage list adds nothing.
                        wartoscDoZapisania += Environment.NewLine + listaBrakow;
                    }
                }

                if (_setKompletacja.ZmienFlagePoBlednym && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtKompletacjaZmianaFlagi)
                {
                    var flaga = _setKompletacja.ZmienFlagePoBlednymFlagi.FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);
                    if (flaga != null)
                    {
                        // The user can edit the proposed comment; the flag changes only when the
                        // window reports it was saved, and cancelling leaves the flag unchanged.
                        var viewModel = new OknoZapytaniaOWartoscViewModel($"Proponowany komentarz do flagi '{flaga.Tekst}'", wartoscDoZapisania, string.Empty) { AkceptujEnter = true, };
                        _windowService.ShowWindow(viewModel, $"Flaga {flaga.Tekst}");
                        if (viewModel.CzyZapisany)
                        {
                            // The edited text replaces the status, so the remarks step below
                            // starts from what the user accepted for the flag.
                            wartoscDoZapisania = viewModel.Wartosc;
                            _sferaGtZmianaFlagi.ZmienFlage(dokument.ID, dokument.IdMagazynu, flaga.Tekst, wartoscDoZapisania);
                        }
                    }
                }

                if (_setKompletacja.WstawDoUwagPoBlednym && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtKompletacjaZmianaFlagi)
                {
                    var wartoscDoUwag = wartoscDoZapisania;
                    // With the prompt enabled, cancelling skips the remarks write; without it, the
                    // status is written directly.
                    if (_setKompletacja.WstawDoUwagPoBlednymOkienko)
                    {
                        var viewModel = new OknoZapytaniaOWartoscViewModel("Proponowany tekst do uwag", wartoscDoUwag, string.Empty) { AkceptujEnter = true, };
                        _windowService.ShowWindow(viewModel, "Tekst do uwag");
                        if (viewModel.CzyZapisany)
                        {
                            wartoscDoUwag = viewModel.Wartosc;
                            ZapiszStanWUwagach(dokument, wartoscDoUwag);
                        }
                    }
                    else
                    {
                        ZapiszStanWUwagach(dokument, wartoscDoUwag);
                    }
                }

            }
            catch (Exception e)
            {
                // Any failure here is logged and shown but not rethrown, so KompletujDokument
                // still returns the chosen action.
                Loger.Instance.ZalogujBlad(e);
                WyswietlenieBleduService.Wyswietl(e);
            }

            // Timing is logged here only when CzyWydajnoscMetody is on, unlike the other methods,
            // which log it unconditionally.
            if (Loger.Instance.CzyWydajnoscMetody)
                Loger.Instance.ZalogujWydajnoscMetody(b.Stop());
        }

        /// <summary>
        /// Builds a shortage summary from the remaining quantities, one bracketed entry per symbol
        /// with no separators; null or empty input gives an empty string.
        /// </summary>
        private string ListujBraki(List<IZgrupowanaPozycjaKompletacji> grupyPozycji)
        {
            if (grupyPozycji == null || !grupyPozycji.Any())
                return string.Empty;
            // Groups sharing a Symbol are merged, e.g. two groups "A" with 2 and 1 remaining give
            // one entry built from 3.
            var grupy = grupyPozycji.GroupBy(x => x.Symbol);
            var braki = string.Empty;
            foreach (var grupa in grupy)
            {
                // Groups with nothing remaining are still listed, with the value
                // PrzygotujWartoscBezer produces for zero.
                var ilosc = StringUtilsStd.PrzygotujWartoscBezer(grupa.Sum(x => x.IloscPozostalaTowarow));
                braki += $"[{ilosc}x{grupa.Key}]";
            }

            return braki;
        }

        /// <summary>
        /// Prefixes the status and hands it to the state writer; a false result shows an error box,
        /// and exceptions are logged and shown, never rethrown.
        /// </summary>
        private void ZapiszStanWUwagach(DokumentSubiektGT dokument, string wartoscDoZapisania)
        {
            try
            {
                wartoscDoZapisania = $"KOMP: {wartoscDoZapisania}";
                // Uses the Uwaga value held by the in-memory document; if the existing remark is
                // non-blank, the new text starts on a new line.
                if (!string.IsNullOrWhiteSpace(dokument.Uwaga))
                    wartoscDoZapisania = Environment.NewLine + wartoscDoZapisania;
                var ok = _subiektZapisStanu.ZapiszWartoscWUwagac(wartoscDoZapisania, dokument.ID);
                if (!ok)
                {
                    _messageService.Show($"Nie udało się wstawić stanu kompletacji {wartoscDoZapisania} do dokumentu {dokument.NumerPelny}",
                        "Zapis stanu kompletacji", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException($"Przy próbie zapisu stanu kompletacji do uwag dokumentu {dokument.NumerPelny} wystąpiły błędy: {e.Message}{Environment.NewLine}{wartoscDoZapisania}", e));
            }
        }

        /// <summary>
        /// Uses the first custom field configured for this document type; with none, nothing is
        /// written and the user is not told.
        /// </summary>
        private void ZapiszStanWPoluWlasnym(DokumentSubiektGT dokument, string wartoscDoZapisania)
        {
            try
            {
                var poleDocelowe = _setKompletacja.PolaWlasneDoZapisuStanu.FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);
                if (poleDocelowe != null)
                {
                    // Counts the updated records; any path that leaves it at 0 ends in the
                    // information box below.
                    int ile = 0;
                    // Three write paths: a plain update, an update-or-add, or the sfera writer,
                    // chosen by the two ZapiszStanKompletacjiWPoluWlasnym* settings.
                    if (!_setKompletacja.ZapiszStanKompletacjiWPoluWlasnymZeSfera)
                    {
                        if (!_setKompletacja.ZapiszStanKompletacjiWPoluWlasnymZDodaniem)
                        {
                            ile = _subiektZapisStanu.AktualizujPoleWlasne(poleDocelowe.NazwaKolumny,
                                TypPolaWlasnegoSubiektGT.Tekstowe, poleDocelowe.TypDokumentu, dokument.ID, wartoscDoZapisania);
                        }
                        else
                        {
                            ile = _subiektZapisStanu.AktualizujLubDodajPoleWlasne(poleDocelowe.NazwaKolumny,
                                poleDocelowe.TypDokumentu, dokument.ID, wartoscDoZapisania);
                        }
                    }
                    else
                    {
                        var ok = _sferaZapisWPoluWlasnym.ZapisTekstWPoluWlasnym(dokument.ID,dokument.IdMagazynu,wartoscDoZapisania, poleDocelowe);
                        // The sfera writer reports only success or failure, which is mapped to 1
                        // or 0 for the common check below.
                        if (ok)
                            ile = 1;
                    }
                    if (ile == 0)
                    {
                        _messageService.Show(
                            $"Nie udało się zapisać stanu kompletacji {wartoscDoZapisania} w polu {poleDocelowe.Nazwa} dla dokumentu {dokument.NumerPelny}.", "Zapis numeru listu", MessageBoxButton.OK,
                            MessageBoxImage.Information);
                    }
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);

                WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException(
                    $"Przy próbie zapisu stanu kompletacji do pola własnego dokumentu {dokument.NumerPelny} wystąpiły błędy: {e.Message}{Environment.NewLine}{wartoscDoZapisania}", e));
            }
        }

        /// <summary>
        /// Changes the flag and uses the status text as its comment, which may be blank; exceptions
        /// are logged and shown, never rethrown.
        /// </summary>
        private void ZapiszStanWFladze(DokumentSubiektGT dokument, string flaga, string komentarz)
        {
            try
            {
                _sferaGtZmianaFlagi.ZmienFlage(dokument.ID, dokument.IdMagazynu, flaga, komentarz);
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException($"Przy próbie zmiany flagi dokumentu {dokument.NumerPelny} na '{flaga}' wystąpiły błędy: {e.Message}{Environment.NewLine}{komentarz}", e));
            }
        }


    }
}
