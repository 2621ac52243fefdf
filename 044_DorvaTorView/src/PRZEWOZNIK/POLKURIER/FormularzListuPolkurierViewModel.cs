/*
 * View model for the Polkurier label form. It holds the displayed ListPolkurier together with a
 * separate editable collection of its packages. The abstract add, remove, override and duplicate
 * operations of FormularzListuViewModelBase are implemented against that collection. Package edits
 * reach the label only when Zatwierdzone copies the collection into WyswietlonyList.Paczki. The
 * constructor also replaces the label's carrier and shipment type with matching instances from the
 * selectable lists, and fills the remaining option lists from enums and helpers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.LICENCJA;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON;

namespace DorvaTor.View.PRZEWOZNIK.POLKURIER
{
    public class FormularzListuPolkurierViewModel : FormularzListuViewModelBase
    {
        /// <summary>
        /// Public field rather than property, so assigning it raises no change notification.
        /// </summary>
        public bool CzyTrybEdycji = true;

        /// <summary>
        /// Used by DodajPaczkeZOpakowania to convert packaging into Polkurier packages. The
        /// constructor rejects null.
        /// </summary>
        private readonly MapowanieRodzajuOpakowaniaService _mapowanieRodzajuPaczek;

        #region Properties

        private ListPolkurier _wyswietlonyList;

        public ListPolkurier WyswietlonyList
        {
            get => _wyswietlonyList;
            set
            {
                if (Equals(_wyswietlonyList, value))
                {
                    return;
                }

                _wyswietlonyList = value;
                // Also raises a change for WyszukajOdbiorce, so bindings re-read the command. Its
                // getter builds a new RelayCommand each time.
                OnPropertyChanged(nameof(WyszukajOdbiorce));
                OnPropertyChanged(nameof(WyswietlonyList));
            }
        }

        private ObservableCollection<PaczkaPolkurier> _wyswietlonePaczki;

        public ObservableCollection<PaczkaPolkurier> WyswietlonePaczki
        {
            get => _wyswietlonePaczki;
            set
            {
                if (Equals(_wyswietlonePaczki, value))
                {
                    return;
                }

                _wyswietlonePaczki = value;
                OnPropertyChanged(nameof(WyswietlonePaczki));
            }
        }

        private PaczkaPolkurier _wybranaPaczka;

        public PaczkaPolkurier WybranaPaczka
        {
            get => _wybranaPaczka;
            set
            {
                if (Equals(_wybranaPaczka, value))
                {
                    return;
                }

                _wybranaPaczka = value;
                OnPropertyChanged(nameof(WybranaPaczka));
            }
        }

        private ObservableCollection<KodNazwa> _dostepniPrzewoznicy;

        public ObservableCollection<KodNazwa> DostepniPrzewoznicy
        {
            get => _dostepniPrzewoznicy;
            set
            {
                if (Equals(_dostepniPrzewoznicy, value))
                {
                    return;
                }

                _dostepniPrzewoznicy = value;
                OnPropertyChanged(nameof(DostepniPrzewoznicy));
            }
        }

        private ObservableCollection<KodNazwa> _dostepneUslugi;

        public ObservableCollection<KodNazwa> DostepneUslugi
        {
            get => _dostepneUslugi;
            set
            {
                if (Equals(_dostepneUslugi, value))
                {
                    return;
                }

                _dostepneUslugi = value;
                OnPropertyChanged(nameof(DostepneUslugi));
            }
        }

        private ObservableCollection<KodNazwa> _dostepneTypyPrzesylek;

        public ObservableCollection<KodNazwa> DostepneTypyPrzesylek
        {
            get => _dostepneTypyPrzesylek;
            set
            {
                if (Equals(_dostepneTypyPrzesylek, value))
                {
                    return;
                }

                _dostepneTypyPrzesylek = value;
                OnPropertyChanged(nameof(DostepneTypyPrzesylek));
            }
        }

        private ObservableCollection<string> _dostepneTypyPobrania;

        public ObservableCollection<string> DostepneTypyPobrania
        {
            get => _dostepneTypyPobrania;
            set
            {
                if (Equals(_dostepneTypyPobrania, value))
                {
                    return;
                }

                _dostepneTypyPobrania = value;
                OnPropertyChanged(nameof(DostepneTypyPobrania));
            }
        }

        private ObservableCollection<string> _dostepneTypyZwrotuPobrania;

        public ObservableCollection<string> DostepneTypyZwrotuPobrania
        {
            get => _dostepneTypyZwrotuPobrania;
            set
            {
                if (Equals(_dostepneTypyZwrotuPobrania, value))
                {
                    return;
                }

                _dostepneTypyZwrotuPobrania = value;
                OnPropertyChanged(nameof(DostepneTypyZwrotuPobrania));
            }
        }

        private ObservableCollection<TypPaczkiPolkurier> _dostepneTypyPaczek;

        public ObservableCollection<TypPaczkiPolkurier> DostepneTypyPaczek
        {
            get => _dostepneTypyPaczek;
            set
            {
                if (Equals(_dostepneTypyPaczek, value))
                {
                    return;
                }

                _dostepneTypyPaczek = value;
                OnPropertyChanged(nameof(DostepneTypyPaczek));
            }
        }
        #endregion

        public FormularzListuPolkurierViewModel(ListPolkurier list, string komunikaty, bool czyTrybPodgladu,
            IHistoriaSlownikPaczek paczki, StanPrzygotowaniaListu stan, IWindowService windowService,
            IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IWyborOpakowan wyborOpakowan, FunkcjeWWersjachProduktu funkcjeWWersjach, IBazaUstawien bazaUstawien,
            MapowanieRodzajuOpakowaniaService mapowanieRodzajuPaczek, List<KodNazwa> przewoznicy)
            : base(stan, !czyTrybPodgladu, komunikaty, paczki, windowService, messageService,
                wyszukiwarkaKontrahentow, wyborOpakowan, funkcjeWWersjach, bazaUstawien)
        {
            // The list is assigned before any check. A null list therefore makes the next read of
            // list.Paczki throw NullReferenceException.
            WyswietlonyList = list;
            _mapowanieRodzajuPaczek = mapowanieRodzajuPaczek ?? throw new ArgumentNullException(nameof(mapowanieRodzajuPaczek));
            // Packages are edited in this collection, and list.Paczki stays unchanged until
            // Zatwierdzone writes them back.
            WyswietlonePaczki = list.Paczki.ToObservableCollection();
            DostepniPrzewoznicy = przewoznicy.ToObservableCollection();
            if (list.Przewoznik != null)
            {
                // Matches by Kod so the label holds the same instance as the selectable list. If
                // no carrier has that code, FirstOrDefault returns null and the carrier is
                // cleared.
                list.Przewoznik = DostepniPrzewoznicy.FirstOrDefault(x => x.Kod == list.Przewoznik.Kod);
            }

            DostepneTypyPrzesylek = PolkurierHelpers.GetTypyPrzesylki().ToObservableCollection();
            if (list.TypPrzesylki != null)
            {
                // Same matching by Kod as for the carrier. An unknown code sets TypPrzesylki to
                // null.
                list.TypPrzesylki = DostepneTypyPrzesylek.FirstOrDefault(x => x.Kod == list.TypPrzesylki.Kod);
            }

            // Starts empty, and nothing in this class fills it.
            DostepneUslugi = new ObservableCollection<KodNazwa>();
            // Payment and payment-return types are offered as enum descriptions (strings), while
            // package types are offered as the enum values themselves.
            DostepneTypyPobrania = EnumExtension.GetOpisy<TypPobraniaPolkurier>().ToObservableCollection();
            DostepneTypyZwrotuPobrania = EnumExtension.GetOpisy<TypZwrotuPobraniaPolkurier>().ToObservableCollection();
            DostepneTypyPaczek = EnumExtension.GetObservableCollection<TypPaczkiPolkurier>();
        }

        public ICommand WyszukajOdbiorce
        {
            get
            {
                // The predicate always returns true, so the search command is always enabled.
                return new RelayCommand(WyszukajOdbiorceExecute, () => true);
            }
        }

        #region Methods
        private void WyszukajOdbiorceExecute()
        {
            // A null result leaves the current recipient unchanged.
            var odbiorca = WyszukajOdbiorceWZrodle();
            if (odbiorca != null)
            {
                WyswietlonyList.Odbiorca = odbiorca;
            }
        }

        private AdresPolkurier WyszukajOdbiorceWZrodle()
        {
            // The search uses the label's MetodaEksportu. A non-null result of a type other than
            // AdresPolkurier makes the cast throw InvalidCastException.
            var wyszukany = WyszukajKontrahenta(WyswietlonyList.MetodaEksportu);

            if (wyszukany == null)
            {
                return null;
            }

            return (AdresPolkurier)wyszukany;
        }

        protected override void UsunWszystkiePaczki()
        {
            WyswietlonePaczki.Clear();
        }

        protected override void UsunOstatniaPaczke()
        {
            // Guard needed because on an empty collection RemoveAt(Count - 1) would be
            // RemoveAt(-1), which throws ArgumentOutOfRangeException.
            if (WyswietlonePaczki.Any())
            {
                WyswietlonePaczki.RemoveAt(WyswietlonePaczki.Count - 1);
            }
        }

        protected override void UsunWybranaPaczke()
        {
            if (WybranaPaczka != null)
            {
                // Collection.Remove deletes only the first item equal to the selection and does
                // nothing if no item matches.
                WyswietlonePaczki.Remove(WybranaPaczka);
            }
        }

        protected override void DodajPaczkeZOpakowania(List<Opakowanie> opakowania)
        {
            // Null or empty input is a no-op.
            if (opakowania == null || !opakowania.Any())
            {
                return;
            }

            foreach (var opakowanie in opakowania)
            {
                // Each packaging item becomes one package, appended in input order after the
                // existing ones.
                var nowaPaczka = PaczkaPolkurierKonwerter.ZOpakowania(opakowanie, _mapowanieRodzajuPaczek);
                WyswietlonePaczki.Add(nowaPaczka);
            }
        }

        protected override bool CzyMoznaZatwierdzic()
        {
            // Always true, so approval is never blocked by this class.
            return true;
        }

        protected override void Zatwierdzone()
        {
            // ToList takes a snapshot. Later changes to WyswietlonePaczki do not reach the label
            // until the next approval.
            WyswietlonyList.Paczki = WyswietlonePaczki.ToList();
            CzyPominiety = false;
        }

        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            // Any selection counts. The check does not look at the package's contents.
            var czyWybranoPodpaczke = WybranaPaczka != null;
            
            return czyWybranoPodpaczke;
        }

        protected override int GetLiczbaPaczek()
        {
            return WyswietlonePaczki.Count;
        }

        protected override decimal GetWagaPaczekWKg()
        {
            // Sums Waga over all packages, for example 1.5 + 2.0 gives 3.5. An empty collection
            // gives 0.
            return WyswietlonePaczki.Sum(x => x.Waga);
        }

        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
            // The weight is replaced only when the dictionary value is positive, so a value of 0
            // keeps the package's current weight. The three dimensions are always overwritten. A
            // null WybranaPaczka throws NullReferenceException.
            if (wartosc.Waga > 0)
            {
                WybranaPaczka.Waga = wartosc.Waga;
            }
            WybranaPaczka.Dlugosc = wartosc.Dlugosc.WGoreDoCalkowitej();
            WybranaPaczka.Szerokosc = wartosc.Szerokosc.WGoreDoCalkowitej();
            WybranaPaczka.Wysokosc = wartosc.Wysokosc.WGoreDoCalkowitej();
        }

        protected override void DuplikujWybranaPodpaczke()
        {
            // The copy is appended at the end of the collection, not next to the selected package.
            // A null selection throws NullReferenceException.
            var nowa = WybranaPaczka.KlonujSerializujac();
        
            WyswietlonePaczki.Add(nowa);
        }
        #endregion
    }
}
