/*
 * Edits which services are assigned to which countries. The view model joins each saved mapping
 * with its service and country entries for display, offers the available services and countries as
 * choices (with a leading "Brak" entry for no country), and exposes commands to add a mapping,
 * make a saved one the default for its country, and remove one. If a new default is added for a
 * country that already has one, a Yes/No/Cancel prompt decides which row stays default, and a
 * repeated country-service pair is rejected. Before saving, every row must still refer to a
 * country and a service found in the offered lists.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Mvvm.Native;
using DevExpress.Xpf.CodeView;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.View.KONFIGURACJA
{
    /// <summary>
    ///     Interaction logic for UslugiDoKrajuView.xaml
    /// </summary>
    public partial class UslugiDoKrajuView : UserControl
    {
        public UslugiDoKrajuView()
        {
            InitializeComponent();

            // Runs after InitializeComponent because DgMapowania exists only once the XAML has
            // been loaded; the sizing itself is done in GridControllHelpers.
            GridControllHelpers.BestFit(DgMapowania);
        }

        private void DgMapowania_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            // Each request from the grid for unbound column data is answered by
            // GridControllHelpers.OdswiezLiczbePorzadkowa.
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgMapowania, e);
        }
    }

    public partial class UslugiDoKrajuViewModel : UstawieniaViewModelBase
    {
        #region Zmienne

        /// <summary>
        /// Every confirmation and validation message goes through this service, so the view model
        /// never opens a dialog itself.
        /// </summary>
        private readonly IMessageBoxService _messageService;
        #endregion

        #region Konstruktory

        public UslugiDoKrajuViewModel(
            List<UslugaNaKraj> uslugiWybrane,
            List<UslugaDoMapowania> uslugiDostepne,
            List<KrajSkrocony> kraje,
            IMessageBoxService messageService)
        {
            _messageService = messageService;
            // Sorting by KodKraju first keeps rows of one country together in UslugiZapisane; for
            // example, DE rows come before PL rows.
            uslugiWybrane = uslugiWybrane.OrderBy(x => x.KodKraju).ToList();
            UslugiZapisane = new ObservableCollection<UslugaNaKrajDoWyswietlenia>();
            foreach (var mapowanie in uslugiWybrane)
            {
                var usluga = new UslugaNaKrajDoWyswietlenia();
                usluga.Mapowanie = mapowanie;
                // Lookups use FirstOrDefault, so a code absent from uslugiDostepne or kraje leaves
                // Usluga or Kraj null. Such a row still loads, but PrzedZapisem later rejects it,
                // except for an empty country code, which matches the Brak entry.
                usluga.Usluga = uslugiDostepne.FirstOrDefault(x => x.Kod == mapowanie.KodUslugi);
                usluga.Kraj = kraje.FirstOrDefault(x => x.Kod == mapowanie.KodKraju);
                UslugiZapisane.Add(usluga);
            }

            DostepneUslugi = uslugiDostepne.ToObservableCollection();
            DostepneKraje = new ObservableCollection<KrajSkrocony>();
            // The "Brak" placeholder has an empty code. That is the same value
            // DodajMapowanieExecute stores when no country is chosen, so rows without a country
            // pass the country lookup in PrzedZapisem.
            DostepneKraje.Add(
                new KrajSkrocony
                {
                    Kod = String.Empty,
                    Nazwa = "Brak",
                    ID = 0
                });
            // The real countries follow the placeholder, sorted by code.
            DostepneKraje.AddRange(kraje.OrderBy(x => x.Kod));
        }
        #endregion Konstruktory

        #region Właściwości

        private ObservableCollection<KrajSkrocony> dostepneKraje;

        public ObservableCollection<KrajSkrocony> DostepneKraje
        {
            get { return dostepneKraje; }
            set
            {
                if (Equals(dostepneKraje, value))
                {
                    return;
                }

                dostepneKraje = value;
                DostepneKraje_WlasciwoscZmieniona();
            }
        }

        private ObservableCollection<UslugaDoMapowania> dostepneUslugi;

        public ObservableCollection<UslugaDoMapowania> DostepneUslugi
        {
            get { return dostepneUslugi; }
            set
            {
                if (Equals(dostepneUslugi, value))
                {
                    return;
                }

                dostepneUslugi = value;
                DostepneUslugi_WlasciwoscZmieniona();
            }
        }
        
        private KrajSkrocony wybranyKrajDoDodania;

        public KrajSkrocony WybranyKrajDoDodania
        {
            get { return wybranyKrajDoDodania; }
            set
            {
                if (Equals(wybranyKrajDoDodania, value))
                {
                    return;
                }

                wybranyKrajDoDodania = value;
                DodajMapowanie_WlasciwoscZmieniona();
                WybranyKrajDoDodania_WlasciwoscZmieniona();
            }
        }

        private UslugaDoMapowania wybranaUslugaDoDodania;

        public UslugaDoMapowania WybranaUslugaDoDodania
        {
            get { return wybranaUslugaDoDodania; }
            set
            {
                if (Equals(wybranaUslugaDoDodania, value))
                {
                    return;
                }

                wybranaUslugaDoDodania = value;
                // The add command's can-execute reads this selection, so its notifier runs here.
                DodajMapowanie_WlasciwoscZmieniona();
                WybranaUslugaDoDodania_WlasciwoscZmieniona();
            }
        }

        private bool czyDomyslna;

        public bool CzyDomyslna
        {
            get { return czyDomyslna; }
            set
            {
                if (czyDomyslna == value)
                {
                    return;
                }

                czyDomyslna = value;
                DodajMapowanie_WlasciwoscZmieniona();
                CzyDomyslna_WlasciwoscZmieniona();
            }
        }

        private ObservableCollection<UslugaNaKrajDoWyswietlenia> uslugiZapisane;

        public ObservableCollection<UslugaNaKrajDoWyswietlenia> UslugiZapisane
        {
            get { return uslugiZapisane; }
            set
            {
                if (Equals(uslugiZapisane, value))
                {
                    return;
                }

                uslugiZapisane = value;
                DodajMapowanie_WlasciwoscZmieniona();
                UstawMapowanieJakoDomyslne_WlasciwoscZmieniona();
                UsunZapisaneMapowanie_WlasciwoscZmieniona();
                UslugiZapisane_WlasciwoscZmieniona();
            }
        }

        private UslugaNaKrajDoWyswietlenia wybranaZapisanaUsluga;

        public UslugaNaKrajDoWyswietlenia WybranaZapisanaUsluga
        {
            get { return wybranaZapisanaUsluga; }
            set
            {
                if (Equals(wybranaZapisanaUsluga, value))
                {
                    return;
                }

                wybranaZapisanaUsluga = value;
                // Both the set-as-default and remove commands are enabled by this selection, so
                // both are notified.
                UstawMapowanieJakoDomyslne_WlasciwoscZmieniona();
                UsunZapisaneMapowanie_WlasciwoscZmieniona();
                WybranaZapisanaUsluga_WlasciwoscZmieniona();
            }
        }
        #endregion Właściwości

        #region Komendy

        #region DodajMapowanie
        public ICommand DodajMapowanie
        {
            // Only a chosen service is required; the country may stay unselected, and the default
            // flag may have either value.
            get { return new RelayCommand(DodajMapowanieExecute, () => WybranaUslugaDoDodania != null); }
        }

        public void DodajMapowanieExecute()
        {
            var kodUslugi = WybranaUslugaDoDodania.Kod;
            // When no country is selected, the mapping gets an empty country code.
            var kodKraju = WybranyKrajDoDodania?.Kod ?? String.Empty;
            var czyDomyslna = CzyDomyslna;
            // Looks for the first row already marked default for the same country code among the
            // rows currently shown.
            var mapowanieDomyslne = UslugiZapisane.FirstOrDefault(x => x.Mapowanie.CzyDomyslna && x.Mapowanie.KodKraju == kodKraju);
            if (czyDomyslna && mapowanieDomyslne != null)
            {
                // Yes moves the default to the new row, No adds the new row as non-default, and
                // Cancel aborts. For example, if PL has X as its default and PL/Y is added as
                // default, answering Yes clears X's flag and adds Y as the default.
                var odpowiedzWiadomosci = _messageService.Show($"Istnieje już domyślne mapowanie dla kraju {kodKraju}: {mapowanieDomyslne.Usluga}. Czy dodawana usluga ma być teraz domyślna?", "Dodawanie", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                if (odpowiedzWiadomosci == MessageBoxResult.Cancel)
                {
                    return;
                }

                if (odpowiedzWiadomosci == MessageBoxResult.Yes)
                {
                    mapowanieDomyslne.Mapowanie.CzyDomyslna = false;
                }
                else if (odpowiedzWiadomosci == MessageBoxResult.No)
                {
                    czyDomyslna = false;
                }
            }

            // A country-service pair may appear only once, whatever its default flag. For example,
            // an existing PL/X blocks adding another PL/X.
            if (UslugiZapisane.FirstOrDefault(x => x.Mapowanie.KodKraju == kodKraju && x.Mapowanie.KodUslugi == kodUslugi) != null)
            {
                _messageService.Show("Istnieje już takie mapowanie", "Walidacja", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            var uslugaZapisana = new UslugaNaKrajDoWyswietlenia();
            
            uslugaZapisana.Mapowanie = new UslugaNaKraj();
            uslugaZapisana.Mapowanie.KodUslugi = kodUslugi;
            uslugaZapisana.Mapowanie.CzyDomyslna = czyDomyslna;
            uslugaZapisana.Mapowanie.KodKraju = kodKraju;
            // The service is stored as the result of KlonujSerializujac, while Kraj keeps the
            // selected country object itself.
            uslugaZapisana.Usluga = WybranaUslugaDoDodania.KlonujSerializujac();
            uslugaZapisana.Kraj = WybranyKrajDoDodania;

            UslugiZapisane.Add(uslugaZapisana);
        }
        #endregion

        #region UstawMapowanieJakoDomyslne
        public ICommand UstawMapowanieJakoDomyslne
        {
            get { return new RelayCommand(UstawMapowanieJakoDomyslneExecute, () => WybranaZapisanaUsluga != null); }
        }

        public void UstawMapowanieJakoDomyslneExecute()
        {
            // The ToList snapshot is taken first. Then the flag is cleared on every row with the
            // same country code, including the selected row, before the selected row is set again.
            // This leaves the selected row as the only default for that country; for example, with
            // PL/X default, choosing PL/Y gives X false and Y true.
            foreach (var mapowanieDomyslne in UslugiZapisane.Where(x => x.Mapowanie.KodKraju == WybranaZapisanaUsluga.Mapowanie.KodKraju).ToList())
            {
                mapowanieDomyslne.Mapowanie.CzyDomyslna = false;
            }

            WybranaZapisanaUsluga.Mapowanie.CzyDomyslna = true;
        }
        #endregion

        #region UsunZapisaneMapowanie
        public ICommand UsunZapisaneMapowanie
        {
            get { return new RelayCommand(UsunZapisaneMapowanieExecute, () => WybranaZapisanaUsluga != null); }
        }

        public void UsunZapisaneMapowanieExecute()
        {
            // Any answer other than Yes leaves the list unchanged.
            var odpowiedz = _messageService.Show($"Czy na pewno chcesz usunąć te mapowanie ({WybranaZapisanaUsluga.Mapowanie.KodKraju} - {WybranaZapisanaUsluga.Usluga})?", "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (odpowiedz != MessageBoxResult.Yes)
            {
                return;
            }

            UslugiZapisane.Remove(WybranaZapisanaUsluga);
        }
        #endregion

        #endregion Komendy

        /// <summary>
        /// Checks rows in list order. Each row's country code must be in DostepneKraje (an empty
        /// code matches Brak), and its service code must be in DostepneUslugi. An empty list
        /// passes.
        /// </summary>
        public override bool PrzedZapisem()
        {
            foreach (var usluga in UslugiZapisane)
            {
                if (DostepneKraje.FirstOrDefault(x => x.Kod == usluga.Mapowanie.KodKraju) == null)
                {
                    _messageService.Show(
                        $"Na liście zapisanych uslug znajduje się kraj, który nie jest dostępny w słowniku: '{usluga.Mapowanie.KodKraju}' dla uslugi '{usluga.Usluga}'",
                        "Walidacja",
                        MessageBoxButton.OK,
                        MessageBoxImage.Hand);
                    // Returns after the first message, so each attempt reports only one problem.
                    return false;
                }

                if (DostepneUslugi.FirstOrDefault(x => x.Kod == usluga.Mapowanie.KodUslugi) == null)
                {
                    _messageService.Show(
                        $"Na liście zapisana jest usługa {usluga.Usluga}, która nie jest już dostępna",
                        "Walidacja",
                        MessageBoxButton.OK,
                        MessageBoxImage.Hand);
                    return false;
                }
            }

            return true;
        }
    }
}
