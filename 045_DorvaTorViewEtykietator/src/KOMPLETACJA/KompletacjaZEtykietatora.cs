/*
 * Loads one record from the configured source and opens the modal completion window for it.
 * Kompletuj resolves the source from the source configuration and fetches the record rows by
 * object id. It reads parameters through the configured mappings, converts the goods read into
 * positions, and wraps the parameters as the document being completed. These go to a
 * KompletacjaViewModel together with fixed action codes, the history services and the logged-in
 * user. The window is shown as a dialog owned by the application's main window, so the call blocks
 * until it closes. Preparing a consignment from this window is switched off.
 */
using System;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator;
using DorvaTor.Model.Etykietator.KOMPLETACJA;
using DorvaTor.Model.Etykietator.POBIERANIE;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.Etykietator.ZRODLA;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.View.KOMPLETACJA;
using DorvaTor.View.UPRAWNIENIA.INTERFEJSY;
using System.Windows;

namespace DorvaTor.View.Etykietator.KOMPLETACJA
{
    public class KompletacjaZEtykietatora
    {
        private readonly KonfiguracjaZrodla _konfZrodla;
        private readonly IHistoriaOgolna _historiaOgolna;
        private readonly IHistoriaStanyHistoryczne _historiaStany;
        private readonly IMessageBoxService _messageBox;
        private readonly IWindowService _windowService;
        private readonly IKontrolaUprawnieniaUzytkownikaView _kontrolaUprawnienia;

        public KompletacjaZEtykietatora(
            IHistoriaOgolna historiaOgolna,
            IMessageBoxService messageBox,
            IWindowService windowService,
            IKontrolaUprawnieniaUzytkownikaView kontrolaUprawnienia,
            KonfiguracjaZrodla konfZrodla,
            IHistoriaStanyHistoryczne historiaStany
            )
        {
            _historiaOgolna = historiaOgolna;
            _messageBox = messageBox;
            _windowService = windowService;
            _kontrolaUprawnienia = kontrolaUprawnienia;
            _konfZrodla = konfZrodla;
            // Only the historical-states service is checked for null here; the other dependencies
            // are stored as given.
            _historiaStany = historiaStany ?? throw new ArgumentNullException(nameof(historiaStany));
        }

        public void Kompletuj(string idObiektu)
        {
            var zrodlo = IZrodloEtykietatoraFactory.GetZrodlo(_konfZrodla);
            var pobieranieRekordowService = new PobieranieRekordowService(_konfZrodla, zrodlo);
            // Each call creates a new source and fetch service, so no record data is kept between
            // calls.
            var tabelaRekordu = pobieranieRekordowService.PobierzRekordyPoId(idObiektu);

            var odczytaneParametry = new OdczytywanieParametrowService()
                .Odczytaj(tabelaRekordu, _konfZrodla.GetMapowania());

            var zrodloDokompletacji = new ZrodloKompeltacjiEtykietatora();
            var pozycje = KonwerterPozycji.Konwertuj(odczytaneParametry.Towary);
            var dokumentDoKompletacji = new KompletowanyObiektEtykietatora(odczytaneParametry);

            // Fixed code strings, one per completion action, passed to the view model.
            var ustawieniaAkcji = new UstawieniaKodowAkcjiKompletacji()
            {
                KodAnulowania = @"ANULUJ",
                KodDodawania = @"DODAJ",
                KodUsuwania = @"USUN",
                KodZakonczenia = @"ZAKONCZ",
                KodZmianyIlosci = @"ZMIENILOSC",
                KodPrzygotowaniaListu = @"LIST",
                KodPrzygotowaniaListuZEdycja = "EDYCJA"
            };

            var dosteponeDaneWidok = new WidocznoscDanychKompletowanegoDokumentu();

            // Many positional arguments here are plain null, true or false values. Their meaning
            // comes only from the order of the KompletacjaViewModel constructor's parameters, so
            // keep that order when changing the call.
            var okno = new KompletacjaView(new KompletacjaViewModel(
                zrodloDokompletacji, pozycje, _historiaOgolna, _historiaStany, dokumentDoKompletacji, ustawieniaAkcji
                , false, null, null, dosteponeDaneWidok, ParametryEtykietatora.Instance.GetUzytkownikaZalogowanego()
                , null, _messageBox, AkcjaPoZakonczeniuKompletacji.NieNieRob, _kontrolaUprawnienia, _windowService
                , null, true, true, true, false, string.Empty, new UstawieniaOknaOstrzezenia())
            {
                CzyMozliwePrzygotowanieListu = false
            });

            // Needs a running WPF application with a main window; setting the owner ties the
            // dialog to that window.
            okno.Owner = Application.Current.MainWindow;

            okno.ShowDialog();
        }
    }
}
