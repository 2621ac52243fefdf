/*
 * Loads a warehouse document by number, or a saved warehouse list by its number, and turns it into
 * a DataSet for display. Both paths run the same chain: optionally apply a post-scan state action,
 * fetch positions from the source, fill them with stored completion data and compute the document
 * state. The module also saves and prints lists, stores position states, compares source positions
 * with stored ones and deletes stored document states after confirmation. The post-scan settings
 * are read in the constructor, so SprawdzKrokiPoSkanowaniu can rely on them in every later call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.MAGAZYN.OPERACJE;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;
using DorvaTor.ModelSTD.MAGAZYN.KONWERTERY;
using DorvaTor.ModelSTD.MAGAZYN.LISTA_MAGAZYNOWA;
using DorvaTor.ModelSTD.MAGAZYN.OPERACJE;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;
using DorvaTor.ModelSTD.MAGAZYN.STANY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.MAGAZYN;

namespace DorvaTor.Model.MAGAZYN
{
    public class ModulMagazyn : ModulMagazynCore
    {
        private IWindowService _windowService;
        private IMessageBoxService _messageService;

        private HistoriaMagazyn _historia;
        private IBazaUstawienPlikowych _bazaUstawienPlikowych;

        /// <summary>
        /// Set by OdczytajUstawienia, which the constructor calls, so it is filled before any
        /// public method runs.
        /// </summary>
        private UstawieniaAkcjiPoSkanowaniuListy _ustawieniaAkcjiPoSkanowaniu;

        /// <summary>
        /// Asks the user for an action code, given the codes allowed by the settings, and returns
        /// the chosen code.
        /// </summary>
        private IMagazynPytanieOAkcjePoSkanowaniu _pytanieOAkcjePoSkanowaniu;
        private IHistoriaSlownikKrajow _slownikKrajow;
        private PomoceOperacjiMagazynowychWindows _pomoce;

        public ModulMagazyn(
            IZrodloPozycjiDoMagazynu zrodlo,
            UstawieniaZrodlaKompletacjiZMagazynuBase ustawieniaZrodla,
            IWindowService windowService,
            IMessageBoxService messageService,
            HistoriaMagazyn historia,
            IHistoriaMagazynCore historiaCore,
            IBazaUstawienPlikowych bazaUstawienPlikowych,
            IBazaUstawien bazaUstawien,
            IMagazynPytanieOAkcjePoSkanowaniu pytanieOAkcjePoSkanowaniu,
            FunkcjeWWersjachMagazyn funkcjeWWersjach,
            IHistoriaSlownikKrajow slownikKrajow,
            IOperacjeMagazynoweFactory operacjeFactory,
            PomoceOperacjiMagazynowychWindows pomoce
            ) : base(zrodlo, historiaCore, operacjeFactory, funkcjeWWersjach, bazaUstawien, pomoce.UstawieniaModuluDlaZrodla)
        {
            _windowService = windowService;
            _messageService = messageService;
            _historia = historia;
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            _pytanieOAkcjePoSkanowaniu = pytanieOAkcjePoSkanowaniu;
            FunkcjeWWersjach = funkcjeWWersjach;
            _slownikKrajow = slownikKrajow;
            _pomoce = pomoce;

            UstawieniaZrodla = ustawieniaZrodla;
            // When the source settings object raises ZapisanoUstawienia, the source reloads its
            // own settings through UstawieniaZrodlaOnZapisanoUstawienia.
            UstawieniaZrodla.ZapisanoUstawienia += UstawieniaZrodlaOnZapisanoUstawienia;

            // Runs last, after every field is assigned, so the base settings and the post-scan
            // settings are both loaded.
            OdczytajUstawienia();
        }

        /// <summary>
        /// ustawienie konkretnego zrodla pozycji do magazynu (dokumenty, itp.)
        /// </summary>
        public UstawieniaZrodlaKompletacjiZMagazynuBase UstawieniaZrodla { get; set; }

        /// <summary>
        /// odczyt ustawien modulu kompletacji z magazynu - z ModuluMagazynCore + z jego modulu
        /// </summary>
        public void OdczytajUstawienia()
        {
            OdczytajUstawieniaCore();
            // Read per current profile; each call to OdczytajUstawienia replaces the previous
            // object.
            _ustawieniaAkcjiPoSkanowaniu = BazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaAkcjiPoSkanowaniuListy>(RodzajUstawienia.SubiektGtMagazynAkcjePoSkanowaniuListy);
        }

        /// <summary>
        /// po zapisaniu ustawien w danym zrodle trzeba ponownie wczytac cala konfiguracje
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void UstawieniaZrodlaOnZapisanoUstawienia(object sender, EventArgs eventArgs)
        {
            // Only the source reloads here; this module's own post-scan settings stay as they were
            // until OdczytajUstawienia is called again.
            _zrodlo.WczytajUstawienia();
        }

        /// <summary>
        /// Replaced on every PobierzDokument call, including when no row matched.
        /// </summary>
        public DataTable PobraneDokumenty { get; private set; }

        /// <summary>
        /// pobieranie dokumentu z systemu + dodatkowe czynności wykonywane w trakcie pobierania
        /// </summary>
        /// <param name="numerDokumentu">numer dokumentu do pobrania</param>
        /// <returns>dane do wyswietlenia</returns>
        public DataSet PobierzDokument(string numerDokumentu)
        {
            //pobierz dokument z wprowadzonym numerem
            PobraneDokumenty = _zrodlo.PobierzDokumentPoNumerze(numerDokumentu);
            // With no matching document the result is null rather than an empty DataSet, so
            // callers must check for it.
            if (PobraneDokumenty.Rows.Count == 0)
                return null;

            // wyciagniecie danych do odczytania danych o kompletacji pozycji
            List<DaneZrodla> daneZrodla = WyciagnijDaneZrodla.ZDokumentow(PobraneDokumenty);
            // Only the first matching row goes on to the post-scan step and the position fetch,
            // while daneZrodla above covers every returned row.
            List<DataRow> dokument = new List<DataRow>
            {
                PobraneDokumenty.Rows[0]
            };

            //sprawdz operacje krokowe - po sprawdzeniu ewentualnie zmodyfikuj dokument
            SprawdzKrokiPoSkanowaniu(dokument);

            //pobierz pozycje dokumentu
            List<DaneZrodla> daneZrodlaPozycji;
            // The returned DataSet is expected to hold the TabMag.POZYCJE and TabMag.DOKUMENTY
            // tables indexed below.
            DataSet daneDoWyswietlenia = _zrodlo.PobierzPozycje(dokument, out daneZrodlaPozycji);

            //pobierz dane o pozycjach magazynu dla dokumentow
            List<PozycjaKompletacji> kompletacjaPozycji = _historia.PobierzPozycjeDlaDokumentow(daneZrodla);

            // uzupelnij informacje o rozmiarach
            ZarzadzaniePozycjami.Uzupelnij(daneDoWyswietlenia.Tables[TabMag.POZYCJE], kompletacjaPozycji);

            // Uses the same completion list that filled the positions, so document state and
            // position data come from one read of the history.
            WyznaczStanDokumentu.DlaListy(daneDoWyswietlenia.Tables[TabMag.DOKUMENTY], kompletacjaPozycji);

            return daneDoWyswietlenia;
        }

        /// <summary>
        /// sprawdzenie czy mozna wykonywac akcje po skanowaniu, jezeli tak to wykonywanie    
        /// </summary>
        /// <param name="listaPobranychDokumentow"></param>
        private void SprawdzKrokiPoSkanowaniu(List<DataRow> listaPobranychDokumentow)
        {
            // Actions run only when asking is enabled in the settings and the version feature flag
            // allows it; otherwise the documents stay unchanged.
            if (_ustawieniaAkcjiPoSkanowaniu.PytajOAkcje == true)
            {
                if (FunkcjeWWersjach.MagazynAkcjePoSkanowaniu == false)
                    return;

                // If the answer equals the display code, no state is changed and the documents are
                // only shown.
                string zeskanowanyKod = _pytanieOAkcjePoSkanowaniu.Zapytaj(_ustawieniaAkcjiPoSkanowaniu.GetKodyAkcji());

                if (zeskanowanyKod != _ustawieniaAkcjiPoSkanowaniu.KodAkcjiWyswietlenia)
                {
                    //czy w ustawieniach jest akcja dla takiego kodu
                    List<StanKompletacjiDokumentu> akcje = _ustawieniaAkcjiPoSkanowaniu
                        .KodyAkcjiDlaStanow.Where(x => x.KodAkcji == zeskanowanyKod)
                        .Select(x => x.Stan)
                        .Distinct()
                        .ToList();

                    // Example: code X mapped to state A twice gives one state after Distinct, so A
                    // is applied; X mapped to A and B gives a message with count 2 and no change;
                    // an unmapped code gives a "not found" message.
                    if (akcje.Count == 1)
                    {
                        // Applies the state to every row in the list, recorded against the
                        // logged-in user.
                        ZmienStanDokumentow(listaPobranychDokumentow, akcje[0], AdminPrefs.Instance.GetIdZalogowanego());
                    }
                    else if (akcje.Count > 1)
                    {
                        _messageService.Show(
                            $"Znaleziono {akcje.Count} stanów dla kodu: {zeskanowanyKod}",
                            "Akcje po skanie",
                            MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                    }
                    else
                    {
                        _messageService.Show(
                            $"Nie znaleziono akcji dla kodu: {zeskanowanyKod}",
                            "Akcje po skanie",
                            MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                    }
                }
            }
        }

        public void DrukujRaport(object grid, DataTable pozycjeDoZapisania, UstawieniaWydrukuListyMagazynowejBase ustWydruku, NazwyPlikowZLayoutem nazwyPlikowZLayoutem)
        {
            // The grid must be a DevExpress GridControl; any other object makes this cast throw
            // InvalidCastException before anything is saved.
            GridControl gridControl = (GridControl)grid;

            //zapisanie listy magazynowej
            ListyMagazynowe listy = new ListyMagazynowe(_historia, _historia, AdminPrefs.Instance.GetIdZalogowanego());
            // The list is saved before printing, so the printout can show the saved list's full
            // number.
            ListaMagazynowaZapis listaDoWydruku = listy.ZapiszListeZpozycjami(pozycjeDoZapisania);

            //wyciagniecie ilosci
            decimal sumaIlosci = pozycjeDoZapisania.AsEnumerable()
                .Sum(x => Convert.ToDecimal(x[KolPozMag.ILOSC]));

            //wydruk listy
            DrukowanieListyMagazynowej drukowanie = new DrukowanieListyMagazynowej(ustWydruku, nazwyPlikowZLayoutem);
            // Example: three rows with quantities 2, 1.5 and 4 give row count 3 and total 7.5 on
            // the printout.
            drukowanie.Drukuj(listaDoWydruku.NumerPelny, pozycjeDoZapisania.Rows.Count, sumaIlosci, gridControl);
        }

        /// <summary>
        /// pobranie zawartości listy magazynowej
        /// </summary>
        /// <param name="numer">pobranie listy po numerze</param>
        /// <returns></returns>
        public DataSet PobierzZawartoscListyMagazynowej(string numer)
        {
            ListaMagazynowaZPozycjami listaMagazynowa = _historia.PobierzListe(numer);

            // An unknown list number returns null, just like an unmatched document number.
            if (listaMagazynowa == null)
                return null;

            //wyciagniecie danych o zrodle
            List<DaneZrodla> daneZrodla = WyciagnijDaneZrodla.ZPozycji(listaMagazynowa.Pozycje);

            //pobranie danych o dokumencie
            DataTable dokument = _zrodlo.PobierzDokumenty(DateTime.MinValue, DateTime.MaxValue, daneZrodla);
            // The source table is renamed to the document table name used by the data sets built
            // below.
            dokument.TableName = TabMag.DOKUMENTY;

            //sprawdz operacje krokowe - po sprawdzeniu ewentualnie zmodyfikuj dokument
            List<DataRow> listaDokumentow = new List<DataRow>(dokument.AsEnumerable());
            // Unlike PobierzDokument, every document of the list goes through the post-scan action
            // and the position fetch.
            SprawdzKrokiPoSkanowaniu(listaDokumentow);

            // pobranie pozycji dokumentu
            List<DaneZrodla> daneZrodlaPozycji;
            // Positions are fetched for all documents referenced by the list, from the same rows
            // that the post-scan step may have changed.
            DataSet daneDoWyswietlenia = _zrodlo.PobierzPozycje(listaDokumentow, out daneZrodlaPozycji);

            //pobierz dane o pozycjach magazynu dla dokumentow
            List<PozycjaKompletacji> kompletacjaPozycji = _historia.PobierzPozycjeDlaDokumentow(daneZrodla);

            // uzupelnij informacje o rozmiarach
            ZarzadzaniePozycjami.Uzupelnij(daneDoWyswietlenia.Tables[TabMag.POZYCJE], kompletacjaPozycji);

            WyznaczStanDokumentu.DlaListy(daneDoWyswietlenia.Tables[TabMag.DOKUMENTY], kompletacjaPozycji);

            return daneDoWyswietlenia;
        }

        public void ZmienStanPozycji(StanPozycjiKompletacjiZMagazynu stanDocelowy, DataRow wierszPozycji)
        {
            // An Id above 0 means the position is already stored in the history; otherwise it
            // exists only in the source.
            PozycjaKompletacji pozycja = WyciagnijDanePozycji.Wyciagnij(wierszPozycji);
            if (pozycja.Id > 0)
            {
                //nadpisujemy istniejacy wiersz
                _historia.AktualizujStanPozycji(pozycja.Id, stanDocelowy.Stan, stanDocelowy.Uwagi, stanDocelowy.PrzypisanyOperator?.ID ?? 0, AdminPrefs.Instance.GetIdZalogowanego(), stanDocelowy.IloscBrakujaca);
            }
            else
            {
                // New position: target state, operator, notes and missing quantity are copied onto
                // it before the insert.
                pozycja.Stan = stanDocelowy.Stan;
                pozycja.IdPrzypisanegoUzytkownika = stanDocelowy.PrzypisanyOperator?.ID ?? 0;
                pozycja.Uwagi = stanDocelowy.Uwagi;
                pozycja.IloscBrakujaca = stanDocelowy.IloscBrakujaca;
                // The new Id is written back only to this local object, not to the DataRow it came
                // from.
                pozycja.Id = _historia.ZapiszPozycje(pozycja, AdminPrefs.Instance.GetIdZalogowanego());
            }
        }

        protected override void PowiadomUzytkownikaOBledzieOperacji(UstawienieOperacjiMagazynowejBase ustawienie)
        {
            // Logging depends on the logger setting, but the message box below is shown every
            // time.
            if (Loger.Instance.CzyWaznaInformacja)
            {
                Loger.Instance.ZalogujWaznaInformacje($"Operacja {ustawienie.Typ} - {ustawienie.NazwaWlasna} nie powiodła się");
            }

            _messageService.Show($"Operacja {ustawienie.Typ} - {ustawienie.NazwaWlasna} nie powiodła się.",
                "Wykonywanie operacji",
                MessageBoxButton.OK,
                MessageBoxImage.Asterisk
                );
        }

        public List<RozbieznoscPorownaniaPozycji> SprawdzRozbieznosci(DataRow dokumentDoSprawdzenia)
        {
            // Compares positions as the source returns them with the completion data stored for
            // one document.
            List<PozycjaKompletacji> kompletacjaPozycji;
            List<DataRow> dokument = new List<DataRow>();
            dokument.Add(dokumentDoSprawdzenia);
            DaneZrodla daneZrodla = WyciagnijDaneZrodla.ZDokumentu(dokumentDoSprawdzenia);

            List<DaneZrodla> daneZrodlaLista = new List<DaneZrodla>();
            daneZrodlaLista.Add(daneZrodla);
            kompletacjaPozycji = _historia.PobierzPozycjeDlaDokumentow(daneZrodlaLista);
            // Positions are fetched again from the source for this single document, so the
            // comparison uses current source data.
            List<PozycjaKompletacji> pozycjePrzedObsluga = WyciagnijDanePozycji.Wyciagnij(_zrodlo.PobierzPozycje(dokument, out List<DaneZrodla> daneZrodlaDoPozycji).Tables[TabMag.POZYCJE]);
            return ZarzadzaniePozycjami.SprawdzRozbieznosci(pozycjePrzedObsluga, kompletacjaPozycji, false);
        }

        public void UsunStanDokumentu(DataRow dokument)
        {
            DaneZrodla daneDoUsuniecia = WyciagnijDaneZrodla.ZDokumentu(dokument);
            // Deletion happens only on Yes; on No nothing is removed.
            if (_messageService.Show($"Czy na pewno chcesz usunąć stan dla dokumentu: {daneDoUsuniecia.Numer}?", "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                List<DaneZrodla> zUsuwania = new List<DaneZrodla>();
                zUsuwania.Add(daneDoUsuniecia);
                _historia.UsunPozycjeDokumentow(zUsuwania, AdminPrefs.Instance.GetIdZalogowanego());
            }
        }

        public void UsunStanDokumentu(List<DataRow> dokumenty)
        {
             List<DaneZrodla> daneDoUsuniecia = WyciagnijDaneZrodla.ZDokumentow(dokumenty);
            // The message shows the row count, while deletion uses the source data extracted from
            // those rows.
            if (_messageService.Show($"Czy na pewno chcesz usunąć stan dla dokumentów ({dokumenty.Count})?", "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                _historia.UsunPozycjeDokumentow(daneDoUsuniecia, AdminPrefs.Instance.GetIdZalogowanego());
            }
        }
    }
}
