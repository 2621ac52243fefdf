/*
 * Looks up a Subiekt GT document by the full number given in the call parameters and, when exactly
 * one match is found, exports it. All the services and the view model are built only in that case.
 * They are built from the shared history object and share one window and one message-box service.
 * The view model's Eksportuj call then runs the export, using the method and edit-window flag from
 * the call parameters. If no document or more than one document matches, a KomunikatException
 * containing the requested number is thrown.
 */
using DorvaTor.Model.BIBLIOTEKA;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.POWIADOMIENIA;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using DorvaTor.View.COMMON.OKNA;
using DorvaTor.View.PRZEWOZNIK;
using System.Linq;
using System;
using DorvaTor.View.UPRAWNIENIA;
using DorvaTor.COMMON;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.Model.Baza;

namespace DorvaTor.SUBIEKT_GT
{
    static class SubiektGtOperacje
    {
        public static void PrzygotujListZCmd(ParametryWywolaniaAplikacji parametryWywolania, Historia historia)
        {
            var baza = new BazaDanychPP(historia.Baza.ConnectionString);
            var subiekt = new SubiektGTService(KonfiguracjaBazySubiektGT.Odczytaj());
            // Uses the countries already held by historia when that list is non-null and
            // non-empty; otherwise fetches them through PobierzKraje.
            var kraje = new Model.COMON.ListaKrajow(historia.Kraje?.Any() ?? false
                ? historia.Kraje : historia.PobierzKraje());

            var parametry = new ParametryWyszukiwaniaDokumentu
            {
                NumerPelnyDokumentu = parametryWywolania.NrObiektu,
            };

            // The search range runs from DateTime.MinValue to DateTime.MaxValue, so dates do not
            // filter the results and only the full document number narrows them.
            var faktury = subiekt.WyszukajDokumenty(parametry, DateTime.MinValue, DateTime.MaxValue, UstawieniaSubiektGT.Odczytaj(), kraje);

            if (faktury.Count == 1)
            {
                // This window and the message-box service built on it are passed to export,
                // permission control and the view model, so all their dialogs go through the same
                // window.
                IWindowService window = WindowServiceFactory.DlaFormularzaListu();
                var mesBoxSer = new MessageBoxService(window);

                IBazaUstawienPlikowych bazaUstawien = new UstawieniaZPliku(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia));
                var historiaBiblioteki = new HistoriaBiblioteki(historia);
                var biblioteka = new Biblioteka(historia.PobierzUstawienieAktualnegoProfilu<UstawieniaBiblioteki>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.Biblioteka), historiaBiblioteki);
                var zapisaniePliku = new ZapisywaniePliku();

                IPowiadomieniaService powiadomieniaService =
                    new PowiadomieniaService(historia,
                    new HistoriaPowiadomien(historia),
                    IHistoriaSlownikKrajowFactory.GetSlownikAktualizowany(historia),
                    historia,
                    zapisaniePliku, biblioteka,
                    Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia));

                var mapowanieOPakowan = MapowanieRodzajuOpakowaniaFactory.Get(historia, historia);

                var eksportServ = new EksportService(historia, WyszukiwarkaKontrahentowWZrodlachFactory.Get(historia),
                    null, window, mesBoxSer);

                var kontrolaUp = new KontrolaUprawnieniaUzytkownikaView(historia, window, mesBoxSer, AdminPrefs.Instance.ZalogowanyUzytkownik);

                // The method configuration is read from the file named by
                // KonfiguracjaMetod.NAZWA_PLIKU in the application settings directory.
                var konfigProcesow = bazaUstawien.ZPliku<DorvaTor.Model.COMON.KonfiguracjaMetod>(KonfiguracjaMetod.NAZWA_PLIKU);

                var dokumentySubiektGTViewModel = new DokumentySubiektGTViewModel(historia, FiltryAplikacji.Odczytaj(),
                konfigProcesow, kraje, window, mesBoxSer, bazaUstawien, powiadomieniaService,
                eksportServ, baza, kontrolaUp, mapowanieOPakowan);

                // Exports the single match, passing the method and the edit-window flag from the
                // call parameters.
                dokumentySubiektGTViewModel.Eksportuj(parametryWywolania.Metoda, faktury.First(), parametryWywolania.WywolajOknoEdycji, false);
            }

            else if (faktury.Count > 1)
            {
                // Several documents share this number, so the export stops instead of picking one
                // of them.
                throw new KomunikatException("Znaleziono wiecej niz 1 dokument o numerze: " + parametryWywolania.NrObiektu);
            }

            else if (faktury.Count == 0)
            {
                // A count can never be negative, so this branch handles the only remaining case,
                // where nothing was found.
                throw new KomunikatException("Nie znaleziono żadnego dokumentu o numerze " + parametryWywolania.NrObiektu);
            }
        }
    }
}
