/*
 * Finds Subiekt nexo documents by a value in the custom field chosen in the settings. A single
 * match is then exported to a carrier shipment or sent to completion; several matches are only
 * shown in the list. Eksportuj refreshes the document, may run completion, applies the pre-export
 * checks, and then picks the standard path or the preliminary-preparation path. Both paths hand an
 * exporter to _eksportService and run the post-export steps only when the returned shipment has a
 * number. EksportujPolaczony exports a combined document and applies the post-export steps to its
 * main document and to each additional one, using the same shipment record.
 */
using DorvaTor.ModelSTD.HISTORIA;
using DevExpress.Xpf.CodeView;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Threading;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZYGOTOWANIE_LISTU;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.Model.SubiektNexo.USTAWIENIA;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.OPAKOWANIA;
using DorvaTor.View.PRZEWOZNIK;
using DorvaTor.View.PRZYGOTOWANIE_LISTU;
using DorvaTor.ModelSTD;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.KODY_KRESKOWE;
using DorvaTor.ModelSTD.KODY_KRESKOWE.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.PRZETWARZANIA;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.View.USTAWIENIA;
using DorvaTor.SUBIEKT_NEXO.MODEL;
using DorvaTor.SUBIEKT_NEXO.ENUMS;
using MessageBox = System.Windows.MessageBox;
using DorvaTor.COMMON;
using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public partial class DokumentySubiektNexoViewModel : PanelBaseViewModel
    {
        /// <summary>
        /// Export by scanned custom-field value. Each guard writes a message to
        /// ZawartoscPolaWlasnegoDoListuKomunikat and returns, so the user sees why nothing was
        /// exported. Export happens only when exactly one document matches.
        /// </summary>
        public void EksportDokumentuPoPoluWlasnym()
        {
            // Results and selection are cleared before any guard, so an early return never leaves
            // the previous search on screen.
            ZawartoscPolaWlasnegoDoListuKomunikat = string.Empty;
            WyswietloneDokumenty.Clear();
            WybranyDokument = null;
            // Gated by the licensed feature set before any call to Subiekt nexo is made.
            if (!AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoListPoZawartosciPolaWlasnego)
            {
                ZawartoscPolaWlasnegoDoListuKomunikat = "Funkcja niedostępna w tej wersji programu";
                return;
            }
            if (string.IsNullOrWhiteSpace(ZawartoscPolaWlasnegoDoListu))
            {
                ZawartoscPolaWlasnegoDoListuKomunikat = "Brak wartości do wyszukania";
                return;
            }
            if (_ustawieniaWyszukiwaniaWPolu.PoleDoWyszukiwania == null)
            {
                ZawartoscPolaWlasnegoDoListuKomunikat = "Brak wybranego PW w ustawieniach.";
                return;
            }
            // Only document ids come back here, matched with the search mode from the settings.
            // The full documents are loaded in a second call below.
            List<int> ids = _subiekt.WyszukajWPoluWlasnymV2(_ustawieniaWyszukiwaniaWPolu.PoleDoWyszukiwania, ZawartoscPolaWlasnegoDoListu, _ustawieniaWyszukiwaniaWPolu.SposobWyszukiwania);
            if (ids == null || !ids.Any())
            {
                ZawartoscPolaWlasnegoDoListuKomunikat = "Brak dokumentów z wartością '" + ZawartoscPolaWlasnegoDoListu + "'";
                return;
            }
            // The date kind comes from the saved filter text and is passed to PobierzDokumenty.
            RodzajDatySubiektNexo value = RodzajDatySubiektNexo.Utworzenia;
            Enum.TryParse<RodzajDatySubiektNexo>(FiltryAplikacji.SubiektNexoWybranyRodzajDaty, out value);
            // The settings are taken without the screen filters and narrowed to the found ids.
            // With the MinValue..MaxValue range below, only the ids select documents.
            var parametryWyszukaniaSubiektNexo = GetParametryWyszukiwaniaZUstawienBezFiltrow();
            parametryWyszukaniaSubiektNexo.IdDokumentow = ids;
            var dokumenty = _subiekt.PobierzDokumenty(value, DateTime.MinValue, DateTime.MaxValue, parametryWyszukaniaSubiektNexo, _parametryImportu.WyswietlajPolaWlasne, _parametryImportu.WyborAdresu);
            if (dokumenty == null || !dokumenty.Any())
            {
                ZawartoscPolaWlasnegoDoListuKomunikat = "Brak dokumentów z wartoscią '" + ZawartoscPolaWlasnegoDoListu + "'";
                return;
            }
            // Runs before the count check, so the count tested below is that of the list as this
            // call leaves it.
            FiltrujUzupelnijPobraniaNadania(dokumenty);
            // An empty list has already returned above, so this branch means two or more matches.
            // They are displayed for the user to choose from, and nothing is exported.
            if (dokumenty.Count != 1)
            {
                WyswietloneDokumenty = dokumenty.ToObservableCollection();
                ZawartoscPolaWlasnegoDoListuKomunikat = string.Format("Znaleziono wiele ({0}) dokumentów o podanej zawartości", dokumenty.Count);
                return;
            }
            // The export method is derived from the document's own data. Brak is caught here with
            // an error box instead of letting Eksportuj throw for it.
            var metoda = WyznaczenieMetodyEksportu(dokumenty[0].GetDaneDoWyboruMetody(), dokumenty[0]);
            if (metoda == MetodaEksportuEnum.Brak)
            {
                _messageService.ShowError("Brak wyznaczonej metody eksportu", "Eksport po skanie");
                return;
            }
            // The export starts without editing (false), but completion inside Eksportuj can still
            // switch editing on. The preparation object is built for the method found above.
            Eksportuj(dokumenty[0], false, _historia, metoda, _subiekt, _ustawieniaPoEksporcie, _messageService, _przedEksportem, _setKompletacja.UruchamiajPrzedEksportem, _przedEksportem.WstepnePrzygotowanieListu, GetPrzygotowanielistu(metoda));
            // The document is shown and the input cleared only after Eksportuj returns. An
            // exception from the pre-export checks skips both, leaving the scanned value in place.
            WyswietloneDokumenty.AddRange(dokumenty);
            ZawartoscPolaWlasnegoDoListu = string.Empty;
        }

        /// <summary>
        /// Same lookup as EksportDokumentuPoPoluWlasnym, but it reports through
        /// ZawartoscPolaWlasnegoDoKompletacjiKomunikat. A single match goes to completion instead
        /// of export.
        /// </summary>
        public void KompletacjaDokumentuPoPoluWlasnym()
        {
            ZawartoscPolaWlasnegoDoKompletacjiKomunikat = string.Empty;
            WyswietloneDokumenty.Clear();
            WybranyDokument = null;
            // Uses its own license flag, separate from the one for export by custom field.
            if (!AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoKompletacjaPoPoluWlasnym)
            {
                ZawartoscPolaWlasnegoDoKompletacjiKomunikat = "Funkcja niedostępna w tej wersji programu";
                return;
            }
            if (string.IsNullOrWhiteSpace(ZawartoscPolaWlasnegoDoKompletacji))
            {
                ZawartoscPolaWlasnegoDoKompletacjiKomunikat = "Brak wartości do wyszukania";
                return;
            }
            if (_ustawieniaWyszukiwaniaWPolu.PoleDoWyszukiwania == null)
            {
                ZawartoscPolaWlasnegoDoKompletacjiKomunikat = "Brak wybranego PW w ustawieniach.";
                return;
            }
            List<int> ids = _subiekt.WyszukajWPoluWlasnymV2(_ustawieniaWyszukiwaniaWPolu.PoleDoWyszukiwania, ZawartoscPolaWlasnegoDoKompletacji, _ustawieniaWyszukiwaniaWPolu.SposobWyszukiwania);
            if (ids == null || !ids.Any())
            {
                ZawartoscPolaWlasnegoDoKompletacjiKomunikat = "Brak dokumentów z wartością '" + ZawartoscPolaWlasnegoDoKompletacji + "'";
                return;
            }
            RodzajDatySubiektNexo value = RodzajDatySubiektNexo.Utworzenia;
            Enum.TryParse<RodzajDatySubiektNexo>(FiltryAplikacji.SubiektNexoWybranyRodzajDaty, out value);
            var parametryWyszukaniaSubiektNexo = GetParametryWyszukiwaniaZUstawienBezFiltrow();
            parametryWyszukaniaSubiektNexo.IdDokumentow = ids;
            var dokumenty = _subiekt.PobierzDokumenty(value, DateTime.MinValue, DateTime.MaxValue, parametryWyszukaniaSubiektNexo, _parametryImportu.WyswietlajPolaWlasne, _parametryImportu.WyborAdresu);
            if (dokumenty == null || !dokumenty.Any())
            {
                ZawartoscPolaWlasnegoDoKompletacjiKomunikat = "Brak dokumentów z wartoscią '" + ZawartoscPolaWlasnegoDoKompletacji + "'";
                return;
            }
            FiltrujUzupelnijPobraniaNadania(dokumenty);
            // Two or more matches are only listed. Completion needs exactly one document.
            if (dokumenty.Count != 1)
            {
                WyswietloneDokumenty = dokumenty.ToObservableCollection();
                ZawartoscPolaWlasnegoDoKompletacjiKomunikat = string.Format("Znaleziono wiele ({0}) dokumentów o podanej zawartości", dokumenty.Count);
                return;
            }
            // The document is added to the list and the input cleared after this call, as in the
            // export flow.
            UruchomProcesKompletacji(dokumenty[0]);
            WyswietloneDokumenty.AddRange(dokumenty);
            ZawartoscPolaWlasnegoDoKompletacji = string.Empty;
        }

        /// <summary>
        /// Checks run in a fixed order: payments, then postal-code exclusions, then order
        /// realization. A KomunikatException from an earlier check stops the export before
        /// realization changes the order.
        /// </summary>
        private void WykonajKrokiPrzedEksportem(DokumentSubiektNexo dokument, Historia historia, UstawieniaPrzedEksportemSubiektNexo ustawienia, IMessageBoxService messageService, UstawieniaRealizacjiDokumentuSubiektNexo setRealizacji, KonfiguracjaPolaczeniaDoSubiektNexo setPolaczenia, MetodaEksportuEnum metoda)
        {
            // An enabled setting without the matching license is an error, not a silent skip, so
            // the export is refused.
            if (ustawienia.SprawdzajCzyIstniejaPlatnosci)
            {
                if (!AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoWeryfikacjaIstnieniaPlatnosci)
                {
                    throw new KomunikatException("W ustawieniach przed eksportem włączona jest funkcja sprawdzania istnienia płatności, ale licencja nie jest wystarczająca do jej użycia.");
                }
                // Payments are requested for a one-element id list holding only this document. A
                // null or empty result blocks the letter.
                var listaZaplat = _subiekt.PobierzPlatnosciDoDokumentow(new List<int>
                {
                    dokument.ID
                });
                if (listaZaplat == null || !listaZaplat.Any())
                {
                    throw new KomunikatException("Dokument " + dokument.NumerWewnetrznyPelny + " nie ma przypisanych żadnych płatnosci. Przygotowanie listu nie jest możliwe.");
                }
            }
            if (ustawienia.SprawdzajKodPocztowyWWykluczeniach)
            {
                var historiaWykluczenKodowPocztowych = new HistoriaWykluczeniaKodowPocztowych(historia);
                var weryfikacja = new WeryfikacjaWykluczeniaKoduPocztowego(historiaWykluczenKodowPocztowych);
                // A null result means the destination country and postal code match no exclusion,
                // and the export goes on unchanged.
                var result = weryfikacja.WyszukajWykluczenia(dokument.AdresDoWysylki.KodKraju, dokument.AdresDoWysylki.KodPocztowy);
                if (result != null)
                {
                    var wykonanie = new WykonanieOperacjiWeryfikacjiKoduPocztowego(messageService);
                    // The address text and internal number are passed for display, together with
                    // the export method.
                    wykonanie.Wykonaj(result, dokument.AdresDoWysylki.GetString(), dokument.NumerWewnetrznyPelny, metoda);
                }
            }
            // Realization runs last, only after the checks above have passed without an exception.
            if (setRealizacji.RealizujZamowieniePrzyGenerowaniuListu)
            {
                RealizujZamowienie(dokument, setPolaczenia, setRealizacji);
            }
        }

        /// <summary>
        /// Builds the preparation context with the given method as its starting point. The
        /// available methods and this source's settings are passed along, and each call creates a
        /// new WyborUstawieniaPrzezOperatora.
        /// </summary>
        private PrzygotowanieListu GetPrzygotowanielistu(MetodaEksportuEnum metodaStartowa)
        {
            var ustawienieUzytkownika = new WyborUstawieniaPrzezOperatora();
            return new PrzygotowanieListu(_bazaKodowKreskowych, _bazaOpakowan, _bazaUstawien, DostepneMetodyEksportu.ToList(), MetodyEksportu.Instance.GetMetoda(metodaStartowa), Zrodlo.SubiektNexo, _metodyNaUstawienieDlaZrodla, ustawienieUzytkownika);
        }

        /// <summary>
        /// Returns true when the export service returned a shipment and false when the user stopped
        /// the process. Exceptions from the method check and the pre-export steps go to the caller.
        /// The document is refreshed first (historical shipments, PobranieSubiektNexo check, custom
        /// fields), then completion may run, then the checks, then one of the two export paths.
        /// </summary>
        public bool Eksportuj(DokumentSubiektNexo dokument, bool czyEdycjaPrzedEksportem, Historia historia, MetodaEksportuEnum metoda, SubiektNexoService subiekt, UstawieniaPoEksporcieSubiektNexo poEksporcie, IMessageBoxService messageService, UstawieniaPrzedEksportemSubiektNexo ustawieniaPrzedEksportem, bool uruchomKompletacjePrzedEksportem, bool stosujPrzygotowanieListu, PrzygotowanieListu przygotowanieListu)
        {
            // The logged-in user is read once and passed to completion and to the post-export
            // steps.
            DaneUzytkownika uzytkownik = AdminPrefs.Instance.GetUzytkownikaZalogowanego();
            if (metoda == MetodaEksportuEnum.Brak)
            {
                throw KomunikatZOpisemExceptionFactory.SubiektNexoNieWyznaczonoMetodyEksportu();
            }
            var dokumenty = new List<DokumentSubiektNexo>
            {
                dokument
            };
            // The single document is wrapped in a list only because
            // UzupelnijNadaniamiHistorycznymi works on a list.
            UzupelnijNadaniamiHistorycznymi(dokumenty);
            PobranieSubiektNexo.SprawdzDlaDokumentu(_parametryImportu, dokument);
            PobierzPolaWlasne(dokument);
            // Completion needs both the caller's flag and the licensed feature.
            if (uruchomKompletacjePrzedEksportem && AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoKompletacja)
            {
                // Null-safe: a document without verification data, or without a positive one,
                // skips the question and goes straight to completion.
                StanWeryfikacjiKompletnosci stan = dokument.WeryfikacjaKompletnosci?.OstatniPozytywny;
                if (stan?.CzyZakonczona == true)
                {
                    // Cancel is the default button. Cancel aborts the whole export (false), No
                    // skips completion but continues, and Yes runs completion again.
                    MessageBoxResult rezultat = _messageService.Show(string.Format("Kompletacja do dokumentu {0} została już wykonana w {1}. Czy chcesz wykonać kompletację jeszcze raz?", dokument.NumerWewnetrznyPelny, stan.Data), "Kompletacja", MessageBoxButton.YesNoCancel, MessageBoxImage.Asterisk, MessageBoxResult.Cancel);
                    if (rezultat == MessageBoxResult.Cancel)
                    {
                        return false;
                    }
                    if (rezultat == MessageBoxResult.No)
                    {
                        uruchomKompletacjePrzedEksportem = false;
                    }
                    if (rezultat == MessageBoxResult.Yes)
                    {
                        uruchomKompletacjePrzedEksportem = true;
                    }
                }
                if (uruchomKompletacjePrzedEksportem)
                {
                    // The completion result controls what follows. NieNieRob aborts,
                    // WystawListPrzewozowy turns editing off, WystawListPrzewozowyZEdycja turns it
                    // on, and any other value keeps the caller's editing flag.
                    AkcjaPoZakonczeniuKompletacji akcjaPoZakonczeniuKompletacji = Getkompletacja().Kompletuj(dokument, uzytkownik);
                    if (akcjaPoZakonczeniuKompletacji == AkcjaPoZakonczeniuKompletacji.NieNieRob)
                    {
                        return false;
                    }
                    if (akcjaPoZakonczeniuKompletacji == AkcjaPoZakonczeniuKompletacji.WystawListPrzewozowy)
                    {
                        czyEdycjaPrzedEksportem = false;
                    }
                    else
                    {
                        if (akcjaPoZakonczeniuKompletacji == AkcjaPoZakonczeniuKompletacji.WystawListPrzewozowyZEdycja)
                        {
                            czyEdycjaPrzedEksportem = true;
                        }
                    }
                }
            }
            // Uses the view model's realization and connection settings, not values passed by the
            // caller.
            WykonajKrokiPrzedEksportem(dokument, historia, ustawieniaPrzedEksportem, messageService, _setRealizacji, _setPolaczenia, metoda);
            // The return value is not used.
            WyszukiwarkaKontrahentowWZrodlachFactory.Get(historia);
            // The preparation path needs both the flag and the license. It does not receive
            // metoda, because there the method proposed in the preparation window is used.
            if (stosujPrzygotowanieListu && AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoWstepnePrzygotowanieListu)
            {
                return EksportujZeWstepnymPrzygotowaniem(dokument, czyEdycjaPrzedEksportem, historia, subiekt, poEksporcie, messageService, ustawieniaPrzedEksportem, przygotowanieListu, uzytkownik);
            }
            return EksportujStandardowo(dokument, czyEdycjaPrzedEksportem, historia, metoda, subiekt, poEksporcie, messageService, uzytkownik);
        }

        /// <summary>
        /// Direct export with the given method. It returns whether the export service produced a
        /// shipment.
        /// </summary>
        private bool EksportujStandardowo(DokumentSubiektNexo dokument, bool czyEdycjaPrzedEksportem, Historia historia, MetodaEksportuEnum metoda, SubiektNexoService subiekt, UstawieniaPoEksporcieSubiektNexo poEksporcie, IMessageBoxService messageService, DaneUzytkownika uzytkownik)
        {
            var eksporter = new DokumentSubiektNexoEksporter(dokument, metoda, null, null, _bazaUstawien, _messageService, _windowService, _subiekt);//bez bazyopak, bo nie ma wstepynego przygotowania
            // A null result means no shipment came back, and the method returns false without
            // running any post-export step.
            IEksportowalny eksportowalny = _eksportService.EksportujPrzesylki(eksporter, metoda, czyEdycjaPrzedEksportem, poEksporcie.PrzygotujEtykieteZwrotna);
            if (eksportowalny != null)
            {
                // The cast assumes the returned object is the exporter created above, so the
                // document is read back from it.
                DokumentSubiektNexo dokumentSubiektNexo = ((DokumentSubiektNexoEksporter)eksportowalny).GetDokument();
                RekordHistorii nadanie2 = eksportowalny.GetNadanie();
                // A shipment without a number only gets a warning showing its status. The
                // post-export steps are skipped, yet the method still returns true.
                if (!NieprzetworzoneNadania.CzyListBezNumeru(nadanie2))
                {
                    WykonajKrokiPoEksporcie(dokumentSubiektNexo, nadanie2, poEksporcie, historia, subiekt, messageService, _windowService, uzytkownik, _bazaUstawien);
                }
                else
                {
                    _messageService.Show("Przygotowany list otrzymał status " + nadanie2.Status.SymbolStatusu + " (" + nadanie2.Status.OpisStatusu + "). Nie będą wykonane akcje po eksporcie.", "Eksport", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
            return eksportowalny != null;
        }
        /// <summary>
        /// Export after the preparation window. The method, settings and packages come from that
        /// window and from the scanned packages, not from the caller's method.
        /// </summary>
        private bool EksportujZeWstepnymPrzygotowaniem(DokumentSubiektNexo dokument, bool czyEdycjaPrzedEksportem,
            Historia historia, SubiektNexoService subiekt, UstawieniaPoEksporcieSubiektNexo poEksporcie,
            IMessageBoxService messageService, UstawieniaPrzedEksportemSubiektNexo ustawieniaPrzedEksportem,
            PrzygotowanieListu przygotowanieListu, DaneUzytkownika uzytkownik)
        {
            var wstepnePrzygotowanie = new PrzygotowanieListuViewModel(przygotowanieListu, _windowService, messageService, czyEdycjaPrzedEksportem);
            _windowService.ShowWindow(wstepnePrzygotowanie, "Przygotowanie");
            // Closing the window without saving ends the export with false.
            if (!wstepnePrzygotowanie.CzyZapisany)
            {
                return false;
            }
            List<Opakowanie> userInputOpak = new List<Opakowanie>();

            // The packages question is asked only when the setting is on and more than one package
            // was scanned. Otherwise every scanned package goes on the letter. If the packages
            // window is not saved, the list stays empty and the export still proceeds.
            if (ustawieniaPrzedEksportem.PytajKtoreOpakowaniaNaList && przygotowanieListu.ZeskanowaneOpakowania.Count > 1)
            {
                var userInput = new SkanowanieOpakowanViewModel(_bazaKodowKreskowych, _bazaOpakowan, messageService, przygotowanieListu.ZeskanowaneOpakowania, _przedEksportem.SkanowanieOpakowanKodyAkcji);
                _windowService.ShowWindow(userInput, "Opakowania na list");
                if (userInput.CzyZapisany)
                {
                    userInputOpak = userInput.ZeskanowaneOpakowania.ToList();
                }
            }
            else
            {
                userInputOpak = przygotowanieListu.ZeskanowaneOpakowania;
            }

            //stworz i eksportuj
            var eksporter = new DokumentSubiektNexoEksporterWstepnePrzygotowanie(dokument, wstepnePrzygotowanie.ProponowanaMetoda.Metoda, przygotowanieListu.UstawienieWyznaczone, userInputOpak, _bazaUstawien, _mapowaniaRodzajuPaczek);
            IEksportowalny eksportowalny = _eksportService.EksportujPrzesylki(eksporter, wstepnePrzygotowanie.ProponowanaMetoda.Metoda, wstepnePrzygotowanie.CzyEdycjaPrzedEksportem, poEksporcie.PrzygotujEtykieteZwrotna);

            if (eksportowalny != null)
            {
                DokumentSubiektNexo dokumentSubiektNexo = ((DokumentSubiektNexoEksporterWstepnePrzygotowanie)eksportowalny).GetDokument();
                RekordHistorii nadanie = eksportowalny.GetNadanie();
                // This runs before the shipment-number check, so packages are saved even for a
                // letter without a number. It receives every scanned package, not only the ones
                // chosen for the letter.
                SprawdzZapiszOpakowaniaDoDokumentu(dokument, _setPolaczenia, poEksporcie, messageService, uzytkownik, przygotowanieListu.ZeskanowaneOpakowania);
                // As in the standard path, a shipment without a number gets only a status warning,
                // and the post-export steps are skipped.
                if (!NieprzetworzoneNadania.CzyListBezNumeru(nadanie))
                {
                    WykonajKrokiPoEksporcie(dokumentSubiektNexo, nadanie, poEksporcie, historia, subiekt, messageService, _windowService, uzytkownik, _bazaUstawien);
                }
                else
                {
                    _messageService.Show("Przygotowany list otrzymał status " + nadanie.Status.SymbolStatusu + " (" + nadanie.Status.OpisStatusu + "). Nie będą wykonane akcje po eksporcie.", "Eksport", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
            return eksportowalny != null;
        }
        /// <summary>
        /// Loads both custom-field sets, by document id and symbol, and overwrites whatever the
        /// document held before.
        /// </summary>
        private void PobierzPolaWlasne(DokumentSubiektNexo dokument)
        {
            DataTable poleWlasne = _subiekt.PobierzPola(dokument.ID, dokument.Symbol);
            dokument.PolaWlasne = new PolaWlasneSubiektNexo(poleWlasne);
            PolaWlasne2Nexo polaWlasneHandlowe = _subiekt.PobierzPola2(dokument.ID, dokument.Symbol);
            dokument.PolaWlasne2 = polaWlasneHandlowe;
        }
        /// <summary>
        /// Export of a combined document. The document itself is passed as the exportable object,
        /// and there is no completion or pre-export check. The post-export steps run without a
        /// shipment-number check.
        /// </summary>
        public bool EksportujPolaczony(DokumentZbiorczySubiektNexo dokument, bool czyEdycjaPrzedEksportem, Historia historia, MetodaEksportuEnum metoda, SubiektNexoService subiekt, UstawieniaPoEksporcieSubiektNexo poEksporcie, IMessageBoxService messageService, IWindowService windowService, KonfiguracjaPolaczeniaDoSubiektNexo setPolaczenia)
        {
            DaneUzytkownika uzytkownik = AdminPrefs.Instance.GetUzytkownikaZalogowanego();
            if (metoda == MetodaEksportuEnum.Brak)
            {
                throw KomunikatZOpisemExceptionFactory.SubiektNexoNieWyznaczonoMetodyEksportu();
            }
            WyszukiwarkaKontrahentowWZrodlachFactory.Get(historia);
            // The returned object is cast back to the combined type, so it is expected to be the
            // same kind of document.
            IEksportowalny eksportowalny = _eksportService.EksportujPrzesylki(dokument, metoda, czyEdycjaPrzedEksportem, poEksporcie.PrzygotujEtykieteZwrotna);
            if (eksportowalny != null)
            {
                DokumentZbiorczySubiektNexo dokumentSubiektNexo = (DokumentZbiorczySubiektNexo)eksportowalny;
                RekordHistorii nadanie = eksportowalny.GetNadanie();
                // The one shipment record is applied to the main document first and then to each
                // additional document, in list order.
                WykonajKrokiPoEksporcie(dokumentSubiektNexo.Glowny, nadanie, poEksporcie, historia, subiekt, messageService, windowService, uzytkownik, historia);
                foreach (var dokumentDodatkowy in dokumentSubiektNexo.Dodatkowe)
                {
                    WykonajKrokiPoEksporcie(dokumentDodatkowy, nadanie, poEksporcie, historia, subiekt, messageService, windowService, uzytkownik, historia);
                }
            }
            return eksportowalny != null;
        }
    }
}
