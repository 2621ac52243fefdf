/*
 * Backs the Rhenus order form by wrapping one ListRhenus and answering the base form class's
 * parcel hooks: clear, remove last or selected, add from packages, duplicate, fill from the parcel
 * dictionary, and the count and weight totals. All of these work on WyswietlonePodpaczki only; the
 * order object changes just in Zatwierdzone. The form starts in edit mode and flagged as skipped.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.RHENUS;
using DorvaTor.Model.PRZEWOZNIK.RHENUS.ENUMS;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.PRZEWOZNIK.COMON;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DorvaTor.View.PRZEWOZNIK.RHENUS.VIEWMODEL
{
    /// <summary>
    /// Form of one Rhenus order. The parcels are edited in their own collection and copied back
    /// onto the order only when the form is approved; closing it any other way skips the order.
    /// </summary>
    public class FormularzListuRhenusViewModel : FormularzListuViewModelBase
    {
        private ListRhenus _wyswietlonyList;
        private ObservableCollection<PodpaczkaRhenus> _wyswietlonePodpaczki;
        private PodpaczkaRhenus _wybranaPodpaczka;

        /// <summary>
        /// Stores the dictionary in the base field _slownikPaczek so that the base class can offer
        /// its entries for NadpiszPaczkeZeSlwonika.
        /// </summary>
        public FormularzListuRhenusViewModel(ListRhenus list, string komunikaty, IHistoriaSlownikPaczek paczki)
        {
            WyswietlonyList = list;
            Komunikaty = komunikaty;
            CzyTrybEdycji = true;
            _slownikPaczek = paczki;
            // The grid gets a new collection built from the order's parcels, so adding or removing
            // rows leaves list.Podpaczki untouched until approval; a null parcel list opens as an
            // empty grid.
            WyswietlonePodpaczki = new ObservableCollection<PodpaczkaRhenus>(list.Podpaczki ?? new List<PodpaczkaRhenus>());
            Opakowania = EnumExtension.GetObservableCollection<OpakowanieRhenus>();
            // Set last, so the order counts as skipped unless Zatwierdzone later clears the flag.
            CzyPominiety = true;
        }

        public ListRhenus WyswietlonyList
        {
            get => _wyswietlonyList;
            set
            {
                // Skips the assignment and the PropertyChanged event when the same object is set
                // again.
                if (Equals(_wyswietlonyList, value)) return;
                _wyswietlonyList = value;
                OnPropertyChanged(nameof(WyswietlonyList));
            }
        }

        public ObservableCollection<PodpaczkaRhenus> WyswietlonePodpaczki
        {
            get => _wyswietlonePodpaczki;
            set
            {
                if (Equals(_wyswietlonePodpaczki, value)) return;
                _wyswietlonePodpaczki = value;
                OnPropertyChanged(nameof(WyswietlonePodpaczki));
            }
        }

        public PodpaczkaRhenus WybranaPodpaczka
        {
            get => _wybranaPodpaczka;
            set
            {
                if (Equals(_wybranaPodpaczka, value)) return;
                _wybranaPodpaczka = value;
                OnPropertyChanged(nameof(WybranaPodpaczka));
            }
        }

        public ObservableCollection<OpakowanieRhenus> Opakowania { get; }

        #region WYMAGANE METODY DO NADPISANIA

        protected override void UsunWszystkiePaczki()
        {
            WyswietlonePodpaczki.Clear();
        }

        protected override void UsunOstatniaPaczke()
        {
            // Does nothing on an empty grid rather than calling RemoveAt(-1), which would throw.
            if (WyswietlonePodpaczki.Any())
            {
                WyswietlonePodpaczki.RemoveAt(WyswietlonePodpaczki.Count - 1);
            }
        }

        protected override void UsunWybranaPaczke()
        {
            // With no selection this removes nothing, because null is not in the collection.
            WyswietlonePodpaczki.Remove(WybranaPodpaczka);
        }

        /// <summary>
        /// Each package becomes one parcel (Rhenus takes one piece per line); dimensions are in metres.
        /// </summary>
        protected override void DodajPaczkeZOpakowania(List<Opakowanie> opakowania)
        {
            foreach (var opakowanie in opakowania)
            {
                // A package of 120 × 80 × 60 cm becomes a parcel of 1.2 × 0.8 × 0.6 m, with
                // quantity 1 and the package kind as the product name.
                WyswietlonePodpaczki.Add(new PodpaczkaRhenus
                {
                    Opakowanie = OpakowanieRhenus.PAC,
                    Ilosc = 1,
                    Waga = opakowanie.Waga,
                    Dlugosc = opakowanie.Wymiary.Dlugosc / 100m,
                    Szerokosc = opakowanie.Wymiary.Szerokosc / 100m,
                    Wysokosc = opakowanie.Wymiary.Wysokosc / 100m,
                    NazwaProduktu = opakowanie.RodzajOpakowania
                });
            }
        }

        protected override bool CzyMoznaZatwierdzic()
        {
            return true;
        }

        protected override void Zatwierdzone()
        {
            // Replaces the order's parcel list with a snapshot of the grid rows, so rows edited
            // later in this collection are not added to or removed from the order.
            WyswietlonyList.Podpaczki = WyswietlonePodpaczki.ToList();
            CzyPominiety = false;
        }

        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return WybranaPodpaczka != null;
        }

        protected override int GetLiczbaPaczek()
        {
            // Counts pieces, not rows: rows with Ilosc 1 and 3 give 4.
            return WyswietlonePodpaczki?.Sum(x => x.Ilosc) ?? 0;
        }

        protected override decimal GetWagaPaczekWKg()
        {
            // Adds each row's Waga as stored, for example 2.5 and 4 give 6.5 kg.
            return WyswietlonePodpaczki?.Sum(x => x.Waga) ?? 0;
        }

        /// <summary>
        /// The dictionary keeps dimensions in centimetres; Rhenus takes metres.
        /// </summary>
        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
            // Expects a selected parcel; for example a dictionary length of 50 cm is stored as
            // 0.5.
            WybranaPodpaczka.Waga = wartosc.Waga;
            WybranaPodpaczka.Dlugosc = wartosc.Dlugosc / 100m;
            WybranaPodpaczka.Szerokosc = wartosc.Szerokosc / 100m;
            WybranaPodpaczka.Wysokosc = wartosc.Wysokosc / 100m;
        }

        protected override void DuplikujWybranaPodpaczke()
        {
            // Adds a new object with copied values, so later edits to the copy do not change the
            // selected parcel.
            WyswietlonePodpaczki.Add(new PodpaczkaRhenus
            {
                Opakowanie = WybranaPodpaczka.Opakowanie,
                Ilosc = WybranaPodpaczka.Ilosc,
                Waga = WybranaPodpaczka.Waga,
                Dlugosc = WybranaPodpaczka.Dlugosc,
                Szerokosc = WybranaPodpaczka.Szerokosc,
                Wysokosc = WybranaPodpaczka.Wysokosc,
                NazwaProduktu = WybranaPodpaczka.NazwaProduktu
            });
        }

        #endregion
    }
}
