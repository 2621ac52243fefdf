/*
 * Backs the edit form for another carrier's shipment list. The constructor takes the list and
 * works on copies of its parcels, so rows can be added, duplicated, overwritten or removed without
 * touching the list. Only Zatwierdzone writes the edited parcels back into the same list object.
 * The dictionary values for carriers and shipment and parcel types are exposed as observable
 * collections for the form's choices. Each property setter raises change notification only when
 * the value actually differs.
 */
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.View.PRZEWOZNIK.COMON;
using WartoscSlownika = DorvaTor.ModelSTD.SLOWNIKI.WartoscSlownika;

namespace DorvaTor.View.PRZEWOZNIK.INNY_PRZEWOZNIK.VIEW
{
    public class FormularzListuInnegoPrzewoznikaViewModel : FormularzListuViewModelBase
    {
        public FormularzListuInnegoPrzewoznikaViewModel()
        {
            Inicjalizacja();
        }

        /// <summary>
        /// Starts with CzyPominiety set to true, so a form closed without confirmation is reported
        /// to the caller as skipped.
        /// </summary>
        public FormularzListuInnegoPrzewoznikaViewModel(ListInnegoPrzewoznika list, string komunikat, List<WartoscSlownika> przewoznicy, List<WartoscSlownika> rodzajePrzesylki, List<WartoscSlownika> rodzajePodpaczki)
        {
            Inicjalizacja();
            this.Komunikaty = komunikat;
            this.CzyTrybEdycji = true;
            this.CzyPominiety = true;
            WyswietlonyList = list;
            // Copies each parcel into a new collection, so editing or removing rows does not change
            // list.Podpaczki until the form is confirmed.
            WyswietlonePodpaczki = new ObservableCollection<PodpaczkaInnegoPrzewoznika>(list.Podpaczki.Select(p => new PodpaczkaInnegoPrzewoznika()
            {
                Waga = p.Waga,
                Rodzaj = p.Rodzaj,
                Dlugosc = p.Dlugosc,
                Szerokosc = p.Szerokosc,
                Wysokosc = p.Wysokosc,
                CzyKsztalt = p.CzyKsztalt,
            }));
            // Each dictionary list is turned into a new observable collection for binding. The
            // caller's lists are not what the form edits.
            DostepniPrzewoznicy = przewoznicy.ToObservableCollection();
            DostepneRodzajePrzesylki = rodzajePrzesylki.ToObservableCollection();
            DostepneRodzajePodpaczki = rodzajePodpaczki.ToObservableCollection();
        }

        /// <summary>
        /// Gives every collection an empty instance, so the parameterless constructor leaves no
        /// collection null. The other constructor then replaces them.
        /// </summary>
        private void Inicjalizacja()
        {
            WyswietlonePodpaczki = new ObservableCollection<PodpaczkaInnegoPrzewoznika>();
            DostepniPrzewoznicy = new ObservableCollection<WartoscSlownika>();
            DostepneRodzajePrzesylki = new ObservableCollection<WartoscSlownika>();
            DostepneRodzajePodpaczki = new ObservableCollection<WartoscSlownika>();
        }

        #region POLA I WŁAŚCIWOŚCI

        private ListInnegoPrzewoznika _wyswietlonyList;

        public ListInnegoPrzewoznika WyswietlonyList
        {
            get { return _wyswietlonyList; }
            set
            {
                // Equals compares references here for these reference types unless the type
                // overrides it. An identical value returns early and raises no notification.
                if(Equals(_wyswietlonyList, value))
                {
                    return;
                }

                _wyswietlonyList = value;
                OnPropertyChanged(NazwyWlasciwosci.WyswietlonyList);
            }
        }

        private ObservableCollection<PodpaczkaInnegoPrzewoznika> _wyswietlonePodpaczki;

        public ObservableCollection<PodpaczkaInnegoPrzewoznika> WyswietlonePodpaczki
        {
            get { return _wyswietlonePodpaczki; }
            set
            {
                if(Equals(_wyswietlonePodpaczki, value))
                {
                    return;
                }

                _wyswietlonePodpaczki = value;
                OnPropertyChanged(NazwyWlasciwosci.WyswietlonePodpaczki);
            }
        }

        private PodpaczkaInnegoPrzewoznika _wybranaPodpaczka;

        public PodpaczkaInnegoPrzewoznika WybranaPodpaczka
        {
            get { return _wybranaPodpaczka; }
            set
            {
                if(Equals(_wybranaPodpaczka, value))
                {
                    return;
                }

                _wybranaPodpaczka = value;
                OnPropertyChanged(NazwyWlasciwosci.WybranaPodpaczka);
            }
        }

        private ObservableCollection<WartoscSlownika> _dostepniPrzewoznicy;

        public ObservableCollection<WartoscSlownika> DostepniPrzewoznicy
        {
            get { return _dostepniPrzewoznicy; }
            set
            {
                if(Equals(_dostepniPrzewoznicy, value))
                {
                    return;
                }

                _dostepniPrzewoznicy = value;
                OnPropertyChanged(NazwyWlasciwosci.DostepniPrzewoznicy);
            }
        }

        private ObservableCollection<WartoscSlownika> _dostepneRodzajePrzesylki;

        public ObservableCollection<WartoscSlownika> DostepneRodzajePrzesylki
        {
            get { return _dostepneRodzajePrzesylki; }
            set
            {
                if(Equals(_dostepneRodzajePrzesylki, value))
                {
                    return;
                }

                _dostepneRodzajePrzesylki = value;
                OnPropertyChanged(NazwyWlasciwosci.DostepneRodzajePrzesylki);
            }
        }

        private ObservableCollection<WartoscSlownika> _dostepneRodzajePodpaczki;

        public ObservableCollection<WartoscSlownika> DostepneRodzajePodpaczki
        {
            get { return _dostepneRodzajePodpaczki; }
            set
            {
                if(Equals(_dostepneRodzajePodpaczki, value))
                {
                    return;
                }

                _dostepneRodzajePodpaczki = value;
                OnPropertyChanged(NazwyWlasciwosci.DostepneRodzajePodpaczki);
            }
        }
        #endregion
        #region METODY
        /// <summary>
        /// Assigns a new empty collection rather than clearing the old one. The setter's
        /// notification then makes bindings switch to the new instance.
        /// </summary>
        protected override void UsunWszystkiePaczki()
        {
            WyswietlonePodpaczki = new ObservableCollection<PodpaczkaInnegoPrzewoznika>();
        }

        /// <summary>
        /// Does nothing on an empty collection. Otherwise it drops the row added most recently or
        /// shown last.
        /// </summary>
        protected override void UsunOstatniaPaczke()
        {
            if (WyswietlonePodpaczki.Any())
            {
                WyswietlonePodpaczki.RemoveAt(WyswietlonePodpaczki.Count - 1);
            }
        }

        /// <summary>
        /// If nothing is selected or the selection is no longer in the collection, Remove returns
        /// false and nothing changes.
        /// </summary>
        protected override void UsunWybranaPaczke()
        {
            WyswietlonePodpaczki.Remove(WybranaPodpaczka);
        }

        protected override void DodajPaczkeZOpakowania(List<DorvaTor.ModelSTD.OPAKOWANIA.Opakowanie> opakowania)
        {
        }

        /// <summary>
        /// No validation is done in this view model, so confirmation is never blocked here.
        /// </summary>
        protected override bool CzyMoznaZatwierdzic()
        {
            return true;
        }

        /// <summary>
        /// WyswietlonyList is the same object the constructor received, so this changes the
        /// caller's list. The service then uses that list for its save attempt.
        /// </summary>
        protected override void Zatwierdzone()
        {
            WyswietlonyList.SetPaczki(WyswietlonePodpaczki.ToList());
        }

        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return WybranaPodpaczka != null;
        }

        /// <summary>
        /// Yields 0 when the collection is null instead of throwing.
        /// </summary>
        protected override int GetLiczbaPaczek()
        {
            return WyswietlonePodpaczki?.Count ?? 0;
        }

        protected override decimal GetWagaPaczekWKg()
        {
            if (WyswietlonePodpaczki == null)
            {
                return 0;
            }

            // Adds the Waga of every row. For example, parcels of 1.5 and 2.25 give 3.75, and an
            // empty collection gives 0.
            return WyswietlonePodpaczki.Sum(x => x.Waga);
        }

        /// <summary>
        /// Overwrites only weight and dimensions with the dictionary entry's values, keeping Rodzaj
        /// and CzyKsztalt. WybranaPodpaczka must not be null here.
        /// </summary>
        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
            WybranaPodpaczka.Waga = wartosc.Waga;
            WybranaPodpaczka.Dlugosc = wartosc.Dlugosc;
            WybranaPodpaczka.Szerokosc = wartosc.Szerokosc;
            WybranaPodpaczka.Wysokosc = wartosc.Wysokosc;
        }

        /// <summary>
        /// Appends an independent copy of the selected parcel at the end, with the same fields
        /// copied in the constructor. A selection must exist or the property reads throw.
        /// </summary>
        protected override void DuplikujWybranaPodpaczke()
        {
            WyswietlonePodpaczki.Add(new PodpaczkaInnegoPrzewoznika()
            {
                Waga = WybranaPodpaczka.Waga,
                Rodzaj = WybranaPodpaczka.Rodzaj,
                Dlugosc = WybranaPodpaczka.Dlugosc,
                Szerokosc = WybranaPodpaczka.Szerokosc,
                Wysokosc = WybranaPodpaczka.Wysokosc,
                CzyKsztalt = WybranaPodpaczka.CzyKsztalt,
            });
        }
        #endregion
    }
}
