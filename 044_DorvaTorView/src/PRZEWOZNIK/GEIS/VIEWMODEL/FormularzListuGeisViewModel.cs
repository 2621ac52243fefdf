/*
 * Edits the parcel rows of one shipping list (ListGeis) for the shared list form. The constructor
 * builds WyswietlonePodpaczki from list.Podpaczki, and the base class's hooks work on that
 * collection and on WybranaPodpaczka: removing, duplicating, applying parcel dictionary values,
 * counting and weighing. The edited rows are handed back to the list only in Zatwierdzone, through
 * SetPaczki. The constructor sets the Parcel and Cargo flags from the list's distribution channel.
 * The WyszukajOdbiorce command copies a found contractor's recipient and contact into the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using System.Collections.ObjectModel;

using DorvaTor.Model.PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.ENUMS;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.COMMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.View.PRZEWOZNIK.GEIS.VIEWMODEL
{
    public class FormularzListuGeisViewModel : FormularzListuViewModelBase
    {
        #region PROPERTIES
        private ListGeis wyswietlonyList;
        /// <summary>
        /// Also raises a change for WyszukajOdbiorce, so bindings read that property again and get
        /// a command built for the new list.
        /// </summary>
        public ListGeis WyswietlonyList { get => wyswietlonyList; set { if (Equals(wyswietlonyList, value)) return; wyswietlonyList = value; OnPropertyChanged("WyszukajOdbiorce"); OnPropertyChanged(); } }
        private bool czyPodpaczkiParcel;
        private bool czyPodpaczkiCargo;
        private ObservableCollection<PodpaczkaGeis> wyswietlonePodpaczki;
        private PodpaczkaGeis wybranaPodpaczka;
        private ObservableCollection<string> dostepneKodyJednostekManipulacyjnych;

        public bool CzyPodpaczkiParcel { get => czyPodpaczkiParcel; set { if (czyPodpaczkiParcel == value) return; czyPodpaczkiParcel = value; OnPropertyChanged(); } }
        public bool CzyPodpaczkiCargo { get => czyPodpaczkiCargo; set { if (czyPodpaczkiCargo == value) return; czyPodpaczkiCargo = value; OnPropertyChanged(); } }
        public ObservableCollection<PodpaczkaGeis> WyswietlonePodpaczki { get => wyswietlonePodpaczki; set { if (Equals(wyswietlonePodpaczki, value)) return; wyswietlonePodpaczki = value; OnPropertyChanged(); } }
        public PodpaczkaGeis WybranaPodpaczka { get => wybranaPodpaczka; set { if (Equals(wybranaPodpaczka, value)) return; wybranaPodpaczka = value; OnPropertyChanged(); } }
        public ObservableCollection<string> DostepneKodyJednostekManipulacyjnych { get => dostepneKodyJednostekManipulacyjnych; set { if (Equals(dostepneKodyJednostekManipulacyjnych, value)) return; dostepneKodyJednostekManipulacyjnych = value; OnPropertyChanged(); } }
        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Creates only the two empty collections; WyswietlonyList stays null, so the list-based
        /// members need the other constructor.
        /// </summary>
        public FormularzListuGeisViewModel()
            : base()
        {
            WyswietlonePodpaczki = new ObservableCollection<PodpaczkaGeis>();
            DostepneKodyJednostekManipulacyjnych = new ObservableCollection<string>();
        }

        /// <summary>
        /// czyTrybPodgladu is negated for the base: preview mode passes false as the second base
        /// argument.
        /// </summary>
        public FormularzListuGeisViewModel(ListGeis list, string komunikat, IHistoriaSlownikPaczek slownikPaczek, List<String> kodyJednostekManipulacyjnych, StanPrzygotowaniaListu stan, IWindowService windowService, IMessageBoxService messageService, bool czyTrybPodgladu, DorvaTor.Model.PRZEWOZNIK.FORMULARZ.IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow) :
            base(stan, !czyTrybPodgladu, komunikat, slownikPaczek, windowService, messageService, wyszukiwarkaKontrahentow)
        {
            this._slownikPaczek = slownikPaczek;
            this.Komunikaty = komunikat;
            this.WyswietlonyList = list;
            WyswietlonePodpaczki = list.Podpaczki.ToObservableCollection();
            this.CzyTrybEdycji = true;
            // Exactly one flag is set for Parcel or Cargo; any other channel leaves both false.
            if (list.KanalDystrybucji == KanalDystrybucjiGeis.Parcel) this.CzyPodpaczkiParcel = true;
            else if (list.KanalDystrybucji == KanalDystrybucjiGeis.Cargo) this.CzyPodpaczkiCargo = true;            
            DostepneKodyJednostekManipulacyjnych = kodyJednostekManipulacyjnych.ToObservableCollection();
        }

        #endregion
        #region METODY ABSTRAKCYJNE ROZWIAZANIE

        protected override void UsunWszystkiePaczki()
        {
            // Replaces the collection instead of clearing it, so the property setter raises
            // PropertyChanged and the view rebinds to the new instance.
            WyswietlonePodpaczki = new ObservableCollection<PodpaczkaGeis>();
        }

        protected override void UsunOstatniaPaczke()
        {
            // Guard for the empty case, where Count - 1 would be -1 and RemoveAt would throw.
            if (WyswietlonePodpaczki.Any()) WyswietlonePodpaczki.RemoveAt(WyswietlonePodpaczki.Count - 1);
        }

        protected override void UsunWybranaPaczke()
        {
            // With no selection or a row not in the collection, Remove returns false and nothing
            // changes.
            WyswietlonePodpaczki.Remove(WybranaPodpaczka);
        }

        protected override void DodajPaczkeZOpakowania(List<Opakowanie> opakowania)
        {            
        }

        protected override Boolean CzyMoznaZatwierdzic()
        {
            return true;
        }

        protected override void Zatwierdzone()
        {
            // The only step that hands the edited rows back to the list object.
            WyswietlonyList.SetPaczki(WyswietlonePodpaczki.ToList());
        }

        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return WybranaPodpaczka != null;
        }
        #endregion

        protected override int GetLiczbaPaczek()
        {
            // Null-safe: returns 0 when the collection is null.
            return WyswietlonePodpaczki?.Count ?? 0;            
        }

        protected override decimal GetWagaPaczekWKg()
        {
            // Sums Waga over all rows, e.g. rows of 2.5 and 4 give 6.5; a null collection gives 0.
            return WyswietlonePodpaczki?.Sum(x => x.Waga) ?? 0;         
        }

        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
            // A dictionary weight of 0 or less keeps the current weight, but the dimensions are
            // always overwritten. The volume is recomputed from the dictionary's dimensions. A
            // parcel must be selected, or WybranaPodpaczka is null here.
            if(wartosc.Waga > 0)
                WybranaPodpaczka.Waga = wartosc.Waga;
            WybranaPodpaczka.Dlugosc = wartosc.Dlugosc;
            WybranaPodpaczka.Szerokosc = wartosc.Szerokosc;
            WybranaPodpaczka.Wysokosc = wartosc.Wysokosc;
            WybranaPodpaczka.Objetosc = ObliczanieObjetosciGeis.Oblicz(wartosc.Dlugosc, wartosc.Szerokosc, wartosc.Wysokosc);
        }

        protected override void DuplikujWybranaPodpaczke()
        {
            // Builds a new object with only the listed properties copied, so later edits to one
            // row do not touch the other; the copy is appended at the end.
            var podpaczka = new PodpaczkaGeis()
            {
                KodJednostkiManipulacyjnej = WybranaPodpaczka.KodJednostkiManipulacyjnej,
                Waga = WybranaPodpaczka.Waga,
                Dlugosc = WybranaPodpaczka.Dlugosc,
                Szerokosc = WybranaPodpaczka.Szerokosc,
                Wysokosc = WybranaPodpaczka.Wysokosc,
                Objetosc = WybranaPodpaczka.Objetosc,
                LiczbaSztuk = WybranaPodpaczka.LiczbaSztuk,
                Opis = WybranaPodpaczka.Opis,
                NumerReferencyjny = WybranaPodpaczka.NumerReferencyjny
            };

            WyswietlonePodpaczki.Add(podpaczka);
        }


        #region KOMENDY
        public ICommand WyszukajOdbiorce
        {
            get
            {
                // A new RelayCommand is built on every read of this property.
                return new RelayCommand(WyszukajOdbiorceExecute, CanWyszukajOdbiorceExecute);
            }
        }

        public Boolean CanWyszukajOdbiorceExecute()
        {
            return true;
        }

        public void WyszukajOdbiorceExecute()
        {
            // The search is driven by the list's MetodaEksportu. The result is cast to
            // KontrahentGeis, and that cast throws InvalidCastException for any other type.
            var kontrahent = WyszukajKontrahenta(WyswietlonyList.MetodaEksportu);
            if (kontrahent != null)
            {
                KontrahentGeis k = (KontrahentGeis)kontrahent;
                // Only the recipient and its contact are taken from the found contractor.
                this.WyswietlonyList.Odbiorca  = k.Odbiorca;
                this.WyswietlonyList.KontaktOdbiorcy = k.KontaktOdbiorcy;
            }
        }
        #endregion
    }
}
