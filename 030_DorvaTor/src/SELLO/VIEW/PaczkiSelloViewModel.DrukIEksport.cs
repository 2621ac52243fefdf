/*
 * Handles the print and export actions of the parcel panel. Selected parcels are exported one at a
 * time, each with its optional completion check and extra document links. The Drukuj and Otworz
 * helpers first read the accounting-database configuration and stop with a message if it is
 * incomplete. Most of them also need the Sfera login from UstawieniaSubiektGT. Completion started
 * from a scan reloads the proposed parcels by id and goes on only when exactly one comes back.
 */
using DevExpress.Xpf.Core;
using DorvaTor.COMMON;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ABSTRAKTY;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SELLO.ENUMS;
using DorvaTor.SELLO.MODEL;
using DorvaTor.SUBIEKT_GT;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.SFERA;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.BLEDY;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;

namespace DorvaTor.SELLO.VIEW
{
    public partial class PaczkiSelloViewModel : PanelBaseViewModel
    {
        public void UzupelnijPowiazaniaZbiorczoExecute()
        {
            // This feature flag is checked before anything else, so without it the user never gets
            // as far as the selection check or the confirmation dialog.
            if (!AdminPrefs.Instance.FunkcjeWWersjach.SelloDodatkowePowiazaniaZDokumentamiUzupelnianie)
            {
                _messageService.Show("Opcja dostępna w wersji PREMIUM", "Sello - Powiązania", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // The selection is copied into a list before the long-running fill starts.
            var wierszeZaznaczone = WyswietlanePaczki
                .Where(x => x.Zaznaczony)
                .ToList();

            if (wierszeZaznaczone.Any())
            {
                var rezultat = _messageService.Show("Uzupełnianie powiązań może potrwać kilka minut (w zależności od liczby zaznaczonych wierszy). Czy chcesz kontynuować?", "Sello - Powiązania", MessageBoxButton.YesNo, MessageBoxImage.Question);

                if (rezultat == MessageBoxResult.Yes)
                {
                    // The fill runs synchronously between the confirmation and the completion
                    // message, so the second message appears only after every selected row has
                    // been processed.
                    UzupelnijBrakujacePowiazania(wierszeZaznaczone);
                    _messageService.Show("Uzupełnianie powiązań zostało zakończone.", "Sello - Powiązania", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            else
            {
                _messageService.Show("Najpierw zaznacz rekordy, dla których mają być uzupełnione powiązania", "Sello - Powiązania", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        
        /// <summary>
        /// Expects at least one parcel proposal and throws InvalidOperationException on null or an
        /// empty list. It ends in one of three ways: a "BRAK PACZKI" message when nothing is found,
        /// a "ZA DUŻO PACZEK" message plus a grid replaced by the candidates when several are
        /// found, or completion of the single parcel found.
        /// </summary>
        private void UruchomKompletacjePaczek(List<ReferencjaPaczkiSello> propozycjePaczek)
        {
            if (propozycjePaczek == null || !propozycjePaczek.Any())
                throw new InvalidOperationException("Nie można uruchamić kkompletacji jeżeli nie znaleziono żadnej propozycji paczki");

            List<int> idPropozycjiPaczek = propozycjePaczek.Select(x => x.Id).ToList();
            // The date bounds span the whole DateTime range and the text arguments are empty. The
            // proposal ids and the stored preliminary and final document id sets are passed in
            // alongside them.
            var pobranePaczki = _sello.PobierzPaczki(true, RodzajDatyDlaPaczki.Utworzenia, DateTime.MinValue, DateTime.MaxValue, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false, string.Empty, string.Empty, string.Empty, false, string.Empty, false, _set.WybranaKolejnoscWybieraniaTelefonu, 0, 0, 0, 0, 0, 0, idPropozycjiPaczek, _idDokumentowWstepnych, _idDokumentowKoncowych);
            // The message is cleared before the count is checked, so a message from an earlier
            // scan never stays on screen.
            WiadomoscDoKompletacji = string.Empty;

            // Historical shipments are filled in before the count is checked, so they are already
            // loaded if the several-parcel case puts the parcels into the grid.
            PobierzNadaniaHistoryczne(pobranePaczki);

            if (pobranePaczki.Count == 0)
            {
                WiadomoscDoKompletacji = "BRAK PACZKI";
            }
            else if (pobranePaczki.Count > 1)
            {
                WiadomoscDoKompletacji = "ZA DUŻO PACZEK";
                // With several matches the grid shows only those parcels, so the user can choose
                // among them.
                WyswietlanePaczki = pobranePaczki.ToObservableCollection();
            }
            else
            {
                RekordPaczkiSello paczka = pobranePaczki[0];
                // Only the last positive verification is consulted. When there is none, the
                // null-conditional chain leaves the value null and the rerun question is skipped.
                var ostatniCzyZakonczonaKompletacja = paczka.WeryfikacjaKompletnosci?.OstatniPozytywny;

                if (ostatniCzyZakonczonaKompletacja?.CzyZakonczona == true)
                {
                    // The dialog defaults to No, so dismissing it does not repeat a finished
                    // completion.
                    var wynikPonowneKompletacji = _messageService.Show($"Kompletacja do paczki {paczka.SymbolPaczki} była już wykonana w {ostatniCzyZakonczonaKompletacja.Data}. Czy chcesz wykonać ją ponownie?",
                        "Kompletacja",
                        MessageBoxButton.YesNo,
                        MessageBoxImage.Question,
                        MessageBoxResult.No);
                    
                    if (wynikPonowneKompletacji != MessageBoxResult.Yes)
                    {
                        return;
                    }
                }

                // Completion returns the action chosen for afterwards. WykonajKrokiPoKompletacjI
                // then carries it out on the same parcel.
                AkcjaPoZakonczeniuKompletacji wynikKompletacji = KompletujDokument(paczka);
                WykonajKrokiPoKompletacjI(wynikKompletacji, paczka);

                // IdPaczki is set only for the duration of the refresh and is put back to 0
                // afterwards.
                if (CanPobierzPaczkiExecute())
                {
                    IdPaczki = pobranePaczki[0].ID;
                    PobierzPaczkiExecute();
                    IdPaczki = 0;
                }
                Loger.Instance.ZalogujInformacje($"Zakończono kompletację ze skanu");
            }
        }
        
        /// <summary>
        /// Wraps the historical-shipment fill in a Benchmark and logs the elapsed time. The
        /// shipments come from _historia and the parcel-source database, and the call is tagged
        /// with Zrodlo.Sello.
        /// </summary>
        private void PobierzNadaniaHistoryczne(List<RekordPaczkiSello> pobranePaczki)
        {
            var benchmark = new Benchmark();

            // Each parcel is passed as a DokumentBase, so the filling code works on the shared
            // base type and not on the parcel-specific record.
            UzupelnianieNadan.UzupelnijNadaniamiHistorycznymi(pobranePaczki.Select(x => (DokumentBase)x).ToList(), _historia, Zrodlo.Sello, _sello.Baza.GetBazaDanych());

            Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());
        }

        private static void DrukujDokumentySubiekta(long idDokumentu, string numerDokumentu)
        {
            KonfiguracjaBazySubiektGT sgtDane = KonfiguracjaBazySubiektGT.Odczytaj();
            if (sgtDane.WeryfikujWypelnienei())
            {
                // Unlike the other print helpers, this one builds the service with empty user and
                // password strings and never reads the Sfera settings.
                SferaGtService sgtService = new SferaGtService(new BazaSybiektGT(sgtDane), string.Empty, string.Empty);
                sgtService.UruchomWydrukDokumentu(idDokumentu, true);
            }
            else
            {
                DXMessageBox.Show("Przed uruchomieniem funkcji skonfiguruj połączenie do Subiekt GT w zakłądce SUBIEKT GT", "Wydruk", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Prints through the Sfera service without starting the full application. When
        /// czyDrukowacFSd is set and the document number starts with "PA", it also prints the
        /// linked final document of type FSd. For example, a number beginning "PA" leads to a
        /// lookup of final documents whose NumerZrodlowy equals that number, and the first FSd
        /// match, if any, is printed.
        /// </summary>
        private static void DrukujDokumentySubiektaBezUruchamiania(long idDokumentu, string numerDokumentu, bool czyWyswietlicOkno, bool czyDrukowacFSd)
        {
            var sgtDaneP = KonfiguracjaBazySubiektGT.Odczytaj();

            if (sgtDaneP.WeryfikujWypelnienei())
            {
                var baza = new BazaSybiektGT(sgtDaneP);
                var sgt = UstawieniaSubiektGT.Odczytaj();
                // A missing Sfera section and a blank user name both stop the method here with an
                // information message, before any service is created.
                if (sgt.Sfera == null || string.IsNullOrWhiteSpace(sgt.Sfera.Uzytkownik))
                {
                    DXMessageBox.Show("Do wydruku dokumentu z Subiekta GT trzeba podać login i hasło użytkownika Subiekta GT.\r\n zakładka SUBIEKT GT -> przycisk USTAWIENIA -> przycisk SFERA)", "Wdruk dokumentu bez uruchamianai SGT", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                var sgtService = new SferaGtService(baza, sgt.Sfera.Uzytkownik,sgt.Sfera.Haslo2);
                sgtService.UruchomWydrukDokumentuBezUruchamiania(idDokumentu, czyWyswietlicOkno);

                if (czyDrukowacFSd && numerDokumentu.Substring(0,2) == "PA")
                {
                    var subiektGTService = new SubiektGTService(sgtDaneP);
                    // The results are narrowed twice: once by the arguments passed to the query
                    // and again in memory by exact source number and by FSd type. FirstOrDefault
                    // gives null when nothing matches, and nothing extra is printed in that case.
                    var doWydruku = subiektGTService.PobierzDaneDokumentowKoncowych(DateTime.MinValue, 0, string.Empty, 0, numerDokumentu).Where(x => x.NumerZrodlowy == numerDokumentu && x.TypKoncowy == TypDokumentuSubiektGT.FSd).FirstOrDefault();

                    if (doWydruku != null)
                    {
                        sgtService.UruchomWydrukDokumentuBezUruchamiania(doWydruku.IdKoncowy, czyWyswietlicOkno);
                    }
                }
            }
            else
            {
                DXMessageBox.Show("Przed uruchomieniem funkcji skonfiguruj połączenie do Subiekt GT w zakłądce SUBIEKT GT", "Wydruk", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Has the same configuration and login checks as the variant without startup, but hands
        /// the print to a separate instance, and czyPokazacOkno decides whether its window is
        /// shown.
        /// </summary>
        private static void DrukujDokumentySubiektaWNowejInstancji(long idDokumentu, string numerDokumentu, bool czyPokazacOkno)
        {
            var sgtDaneP = KonfiguracjaBazySubiektGT.Odczytaj();

            if (sgtDaneP.WeryfikujWypelnienei())
            {
                var baza = new BazaSybiektGT(sgtDaneP);
                var sgt = UstawieniaSubiektGT.Odczytaj();
                if (sgt.Sfera == null || string.IsNullOrWhiteSpace(sgt.Sfera.Uzytkownik))
                {
                    DXMessageBox.Show("Do wydruku dokumentu z Subiekta GT trzeba podać login i hasło użytkownika Subiekta GT.\r\n zakładka SUBIEKT GT -> przycisk USTAWIENIA -> przycisk SFERA)", "Wdruk dokumentu bez uruchamianai SGT", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                var sgtService = new SferaGtService(baza, sgt.Sfera.Uzytkownik, sgt.Sfera.Haslo2);
                sgtService.UruchomWydrukDokumentuWNowejInstancji(idDokumentu, czyPokazacOkno);
            }
            else
            {
                DXMessageBox.Show("Przed uruchomieniem funkcji skonfiguruj połączenie do Subiekt GT w zakłądce SUBIEKT GT", "Wydruk", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Renders the document to a PDF and then sends that file to the printer named in
        /// nazwaDrukarki. The printing program's kind and executable path come from AdminPrefs.
        /// </summary>
        private static void DrukujDokumentySubiektaDoPliku(long idDokumentu, string numerDokumentu, string nazwaDrukarki)
        {
            var sgtDane = KonfiguracjaBazySubiektGT.Odczytaj();

            if (sgtDane.WeryfikujWypelnienei())
            {
                var baza = new BazaSybiektGT(sgtDane);
                var sgt = UstawieniaSubiektGT.Odczytaj();
                if (sgt.Sfera == null || string.IsNullOrWhiteSpace(sgt.Sfera.Uzytkownik))
                {
                    DXMessageBox.Show("Do wydruku dokumentu z Subiekta GT trzeba podać login i hasło użytkownika Subiekta GT.\r\n zakładka SUBIEKT GT -> przycisk USTAWIENIA -> przycisk SFERA)", "Wdruk dokumentu bez uruchamianai SGT", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                var sgtService = new SferaGtService(baza, sgt.Sfera.Uzytkownik,sgt.Sfera.Haslo2);

                // The PDF is written to the application's settings directory, as chosen by
                // MiejsceZapisu.Ustawienia.
                string katalogAplikacji = Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia);

                // The file name is the standardized document number followed by a date and time
                // stamp, so printing the same document again at a later minute produces a new
                // file.
                string nazwaPliku = DorvaTor.ModelSTD.UTILS.StringUtilsStd.Standaryzuj(numerDokumentu) + $"{DateTime.Now:yyyMMdd}_{DateTime.Now:hhmm}.pdf";

                string sciezkaDoPliku = Path.Combine(katalogAplikacji, nazwaPliku);

                // The file must be produced before the PDF print call that follows, because that
                // call reads it from sciezkaDoPliku.
                sgtService.UruchomWydrukDokumentuDoPliku(idDokumentu, numerDokumentu, sciezkaDoPliku);
                ModelSTD.WYDRUKI.PDF.Drukuj(sciezkaDoPliku, nazwaDrukarki, AdminPrefs.Instance.ProgramDoWydruku.Rodzaj, AdminPrefs.Instance.ProgramDoWydruku.SciezkaDoPlikuExe);
            }
            else
            {
                DXMessageBox.Show("Przed uruchomieniem funkcji skonfiguruj połączenie do Subiekt GT w zakłądce SUBIEKT GT", "Wydruk", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Opens the document in the external program instead of printing it. Like
        /// DrukujDokumentySubiekta, it uses empty credentials.
        /// </summary>
        private static void OtworzDokumentySubiekta(long idDokumentu, string numerDokumentu)
        {
            KonfiguracjaBazySubiektGT sgtDane = KonfiguracjaBazySubiektGT.Odczytaj();
            if (sgtDane.WeryfikujWypelnienei())
            {
                SferaGtService sgtService = new SferaGtService(new BazaSybiektGT(sgtDane), string.Empty, string.Empty);
                sgtService.OtworzDokumentDokumentu(idDokumentu, true);
            }
            else
            {
                DXMessageBox.Show("Przed uruchomieniem funkcji skonfiguruj połączenie do Subiekt GT w zakłądce SUBIEKT GT", "Wydruk", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        
        /// <summary>
        /// Returns null after showing a message when the database configuration is incomplete.
        /// Callers must check for null, as the export loop does before it copies the id and number.
        /// </summary>
        private InfoODokumencieSubiektGt PobierzDaneDokumentuKoncowegoZSubiektaGt(int idZamowienia)
        {
            KonfiguracjaBazySubiektGT sgtDane = KonfiguracjaBazySubiektGT.Odczytaj();
            if (sgtDane.WeryfikujWypelnienei())
            {
                BazaSybiektGT bazaSybiektGT = new BazaSybiektGT(sgtDane);
                var sgt = UstawieniaSubiektGT.Odczytaj();
                var sgtService = new SubiektGTService(sgtDane);
                return sgtService.PobierzDaneDokumentuKoncowego(idZamowienia);
            }
            else
            {
                _messageService.Show("Przed uruchomieniem funkcji pobierania numeru końcowego z Subietka GT - skonfiguruj połączenie do Subiekt GT w zakłądce SUBIEKT GT", "Wydruk", MessageBoxButton.OK, MessageBoxImage.Hand);
                return null;
            }
        }
        
        /// <summary>
        /// The method name comes in as text. A name that parses as MetodaEksportuEnum is used
        /// directly, while an empty or unknown one falls back to choosing a method automatically
        /// from the parcel's supplier symbol, shipping method and selection data.
        /// </summary>
        private void Eksportuj(RekordPaczkiSello paczka, string metodaString, bool czyEdycja, bool uruchomKmpletacje)
        {
            if (Enum.TryParse(metodaString, out MetodaEksportuEnum metoda))
            {
                Eksportuj(metoda, paczka, czyEdycja, uruchomKmpletacje);
            }
            else
            {
                MetodaEksportuEnum? metodaDoPrzygotowania = WyznaczenieMetodyEksportu(paczka.GetDaneDoWyboruMetody(), paczka.SymbolDostawcy, paczka.SposobWysylki);

                // Brak means no rule matched. The user then gets an error with two checklist steps
                // about the working mode, and nothing is exported.
                if (metodaDoPrzygotowania != MetodaEksportuEnum.Brak)
                {
                    Eksportuj(metodaDoPrzygotowania.Value, paczka, czyEdycja, uruchomKmpletacje);
                }
                else
                {
                    WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException($"Nieprawidłowe ustawienia do wytypowania metody przygotowania listu dla paczki:{paczka.SymbolPaczki}",
                        "https://docs.example/sello-tryb-pracy.html",
                        new List<string>
                        {
                            "1. Sprawdź czy masz wybrany odpowiedni tryb pracy",
                            "2. Sprawdź ustawienia dla wybranego trybu pracy"
                        }, null));
                }
            }
        }

        private void Eksportuj(MetodaEksportuEnum metoda, RekordPaczkiSello paczka, bool zEdycja, bool uruchomKmpletacje)
        {
            // Wraps a single parcel in a one-element list so it goes through the same batch path.
            Eksportuj(metoda, new List<RekordPaczkiSello> { paczka }, zEdycja, uruchomKmpletacje);
        }

        /// <summary>
        /// Processes the parcels in order and sends each one to the export service on its own, so a
        /// prompt or failure affects the current parcel only. Cancel in the rerun dialog returns at
        /// once, and the parcels exported before it stay exported.
        /// </summary>
        private void Eksportuj(MetodaEksportuEnum metoda, List<RekordPaczkiSello> paczki, bool zEdycja, bool uruchomKmpletacje)
        {
            Loger.Instance.ZalogujInformacje($"Rozpoczęcie dla paczek: {paczki.Count}");

            List<IEksportowalny> wszystkieEksportowane = new();
            
            foreach (var paczka in paczki)
            {
                List<RekordPaczkiSello> pobranePaczki = new() { paczka };
                // The fill works on a one-element list, so historical shipments are loaded per
                // parcel, just before that parcel is exported.
                PobierzNadaniaHistoryczne(pobranePaczki);

                // The delivery-form id and the notes are refreshed on the record itself, so the
                // export object created later reads the current values.
                paczka.IdFormyWysylkiAllegro = GetMapowanieSposobowDostawyAllegro(paczka.IdSposobuWysylki);
                paczka.Notatki = _sello.PobierzNotatki(paczka.ID, paczka.IdTransakci);
                
                // Completion runs only when the feature flag is on and the caller asked for it.
                // Otherwise the parcel goes straight to export with the zEdycja value it was
                // given.
                if (AdminPrefs.Instance.FunkcjeWWersjach.SelloKompletacja && uruchomKmpletacje)
                {
                    bool kompletujPaczke = true;
                    var ostatniCzyZakonczonaKompletacja = paczka.WeryfikacjaKompletnosci?.OstatniPozytywny;

                    if (ostatniCzyZakonczonaKompletacja?.CzyZakonczona == true)
                    {
                        // This dialog has three answers, not the two used in scan completion.
                        // Cancel is the default and ends the whole batch.
                        var wynikPonowneKompletacji = _messageService.Show($"Kompletacja do paczki {paczka.SymbolPaczki} była już wykonana w {ostatniCzyZakonczonaKompletacja.Data}. Czy chcesz wykonać ją ponownie?",
                            "Kompletacja",
                            MessageBoxButton.YesNoCancel,
                            MessageBoxImage.Question,
                            MessageBoxResult.Cancel);

                        if (wynikPonowneKompletacji == MessageBoxResult.Yes)
                        {
                            // The answer applies only to this parcel; later parcels in the same
                            // batch are asked on their own.
                            kompletujPaczke = true;
                        }
                        else if (wynikPonowneKompletacji == MessageBoxResult.No)
                        {
                            // No skips only the completion step, and the parcel is still exported.
                            kompletujPaczke = false;
                        }
                        else if (wynikPonowneKompletacji == MessageBoxResult.Cancel)
                        {
                            return;
                        }
                    }

                    if (kompletujPaczke)
                    {
                        AkcjaPoZakonczeniuKompletacji wynikKompletacji = KompletujDokument(paczka);

                        if (wynikKompletacji == AkcjaPoZakonczeniuKompletacji.WykonajAkcjeDomyslna)
                        {
                            // WykonajAkcjeDomyslna is turned into the configured default action
                            // before the checks below, so the default can itself skip the parcel
                            // or set the edit mode.
                            wynikKompletacji = _setKompletacja.DomyslnaAkcjaPoKompletacji;
                        }

                        if (wynikKompletacji == AkcjaPoZakonczeniuKompletacji.NieNieRob)
                        {
                            // NieNieRob skips this parcel completely, and the loop moves on to the
                            // next one without exporting it.
                            continue;
                        }
                        else if (wynikKompletacji == AkcjaPoZakonczeniuKompletacji.WystawListPrzewozowy)
                        {
                            // zEdycja is the method parameter, so a value set here stays in force
                            // for the later parcels in the batch unless another completion result
                            // changes it.
                            zEdycja = false;
                        }
                        else if (wynikKompletacji == AkcjaPoZakonczeniuKompletacji.WystawListPrzewozowyZEdycja)
                        {
                            zEdycja = true;
                        }
                    }
                }

                // Each parcel gets its own address-resolution object, built from the window,
                // message and history services, before the export object is created.
                var ustalenieNadawcy = new UstalenieAdresu(_windowService, _messageService, _historia);
                paczka.SetObslugaAdresu(ustalenieNadawcy);

                paczka.Towary = _sello.PobierzPozycjePaczki(paczka.ID);

                // Item ids of zero are dropped and duplicates are removed, so each product's
                // custom fields are asked for once. For example, item ids 5, 0, 5 and 7 give the
                // list 5, 7.
                var wszystkieIdTowarów = paczka.Towary.Select(x => (long)x.IdTowaru).Where(x => x != 0).Distinct().ToList();

                paczka.PolaWlasneZewnetrzneTowarow = _sello.PobierzZawartoscPolTowaru(wszystkieIdTowarów);

                if (AdminPrefs.Instance.FunkcjeWWersjach.SelloUzupelenienieNumeruKoncowegoZSubiektaGt && _set.PobierajDokKoncowyZSubiektaValrelioNieMaWSello)
                {
                    // A final document is looked up only when the parcel has no receipt id and
                    // does have an order id. A null result leaves the parcel unchanged.
                    if (paczka.IdParagonu == 0 && paczka.IdZamowienia > 0)
                    {
                        var daneDokumentu = PobierzDaneDokumentuKoncowegoZSubiektaGt(paczka.IdZamowienia);

                        if (daneDokumentu != null)
                        {
                            paczka.IdParagonu = daneDokumentu.Id;
                            paczka.NumerParagonu = daneDokumentu.NumerPelny;
                        }
                    }
                }

                // Extra links are appended to DodatkowePowiazania only when both the feature flag
                // and the matching export setting allow it. The order link needs an order id, and
                // the final-document link needs a receipt id, which may have been filled just
                // above.
                if (AdminPrefs.Instance.FunkcjeWWersjach.SelloDodatkowePowiazaniaZDokumentami) 
                {
                    if (_ustawieniaEksportu.DodajPowiazanieZZamowieniem && paczka.IdZamowienia > 0)
                    {
                        var daneSystemowZewnetrznych = GetDaneSystemowZewnetrznych();
                        paczka.DodatkowePowiazania.Add(paczka.GetDaneZamowienia(daneSystemowZewnetrznych));
                    }

                    if (_ustawieniaEksportu.DodajPowiazanieZDokKoncowym && paczka.IdParagonu > 0)
                    {
                        var daneSystemowZewnetrznych = GetDaneSystemowZewnetrznych();
                        paczka.DodatkowePowiazania.Add(paczka.GetDaneDokumentuKoncowego(daneSystemowZewnetrznych));

                    }
                }


                var pośrednikBDO = WyszukiwarkaKontrahentowWZrodlachFactory.Get(_historia);

                // The export object wraps the prepared parcel together with the parcel-type
                // mapping, the parcel definitions and the settings store, so every field filled
                // above has to be set before this point.
                RekordPaczkiSelloDoEksportu doEksportu = new RekordPaczkiSelloDoEksportu(paczka, _mapowanierodzajuPaczek, _definicjePaczek, _windowService, _bazaUstawien);

                // The out list holds what the service reports as done, and it can contain null
                // entries, which the loop below skips.
                _eksportService.EksportujPrzesylki(new List<IEksportowalny> { doEksportu }, metoda, zEdycja, out List<IEksportowalny> wykonaneEksportowane);

                foreach (var wykonana in wykonaneEksportowane)
                {
                    if (wykonana != null)
                    {
                        // The cast relies on the service returning the same
                        // RekordPaczkiSelloDoEksportu objects it was given.
                        var paczkaDoEksportu = (RekordPaczkiSelloDoEksportu)wykonana;

                        var paczkaSello = paczkaDoEksportu.GetPaczka();
                        var dane = paczkaDoEksportu.GetNadanie();

                        // A label that came back without a tracking number gets only a status
                        // message, and the post-export steps are skipped for that parcel.
                        if (!NieprzetworzoneNadania.CzyListBezNumeru(dane))
                        {
                            WykonajKrokiPoEksporcie(paczkaSello, dane);
                        }
                        else
                        {
                            _messageService.Show("Przygotowany list otrzymał status " + dane.Status.SymbolStatusu + " (" + dane.Status.OpisStatusu + "). Nie będą wykonane akcje po eksporcie.",
                                "Eksport", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }
                    }
                }
                wszystkieEksportowane.AddRange(wykonaneEksportowane);
            }
           // The closing log entry is written only when the loop finishes, and is not written when
           // Cancel ends the batch early.
           Loger.Instance.ZalogujInformacje("Koniec");
        }
    }
}
