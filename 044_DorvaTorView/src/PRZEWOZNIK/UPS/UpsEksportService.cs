/*
 * Exports a shipment to UPS and handles the returned labels. A ListUps is built from the source
 * document, optionally edited in a form, and then run through a loop of local validation, the API
 * call and correction forms. The loop ends when UPS accepts the list or the user skips. On success
 * the list is added to history and its messages and label files are stored through the saver. Each
 * label is then saved and printed according to the print settings. Two further entry points fetch
 * or reprint labels for an existing list number and share the GIF rotate, crop, scale, save and
 * print path.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using DorvaTor.External.Ups;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.PRZEWOZNIK.UPS.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.UPS.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.UPS.VIEW;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WALIDACJE;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;

namespace DorvaTor.View.PRZEWOZNIK.UPS
{
    public class UpsEksportService
    {
        /// <summary>
        /// This is the account used to build the list. When no account was passed, it is a blank
        /// KontoUps.
        /// </summary>
        readonly KontoUps _konto;
        /// <summary>
        /// The API client is fixed at construction and used for saving lists, for the edit forms
        /// and for label retrieval.
        /// </summary>
        readonly IUpsApiService _client;
        readonly IZapisywanieDanychListu _zapisywarka;
        readonly List<MapowanieWalidacji> _walidacje;

        public UpsEksportService(KontoUps konto, IZapisywanieDanychListu zapisywarka, List<MapowanieWalidacji> walidacje, IUpsBazaTokenow bazaTokenow)
        {
            // A null validation list is rejected at once, before any client is built.
            _walidacje = walidacje ?? throw new ArgumentNullException(nameof(walidacje));
            if (konto != null)
            {
                _konto = konto;
                // With an account, the client comes from the REST factory, which also receives the
                // token store.
                _client = DorvaTor.External.UpsRest.UpsApiServiceFactory.Get(_konto, bazaTokenow);
                _zapisywarka = zapisywarka;
            }
            else
            {
                // Without an account a blank KontoUps and a directly built client are used.
                _konto = new KontoUps();
                // In this branch the token store is not passed on, and the client is built
                // directly over the blank account.
                _client = new UpsApiService(_konto);
                _zapisywarka = zapisywarka;
            }
        }

        /// <summary>
        /// Zapisuje list w panelu przewoźnika, otrzymuje numer listu i ewentualne błędy.
        /// </summary>
        public bool ZapiszList(IEksportowalny dokument, MetodaEksportuEnum metoda, Historia historia, bool czyEdycjaPrzedEksportem, UstawieniaWydrukuUps ustWydruku,
            KontoUps konto, IWindowService windowService, IMessageBoxService messageService, IHistoriaSlownikPaczek slownikPaczek, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IBazaUstawienPlikowych bazaUstawienPlikowych, IWyborOpakowan wyborOpakowan, IBazaUstawien bazaUstawien)
        {
            // The list is built with the service's own _konto. The konto parameter is used only
            // for the source data and the steps below.
            ListUps listUps = dokument.GetListUps(_konto, metoda, bazaUstawienPlikowych);
            listUps.ZapiszDaneZrodla(dokument.GetDaneObiektuEksportowalnego(), konto);

            var zapisanoList = ZapiszList(listUps, metoda, historia, czyEdycjaPrzedEksportem, ustWydruku, konto, windowService, messageService, slownikPaczek, wyszukiwarkaKontrahentow, wyborOpakowan, bazaUstawien);
            // The shipment is attached to the source document only when the list was saved at UPS
            // and in history.
            if (zapisanoList)
            {
                IHistoriaSlownikKrajow slownikKrajow = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                dokument.SetNadanie(listUps.GetRekordHistorii(slownikKrajow));
            }

            return zapisanoList;
        }

        internal bool ZapiszList(ListUps listUps, MetodaEksportuEnum metoda, Historia historia, bool czyEdycjaPrzedEksportem, UstawieniaWydrukuUps ustWydruku,
            KontoUps konto, IWindowService windowService, IMessageBoxService messageService, IHistoriaSlownikPaczek slownikPaczek, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IWyborOpakowan wyborOpakowan, IBazaUstawien bazaUstawien)
        {
            // The width each window is closed at is fed into the next one, so repeated corrections
            // keep the size the user left; the zero check only applies if a window hands back 0.
            double szerokoscOkna = 800.0;
            bool zapisano = false;
            bool poprawne = false;
            // A fresh state object is created here so the first edit form has something to show
            // before any API call has run.
            var stanPrzyg = new StanPrzygotowaniaListuZEtykietami();

            listUps.GuidKonta = konto.Id;  // do mapowania pod eksports jako przypisanie do konta


            // In this mode, skipping the first form returns false before any validation or API
            // call happens.
            if (czyEdycjaPrzedEksportem)
            {
                var okno = new FormularzListuUpsViewModel(listUps, string.Empty, false, stanPrzyg, windowService, messageService, slownikPaczek, wyszukiwarkaKontrahentow,
                    _client, konto.DostepneUslugi, konto.DostepneUslugiAccessPoint, wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach, bazaUstawien);
                string naglowek = NazwaFormularza.Get(listUps.MetodaEksportu, konto);

                if (szerokoscOkna == 0)
                {
                    szerokoscOkna = 880;
                }
                var oknoFormularza = new FormularzListuUpsView(okno) { Title = naglowek, Width = szerokoscOkna };
                oknoFormularza.ShowDialog();
                // The width the user left the window at becomes the width of the next form.
                szerokoscOkna = oknoFormularza.Width;

                if (!okno.CzyPominiety)
                {
                    // The edited list replaces the local one, and every later step works on it.
                    listUps = okno.WyswietlonyList;
                }
                else      // nie zapisuj formularza
                {
                    return false;
                }
            }

            var validator = new WalidacjaUps(_walidacje);
            // Each pass validates locally first. The API is called only when local validation
            // finds no errors.
            do
            {
                List<string> bledyWalidacji = validator.Waliduj(listUps);
                if (!bledyWalidacji.Any())
                {
                    // This call replaces the previous state, so the errors and files shown later
                    // come from the latest attempt only.
                    stanPrzyg = _client.ZapiszList(listUps);
                }
                else
                {
                    // Local errors go into the state object so the correction form below can show
                    // them.
                    stanPrzyg.UstawBledyWalidacjiWlasnej(bledyWalidacji);
                }

                if (stanPrzyg.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    // The number and date are set before DodajList, so the history record already
                    // has them. The ID that DodajList returns is then the key for the stored
                    // messages and labels.
                    listUps.SetNadanie(stanPrzyg.NumerListu, DateTime.Now);
                    listUps.MetodaEksportu = metoda;
                    listUps.ID = historia.DodajList(listUps);

                    _zapisywarka.ZapiszKomunikaty(listUps.ID, stanPrzyg.GetStanKomunikacji());
                    _zapisywarka.ZapiszEtykiete(listUps.ID, stanPrzyg.Pliki);
                    zapisano = true;
                    poprawne = true;
                }
                else
                {
                    // The correction form opens with all current errors, each on its own line.
                    var okno = new FormularzListuUpsViewModel(listUps, Laczenie.ZlaczStringi(stanPrzyg.Bledy, Environment.NewLine), false, stanPrzyg, windowService, messageService, slownikPaczek, wyszukiwarkaKontrahentow,
                        _client, konto.DostepneUslugi, konto.DostepneUslugiAccessPoint, wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach, bazaUstawien);
                    string naglowek = NazwaFormularza.Get(listUps.MetodaEksportu, konto);
                    if (szerokoscOkna == 0)
                    {
                        szerokoscOkna = 880;
                    }

                    var oknoFormularza = new FormularzListuUpsView(okno) { Title = naglowek, Width = szerokoscOkna };
                    oknoFormularza.ShowDialog();
                    szerokoscOkna = oknoFormularza.Width;

                    // Accepting the form sends its list through another pass. Skipping ends the
                    // loop with zapisano still false.
                    if (!okno.CzyPominiety)
                    {
                        listUps = okno.WyswietlonyList;
                        poprawne = false;
                    }
                    else
                    {
                        // The loop exits, but zapisano stays false and the status is not
                        // PrzygotowanoList. The label block below is skipped and the method
                        // returns false.
                        poprawne = true;
                    }
                }
            } while (!poprawne);


            // This block runs only after a successful save. A skipped correction never reaches it.
            if (stanPrzyg.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                //  zapisanie i obsluga etykiet
                for (int i = 0; i < stanPrzyg.Pliki.Count; i++)
                {
                    ZwroconaEtykieta etykieta = stanPrzyg.Pliki[i];
                    string numerPaczki = etykieta.NumerPaczki;
                    // GIF labels are always saved, and printed only when printing at export is on.
                    // PDF labels are handled here only when that setting is on. Both kinds were
                    // already stored through ZapiszEtykiete.
                    if (etykieta.Rodzaj == RodzajPlikuEtykiety.Gif)
                    {
                        var plikEtykiety = new PlikObrazka(etykieta.Zawartosc, ImageFormat.Gif);
                        plikEtykiety.Zapisz(EtykietaUps.GetScieskaOryginalnegoPliku(numerPaczki));     // zawsze zachowanie oryginału etykiety
                        if (ustWydruku.ObrocEtykiete)
                        {
                            // The steps run in a fixed order: rotate, crop, scale. Each one is
                            // enabled by its own setting.
                            plikEtykiety.Obrot();
                        }
                        if (ustWydruku.PrzytnijEtykiete)
                        {
                            plikEtykiety.Utnij(ustWydruku.PrzytnijDoSzerokosci, ustWydruku.PrzytnijDoWysokosci);
                        }
                        if (ustWydruku.SkalujEtykiete)
                        {
                            plikEtykiety.UstawSkalowanie(ustWydruku.SkalujDoSzerokosci, ustWydruku.SkalujDoWysokosci);
                        }
                        // The processed image is saved as ups_{numerPaczki}.gif in the print
                        // folder whether or not it is printed.
                        plikEtykiety.Zapisz(Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Wydruki), $"ups_{numerPaczki}.gif"));

                        if (ustWydruku.DrukujEtykietePrzyEksporcie)
                        {
                            Drukowanie.WydrukujEtykieteZObrazka(plikEtykiety, numerPaczki, 
                                ustWydruku.WysylajEtykieteDoDrukarki, ustWydruku.NazwaDrukarkiEtykiet,
                                AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                                AdminPrefs.Instance.SposobZapisuKopiiEtykiety);
                        }
                    }
                    else if (etykieta.Rodzaj == RodzajPlikuEtykiety.Pdf && ustWydruku.DrukujEtykietePrzyEksporcie)
                    {
                        Drukowanie.WydrukujEtykietePdf(etykieta.Zawartosc, numerPaczki,
                            ustWydruku.WysylajEtykieteDoDrukarki, ustWydruku.NazwaDrukarkiEtykiet,
                            AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                            AdminPrefs.Instance.SposobZapisuKopiiEtykiety,
                            AdminPrefs.Instance.ProgramDoWydruku);
                    }
                }
                // The list is already saved, so any returned problems are shown as information and
                // the method still returns true.
                if (stanPrzyg.Bledy?.Any() == true)
                {
                    WyswietlenieBleduService.Wyswietl(
                        new KomunikatZOpisemException("Zapisano zlecenie u przewoźnika, ale znaleziono informacje o problemach.",
                        stanPrzyg));
                }
            }

            return zapisano;
        }

        public void PobierzPonownieEtykiety(string numerListu, UstawieniaWydrukuUps ustWydruku)
        {
            // This asks UPS again for the labels of an existing list number.
            var wynik = _client.PobierzPonownieEtykiete(numerListu);
            if (wynik.Status == StatusPobraniaEtykiety.Pobrano)
            {
                foreach (ZwroconaEtykieta plik in wynik.Pliki)
                {
                    // PDF files go straight to the PDF printer path. GIFs go through the shared
                    // helper. Other file kinds are ignored.
                    if (plik.Rodzaj == RodzajPlikuEtykiety.Pdf)
                    {
                        Drukowanie.WydrukujEtykietePdf(plik.Zawartosc, plik.NumerPaczki,
                            ustWydruku.WysylajEtykieteDoDrukarki, ustWydruku.NazwaDrukarkiEtykiet,
                            AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                            AdminPrefs.Instance.SposobZapisuKopiiEtykiety,
                            AdminPrefs.Instance.ProgramDoWydruku);
                    }
                    else if (plik.Rodzaj == RodzajPlikuEtykiety.Gif)
                    {
                        DrukujEtykieteGifZZachowaniemUstawien(plik, ustWydruku);
                    }
                }
            }
            else
            {
                // A failed fetch is shown to the user rather than thrown, so the caller cannot
                // tell that it failed.
                WyswietlenieBleduService.Wyswietl(
                    new KomunikatZOpisemException($"Nie udało się pobrać ponownie etykiety dla listu {numerListu}.", wynik));
            }
        }

        public void WydrukujPonownieEtykiety(string numerListu, UstawieniaWydrukuUps ustWydruku)
        {
            // Unlike PobierzPonownieEtykiety, every returned file here goes to the GIF helper.
            StanOdpowiedziPobraniaPlikow wynik = _client.WydrukujPonownieEtykiety(numerListu);
            if (wynik.Status == StatusPobraniaEtykiety.Pobrano)
            {
                foreach (ZwroconaEtykieta plik in wynik.Pliki)
                {
                    DrukujEtykieteGifZZachowaniemUstawien(plik, ustWydruku);
                }
            }
            else
            {
                // A failure is thrown with all returned errors joined, one per line, so the caller
                // must handle it.
                throw new KomunikatException($"Nie udało się wydrukować etykiety dla listu: {numerListu}" +
                    Environment.NewLine + Laczenie.ZlaczStringi(wynik.Bledy, Environment.NewLine));
            }
        }

        /// <summary>
        /// The helper applies the same rotate, crop and scale settings as the export path. Unlike
        /// export, it does not save the unmodified original, and it prints whatever the
        /// DrukujEtykietePrzyEksporcie setting says.
        /// </summary>
        private void DrukujEtykieteGifZZachowaniemUstawien(ZwroconaEtykieta plik, UstawieniaWydrukuUps ustWydruku)
        {
            var plikEtykiety = new PlikObrazka(plik.Zawartosc, ImageFormat.Gif);
            if (ustWydruku.ObrocEtykiete == true)
            {
                plikEtykiety.Obrot();
            }
            if (ustWydruku.PrzytnijEtykiete == true)
            {
                plikEtykiety.Utnij(ustWydruku.PrzytnijDoSzerokosci, ustWydruku.PrzytnijDoWysokosci);
            }
            if (ustWydruku.SkalujEtykiete == true)
            {
                plikEtykiety.UstawSkalowanie(ustWydruku.SkalujDoSzerokosci, ustWydruku.SkalujDoWysokosci);
            }
            // Reprinting overwrites any ups_{numer}.gif left by an earlier export of the same
            // parcel.
            plikEtykiety.Zapisz(Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Wydruki), $"ups_{plik.NumerPaczki}.gif"));
            Drukowanie.WydrukujEtykieteZObrazka(plikEtykiety, plik.NumerPaczki, 
                ustWydruku.WysylajEtykieteDoDrukarki, ustWydruku.NazwaDrukarkiEtykiet,
                AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                AdminPrefs.Instance.SposobZapisuKopiiEtykiety);
        }
    }
}
