/*
 * Runs the Pharmalink shipping-list form: a WPF code-behind that lays out the form's columns and
 * wires its controls, plus the view model behind it. On Loaded, the view passes its key controls
 * and the view model's displayed list to the base class, then assigns keyboard shortcuts. The view
 * model edits a separate collection of packages copied from the list. Base-class overrides clear,
 * remove, add, duplicate and total those packages, and the collection is written back to the list
 * only on confirmation. Option lists for the combo boxes are built from the descriptions of the
 * Pharmalink enums.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.COMON;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.LICENCJA;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.View.PRZEWOZNIK.PHARMALINK
{
    /// <summary>
    /// Interaction logic for FormularzListuPharmalinkView.xaml
    /// </summary>
    public partial class FormularzListuPharmalinkView : FormularzListuViewBase
    {
        public FormularzListuPharmalinkView()
        {
            InitializeComponent();

            // The sender column starts collapsed to zero pixels. TbNadawca_OnClick treats the
            // Pixel unit type as meaning "hidden", so this must stay in step with IsChecked being
            // false.
            ColumnNadawca.Width = new GridLength(0, GridUnitType.Pixel);
            ColumnOdbiorca.Width = new GridLength(4, GridUnitType.Star);
            ColumnUslugi.Width = new GridLength(4, GridUnitType.Star);
            ColumnUslugi2.Width = new GridLength(4, GridUnitType.Star);
            TbNadawca.IsChecked = false;

            // Setup waits for Loaded because it needs the DataContext and the materialised
            // controls.
            Loaded += Zaladowane;
        }

        private void Zaladowane(object sender, RoutedEventArgs e)
        {
            // A direct cast, so a DataContext of any other type throws InvalidCastException here.
            var viewModel = (FormularzListuPharmalinkViewModel)DataContext;

            TxtKodOpakowania.Focus();

            // Hands the package-code box, grid view, name boxes, shipment-kind combo, message box
            // and the displayed list to the base class.
            PrzypiszPolaFormularza(TxtKodOpakowania, DgPaczkiPharmalinkTableView, TxtNadawcaNazwa, TxtOdbiorcaNazwa, CbRodzajPrzesylki, TxtKomunikat, viewModel.WyswietlonyList);
            PrzypiszSkroty();
        }

        private void TbNadawca_OnClick(object sender, RoutedEventArgs e)
        {
            // Pixel width means the sender panel is hidden, so this branch shows it. For example,
            // the widths go from 0px and 4* to 4* and 0px, swapping the sender panel in for the
            // recipient panel. The other branch swaps them back.
            if (ColumnNadawca.Width.GridUnitType == GridUnitType.Pixel)
            {
                ColumnNadawca.Width = new GridLength(4, GridUnitType.Star);
                ColumnOdbiorca.Width = new GridLength(0, GridUnitType.Pixel);
                TbNadawca.IsChecked = true;
                return;
            }

            ColumnNadawca.Width = new GridLength(0, GridUnitType.Pixel);
            ColumnOdbiorca.Width = new GridLength(4, GridUnitType.Star);
            TbNadawca.IsChecked = false;
        }

        /// <summary>
        /// Fills the grid's unbound column through the shared helper, which supplies the row
        /// ordinal numbers.
        /// </summary>
        private void DgPaczkiPharmalink_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgPaczkiPharmalink, e);
        }
    }

    public class FormularzListuPharmalinkViewModel : FormularzListuViewModelBase
    {
        private ListPharmalink _wyswietlonyList;
        /// <summary>
        /// A working copy of the list's packages. All edits happen here, and list.Paczki is
        /// untouched until Zatwierdzone.
        /// </summary>
        private ObservableCollection<PaczkaPharmalink> _wyswietlonePaczki;
        private PaczkaPharmalink _wybranaPaczka;
        private ObservableCollection<string> _dostepneTypyPrzesylek;
        private ObservableCollection<string> _dostepneRodzajePrzesylek;
        private ObservableCollection<string> _dostepneTemperatury;
        private ObservableCollection<string> _dostepneTypyPaczek;
        private ObservableCollection<string> _dostepneKategorieWagowe;

        /// <summary>
        /// Used only when converting chosen packaging into Pharmalink packages.
        /// </summary>
        private readonly MapowanieRodzajuOpakowaniaService _mapowanieRodzajuPaczek;

        public ListPharmalink WyswietlonyList
        {
            get { return _wyswietlonyList; }
            set
            {
                // The equality guard stops redundant change notifications when the same instance
                // is assigned again.
                if (Equals(_wyswietlonyList, value))
                {
                    return;
                }
                _wyswietlonyList = value;
                // The WyszukajOdbiorce getter builds a new RelayCommand on every read. Raising its
                // change here makes bindings fetch a fresh command whenever the list is replaced.
                OnPropertyChanged(() => WyszukajOdbiorce);
                OnPropertyChanged(() => WyswietlonyList);
            }
        }

        public ObservableCollection<PaczkaPharmalink> WyswietlonePaczki
        {
            get { return _wyswietlonePaczki; }
            set
            {
                if (Equals(_wyswietlonePaczki, value))
                {
                    return;
                }
                _wyswietlonePaczki = value;
                OnPropertyChanged(() => WyswietlonePaczki);
            }
        }

        public PaczkaPharmalink WybranaPaczka
        {
            get { return _wybranaPaczka; }
            set
            {
                if (Equals(_wybranaPaczka, value))
                {
                    return;
                }
                _wybranaPaczka = value;
                OnPropertyChanged(() => WybranaPaczka);
            }
        }

        public ObservableCollection<string> DostepneTypyPrzesylek
        {
            get { return _dostepneTypyPrzesylek; }
            set
            {
                if (Equals(_dostepneTypyPrzesylek, value))
                {
                    return;
                }
                _dostepneTypyPrzesylek = value;
                OnPropertyChanged(() => DostepneTypyPrzesylek);
            }
        }

        public ObservableCollection<string> DostepneRodzajePrzesylek
        {
            get { return _dostepneRodzajePrzesylek; }
            set
            {
                if (Equals(_dostepneRodzajePrzesylek, value))
                {
                    return;
                }
                _dostepneRodzajePrzesylek = value;
                OnPropertyChanged(() => DostepneRodzajePrzesylek);
            }
        }

        public ObservableCollection<string> DostepneTemperatury
        {
            get { return _dostepneTemperatury; }
            set
            {
                if (Equals(_dostepneTemperatury, value))
                {
                    return;
                }
                _dostepneTemperatury = value;
                OnPropertyChanged(() => DostepneTemperatury);
            }
        }

        public ObservableCollection<string> DostepneTypyPaczek
        {
            get { return _dostepneTypyPaczek; }
            set
            {
                if (Equals(_dostepneTypyPaczek, value))
                {
                    return;
                }
                _dostepneTypyPaczek = value;
                OnPropertyChanged(() => DostepneTypyPaczek);
            }
        }

        public ObservableCollection<string> DostepneKategorieWagowe
        {
            get { return _dostepneKategorieWagowe; }
            set
            {
                if (Equals(_dostepneKategorieWagowe, value))
                {
                    return;
                }
                _dostepneKategorieWagowe = value;
                OnPropertyChanged(() => DostepneKategorieWagowe);
            }
        }

        public FormularzListuPharmalinkViewModel(ListPharmalink list,
                                                 string komunikaty,
                                                 bool czyTrybPodgladu,
                                                 IHistoriaSlownikPaczek paczki,
                                                 StanPrzygotowaniaListu stan,
                                                 IWindowService windowService,
                                                 IMessageBoxService messageService,
                                                 IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
                                                 IWyborOpakowan wyborOpakowan,
                                                 FunkcjeWWersjachProduktu funkcjeWWersjach,
                                                 IBazaUstawien bazaUstawien,
                                                 MapowanieRodzajuOpakowaniaService mapowanieRodzajuPaczek)
            : base(stan, !czyTrybPodgladu, komunikaty, paczki, windowService, messageService, wyszukiwarkaKontrahentow, wyborOpakowan, funkcjeWWersjach, bazaUstawien)
        {
            // The list is assigned before the mapping-service check. A null mapping service throws
            // ArgumentNullException, and a null list fails at the next statement when list.Paczki
            // is read.
            WyswietlonyList = list;
            _mapowanieRodzajuPaczek = mapowanieRodzajuPaczek ?? throw new ArgumentNullException(nameof(mapowanieRodzajuPaczek));

            // Copies the packages into an observable collection so the grid reflects additions and
            // removals.
            WyswietlonePaczki = list.Paczki.ToObservableCollection();

            // Each combo box gets the descriptions of every value of its enum, in the order
            // GetOpisy returns them.
            DostepneTypyPrzesylek = EnumExtension.GetOpisy<TypPrzesylkiPharmalink>().ToObservableCollection();
            DostepneRodzajePrzesylek = EnumExtension.GetOpisy<RodzajPrzesylkiPharmalink>().ToObservableCollection();
            DostepneTemperatury = EnumExtension.GetOpisy<TemperaturaPharmalink>().ToObservableCollection();
            DostepneTypyPaczek = EnumExtension.GetOpisy<TypPaczkiPharmalink>().ToObservableCollection();
            DostepneKategorieWagowe = EnumExtension.GetOpisy<KategoriaWagowaPharmalink>().ToObservableCollection();
        }

        //Komendy
        public ICommand WyszukajOdbiorce
        {
            get
            {
                // The command can always execute, and each read creates a new instance.
                return new RelayCommand(WyszukajOdbiorceExecute, () => { return true; });
            }
        }

        private void WyszukajOdbiorceExecute()
        {
            var adresPharmalink = WyszukajOdbiorceWZrodle();

            // A null result means no contractor was chosen, so the current recipient is kept.
            if (adresPharmalink != null)
            {
                WyswietlonyList.Odbiorca = adresPharmalink;
            }
        }

        private AdresPharmalink WyszukajOdbiorceWZrodle()
        {
            // Searches using the list's export method. A non-null result is cast to
            // AdresPharmalink, so a result of another type throws InvalidCastException.
            var wynik = WyszukajKontrahenta(WyswietlonyList.MetodaEksportu);
            if (wynik == null)
            {
                return null;
            }

            return (AdresPharmalink)wynik;
        }

        protected override void UsunWszystkiePaczki()
        {
            WyswietlonePaczki.Clear();
        }

        protected override void UsunOstatniaPaczke()
        {
            // The Any check prevents RemoveAt(-1) from throwing on an empty collection.
            if (WyswietlonePaczki.Any())
            {
                WyswietlonePaczki.RemoveAt(WyswietlonePaczki.Count - 1);
            }
        }

        protected override void UsunWybranaPaczke()
        {
            // Without a selection nothing is removed. Remove simply returns false if the selected
            // package is no longer in the collection.
            if (WybranaPaczka != null)
            {
                WyswietlonePaczki.Remove(WybranaPaczka);
            }
        }

        protected override void DodajPaczkeZOpakowania(List<Opakowanie> opakowania)
        {
            // A null or empty selection is ignored.
            if (opakowania == null || !opakowania.Any())
            {
                return;
            }

            foreach (var opakowanie in opakowania)
            {
                // Each packaging item is converted with the mapping service and appended in input
                // order.
                var paczka = PaczkaPharmalinkKonwerter.ZOpakowania(opakowanie, _mapowanieRodzajuPaczek);
                WyswietlonePaczki.Add(paczka);
            }
        }

        protected override bool CzyMoznaZatwierdzic()
        {
            // No Pharmalink-specific validation blocks confirmation.
            return true;
        }

        protected override void Zatwierdzone()
        {
            // ToList writes a new list into the shipping list, so later edits to the working
            // collection do not reach it until the next confirmation.
            WyswietlonyList.Paczki = WyswietlonePaczki.ToList();

            // Clears CzyPominiety whenever the list is confirmed.
            CzyPominiety = false;
        }

        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return WybranaPaczka != null;
        }

        protected override int GetLiczbaPaczek()
        {
            return WyswietlonePaczki.Count;
        }

        protected override decimal GetWagaPaczekWKg()
        {
            // The total is the plain sum of package weights in kilograms, and it is 0 for an empty
            // collection.
            return WyswietlonePaczki.Sum(x => x.Waga);
        }

        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
            // Only a positive dictionary weight overwrites the selected package, rounded up to a
            // whole number; for example, 2.3 becomes 3. A zero or negative weight leaves the
            // package unchanged. This dereferences WybranaPaczka, so a package must be selected.
            if (wartosc.Waga > 0)
            {
                WybranaPaczka.Waga = (decimal)Zaokraglanie.WGoreDoCalkowitej(wartosc.Waga);
            }
        }

        protected override void DuplikujWybranaPodpaczke()
        {
            // Cloning by serialization gives an independent copy. The copy is appended at the end
            // of the collection, not next to the original. Like the method above, it requires a
            // selected package.
            var klonPaczki = WybranaPaczka.KlonujSerializujac();
            WyswietlonePaczki.Add(klonPaczki);
        }
    }
}
