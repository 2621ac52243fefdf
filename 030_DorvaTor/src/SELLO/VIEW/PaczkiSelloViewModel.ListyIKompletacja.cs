/*
 * Backs the commands of the Sello package view. Each command is a RelayCommand that pairs an
 * Execute method with its Can...Execute check. The checks look at the selected package
 * (WybranaPaczka), the scanned text fields or the filter settings. The Execute methods gather
 * packages and pass them to shared class methods for export, completion, printing, post-export
 * steps and linking. Settings dialogs are followed by a reload of the matching field
 * (_setKompletacja, _eksportPoTowarze, _konfiguracjaMetod, _definicjePaczek), so later commands in
 * the same session use the saved values.
 */
using DevExpress.Xpf.Grid;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ABSTRAKTY;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.LICENCJA;
using DorvaTor.Model.PRZEWOZNIK.NUMERY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SELLO.ENUMS;
using DorvaTor.SELLO.MODEL;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.KONFIGURACJA;
using DorvaTor.View.PRZEWOZNIK.COMON;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.SELLO.VIEW
{
    public partial class PaczkiSelloViewModel : PanelBaseViewModel
    {
        /// <summary>
        /// Expression-bodied property, so every read builds a new RelayCommand around the Execute
        /// and Can methods below it.
        /// </summary>
        public ICommand PrzygotujListyZbiorczo => new RelayCommand(PrzygotujListyZbiorczoExecute, CanPrzygotujListyZbiorczoExecute);
        /// <summary>
        /// The command is disabled only when no export method is preselected in the filters and the
        /// launch mode is WyborZListy. A preselected method, or any other launch mode, enables it.
        /// </summary>
        public bool CanPrzygotujListyZbiorczoExecute()
        {
            if (FiltryAplikacji.SelloWybranaMetodaEksportu != null)
            {
                return true;
            }

            if (FiltryAplikacji.SelloWybranyRodzajUruchomienia != RodzajUruchomieniaEksportu.WyborZListy)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Takes the checked packages and sorts them by the bulk-print sort setting, then branches
        /// on the launch mode. In the two choose-a-method modes, one method is picked and all
        /// packages go through a single Eksportuj call. In Mapowanie, each package goes through the
        /// single-package Eksportuj overload. Any other mode only shows an error.
        /// </summary>
        public void PrzygotujListyZbiorczoExecute()
        {
            List<RekordPaczkiSello> zaznaczonePaczki = WyswietlanePaczki.Where(p => p.Zaznaczony).ToList();

            if (!zaznaczonePaczki.Any())
            {
                DevExpress.Xpf.Core.DXMessageBox.Show("Najpierw zaznacz paczki.", "Przygotowanie listów",
                    MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Sortuj receives the list by ref, so it may replace the list instance. Every later
            // step reads the variable after this call, so the export order is the sorted order.
            SortowaniePaczekSello.Sortuj(ref zaznaczonePaczki, _ustawieniaEksportu.SortowanieWydrukuZbiorczego);
            if (FiltryAplikacji.SelloWybranyRodzajUruchomienia == RodzajUruchomieniaEksportu.WyborPrzyEksporcie || FiltryAplikacji.SelloWybranyRodzajUruchomienia == RodzajUruchomieniaEksportu.WyborZListy)
            {
                // The prompt carries the package count. For example, three checked packages give
                // "Eksport zbiorczy. Ilość: 3".
                MetodaEksportuEnum metodaEksportu = WyznaczenieMetodyEksportu($"Eksport zbiorczy. Ilość: {zaznaczonePaczki.Count}", "", "");

                // Brak means the user picked no method, so nothing is exported.
                if (metodaEksportu == MetodaEksportuEnum.Brak)
                {
                    DevExpress.Xpf.Core.DXMessageBox.Show("Aby uruchomić eksport należy wybrać metodę eksportu", "Przygotowanie listów",
                        MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // The completion setting is read from _setKompletacja when the command runs. That
                // field is refreshed by UstawieniaKompletacjiExecute.
                Eksportuj(metodaEksportu, zaznaczonePaczki, false, _setKompletacja.UruchamiajPrzedEksportem);
                return;
            }

            if (FiltryAplikacji.SelloWybranyRodzajUruchomienia == RodzajUruchomieniaEksportu.Mapowanie)
            {
                // Mapowanie: one export per package, in sorted order, each with an empty string in
                // place of a method name.
                for (int i = 0; i < zaznaczonePaczki.Count; i++)
                {
                    Eksportuj(zaznaczonePaczki[i], string.Empty, false, _setKompletacja.UruchamiajPrzedEksportem);
                }

                return;
            }

            // Reached for any launch mode value other than the three handled above.
            DevExpress.Xpf.Core.DXMessageBox.Show("Nieprawidłowe ustawienia zbiorczego przygotowaia listów", "Przygotowanie listów",
               MessageBoxButton.OK, MessageBoxImage.Error);
        }

        public ICommand PonownyWydrukListu => new RelayCommand(PonownyWydrukListuExecute, CanPonownyWydrukListuExecute);
        /// <summary>
        /// Needs a selected package with a history record in Nadanie. The null-conditional also
        /// covers the case where nothing is selected.
        /// </summary>
        public bool CanPonownyWydrukListuExecute()
        {
            if (WybranaPaczka?.Nadanie != null)
            {
                return true;
            }

            return false;
        }

        public void PonownyWydrukListuExecute()
        {
            // Wraps the single history record in a list so the batch print method can be reused
            // for one label.
            List<RekordHistorii> nadaniaDoWydruku = new List<RekordHistorii>() { WybranaPaczka.Nadanie };
            WydrukListowPrzewozowych(nadaniaDoWydruku);
        }

        public ICommand WykonajKrokiPoEksporcieDlaWybranego => new RelayCommand(WykonajKrokiPoEksporcieDlaWybranegoExecute, CanWykonajKrokiPoEksporcieDlaWybranegoExecute);
        public bool CanWykonajKrokiPoEksporcieDlaWybranegoExecute()
        {
            // The whole enablement rule lives in NieprzetworzoneNadania, which also receives a
            // null selection when nothing is selected.
            return NieprzetworzoneNadania.CzyMozliwePrzetworzenie(WybranaPaczka);
        }

        public void WykonajKrokiPoEksporcieDlaWybranegoExecute()
        {
            NieprzetworzoneNadania nieprzetworzone = new NieprzetworzoneNadania(_messageService, _historia);
            // Asks for the history records of the selected package that still lack their
            // post-export steps.
            List<RekordHistorii> nieprzetworzonePaczki = nieprzetworzone.PobierzListyDoPrzetworzenia(WybranaPaczka);

            // With nothing to process, the method returns without refreshing the history.
            if (!nieprzetworzonePaczki.Any())
            {
                return;
            }

            foreach (RekordHistorii paczka in nieprzetworzonePaczki)
            {
                // Each pending history record is processed against the same selected package, in
                // the order the list returns them.
                WykonajKrokiPoEksporcie(WybranaPaczka, paczka);
            }

            // Reloads the historical shipments of the selected package after all steps, so its
            // shipment data reflects what was just done.
            PobierzNadaniaHistoryczne(new List<RekordPaczkiSello>() { WybranaPaczka });
        }

        public ICommand PrzekazNumeryDoAllegro => new RelayCommand(PrzekazNumeryDoAllegroExecute, CanPrzekazNumeryDoAllegroExecute);
        /// <summary>
        /// Checks DaneNadania rather than Nadanie, unlike the reprint command.
        /// </summary>
        private bool CanPrzekazNumeryDoAllegroExecute()
        {
            if (WybranaPaczka?.DaneNadania != null)
            {
                return true;
            }

            return false;
        }

        private void PrzekazNumeryDoAllegroExecute()
        {
            // The feature flag comes from AdminPrefs. When it is off, an info message is shown and
            // nothing is sent.
            if (!AdminPrefs.Instance.FunkcjeWWersjach.SelloZapisNumeruListuDoAllegro)
            {
                BrakWWersji.Info(_messageService);
                return;
            }

            try
            {
                // Any exception from the call is caught below and shown through
                // WyswietlenieBleduService. The completion message therefore appears only when the
                // call returns normally.
                WstawNumerListuDoTransakcjiAllegroRest(WybranaPaczka, WybranaPaczka.GetSkroconeNadanie(), _messageService, _historia, _sello, false);

                _messageService.ShowInformation("Zakończono proces wstawienia numeru listu do Allegro", "Informacja");
            }
            catch (Exception ex)
            {
                WyswietlenieBleduService.Wyswietl(ex);
            }
        }

        public ICommand KonfiguracjaMetod => new RelayCommand(KonfiguracjaMetodExecute, CanKonfiguracjaMetodExecute);
        public bool CanKonfiguracjaMetodExecute()
        {
            return true;
        }

        public void KonfiguracjaMetodExecute()
        {
            // Every export method available for Sello is handed to the dialog, not just the
            // enabled ones.
            List<MetodaEksportu> wszystkieMetody = MetodyEksportu.Instance.GetDostepneMetody(Zrodlo.Sello);

             // This local shadows the field of the same name. It is read fresh from the file and
             // passed by ref to the view model, so the dialog may replace it. The field is updated
             // only after a save, through this.
             KonfiguracjaMetod _konfiguracjaMetod = _bazaUstawienPlikowych.ZPliku<KonfiguracjaMetod>(DorvaTor.Model.COMON.KonfiguracjaMetod.NAZWA_PLIKU);

            KonfiguracjaMetodViewModel viewModel = new KonfiguracjaMetodViewModel(Zrodlo.Sello, wszystkieMetody, _historia, ref _konfiguracjaMetod, false, null, _messageService, _windowService);
            KonfiguracjaMetodView konfiguracja = new KonfiguracjaMetodView(viewModel);
            konfiguracja.ShowDialog();

            // Nothing is written or reloaded when the dialog closes without saving.
            if (viewModel.CzyZapisany)
            {
                _bazaUstawienPlikowych.DoPliku(_konfiguracjaMetod);
                this._konfiguracjaMetod = _konfiguracjaMetod;
                // Must run before SprawdzIZapytaj, which reads DostepneMetodyEksportu.
                // OdswiezenieMetod rereads the file that DoPliku has just written.
                OdswiezenieMetod();
                PytanieOWlaczenieModulu.SprawdzIZapytaj(_messageService, DostepneMetodyEksportu.ToList(), AdminPrefs.Instance);
            }
        }

        /// <summary>
        /// Rebuilds the method lists from the configuration file. The methods enabled for Sello
        /// replace DostepneMetodyEksportu as a new collection, and the context-menu configuration
        /// for Sello replaces MetodyMenuKontekstowego.
        /// </summary>
        private void OdswiezenieMetod()
        {
            _konfiguracjaMetod = _bazaUstawienPlikowych.ZPliku<KonfiguracjaMetod>(DorvaTor.Model.COMON.KonfiguracjaMetod.NAZWA_PLIKU);
            List<RekordKonfiguracjiMetody> listaMetodDostepnychDlaModulu = _konfiguracjaMetod.GetKonfiguracjeDlaModulu(Zrodlo.Sello);

            List<MetodaEksportu> metody = MetodyEksportu.Instance.GetWlaczoneMetodyNaLiscie(Zrodlo.Sello, listaMetodDostepnychDlaModulu);
            DostepneMetodyEksportu = new ObservableCollection<MetodaEksportu>(metody);

            MetodyMenuKontekstowego = _konfiguracjaMetod.GetKonfiguracjaMetodKontekstowych(Zrodlo.Sello);
        }

        public ICommand DrukujDokumentKoncowyZSubiekta => new RelayCommand(DrukujDokumentKoncowyZSubiektaExecute, CanDrukujDokumentKoncowyZSubiektaExecute);
        public bool CanDrukujDokumentKoncowyZSubiektaExecute()
        {
            // Requires a non-blank receipt number. IdParagonu is not checked.
            return WybranaPaczka != null && !string.IsNullOrWhiteSpace(WybranaPaczka.NumerParagonu);
        }

        public void DrukujDokumentKoncowyZSubiektaExecute()
        {
            DrukujDokumentySubiekta(WybranaPaczka.IdParagonu, WybranaPaczka.NumerParagonu);
        }

        public ICommand OtworzDokumentKoncowyZSubiekta => new RelayCommand(OtworzDokumentKoncowyZSubiektaExecute, CanOtworzDokumentKoncowyZSubiektaExecute);
        public bool CanOtworzDokumentKoncowyZSubiektaExecute()
        {
            return WybranaPaczka != null && !string.IsNullOrWhiteSpace(WybranaPaczka.NumerParagonu);
        }

        public void OtworzDokumentKoncowyZSubiektaExecute()
        {
            OtworzDokumentySubiekta(WybranaPaczka.IdParagonu, WybranaPaczka.NumerParagonu);
        }

        public ICommand UstawieniaKompletacji => new RelayCommand(UstawieniaKompletacjiExecute, CanUstawieniaKompletacjiExecute);
        public bool CanUstawieniaKompletacjiExecute()
        {
            return true;
        }

        public void UstawieniaKompletacjiExecute()
        {
            // The external item fields defined in Sello are loaded before the dialog opens and
            // passed into its view model.
            List<DefinicjapPolaZewnetrznegoTowaruSello> poleZewnetrznyTowaru = _sello.PobierzZdefiniowanePolaZewnetrzneTowaru();

            UstawieniaKompletacjiSelloViewModel viewModel = new UstawieniaKompletacjiSelloViewModel(_historia, _windowService, poleZewnetrznyTowaru, _messageService);
            UstawieniaKompletacjiSelloView ustawienia = new UstawieniaKompletacjiSelloView(viewModel);
            ustawienia.ShowDialog();

            // Reloaded after the dialog closes whether or not anything was saved. This keeps
            // _setKompletacja, which bulk preparation reads, in step with the current profile.
            _setKompletacja = _historia.PobierzUstawienieAktualnegoProfilu<UstawieniaKompletacjiSello>(RodzajUstawienia.SelloKompletacja);
        }

        public ICommand UruchomKompletacjeZeSkanuSymbolu => new RelayCommand(UruchomKompletacjeZeSkanuSymboluExecute, CanUruchomKompletacjeZeSkanuSymboluExecute);
        public bool CanUruchomKompletacjeZeSkanuSymboluExecute()
        {
            return !string.IsNullOrWhiteSpace(SymbolPaczkiDoKompletacji);
        }

        public void UruchomKompletacjeZeSkanuSymboluExecute()
        {
            Loger.Instance.ZalogujInformacje("Kompletacja ze skanu symbolu paczki: " + SymbolPaczkiDoKompletacji);
            // Looks up package references by the scanned symbol. A null result and an empty list
            // both lead to the not-found message in WiadomoscDoKompletacji.
            List<ReferencjaPaczkiSello> paczkaDoKompletacji = _sello.PobierzIdPaczekDoSymbolu(SymbolPaczkiDoKompletacji);
            if (paczkaDoKompletacji == null || !paczkaDoKompletacji.Any())
            {
                WiadomoscDoKompletacji = "Nie znaleziono żadnej paczki z symbolem: " + SymbolPaczkiDoKompletacji;
            }
            else
            {
                UruchomKompletacjePaczek(paczkaDoKompletacji);
                Loger.Instance.ZalogujInformacje($"Zakończono kompletację ze skanu");
            }
        }

        public ICommand UruchomKompletacjeZeSkanuNrListu => new RelayCommand(UruchomKompletacjeZeSkanuNrListuExecute, CanUruchomKompletacjeZeSkanuNrListuExecute);
        public bool CanUruchomKompletacjeZeSkanuNrListuExecute()
        {
            return !string.IsNullOrWhiteSpace(NumerListuDoKompletacji);
        }

        /// <summary>
        /// Lookup runs in two stages. The scanned text is first tried as an exact consignment
        /// number. If that finds nothing, RozpoznawanieNumerow.Rozpoznaj extracts candidate
        /// numbers, each candidate is queried, and the results are merged.
        /// </summary>
        public void UruchomKompletacjeZeSkanuNrListuExecute()
        {
            Loger.Instance.ZalogujInformacje("Kompletacja ze skanunumeru listu: " + NumerListuDoKompletacji);
            List<ReferencjaPaczkiSello> paczkaDoKompletacji = _sello.PobierzIdPaczekDoListu(NumerListuDoKompletacji);

            if (paczkaDoKompletacji != null && paczkaDoKompletacji.Any())
            {
                UruchomKompletacjePaczek(paczkaDoKompletacji);
                return;
            }

            // Set before recognition is tried. The message stays if no candidate is recognised,
            // and is overwritten if candidates are found but match no package.
            WiadomoscDoKompletacji = "Nie znaleziono żadnej paczki z numerem nadawczym '"
                + NumerListuDoKompletacji + "'";

            List<RozpoznanyNumer> nrListuRozpoznany = RozpoznawanieNumerow.Rozpoznaj(NumerListuDoKompletacji);
            if (nrListuRozpoznany == null || !nrListuRozpoznany.Any())
            {
                // Unrecognised input is logged and the method stops with the not-found message
                // already set.
                Loger.Instance
                     .ZalogujWaznaInformacje("Brak rozpoznania wartości " + NumerListuDoKompletacji +
                                             " jako potencjalnego numeru listu");
                return;
            }

            List<ReferencjaPaczkiSello> idDoKompletacji = new List<ReferencjaPaczkiSello>();
            foreach (RozpoznanyNumer numer in nrListuRozpoznany)
            {
                List<ReferencjaPaczkiSello> paczki = _sello.PobierzIdPaczekDoListu(numer.NumerListu);
                // References from all candidates are appended in candidate order into one list for
                // a single completion run.
                idDoKompletacji.AddRange(paczki);
            }

            if (!idDoKompletacji.Any())
            {
                WiadomoscDoKompletacji = "Nie znaleziono dokumentów po próbie rozpoznania numeru listu";
                return;
            }

            UruchomKompletacjePaczek(idDoKompletacji);
        }

        public ICommand UruchomKompletacje => new RelayCommand(UruchomKompletacjeExecute, CanUruchomKompletacjeExecute);
        public bool CanUruchomKompletacjeExecute()
        {
            return WybranaPaczka != null;
        }

        /// <summary>
        /// If the last positive completeness check is finished, the user must confirm a repeat. A
        /// null WeryfikacjaKompletnosci or OstatniPozytywny skips the question and goes straight to
        /// completion.
        /// </summary>
        public void UruchomKompletacjeExecute()
        {
            RekordPaczkiSello paczka = WybranaPaczka;
            StanWeryfikacjiKompletnosci statusPoprzedni = paczka.WeryfikacjaKompletnosci?.OstatniPozytywny;

            if (statusPoprzedni?.CzyZakonczona == true)
            {
                MessageBoxResult odpowiedz = _messageService.Show($"Kompletacja do paczki {paczka.SymbolPaczki} była już wykonana w {statusPoprzedni.Data}. Czy chcesz wykonać ją ponownie?",
                    "Kompletacja", MessageBoxButton.YesNo, MessageBoxImage.Question);

                if (odpowiedz != MessageBoxResult.Yes)
                {
                    return;
                }

            }

            // KompletujDokument returns the action to take after completion, and
            // WykonajKrokiPoKompletacjI carries it out for the same package.
            AkcjaPoZakonczeniuKompletacji akcjaPoKompletacji = KompletujDokument(WybranaPaczka);
            WykonajKrokiPoKompletacjI(akcjaPoKompletacji, WybranaPaczka);
        }

        public ICommand UstawieniaPrzygotujListPoTowarze => new RelayCommand(UstawieniaPrzygotujListPoTowarzeExecute, CanUstawieniaPrzygotujListPoTowarzeExecute);
        public bool CanUstawieniaPrzygotujListPoTowarzeExecute()
        {
            return true;
        }

        public void UstawieniaPrzygotujListPoTowarzeExecute()
        {
            UstawieniaEksportuZSelloPoTowarzeView ustawienia = new UstawieniaEksportuZSelloPoTowarzeView(_historia);
            ustawienia.ShowDialog();

            // Reloaded after the dialog closes so that PrzygotujListPoSymboluTowaruExecute uses
            // the current settings.
            _eksportPoTowarze = _historia.PobierzUstawienieAktualnegoProfilu<UstawieniaEksportuZSelloPoTowarze>(RodzajUstawienia.SelloEksportPoTowarze);
        }

        public ICommand PrzygotujListPoSymboluTowaru => new RelayCommand(PrzygotujListPoSymboluTowaruExecute, CanPrzygotujListPoSymboluTowaruExecute);
        public bool CanPrzygotujListPoSymboluTowaruExecute()
        {
            return !string.IsNullOrWhiteSpace(SymbolTowaru);
        }

        /// <summary>
        /// Settings are loaded lazily on first use. The package list is then refreshed, each
        /// package gets its item positions, filters and ordering are applied, and only the first
        /// remaining package is exported or completed.
        /// </summary>
        public void PrzygotujListPoSymboluTowaruExecute()
        {
            if (_eksportPoTowarze == null)
            {
                _eksportPoTowarze = _historia.PobierzUstawienieAktualnegoProfilu<UstawieniaEksportuZSelloPoTowarze>(RodzajUstawienia.SelloEksportPoTowarze);
            }

            // PobierzPaczkiExecute refills WyswietlanePaczki, which every later step reads.
            PobierzPaczkiExecute();

            if (!WyswietlanePaczki.Any())
            {
                _messageService.Show("Nie znaleziono żadnych paczek spełniających kryteria", "Eksport po towarze",
                    MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            foreach (RekordPaczkiSello paczka in WyswietlanePaczki)
            {
                // Item positions are needed both by the sort helpers and by the single-item check
                // further down.
                paczka.Towary = _sello.PobierzPozycjePaczki(paczka.ID);
            }

            List<RekordPaczkiSello> paczkiWidokOdfiltrowane = WyswietlanePaczki.ToList();

            if (_eksportPoTowarze.WykluczPaczkiZNrLpWSello)
            {
                // Drops packages that already have a consignment number in Sello.
                paczkiWidokOdfiltrowane = paczkiWidokOdfiltrowane.Where(x => string.IsNullOrEmpty(x.NumerPrzesylki)).ToList();
            }

            if (_eksportPoTowarze.WykluczPaczkiZListemWHistorii)
            {
                // Drops packages that already have shipping data from history.
                paczkiWidokOdfiltrowane = paczkiWidokOdfiltrowane.Where(x => x.DaneNadania == null).ToList();
            }

            // The two flags choose matching by symbol, by EAN or by both. Any other sort type
            // keeps the loaded order.
            if (_eksportPoTowarze.TypSortowania == TypSortowaniaSortowaniaPoTowarzeSello.PojedynczeWielokrotneInnePoSymboluLubEan)
            {
                paczkiWidokOdfiltrowane = SortowaniePaczekSello.PojedynczeWielokrotneInne(SymbolTowaru, true, true, paczkiWidokOdfiltrowane);
            }
            else if (_eksportPoTowarze.TypSortowania == TypSortowaniaSortowaniaPoTowarzeSello.PojedynczeWielokrotneInnePoSymbolu)
            {
                paczkiWidokOdfiltrowane = SortowaniePaczekSello.PojedynczeWielokrotneInne(SymbolTowaru, true, false, paczkiWidokOdfiltrowane);
            }
            else if (_eksportPoTowarze.TypSortowania == TypSortowaniaSortowaniaPoTowarzeSello.PojedynczeWielokrotneInnePoEan)
            {
                paczkiWidokOdfiltrowane = SortowaniePaczekSello.PojedynczeWielokrotneInne(SymbolTowaru, false, true, paczkiWidokOdfiltrowane);
            }

            if (!paczkiWidokOdfiltrowane.Any())
            {
                _messageService.Show("Nie ma paczek do nadania", "Eksport po symbolu towaru",
                    MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // The settings are checked in this order and the first one set wins. Each branch acts
            // on element 0 only.
            if (_eksportPoTowarze.ZawszeUruchamiajKompletacje)
            {
                AkcjaPoZakonczeniuKompletacji akcjaPoKompletacji = KompletujDokument(paczkiWidokOdfiltrowane[0]);
                WykonajKrokiPoKompletacjI(akcjaPoKompletacji, paczkiWidokOdfiltrowane[0]);
            }
            else if (_eksportPoTowarze.UruchamiajKompletacjeValrelioWiecejNizJeden)
            {
                // Exactly one position with quantity 1 is exported directly. For example, one line
                // with Liczba 2, or two lines, goes to completion instead.
                if (paczkiWidokOdfiltrowane[0].Towary.Count == 1 && paczkiWidokOdfiltrowane[0].Towary[0].Liczba == 1)
                {
                    Eksportuj(paczkiWidokOdfiltrowane[0], string.Empty, false, false);
                }
                else
                {
                    AkcjaPoZakonczeniuKompletacji akcjaPoKompletacji = KompletujDokument(paczkiWidokOdfiltrowane[0]);
                    WykonajKrokiPoKompletacjI(akcjaPoKompletacji, paczkiWidokOdfiltrowane[0]);
                }
            }
            else if (_eksportPoTowarze.NieUruchamiajKompletacji)
            {
                Eksportuj(paczkiWidokOdfiltrowane[0], string.Empty, false, false);
            }
            else
            {
                // Shown when none of the three completion options is set, so nothing is exported.
                _messageService.Show("Wybierz w ustawienach eksportu sposób uruchamiania kompletacji dla tworzenia listu na podstawie symbolu towaru",
                    "Eksport po symbolu towaru", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Always enabled.
        /// </summary>
        public ICommand OtworzUstawieniaParsowaniaPodpaczek => new RelayCommand(OtworzUstawieniaParsowaniaPodpaczekExecute, () => true);

        public void OtworzUstawieniaParsowaniaPodpaczekExecute()
        {
            List<DefinicjapPolaZewnetrznegoTowaruSello> pzt = _sello.PobierzZdefiniowanePolaZewnetrzneTowaru();

            UstawieniaZrodlaJezykaPodpaczekViewModel vmJezyk =
                new UstawieniaZrodlaJezykaPodpaczekViewModel(_historia, pzt, _windowService);
            // CzyZapisany is read after ShowWindow returns.
            _windowService.ShowWindow(vmJezyk, "Sello - źródło definicji podpaczek");

            if (vmJezyk.CzyZapisany)
            {
                // The saved setting is read through _bazaUstawien, and _definicjePaczek is rebuilt
                // from it so later package parsing uses the new definitions.
                UstawieniaZrodlaJezykaPodpaczek ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaZrodlaJezykaPodpaczek>(RodzajUstawienia.SelloZrodlaJezykaPodpaczek);
                _definicjePaczek = new DanePodpaczekWgDefinicjiSello(ustawienia);
                _messageService.ShowInformation("Ustawienia definicji paczek zostały zaktualizowane. Pamiętaj aby uruchomić ponownie program na innych stacjach klienckich.", "Definicje paczek");
            }
        }

        public ICommand OtworzUstawieniaGeneerowaniaOpisuZawartosci => new RelayCommand(OtworzUstawieniaGeneerowaniaOpisuZawartosciExecute, () => true);

        public void OtworzUstawieniaGeneerowaniaOpisuZawartosciExecute()
        {
            List<DefinicjapPolaZewnetrznegoTowaruSello> pzt = _sello.PobierzZdefiniowanePolaZewnetrzneTowaru();
            // No field is reloaded after this window closes.
            GenerowanieOpisuZawartosciSelloViewModel vmJezyk = new GenerowanieOpisuZawartosciSelloViewModel(_historia, pzt);
            _windowService.ShowWindow(vmJezyk, "Sello - opis zawartosci");
        }

        public ICommand UzupelnijPowiazaniaDlaWybranego => new RelayCommand(UzupelnijPowiazaniaDlaWybranegoExecute, CanUzupelnijPowiazaniaDlaWybranegoExecute);
        public bool CanUzupelnijPowiazaniaDlaWybranegoExecute()
        {
            return WybranaPaczka != null;
        }

        public void UzupelnijPowiazaniaDlaWybranegoExecute()
        {
            // Wraps the single selected package in a list to reuse the batch linking method.
            UzupelnijBrakujacePowiazania(new List<RekordPaczkiSello>() { WybranaPaczka });
        }

        /// <summary>
        /// Always enabled; runs UzupelnijPowiazaniaZbiorczoExecute.
        /// </summary>
        public ICommand UzupelnijPowiazaniaZbiorczo => new RelayCommand(UzupelnijPowiazaniaZbiorczoExecute, () => true);
    }
}
