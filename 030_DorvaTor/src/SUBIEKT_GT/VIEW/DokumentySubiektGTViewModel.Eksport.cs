/*
 * Provides the export commands of the Subiekt GT documents panel. It fetches a carrier (nośnik) by
 * barcode to restrict the document IDs. It prepares shipping lists for all checked documents,
 * exports the selected document, or exports the single document found by full number, sequential
 * number, original number or subtitle. It also opens the processing settings windows. The carrier
 * fetch stores its IDs in _ograniczenieIdDokumentow, and every number lookup passes them as
 * IdDokumentow, so a scanned carrier narrows later searches. Each export first settles a
 * MetodaEksportuEnum, from the command parameter or by asking, and stops on Brak. Number lookups
 * throw KomunikatException to their caller instead of catching it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model;
using DorvaTor.Model.Baza;
using DorvaTor.Model.MAGAZYN;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.NOSNIKI.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.DO_POCZTY_ALLEGRO;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY.KOMPLETACJA;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.SUBIEKT_GT.DO_CZECH_LOGISTIC;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public partial class DokumentySubiektGTViewModel:PanelBaseViewModel
    {
        /// <summary>
        /// Runs the warehouse-list fetch and then the document fetch, each gated by its own Can
        /// check. A disabled first step therefore does not stop the document fetch. An exception
        /// from either step is logged and shown rather than propagated.
        /// </summary>
        public void PobierzInformacjeOLiscieMagazynowejWyswietlExecute()
        {
            try
            {
                if (CanPobierzInformacjeOLiscieMagazynowejExecute())
                    PobierzInformacjeOLiscieMagazynowejExecute();
                if (CanPobierzDokumentyExecute())
                    PobierzDokumentyExecute();
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                WyswietlenieBleduService.Wyswietl(ex);
            }
        }

        public ICommand PobierzInformacjeONosniku
        {
            get { return new RelayCommand(PobierzInformacjeONosnikuExecute, CanPobierzInformacjeONosnikuExecute); }
        }

        public bool CanPobierzInformacjeONosnikuExecute()
        {
            return true;
        }

        public void PobierzInformacjeONosnikuExecute()
        {
            // Resets the restriction and count before the blank-code return, so an empty barcode
            // leaves no IDs from a previous carrier in later searches.
            _ograniczenieIdDokumentow = new List<int>();
            KodKreskowyNosnikaLiczbaPobranych = 0;
            if (string.IsNullOrWhiteSpace(KodKreskowyNosnika)) return;
            var nosnikObslugaDokumentow = ObslugaDokumentowNosnikaFactory.Get(_historiaCore, _messageService);
            // The returned list may be null. In that case _ograniczenieIdDokumentow becomes null
            // and the count falls back to 0 through the null-conditional.
            var dokumenty = nosnikObslugaDokumentow.PobierzIdDokumentow(KodKreskowyNosnika);
            _ograniczenieIdDokumentow = dokumenty;
            KodKreskowyNosnikaLiczbaPobranych = _ograniczenieIdDokumentow?.Count ?? 0;
            // Only a non-null empty result clears the barcode field. A null result keeps the typed
            // code, for example so it can be corrected and fetched again.
            if (dokumenty != null && !dokumenty.Any())
            {
                KodKreskowyNosnika = string.Empty;
            }
        }

        public ICommand PobierzInformacjeONosnikuWyswietl
        {
            get { return new RelayCommand(PobierzInformacjeONosnikuWyswietlExecute, CanPobierzInformacjeONosnikuWyswietlExecute); }
        }

        public bool CanPobierzInformacjeONosnikuWyswietlExecute()
        {
            return true;
        }

        /// <summary>
        /// Pobranie i wyswietlenie listu na podstawie numeru nosnika
        /// </summary>
        public void PobierzInformacjeONosnikuWyswietlExecute()
        {
            try
            {
                // Empties the grid before fetching, so a carrier with no documents, or a failed
                // fetch, leaves nothing from the previous view on screen.
                if (WyswietloneDokumenty != null)
                {
                    WyswietloneDokumenty.Clear();
                }
                else
                {
                    WyswietloneDokumenty = new ObservableCollection<DokumentSubiektGT>();
                }
                if (CanPobierzInformacjeONosnikuExecute())
                    PobierzInformacjeONosnikuExecute();
                // Documents are fetched only when the carrier returned at least one ID. A null or
                // empty ID list stops after the cleared grid.
                if (_ograniczenieIdDokumentow?.Any() == true && CanPobierzDokumentyExecute())
                {
                    PobierzDokumentyExecute();
                    // Compares the IDs actually loaded with the carrier's IDs. For example,
                    // carrier IDs 5 and 7 with a panel filter that lets only 5 through give a
                    // mismatch and the error message. Only a match goes on to check that every
                    // carrier document has a list.
                    var listaIdEort = WyswietloneDokumenty.Select(x => x.ID).ToList();
                    if (!IntUtils.CzyTakieSame(_ograniczenieIdDokumentow, listaIdEort))
                    {
                        _messageService.ShowError("Lista dokumentów z nośnika nie jest zgodna z listą pobranych dokumentów. Sprawdź czy nie zastosowano dodatkowego filtra ograniczającego pobieranie dokumentów.");
                    }
                    else
                    {
                        SprawdzCzyWszystkieZNosnikaMajaListy();
                    }
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                WyswietlenieBleduService.Wyswietl(ex);
            }
        }

        public ICommand WyczyscNosnik
        {
            get { return new RelayCommand(WyczyscNosnikExecute, CanWyczyscNosnikExecute); }
        }

        public bool CanWyczyscNosnikExecute()
        {
            // Clearing is only offered while a barcode is entered, because the barcode identifies
            // which carrier to clear.
            return !string.IsNullOrWhiteSpace(KodKreskowyNosnika);
        }

        public void WyczyscNosnikExecute()
        {
            var nosnikObslugaDokumentow = ObslugaDokumentowNosnikaFactory.Get(_historiaCore, _messageService);
            // Passes the logged-in user's ID with the barcode. The field is emptied only when
            // clearing reports success, so a failed clear keeps the code for another attempt.
            var rezultat = nosnikObslugaDokumentow.UruchomCzyszczenie(KodKreskowyNosnika, AdminPrefs.Instance.GetIdZalogowanego());
            if (rezultat)
            {
                KodKreskowyNosnika = string.Empty;
            }
        }

        public ICommand PrzygotujListyZbiorczo
        {
            get { return new RelayCommand<object>(PrzygotujListyZbiorczoExecute, CanPrzygotujListyZbiorczoExecute); }
        }

        public bool CanPrzygotujListyZbiorczoExecute(object objCzyEdycja)
        {
            // The parameter must be a boxed bool. A string such as "True" fails the type check and
            // disables the command, as does a missing connection to the history database.
            return CzyJestPolaczeneiZHistoria && objCzyEdycja != null && objCzyEdycja.GetType() == typeof(bool);
        }

        /// <summary>
        /// Przygotowuje listy dla wszystkich dokumentów zaznaczonych na liście
        /// </summary>
        public void PrzygotujListyZbiorczoExecute(object objCzyEdycja)
        {
            // Bulk preparation is refused while automatic document fetching is on, and the user is
            // told why.
            if(CzyAutomatycznePobieranieDokumentowWlaczone())
            {
                _messageService.ShowError("Funkcja nie może być użyta przy włączonym automatycznym pobieraniu dokumentów.","Przygotowanie listu");
                return;
            }
            // The unboxing cast relies on the bool type check done in
            // CanPrzygotujListyZbiorczoExecute.
            var czyEdycja = (bool) objCzyEdycja;
            // An empty selection stops here with a prompt, which is what lets PrzygotujListy index
            // the first element safely.
            var zaznaczone = GetZaznaczoneDokumenty();
            if (!zaznaczone.Any())
            {
                _messageService.Show("Najpierw zaznacz dokumenty .", "Przygotowanie listów", MessageBoxButton.OK, MessageBoxImage.Hand); 
                return;
            }
            PrzygotujListy(zaznaczone, czyEdycja);
        }

        public void PrzygotujListy(List<DokumentSubiektGT> zaznaczone, bool zEdycja)
        {
            var metodaEksportu = MetodaEksportuEnum.Brak;
            // When the method is chosen at export, it is asked for once, using the first
            // document, and then reused for every document. The caller has already ensured the
            // list is not empty.
            if (Filtry.SubiektGTWybranyRodzajUruchomienia == RodzajUruchomieniaEksportu.WyborPrzyEksporcie)
            {
                metodaEksportu = WyznaczenieMetodyEksportu($"Eksport zbiorczy. Ilość: {zaznaczone.Count}", zaznaczone[0]);
                if (metodaEksportu == MetodaEksportuEnum.Brak)
                {
                    _messageService.Show("Aby uruchomić eksport należy wybrać metodę eksportu", "Przygotowanie listów",
                        MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

            }
            for (int i = 0; i < zaznaczone.Count; i++)
            {
                var dokumentS = zaznaczone[i];
                try
                {
                    // In other launch modes metodaEksportu stays Brak. Each document then gets its
                    // own WyznaczenieMetodyEksportu call, so documents with different carriers can
                    // go to different methods.
                    var metodaEksportuTmp = metodaEksportu != MetodaEksportuEnum.Brak
                        ? metodaEksportu
                        : WyznaczenieMetodyEksportu($"Eksport zbiorczy. Ilość: {zaznaczone.Count}",
                            dokumentS);
                    // A document with no method is skipped with a message, and the loop continues
                    // with the next one instead of aborting the batch.
                    if (metodaEksportuTmp == MetodaEksportuEnum.Brak)
                    {
                        _messageService.Show($"Dla dokumentu {dokumentS.NumerPelny} (typ: {dokumentS.TypDokumentu}) nie odnaleziono przypisanego przewośnika", "Przygotowanie listów",
                            MessageBoxButton.OK, MessageBoxImage.Hand);
                        continue;
                    }
                    // Each document is exported alone as a one-element list. The completion step
                    // runs before export only when _setKompletacja exists and its flag is true.
                    // The order-realization flag comes straight from
                    // _ustawieniaRealizacjiZamowienia.
                    EksportujPojedynczo(metodaEksportuTmp, new List<DokumentSubiektGT>{dokumentS},zEdycja,_setKompletacja?.UruchamiajPrzedEksportem == true, _ustawieniaRealizacjiZamowienia.UruchamiajPrzedPrzygotowaniemListu);
                }
                catch (Exception ex)
                {
                    Loger.Instance.ZalogujBlad(ex);
                    WyswietlenieBleduService.Wyswietl(ex);
                    // Counts the documents after the failed one. With 5 checked and a failure at i
                    // = 1, pozostalo is 3 and the user is asked whether to go on. A failure on the
                    // last one (i = 4) gives 0 and ends without asking.
                    var pozostalo = zaznaczone.Count - (i+1);
                    if (pozostalo == 0)
                    {
                        break;
                    }
                    var wynik = _messageService.Show($"Nie udało się przygotować listu dla dokumentu {dokumentS.NumerPelny}. Pozostało dokumentów {pozostalo}. Czy kontynuować?", "Przygotowanie listów",
                        MessageBoxButton.YesNo, MessageBoxImage.Question);
                    // Yes moves to the next document. Any other answer abandons the remaining
                    // ones.
                    if (wynik == MessageBoxResult.Yes) continue;
                    break;
                    
                }
            }
        }
        public ICommand EksportWybranego
        {
            get { return new RelayCommand<object>(EksportWybranegoExecute,CanEksportWybranegoExecute); }
        }

        private bool CanEksportWybranegoExecute(object parametr)
        {
            // Needs a history connection and a selected document; the parameter does not affect
            // availability.
            return CzyJestPolaczeneiZHistoria && WybranyDokument!=null;
        }

        private void EksportWybranegoExecute(object parametr)
        {
            try
            {
                Benchmark stoper = new Benchmark();
                MetodaEksportuEnum mEksportu = MetodaEksportuEnum.Brak;
                // A parameter naming a MetodaEksportuEnum member skips the choice dialog. Null
                // becomes an empty string, which fails TryParse and falls through to asking.
                // Enum.TryParse also accepts a numeric string such as "3".
                if (Enum.TryParse(parametr != null ? parametr.ToString() : string.Empty, out mEksportu))//zmodyfikowane, by uruchamianie eksportu mogło odbywać się z okna menadżera wysyłek
                {
                    // Exports the selected document without editing (false). The completion step
                    // runs first only when _setKompletacja exists and its flag is set.
                    Eksportuj(mEksportu, WybranyDokument,false, _setKompletacja?.UruchamiajPrzedEksportem == true);
                }
                else
                {
                    mEksportu = WyznaczenieMetodyEksportu($"Wybierz metodę eksportu dokumentu {WybranyDokument.NumerPelny}",WybranyDokument);
                    if (mEksportu != MetodaEksportuEnum.Brak)
                    {
                        Eksportuj(mEksportu, WybranyDokument,false, _setKompletacja?.UruchamiajPrzedEksportem == true);
                    }
                    else
                    {
                        // Throwing here lands in the catch below, so a cancelled choice is logged
                        // and shown like any other error.
                        throw KomunikatZOpisemExceptionFactory.SubiektGtNieWyznaczonoMetodyEksportu();
                    }
                }
                // Timing is logged only when the export finishes, because an exception jumps past
                // this line.
                Loger.Instance.ZalogujWydajnoscMetody(stoper.Stop());
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                WyswietlenieBleduService.Wyswietl(ex);
            }
        }

        public ICommand EksportWybranegoEdycja
        {
            get { return new RelayCommand<object>(EksportWybranegoEdycjaExecute,CanEksportWybranegoEdycjaExecute); }
        }
        public bool CanEksportWybranegoEdycjaExecute(object parametr)
        {
            // Same availability rule as plain export: connection to history plus a selected
            // document.
            return CzyJestPolaczeneiZHistoria && WybranyDokument != null;
        }

        public void EksportWybranegoEdycjaExecute(object parametr)
        {
            try
            {
                Benchmark stoper = new Benchmark();
                MetodaEksportuEnum mEksportu = MetodaEksportuEnum.Brak;
                if (Enum.TryParse(parametr != null ? parametr.ToString() : string.Empty, out mEksportu))//gdy podamy w parametrze wybraną metodę, nie będzie wyświetlane okienko wyboru, pozwoli to uruchamiać eksport z poziomu okna "Monitorowanie aktywności (menadżer wysyłek)" 
                {
                    // Same flow as EksportWybranegoExecute, but exports with editing enabled
                    // (true). A cancelled choice raises a plain KomunikatException with its own
                    // text.
                    Eksportuj(mEksportu, WybranyDokument, true, _setKompletacja?.UruchamiajPrzedEksportem == true);
                }
                else
                {
                    mEksportu = WyznaczenieMetodyEksportu($"Wybierz metodę eksportu dokumentu {WybranyDokument.NumerPelny}", WybranyDokument);
                    if (mEksportu != MetodaEksportuEnum.Brak)
                    {
                        Eksportuj(mEksportu, WybranyDokument, true, _setKompletacja?.UruchamiajPrzedEksportem == true);
                    }
                    else
                    {
                        throw new KomunikatException("Eksport zatrzymany - nie wybrano metody eksportu");
                    }
                }
                // As in the non-editing variant, the timing is recorded only on success.
                Loger.Instance.ZalogujWydajnoscMetody(stoper.Stop());
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                WyswietlenieBleduService.Wyswietl(ex);
            }
        }

        public ICommand EksportPaczkiPoNumerzePelnym
        {
            get { return new RelayCommand(EksportPaczkiPoNumerzePelnymExecute, CanEksportPaczkiPoNumerzePelnymExecute); }
        }

        public bool CanEksportPaczkiPoNumerzePelnymExecute()
        {
            // Only the history connection is checked here. An empty number is left to the search.
            return CzyJestPolaczeneiZHistoria;
        }

        public void EksportPaczkiPoNumerzePelnymExecute()
        {
            Benchmark stoper = new Benchmark();
            //Pozwalam wprowadzić w pole kod akcji jako numer dokumentu
            if (KodyAkcji.Contains(Parametry.NumerPelnyDokumentu))
            {
                ProcesujKodyAkcji(Parametry.NumerPelnyDokumentu);
                return;
            }
            // Builds the search from the full number and the carrier restriction, so after a
            // carrier scan only that carrier's documents can match.
            var p = new ParametryWyszukiwaniaDokumentu()
            {
                NumerPelnyDokumentu = Parametry.NumerPelnyDokumentu,
                IdDokumentow = _ograniczenieIdDokumentow,
            };
            var dokumenty = _subiekt.WyszukajDokumenty(p, DateTime.MinValue, DateTime.MaxValue, _set, _kraje);
            // Exactly one match is required. Zero gives "not found", and, for example, 2 matches
            // gives "Znaleziono 2 dokumentów o numerze …", with nothing exported.
            if (dokumenty == null || dokumenty.Count == 0)
                throw new KomunikatException("Nie znaleziono żadnego dokumentu o numerze " + p.NumerPelnyDokumentu);
            if (dokumenty.Count != 1)
                throw new KomunikatException(string.Format("Znaleziono {0} dokumentów o numerze {1}", dokumenty.Count, p.NumerPelnyDokumentu));
            MetodaEksportuEnum mEksportu = WyznaczenieMetodyEksportu("Wybierz metodę eksportu dokumentu " + p.NumerPelnyDokumentu, dokumenty[0]);
            if (mEksportu == MetodaEksportuEnum.Brak)
            {
                throw new KomunikatException("Eksport zatrzymany - nie wybrano metody eksportu");
            }
            // The edit flag comes from CzyEdycjaZeSkanu. CzyEdycjaJednorazowa is reset after the
            // export, so a one-off edit request covers only this document. If Eksportuj throws,
            // both the reset and the timing are skipped.
            var czyEdycjaZeskanu = CzyEdycjaZeSkanu();
            Eksportuj(mEksportu, dokumenty[0], czyEdycjaZeskanu, _setKompletacja?.UruchamiajPrzedEksportem == true);
            CzyEdycjaJednorazowa = false;
            Loger.Instance.ZalogujWydajnoscMetody(stoper.Stop());
        }
        public ICommand EksportPaczkiPoNumerzeKolejnym
        {
            get { return new RelayCommand(EksportPaczkiPoNumerzeKolejnymExecute, CanEksportPaczkiPoNumerzeKolejnymExecute); }
        }

        public bool CanEksportPaczkiPoNumerzeKolejnymExecute()
        {
            return CzyJestPolaczeneiZHistoria;
        }

        /// <summary>
        /// Same pattern as the full-number lookup, keyed on the sequential number. The method
        /// prompt shows the found document's full number rather than the typed value.
        /// </summary>
        public void EksportPaczkiPoNumerzeKolejnymExecute()
        {
            Benchmark stoper = new Benchmark();
            //Pozwalam wprowadzić w pole kod akcji jako numer dokumentu
            if (KodyAkcji.Contains(Parametry.NumerKolejnyDokumentu))
            {
                ProcesujKodyAkcji(Parametry.NumerKolejnyDokumentu);
                return;
            }
            ParametryWyszukiwaniaDokumentu p = new ParametryWyszukiwaniaDokumentu()
            {
                NumerKolejnyDokumentu = Parametry.NumerKolejnyDokumentu,
                IdDokumentow = _ograniczenieIdDokumentow,
            };
            List<DokumentSubiektGT> dokumenty = _subiekt.WyszukajDokumenty(p, DateTime.MinValue, DateTime.MaxValue, _set, _kraje);
            if (dokumenty == null || dokumenty.Count == 0)
                throw new KomunikatException("Nie znaleziono żadnego dokumentu o numerze " + p.NumerKolejnyDokumentu);
            if (dokumenty.Count != 1)
                throw new KomunikatException(string.Format("Znaleziono {0} dokumentów o numerze {1}", dokumenty.Count, p.NumerKolejnyDokumentu));
            MetodaEksportuEnum mEksportu = WyznaczenieMetodyEksportu("Wybierz metodę eksportu dokumentu " + dokumenty[0].NumerPelny, dokumenty[0]);
            if (mEksportu == MetodaEksportuEnum.Brak)
            {
                throw new KomunikatException("Eksport zatrzymany - nie wybrano metody eksportu");
            }
            var czyEdycjaZeskanu = CzyEdycjaZeSkanu();
            Eksportuj(mEksportu, dokumenty[0],czyEdycjaZeskanu, _setKompletacja?.UruchamiajPrzedEksportem == true);
            CzyEdycjaJednorazowa = false;
            Loger.Instance.ZalogujWydajnoscMetody(stoper.Stop());
        }

        public ICommand EksportPaczkiPoNumerzeOryginalu
        {
            // Availability is the history connection alone, written inline instead of as a
            // separate Can method.
            get { return new RelayCommand(EksportPaczkiPoNumerzeOryginaluExecute, () => CzyJestPolaczeneiZHistoria); }
        }

        /// <summary>
        /// Looks up the single document by original number, restricted by the carrier IDs. It
        /// applies the same action-code shortcut, exactly-one rule, method choice and one-off edit
        /// reset as the other lookups.
        /// </summary>
        public void EksportPaczkiPoNumerzeOryginaluExecute()
        {
            Benchmark stoper = new Benchmark();
            //Pozwalam wprowadzić w pole kod akcji jako numer dokumentu
            if (KodyAkcji.Contains(Parametry.NumerOryginalu))
            {
                ProcesujKodyAkcji(Parametry.NumerOryginalu);
                return;
            }
            var p = new ParametryWyszukiwaniaDokumentu()
            {
                NumerOryginalu = Parametry.NumerOryginalu,
                IdDokumentow = _ograniczenieIdDokumentow,
            };
            List<DokumentSubiektGT> dokumenty = _subiekt.WyszukajDokumenty(p, DateTime.MinValue, DateTime.MaxValue, _set, _kraje);
            if (dokumenty == null || dokumenty.Count == 0)
                throw new KomunikatException("Nie znaleziono żadnego dokumentu o numerze oryginału: " + p.NumerOryginalu);
            if (dokumenty.Count != 1)
                throw new KomunikatException(string.Format("Znaleziono {0} dokumentów o numerze oryginału: {1}", dokumenty.Count, p.NumerOryginalu));
            MetodaEksportuEnum mEksportu = WyznaczenieMetodyEksportu("Wybierz metodę eksportu dokumentu " + dokumenty[0].NumerPelny, dokumenty[0]);
            if (mEksportu == MetodaEksportuEnum.Brak)
            {
                throw new KomunikatException("Eksport zatrzymany - nie wybrano metody eksportu");
            }
            var czyEdycjaZeskanu = CzyEdycjaZeSkanu();
            Eksportuj(mEksportu, dokumenty[0], czyEdycjaZeskanu, _setKompletacja?.UruchamiajPrzedEksportem == true);
            CzyEdycjaJednorazowa = false;
            Loger.Instance.ZalogujWydajnoscMetody(stoper.Stop());
        }

        public ICommand EksportPaczkiPoPodtytule
        {
            get { return new RelayCommand(EksportPaczkiPoPodtytuleExecute, () => CzyJestPolaczeneiZHistoria); }
        }

        /// <summary>
        /// Looks up the single document by subtitle, with the same action-code shortcut, carrier
        /// restriction, exactly-one rule and edit-flag handling as the other lookups.
        /// </summary>
        public void EksportPaczkiPoPodtytuleExecute()
        {
            Benchmark stoper = new Benchmark();
            //Pozwalam wprowadzić w pole kod akcji jako numer dokumentu
            if (KodyAkcji.Contains(Parametry.Podtytul))
            {
                ProcesujKodyAkcji(Parametry.Podtytul);
                return;
            }
            var p = new ParametryWyszukiwaniaDokumentu()
            {
                Podtytul = Parametry.Podtytul,
                IdDokumentow = _ograniczenieIdDokumentow,
            };
            List<DokumentSubiektGT> dokumenty = _subiekt.WyszukajDokumenty(p, DateTime.MinValue, DateTime.MaxValue, _set, _kraje);
            if (dokumenty == null || dokumenty.Count == 0)
                throw new KomunikatException("Nie znaleziono żadnego dokumentu o podtytule: " + p.Podtytul);
            if (dokumenty.Count != 1)
                throw new KomunikatException(string.Format("Znaleziono {0} dokumentów o podtytule: {1}", dokumenty.Count, p.Podtytul));
            MetodaEksportuEnum mEksportu = WyznaczenieMetodyEksportu("Wybierz metodę eksportu dokumentu " + dokumenty[0].NumerPelny, dokumenty[0]);
            if (mEksportu == MetodaEksportuEnum.Brak)
            {
                throw new KomunikatException("Eksport zatrzymany - nie wybrano metody eksportu");
            }
            var czyEdycjaZeskanu = CzyEdycjaZeSkanu();
            Eksportuj(mEksportu, dokumenty[0], czyEdycjaZeskanu,_setKompletacja?.UruchamiajPrzedEksportem == true);
            CzyEdycjaJednorazowa = false;
            Loger.Instance.ZalogujWydajnoscMetody(stoper.Stop());
        }

        public ICommand UruchomUstawieniaAllegroPoczta
        {
            get { return new RelayCommand(UruchomUstawieniaAllegroPocztaExecute, () => true); }
        }

        public void UruchomUstawieniaAllegroPocztaExecute()
        {
            // Opens the Allegro mail settings window with the shared file-settings store and the
            // Subiekt connection.
            var viewModel = new SubiektGtDoAllegroPocztaUstawieniaViewModel(_bazaUstawienPlikowych, _subiekt);
            _windowService.ShowWindow(viewModel, "SUBIEKT GT -> POCZTA ALLEGRO");
        }

        public ICommand UruchomUstawieniaPrzetwarzaniaCzechLogistic
        {
            get { return new RelayCommand(UruchomUstawieniaPrzetwarzaniaCzechLogisticExecute, () => true); }
        }

        /// <summary>
        /// Lets the user pick a Czech Logistic method and opens that method's processing settings,
        /// loaded from a file named after the Subiekt GT source and the method.
        /// </summary>
        private void UruchomUstawieniaPrzetwarzaniaCzechLogisticExecute()
        {
            // Only methods of the Czech Logistic carrier interface that are marked as available for the
            // Subiekt GT source are offered.
            var metodySubiekta = ModelSTD.COMON.MetodyEksportu.Instance.GetMetodyInterfejsu(ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.CzechLogistic).Where(x => x.DostepneDla.Contains(ModelSTD.COMMON.ENUMS.Zrodlo.SubiektGT)).ToList();
            var wybranaMetoda = new WybierzMetodeEksportu(_windowService).Wybierz(metodySubiekta, "Wybierz metodę dla której chcesz edytować ustawienia");
            // A null result or Brak means the user cancelled the choice, so no settings window
            // opens.
            if (wybranaMetoda == null || wybranaMetoda.Metoda == MetodaEksportuEnum.Brak)
            {
                return;
            }
            // The same source and method always produce the same file name, so each method keeps
            // its own settings file. The name is also stored on the loaded object.
            var nazwa = ModelSTD.GeneratorNazwUstawienPrzetwarzania.Get(ModelSTD.COMMON.ENUMS.Zrodlo.SubiektGT, wybranaMetoda.Metoda);
            var set = _bazaUstawienPlikowych.ZPliku<SubiektGtDoCzechLogisticUstawienia>(nazwa);
            set.NazwaPliku = nazwa;
            var viewModel = new SubiektGtDoCzechLogisticUstawieniaViewModel(_subiekt,_windowService, _messageService, set, _bazaUstawienPlikowych);
            _windowService.ShowWindow(viewModel, $"SGT = {wybranaMetoda.Nazwa}");
        }

        /// <summary>
        /// Wyświetlenie ustawień przetwarzania.
        /// </summary>
        public ICommand UruchomUstawieniaPrzetwarzania
        {
            get
            {
                return new RelayCommand<object>(UruchomUstawieniaPrzetwarzaniaExecute, CanUruchomUstawieniaPrzetwarzaniaExecute);
            }
        }

        public bool CanUruchomUstawieniaPrzetwarzaniaExecute(object metodaEksportu)
        {
            // Enabled whenever any export-method parameter is supplied; its type or value is not
            // checked here.
            return (metodaEksportu != null);
        }
    }
}
