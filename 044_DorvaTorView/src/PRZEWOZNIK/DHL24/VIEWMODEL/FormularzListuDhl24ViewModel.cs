/*
 * Backs the DHL24 shipment form. Package rows are edited in a separate observable copy of the
 * shipment's Podpaczki and are written back to the shipment only when the form is confirmed. The
 * base class drives the package operations through the overrides here: removing, adding from
 * packaging, duplicating, filling from the package dictionary, counting and weighing. All of these
 * act on WyswietlonePodpaczki, and the selection-based ones use WybranaPodpaczka as their row. The
 * recipient search replaces the shipment's Odbiorca with a contractor found through the base
 * search.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.DHL.KONWERTERY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.Utils;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON;
// ReSharper disable ExplicitCallerInfoArgument

namespace DorvaTor.View.PRZEWOZNIK.DHL24.VIEWMODEL
{
    public class FormularzListuDhl24ViewModel : FormularzListuViewModelBase
    {        
        public FormularzListuDhl24ViewModel(ListDhl24 list, bool czyPodglad, string komunikaty,
            IHistoriaSlownikPaczek paczki, StanPrzygotowaniaListu stan, IWindowService windowService,
            IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IWyborOpakowan wyborOpakowania, IFunkcjeWWersjachFormularzListu funkcjeProgramu, IBazaUstawien bazaUstawien) : base(stan,
            !czyPodglad, komunikaty, paczki, windowService, messageService, wyszukiwarkaKontrahentow, wyborOpakowania, funkcjeProgramu, bazaUstawien)
        {
            // Starts true and is set to false only in Zatwierdzone, so it stays true unless the
            // form is confirmed.
            CzyPominiety = true;
            
            // Both option lists hold the enum member names in declaration order, as plain strings
            // for binding.
            string[] typyUslugi = System.Enum.GetNames(typeof (TypUslugiDhl24));
            TypyUslugi = new ObservableCollection<string>(typyUslugi);
            
            string[] typyPaczek = System.Enum.GetNames(typeof(TypPaczkiDhl24));
            TypyPaczek = new ObservableCollection<string>(typyPaczek);            
            
            WyswietlonyList = list;
            // A new collection is built from list.Podpaczki, so adding or removing rows here
            // leaves the shipment's own list unchanged until Zatwierdzone copies it back.
            WyswietlonePodpaczki = new ObservableCollection<PodpaczkaDhl24>(list.Podpaczki);
            // Every add, remove or clear made by the overrides below raises CollectionChanged and
            // so reaches ZaktualizowanaKolekcjaPaczek.
            WyswietlonePodpaczki.CollectionChanged += ZaktualizowanaKolekcjaPaczek;
        }

        #region OVERRIDE

        protected override void UsunWszystkiePaczki()
        {
            WyswietlonePodpaczki.Clear();
        }

        protected override void UsunOstatniaPaczke()
        {            
            // The check keeps RemoveAt from receiving -1 when the collection is empty.
            if (WyswietlonePodpaczki.Any())
                WyswietlonePodpaczki.RemoveAt(WyswietlonePodpaczki.Count - 1);
        }

        protected override void UsunWybranaPaczke()
        {
            // With no selection, or a row not in the collection, Remove finds no match and leaves
            // the collection as it is.
            WyswietlonePodpaczki.Remove(WybranaPodpaczka);
        }

        protected override void DodajPaczkeZOpakowania(List<Opakowanie> opakowania)
        {
            // A null or empty list adds nothing. Otherwise each packaging item is converted by
            // PaczkaDhlKonwerter and appended in the given order.
            if (opakowania == null || !opakowania.Any()) return;
            
            foreach (var opakowanie in opakowania)
            {
                var paczka = PaczkaDhlKonwerter.Konwertuj(opakowanie);
                WyswietlonePodpaczki.Add(paczka);
            }
        }

        protected override bool CzyMoznaZatwierdzic()
        {
            return true;
        }

        protected override void Zatwierdzone()
        {
            // Replaces the shipment's list with a new list of the edited rows. The rows are the
            // same objects as in the collection, so field edits on existing rows were already
            // visible on the shipment.
            WyswietlonyList.Podpaczki = WyswietlonePodpaczki.ToList();
            CzyPominiety = false;
        }

        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return WybranaPodpaczka != null;
        }

        protected override int GetLiczbaPaczek()
        {
            // Returns 0 when the collection is null.
            return WyswietlonePodpaczki?.Count ?? 0;
        }

        protected override decimal GetWagaPaczekWKg()
        {
            // Sums only Waga, without multiplying by Liczba. For example, rows weighing 2 and 3.5
            // give 5.5, and a row with Waga 2 and Liczba 3 still adds 2. A null collection gives
            // 0.
            return WyswietlonePodpaczki?.Sum(x => x.Waga) ?? 0;
        }

        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
            // Weight is replaced only when the dictionary value is positive, so an entry with Waga
            // 0 keeps the row's current weight. The three dimensions are always overwritten, and
            // each value passes through WGoreDoCalkowitej before assignment.
            if (wartosc.Waga > 0) WybranaPodpaczka.Waga = wartosc.Waga.WGoreDoCalkowitej();
            WybranaPodpaczka.Dlugosc = wartosc.Dlugosc.WGoreDoCalkowitej();
            WybranaPodpaczka.Szerokosc = wartosc.Szerokosc.WGoreDoCalkowitej();
            WybranaPodpaczka.Wysokosc = wartosc.Wysokosc.WGoreDoCalkowitej();
        }

        protected override void DuplikujWybranaPodpaczke()
        {
            // Builds a new row from the selected row's seven fields, so later edits to the copy do
            // not change the original. The copy is added at the end of the list.
            var paczka = new PodpaczkaDhl24
            {
                Typ = WybranaPodpaczka.Typ,
                Waga = WybranaPodpaczka.Waga,
                CzyNiestandard = WybranaPodpaczka.CzyNiestandard,
                Dlugosc = WybranaPodpaczka.Dlugosc,
                Szerokosc = WybranaPodpaczka.Szerokosc,
                Wysokosc = WybranaPodpaczka.Wysokosc,
                Liczba = WybranaPodpaczka.Liczba
            };
            
            WyswietlonePodpaczki.Add(paczka);
        }

        #endregion

        #region BIND

        public ListDhl24 WyswietlonyList
        {
            get => wyswietlonyList;
            set
            {
                if (Equals(wyswietlonyList, value)) return;
                wyswietlonyList = value;
                // Raising WyszukajOdbiorce makes bindings re-read that property, which creates a
                // new RelayCommand for the newly shown shipment.
                OnPropertyChanged(nameof(WyszukajOdbiorce));
                OnPropertyChanged();
            }
        }

        public ObservableCollection<PodpaczkaDhl24> WyswietlonePodpaczki
        {
            get => wyswietlonePodpaczki;
            set
            {
                if (Equals(wyswietlonePodpaczki, value)) return;
                wyswietlonePodpaczki = value;
                OnPropertyChanged();
            }
        }

        public PodpaczkaDhl24 WybranaPodpaczka
        {
            get => wybranaPodpaczka;
            set
            {
                if (Equals(wybranaPodpaczka, value)) return;
                wybranaPodpaczka = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<string> TypyUslugi
        {
            get => typyUslugi;
            set
            {
                if (Equals(typyUslugi, value)) return;
                typyUslugi = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<string> TypyPaczek
        {
            get => typyPaczek;
            set
            {
                if (Equals(typyPaczek, value)) return;
                typyPaczek = value;
                OnPropertyChanged();
            }
        }
        #endregion      
        
        #region COMMAND

        /// <summary>
        /// Each read of this property creates a new RelayCommand.
        /// </summary>
        public ICommand WyszukajOdbiorce => new RelayCommand(WyszukajOdbiorceExecute, CanWyszukajOdbiorceExecute);

        public bool CanWyszukajOdbiorceExecute()
        {
            return true;
        }

        public void WyszukajOdbiorceExecute()
        {
            // Searches by the shipment's MetodaEksportu. A null result leaves the recipient
            // unchanged; otherwise the result is cast to KontrahentDhl24 and set as Odbiorca.
            var bazaKontrahentowDHL = WyszukajKontrahenta(WyswietlonyList.MetodaEksportu);
            if(bazaKontrahentowDHL != null)
            {
                var nowaBazaKontrahentowDHL = (KontrahentDhl24)bazaKontrahentowDHL;
                WyswietlonyList.Odbiorca = nowaBazaKontrahentowDHL;
            }
        }

        #endregion

        private ListDhl24 wyswietlonyList;
        private ObservableCollection<PodpaczkaDhl24> wyswietlonePodpaczki;
        private PodpaczkaDhl24 wybranaPodpaczka;
        private ObservableCollection<string> typyUslugi;
        private ObservableCollection<string> typyPaczek;
    }
}
