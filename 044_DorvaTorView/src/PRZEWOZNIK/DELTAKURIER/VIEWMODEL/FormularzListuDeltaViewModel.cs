/*
 * An edit form for the sub-parcels of one Delta courier list. The list constructor fills an
 * editable collection with copies of the list's sub-parcels and fills the option lists from the
 * enums. The base class's overridden hooks then add, duplicate, remove or overwrite entries in
 * that collection, and count and weight totals are read from it. Only Zatwierdzone writes the
 * collection back into the list through SetPaczki, so the list's own sub-parcels stay unchanged
 * until confirmation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.GLS.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.DELTAKURIER.VIEWMODEL
{
    public class FormularzListuDeltaViewModel : FormularzListuViewModelBase
    {
        private ListDelta _WyswietlonyList;
        private ObservableCollection<PodpaczkaDelta> _Wyswietlonepodpaczki;
        private PodpaczkaDelta _wybranaPodpaczka;
        private ObservableCollection<FormaZwrotuPobraniaDelta> _dostepneFormyZwrotuPobrania;
        private ObservableCollection<ZastrzezenieDoreczeniaNaDzienDelta> _dostepneZastrzezeniaNaDzien;
        private ObservableCollection<RodzajPaczkiDelta> _dostepneRodzakePaczek;

        /// <summary>
        /// Leaves WyswietlonyList unset and the option collections empty. DostepneRodzajePodpaczki
        /// is not assigned by Inicjalizacja and stays null.
        /// </summary>
        public FormularzListuDeltaViewModel()
        {
            Inicjalizacja();
        }

        public FormularzListuDeltaViewModel(ListDelta list, string komunikaty)
        {
            Inicjalizacja();

            CzyPominiety = true;
            CzyTrybEdycji = true;
            WyswietlonyList = list;
            Komunikaty = komunikaty;
            // Each sub-parcel is copied, so edits and removals in the form affect only these
            // copies until Zatwierdzone runs.
            WyswietlonePodpaczki = list.Podpaczki.Select(p => KopiaPodpaczki(p)).ToList().ToObservableCollection();
            // Each option list holds every value of its enum, built from Enum.GetValues.
            DostepneFormyZwrotuPobrania = Enum.GetValues(typeof(FormaZwrotuPobraniaDelta)).Cast<FormaZwrotuPobraniaDelta>().ToList()
                .ToObservableCollection();
            DostepneZastrzezeniaNaDzien = Enum.GetValues(typeof(ZastrzezenieDoreczeniaNaDzienDelta)).Cast<ZastrzezenieDoreczeniaNaDzienDelta>().ToList()
                .ToObservableCollection();
            DostepneRodzajePodpaczki = Enum.GetValues(typeof(RodzajPaczkiDelta)).Cast<RodzajPaczkiDelta>().ToList()
                .ToObservableCollection();
        }

        private void Inicjalizacja()
        {
            WyswietlonePodpaczki = new ObservableCollection<PodpaczkaDelta>();
            DostepneFormyZwrotuPobrania = new ObservableCollection<FormaZwrotuPobraniaDelta>();
            DostepneZastrzezeniaNaDzien = new ObservableCollection<ZastrzezenieDoreczeniaNaDzienDelta>();
        }

        /// <summary>
        /// Copies every listed property, including Id, IdListu and NumerPodpaczki, so the copy
        /// keeps the identity of the stored sub-parcel. DuplikujWybranaPodpaczke leaves those
        /// fields at their defaults.
        /// </summary>
        private static PodpaczkaDelta KopiaPodpaczki(PodpaczkaDelta p)
        {
            return new PodpaczkaDelta()
            {
                Id = p.Id,
                IdListu = p.IdListu,
                NumerPodpaczki = p.NumerPodpaczki,
                WagaGabarytowa = p.WagaGabarytowa,
                Waga = p.Waga,
                Dlugosc = p.Dlugosc,
                Szerokosc = p.Szerokosc,
                Wysokosc = p.Wysokosc,
                CzyKsztalt = p.CzyKsztalt,
                Rodzaj = p.Rodzaj,
                NumerZewnetrzny = p.NumerZewnetrzny,
            };
        }

        #region Właściwości formularza przesyłki paczki kurierskiej

        /// <summary>
        /// Each setter raises PropertyChanged only when the new value differs from the current one
        /// according to Equals.
        /// </summary>
        public ListDelta WyswietlonyList
        {
            get { return _WyswietlonyList; }
            set
            {
                if (Equals(_WyswietlonyList, value)) return;
                _WyswietlonyList = value;
                OnPropertyChanged(nameof(WyswietlonyList));
            }
        }

        public ObservableCollection<PodpaczkaDelta> WyswietlonePodpaczki
        {
            get { return _Wyswietlonepodpaczki; }
            set
            {
                if (Equals(_Wyswietlonepodpaczki, value)) return;
                _Wyswietlonepodpaczki = value;
                OnPropertyChanged(nameof(WyswietlonePodpaczki));
            }
        }

        public PodpaczkaDelta WybranaPodpaczka
        {
            get { return _wybranaPodpaczka; }
            set
            {
                if (Equals(_wybranaPodpaczka, value)) return;
                _wybranaPodpaczka = value;
                OnPropertyChanged(nameof(WybranaPodpaczka));
            }
        }
        public ObservableCollection<FormaZwrotuPobraniaDelta> DostepneFormyZwrotuPobrania
        {
            get { return _dostepneFormyZwrotuPobrania; }
            set
            {
                if (Equals(_dostepneFormyZwrotuPobrania, value)) return;
                _dostepneFormyZwrotuPobrania = value;
                OnPropertyChanged(nameof(DostepneFormyZwrotuPobrania));
            }
        }
        public ObservableCollection<ZastrzezenieDoreczeniaNaDzienDelta> DostepneZastrzezeniaNaDzien
        {
            get { return _dostepneZastrzezeniaNaDzien; }
            set
            {
                if (Equals(_dostepneZastrzezeniaNaDzien, value)) return;
                _dostepneZastrzezeniaNaDzien = value;
                OnPropertyChanged(nameof(DostepneZastrzezeniaNaDzien));
            }
        }
        public ObservableCollection<RodzajPaczkiDelta> DostepneRodzajePodpaczki
        {
            get { return _dostepneRodzakePaczek; }
            set
            {
                if (Equals(_dostepneRodzakePaczek, value)) return;
                _dostepneRodzakePaczek = value;
                OnPropertyChanged(nameof(DostepneRodzajePodpaczki));
            }
        }

        #endregion


        #region Metody współdzielone

        /// <summary>
        /// Confirmation is never blocked by any check in this form.
        /// </summary>
        protected override bool CzyMoznaZatwierdzic()
        {
            return true;
        }

        protected override void Zatwierdzone()
        {
            // ToList passes a new list holding the same sub-parcel objects, so later adds or
            // removals in the observable collection do not change the list handed over.
            WyswietlonyList.SetPaczki(WyswietlonePodpaczki.ToList());
        }

        protected override int GetLiczbaPaczek()
        {
            // A null collection counts as zero parcels.
            return WyswietlonePodpaczki?.Count ?? 0;
        }

        protected override decimal GetWagaPaczekWKg()
        {
            // Sums Waga over all sub-parcels; for example, weights 2 and 3.5 give 5.5. An empty
            // collection gives 0 from Sum, and a null collection gives 0 through the fallback.
            return WyswietlonePodpaczki?.Sum(x => x.Waga) ?? 0.0M;
        }

        protected override void UsunWszystkiePaczki()
        {
            // Replaces the collection instead of clearing it, so the setter raises PropertyChanged
            // and bindings switch to the new empty instance.
            WyswietlonePodpaczki = new ObservableCollection<PodpaczkaDelta>();
        }

        protected override void UsunOstatniaPaczke()
        {
            // The guard stops RemoveAt(-1) from being called on an empty collection.
            if (WyswietlonePodpaczki.Any())
                WyswietlonePodpaczki.RemoveAt(WyswietlonePodpaczki.Count - 1);
        }

        protected override void UsunWybranaPaczke()
        {
            // If nothing is selected, or the selected item is not in the collection, Remove
            // returns false and nothing changes.
            WyswietlonePodpaczki.Remove(WybranaPodpaczka);
        }

        /// <summary>
        /// One parcel per scanned packaging, with its weight and dimensions rounded up to whole
        /// numbers.
        /// </summary>
        protected override void DodajPaczkeZOpakowania(List<Opakowanie> opakowania)
        {
            // A null or empty packaging list adds nothing.
            if (opakowania?.Any() != true)
                return;

            foreach (var opakowanie in opakowania)
            {
                // Only weight and dimensions are set, so Id, Rodzaj, CzyKsztalt and the numbers
                // keep their defaults.
                WyswietlonePodpaczki.Add(new PodpaczkaDelta()
                {
                    Waga = opakowanie.Waga.WGoreDoCalkowitej(),
                    Dlugosc = opakowanie.Wymiary.Dlugosc.WGoreDoCalkowitej(),
                    Szerokosc = opakowanie.Wymiary.Szerokosc.WGoreDoCalkowitej(),
                    Wysokosc = opakowanie.Wymiary.Wysokosc.WGoreDoCalkowitej(),
                });
            }
        }

        /// <summary>
        /// NadpiszPaczkeZeSlwonika and DuplikujWybranaPodpaczke use WybranaPodpaczka without a null
        /// check of their own.
        /// </summary>
        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return WybranaPodpaczka != null;
        }

        protected override void NadpiszPaczkeZeSlwonika(DorvaTor.Model.SLOWNIKI.WartoscSlownikaPaczek wartosc)
        {
            // Waga is copied as is, but the dimensions are cast to int, which drops the fraction:
            // for example, 30.9 becomes 30. DodajPaczkeZOpakowania rounds up instead.
            WybranaPodpaczka.Waga = wartosc.Waga;
            WybranaPodpaczka.Dlugosc = (int) wartosc.Dlugosc;
            WybranaPodpaczka.Szerokosc = (int) wartosc.Szerokosc;
            WybranaPodpaczka.Wysokosc = (int) wartosc.Wysokosc;
        }

        protected override void DuplikujWybranaPodpaczke()
        {
            // The duplicate is appended at the end with Id, IdListu and NumerPodpaczki left at
            // their defaults, so it is a separate new sub-parcel rather than a copy of the stored
            // one.
            WyswietlonePodpaczki.Add(new PodpaczkaDelta()
            {
                Waga = WybranaPodpaczka.Waga,
                Dlugosc = WybranaPodpaczka.Dlugosc,
                Szerokosc = WybranaPodpaczka.Szerokosc,
                Wysokosc = WybranaPodpaczka.Wysokosc,
                CzyKsztalt = WybranaPodpaczka.CzyKsztalt,
                Rodzaj = WybranaPodpaczka.Rodzaj,
                NumerZewnetrzny = WybranaPodpaczka.NumerZewnetrzny,
            });

        }

        #endregion

    }
}
