/*
 * Backs the Suus transport order form by wrapping one ListSuus and handing the shared services to
 * the base form class. The grid is bound to WyswietlonePodpaczki, a separate collection made from
 * the order's parcels; the parcel hooks the base class calls work on it alone. The enum
 * collections fill the package symbol, trade term and order type choices. The recipient search
 * command replaces the order's recipient only when the search returns a contractor.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.SUUS.KONWERTERY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.SUUS.VIEWMODEL
{
    /// <summary>
    /// Form of one Suus transport order. The parcels are edited in their own collection and copied
    /// back onto the order only when the form is approved.
    /// </summary>
    public class FormularzListuSuusViewModel : FormularzListuViewModelBase
    {
        private ListSuus _list;
        private ObservableCollection<PodpaczkaSuus> _wyswietlonePodpaczki;
        private PodpaczkaSuus _wybranaPodpaczka;

        /// <summary>
        /// Every service is passed straight on to the base class; this class keeps only the order
        /// and its own parcel collection.
        /// </summary>
        public FormularzListuSuusViewModel(ListSuus list, string komunikaty, IHistoriaSlownikPaczek paczki, StanPrzygotowaniaListu stan,
            IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IWyborOpakowan wyborOpakowan, IFunkcjeWWersjachFormularzListu funkcjeProduktu, IBazaUstawien bazaUstawien)
            : base(stan, true, komunikaty, paczki, windowService, messageService, wyszukiwarkaKontrahentow, wyborOpakowan, funkcjeProduktu, bazaUstawien)
        {
            List = list;
            // A null parcel list opens as an empty grid; adding or removing rows does not change
            // list.Podpaczki before approval.
            WyswietlonePodpaczki = new ObservableCollection<PodpaczkaSuus>(list.Podpaczki ?? new List<PodpaczkaSuus>());
            // Each collection holds the values of one enum and is created once, since the
            // properties have no setters.
            SymboleOpakowan = EnumExtension.GetObservableCollection<SymbolOpakowaniaSuus>();
            FormulyHandlowe = EnumExtension.GetObservableCollection<FormulaHandlowaSuus>();
            TypyZlecen = EnumExtension.GetObservableCollection<TypZleceniaSuus>();
        }

        public ListSuus List
        {
            get => _list;
            set
            {
                if (Equals(_list, value)) return;
                _list = value;
                // WyszukajOdbiorce hands out a new command on each read, so it is announced with
                // List to make bindings read it again for the new order.
                OnPropertyChanged(nameof(WyszukajOdbiorce));
                OnPropertyChanged(nameof(List));
            }
        }

        public ObservableCollection<PodpaczkaSuus> WyswietlonePodpaczki
        {
            get => _wyswietlonePodpaczki;
            set
            {
                if (Equals(_wyswietlonePodpaczki, value)) return;
                _wyswietlonePodpaczki = value;
                OnPropertyChanged(nameof(WyswietlonePodpaczki));
            }
        }

        public PodpaczkaSuus WybranaPodpaczka
        {
            get => _wybranaPodpaczka;
            set
            {
                if (Equals(_wybranaPodpaczka, value)) return;
                _wybranaPodpaczka = value;
                OnPropertyChanged(nameof(WybranaPodpaczka));
            }
        }

        public ObservableCollection<SymbolOpakowaniaSuus> SymboleOpakowan { get; }

        public ObservableCollection<FormulaHandlowaSuus> FormulyHandlowe { get; }

        public ObservableCollection<TypZleceniaSuus> TypyZlecen { get; }

        /// <summary>
        /// Always executable; a new RelayCommand is created each time the property is read.
        /// </summary>
        public ICommand WyszukajOdbiorce => new RelayCommand(WyszukajOdbiorceExecute, () => true);

        private void WyszukajOdbiorceExecute()
        {
            // Cancelling the search leaves the current recipient in place.
            var kontrahent = WyszukajKontrahenta(List.MetodaEksportu);
            if (kontrahent != null)
            {
                // Requires the found contractor to be an AdresSuus; the explicit cast throws for
                // any other type.
                List.Odbiorca = (AdresSuus)kontrahent;
            }
        }

        #region WYMAGANE METODY DO NADPISANIA

        protected override void UsunWszystkiePaczki()
        {
            WyswietlonePodpaczki.Clear();
        }

        protected override void UsunOstatniaPaczke()
        {
            // The Any check keeps RemoveAt from being called with -1 on an empty grid.
            if (WyswietlonePodpaczki.Any())
            {
                WyswietlonePodpaczki.RemoveAt(WyswietlonePodpaczki.Count - 1);
            }
        }

        protected override void UsunWybranaPaczke()
        {
            // With no selection nothing is removed, since null is not in the collection.
            WyswietlonePodpaczki.Remove(WybranaPodpaczka);
        }

        protected override void DodajPaczkeZOpakowania(List<Opakowanie> opakowania)
        {
            foreach (var opakowanie in opakowania)
            {
                // One grid row per package, in the order the packages were chosen; the fields are
                // filled by PodpaczkaSuusKonwerter.
                WyswietlonePodpaczki.Add(PodpaczkaSuusKonwerter.Konwertuj(opakowanie));
            }
        }

        protected override bool CzyMoznaZatwierdzic()
        {
            return true;
        }

        protected override void Zatwierdzone()
        {
            // The grid rows become the order's parcels; the order is no longer skipped.
            List.Podpaczki = WyswietlonePodpaczki.ToList();
            // The base form treats the order as skipped while this flag stays true.
            CzyPominiety = false;
        }

        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return WybranaPodpaczka != null;
        }

        protected override int GetLiczbaPaczek()
        {
            // Counts packages rather than rows: rows with 2 and 5 packages give 7.
            return WyswietlonePodpaczki?.Sum(x => x.LiczbaOpakowan) ?? 0;
        }

        protected override decimal GetWagaPaczekWKg()
        {
            // Sums each row's Waga as entered, so 10.5 and 20 give 30.5 kg.
            return WyswietlonePodpaczki?.Sum(x => x.Waga) ?? 0;
        }

        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
            // Dimensions are whole centimetres here, so dictionary values are rounded up.
            WybranaPodpaczka.Waga = wartosc.Waga;
            // Unlike the Rhenus form, the dictionary's centimetres are kept in centimetres with no
            // division by 100; a selected parcel is expected.
            WybranaPodpaczka.Dlugosc = Zaokraglanie.WGoreDoCalkowitej(wartosc.Dlugosc);
            WybranaPodpaczka.Szerokosc = Zaokraglanie.WGoreDoCalkowitej(wartosc.Szerokosc);
            WybranaPodpaczka.Wysokosc = Zaokraglanie.WGoreDoCalkowitej(wartosc.Wysokosc);
        }

        protected override void DuplikujWybranaPodpaczke()
        {
            // A new object with copied values, including stacking and return packages, so editing
            // the copy leaves the selected row unchanged.
            WyswietlonePodpaczki.Add(new PodpaczkaSuus
            {
                SymbolOpakowania = WybranaPodpaczka.SymbolOpakowania,
                LiczbaOpakowan = WybranaPodpaczka.LiczbaOpakowan,
                Waga = WybranaPodpaczka.Waga,
                Dlugosc = WybranaPodpaczka.Dlugosc,
                Szerokosc = WybranaPodpaczka.Szerokosc,
                Wysokosc = WybranaPodpaczka.Wysokosc,
                CzyPietrowanie = WybranaPodpaczka.CzyPietrowanie,
                LiczbaOpZwrotnych = WybranaPodpaczka.LiczbaOpZwrotnych
            });
        }

        #endregion
    }
}
