/*
 * Backs the editing form for an Apaczka shipment: the constructor takes a ListApaczka, copies its
 * parcels into WyswietlonePodpaczki and fills the choice lists the view binds to, which are
 * package types, courier services for the export method, countries and pickup hours. Removing and
 * duplicating parcels act only on that copied collection, and the list receives the parcels only
 * when Zatwierdzone calls SetPaczki. The overrides of FormularzListuViewModelBase report the
 * parcel count, total weight and whether a parcel is selected, and apply dictionary values to the
 * selected parcel. Two commands act on the list itself: one swaps sender and recipient, the other
 * fills the recipient from the contractor search.
 */
using DorvaTor.Model.APACZKA;
using DorvaTor.Model.APACZKA.ENUMS;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.APACZKA.VIEWMODEL
{
    public class FormularzListuApaczkaViewModel : FormularzListuViewModelBase
    {
        /// <summary>
        /// Leaves WyswietlonyList null and only creates empty collections, so anything that reads
        /// the list needs the other constructor.
        /// </summary>
        public FormularzListuApaczkaViewModel()
        {
            Inicjalizacja();
        }

        public FormularzListuApaczkaViewModel(ListApaczka listApaczka, string komunikat, 
            IHistoriaSlownikPaczek slownik, List<KrajApaczka> kraje, StanPrzygotowaniaListu stan,
            IWindowService windowService, IMessageBoxService messageService
            , IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow)
            : base(stan, true, komunikat, slownik, windowService, messageService, wyszukiwarkaKontrahentow)
        {
            WyswietlonyList = listApaczka;

            // Offers every TypPaczkiApaczka enum value, in declaration order.
            DostepneTypyPaczki = Enum.GetValues(typeof(TypPaczkiApaczka))
                .Cast<TypPaczkiApaczka>().ToList().ToObservableCollection();
            // Works on a copy of the parcels, so edits stay off the list until approval.
            WyswietlonePodpaczki = WyswietlonyList.Podpaczki.ToObservableCollection();
            DostepneUslugiKurierskie = UslugaKurieraApaczka.GetUslugaPoMetodzie(WyswietlonyList.MetodaEksportu).ToObservableCollection();

            // Replaces the list's service with the instance of the same Id from
            // DostepneUslugiKurierskie, so a selector bound to that collection finds it by
            // reference; if the export method offers no service with that Id, the list's service
            // becomes null.
            listApaczka.UslugaKurierska = DostepneUslugiKurierskie.FirstOrDefault(x => x.Id == listApaczka.UslugaKurierska.Id);
            DostepneKraje = kraje.ToObservableCollection();
            // Countries get the same remapping by Id; the null checks skip a missing sender or
            // recipient or one without a country, and an Id absent from the given countries yields
            // null.
            if (WyswietlonyList.Nadawca?.Kraj != null)
            {
                WyswietlonyList.Nadawca.Kraj = DostepneKraje.FirstOrDefault(x => x.Id == WyswietlonyList.Nadawca.Kraj.Id);
            }
            if (WyswietlonyList.Odbiorca?.Kraj != null)
            {
                WyswietlonyList.Odbiorca.Kraj = DostepneKraje.FirstOrDefault(x => x.Id == WyswietlonyList.Odbiorca.Kraj.Id);
            }
            DostepneGodzinyOdbioru = GodzinyOdbioru.Get().ToObservableCollection();
            // Pickup points are switched on only for the InPost parcel locker method; for every
            // other method the flag keeps its false default.
            if (WyswietlonyList.MetodaEksportu == MetodaEksportuEnum.APaczkaInPostPaczkomaty)
            {
                CzyPunktyOdbioruWlaczone = true;
            }
        }

        private void Inicjalizacja()
        {
            WyswietlonePodpaczki = new ObservableCollection<PodpaczkaApaczka>();
            DostepneUslugiKurierskie = new ObservableCollection<UslugaKurieraApaczka>();

            DostepneTypyPaczki = new ObservableCollection<TypPaczkiApaczka>();
            DostepneKraje = new ObservableCollection<KrajApaczka>();
            DostepneGodzinyOdbioru = new ObservableCollection<string>();
        }

        ListApaczka wyswietlonyList;
        public ListApaczka WyswietlonyList
        {
            get { return wyswietlonyList; }
            set
            {
                // The command properties build a new RelayCommand on each read, so raising their
                // change makes bound controls fetch commands that act on the new list.
                if (object.Equals(wyswietlonyList, value)) return;

                wyswietlonyList = value;
                RaisePropertyChanged(nameof(ZamienOdbiorceZNadawca));
                RaisePropertyChanged(nameof(WyszukajOdbiorce));
                RaisePropertyChanged(nameof(WyswietlonyList));
            }
        }

        ObservableCollection<PodpaczkaApaczka> wyswietlonePodpaczki;
        public ObservableCollection<PodpaczkaApaczka> WyswietlonePodpaczki
        {
            get { return wyswietlonePodpaczki; }
            set
            {
                if (object.Equals(wyswietlonePodpaczki, value)) return;

                wyswietlonePodpaczki = value;
                RaisePropertyChanged(nameof(WyswietlonePodpaczki));
            }
        }

        PodpaczkaApaczka wybranaPodpaczka;
        public PodpaczkaApaczka WybranaPodpaczka
        {
            get { return wybranaPodpaczka; }
            set
            {
                if (object.Equals(wybranaPodpaczka, value)) return;

                wybranaPodpaczka = value;
                RaisePropertyChanged(nameof(WybranaPodpaczka));
            }
        }

        ObservableCollection<UslugaKurieraApaczka> dostepneUslugiKurierskie;
        public ObservableCollection<UslugaKurieraApaczka> DostepneUslugiKurierskie
        {
            get { return dostepneUslugiKurierskie; }
            set
            {
                if (object.Equals(dostepneUslugiKurierskie, value)) return;

                dostepneUslugiKurierskie = value;
                RaisePropertyChanged(nameof(DostepneUslugiKurierskie));
            }
        }

        ObservableCollection<TypPaczkiApaczka> dostepneTypyPaczki;
        public ObservableCollection<TypPaczkiApaczka> DostepneTypyPaczki
        {
            get { return dostepneTypyPaczki; }
            set
            {
                if (object.Equals(dostepneTypyPaczki, value)) return;

                dostepneTypyPaczki = value;
                RaisePropertyChanged(nameof(DostepneTypyPaczki));
                
            }
        }

        ObservableCollection<KrajApaczka> dostepneKraje;
        public ObservableCollection<KrajApaczka> DostepneKraje
        {
            get { return dostepneKraje; }
            set
            {
                if (object.Equals(dostepneKraje, value)) return;

                dostepneKraje = value;
                RaisePropertyChanged(nameof(DostepneKraje));

            }
        }

        ObservableCollection<string> dostepneGodzinyOdbioru;
        public ObservableCollection<string> DostepneGodzinyOdbioru
        {
            get { return dostepneGodzinyOdbioru; }
            set
            {
                if (object.Equals(dostepneGodzinyOdbioru, value)) return;

                dostepneGodzinyOdbioru = value;
                RaisePropertyChanged(nameof(DostepneGodzinyOdbioru));
            }
        }

        bool czyPunktyOdbioruWlaczone;
        public bool CzyPunktyOdbioruWlaczone
        {
            get { return czyPunktyOdbioruWlaczone; }
            set
            {
                if (czyPunktyOdbioruWlaczone == value) return;
                czyPunktyOdbioruWlaczone = value;
                RaisePropertyChanged(nameof(CzyPunktyOdbioruWlaczone));
            }
        }

        public ICommand ZamienOdbiorceZNadawca
        {
            get
            {
                return new RelayCommand(() => ZamienOdbiorceZNadawcaExecute(), () => true);
            }
        }

        public void ZamienOdbiorceZNadawcaExecute()
        {
            WyswietlonyList.ZamienOdbiorceZNadawca();
        }

        protected override void UsunWszystkiePaczki()
        {
            // Assigns a new empty collection instead of clearing, so the setter raises the change
            // and the view rebinds to it.
            WyswietlonePodpaczki = new ObservableCollection<PodpaczkaApaczka>();
        }

        protected override void UsunOstatniaPaczke()
        {
            // The guard keeps RemoveAt from throwing when there are no parcels.
            if (WyswietlonePodpaczki.Any())
            {
                WyswietlonePodpaczki.RemoveAt(WyswietlonePodpaczki.Count - 1);
            }
        }

        protected override void UsunWybranaPaczke()
        {
            // With no selection, or a selection not in the collection, Remove returns false and
            // nothing changes; the selection itself is not cleared here.
            WyswietlonePodpaczki.Remove(WybranaPodpaczka);
        }

        protected override void DodajPaczkeZOpakowania(List<Opakowanie> opakowania)
        {
        }

        protected override bool CzyMoznaZatwierdzic()
        {
            // No validation is done here, so this form never blocks approval.
            return true;
        }

        protected override void Zatwierdzone()
        {
            // The only place where parcel edits reach the list, which receives a new List built
            // from the collection.
            WyswietlonyList.SetPaczki(WyswietlonePodpaczki.ToList());
        }

        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return WybranaPodpaczka != null;
        }

        protected override int GetLiczbaPaczek()
        {
            // A null collection counts as zero parcels.
            return WyswietlonePodpaczki?.Count() ?? 0;
        }

        protected override decimal GetWagaPaczekWKg()
        {
            // For example parcels of 1.5 and 2.25 kg give 3.75; a null collection gives 0.
            return WyswietlonePodpaczki?.Sum(x  => x.Waga) ?? 0.0M;
        }

        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
            // Weight is overwritten only by a positive dictionary weight, so an entry with 0 keeps
            // the parcel's current weight, while dimensions are always copied, zeros included;
            // WybranaPodpaczka must be set.
            if (wartosc.Waga > 0.0M)
            {
                WybranaPodpaczka.Waga = wartosc.Waga;
            }
            WybranaPodpaczka.Dlugosc = wartosc.Dlugosc;
            WybranaPodpaczka.Szerokosc = wartosc.Szerokosc;
            WybranaPodpaczka.Wysokosc = wartosc.Wysokosc;
        }

        protected override void DuplikujWybranaPodpaczke()
        {
            // Copies type, dimensions and the two flags but not Waga, so the copy starts with the
            // weight a new PodpaczkaApaczka has; it is appended at the end.
            var nowaPodpaczka = new PodpaczkaApaczka();
            nowaPodpaczka.Typ = WybranaPodpaczka.Typ;
            nowaPodpaczka.Dlugosc = WybranaPodpaczka.Dlugosc;
            nowaPodpaczka.Szerokosc = WybranaPodpaczka.Szerokosc;
            nowaPodpaczka.Wysokosc = WybranaPodpaczka.Wysokosc;
            nowaPodpaczka.CzyDuzaPaczka = WybranaPodpaczka.CzyDuzaPaczka;
            nowaPodpaczka.CzyNietypowa = WybranaPodpaczka.CzyNietypowa;
            WyswietlonePodpaczki.Add(nowaPodpaczka);
        }

        public ICommand WyszukajOdbiorce
        {
            get
            {
                return new RelayCommand(() => WyszukajOdbiorceExecute(), () => CanWyszukajOdbiorceExecute());
            }
        }

        public bool CanWyszukajOdbiorceExecute()
        {
            return true;
        }

        public void WyszukajOdbiorceExecute()
        {
            // The search runs for the list's export method; a null result leaves the recipient
            // unchanged.
            var wynik = WyszukajKontrahenta(WyswietlonyList.MetodaEksportu);
            if (wynik != null)
            {
                // The direct cast throws InvalidCastException if the search returns another type;
                // unlike in the constructor, the recipient's country is not remapped to
                // DostepneKraje here.
                var odbiorca = (KontrahentApaczka)wynik;
                WyswietlonyList.Odbiorca = odbiorca;
            }
        }

    }
}
