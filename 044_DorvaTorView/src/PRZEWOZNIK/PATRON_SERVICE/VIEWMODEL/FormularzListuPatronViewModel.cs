/*
 * Drives an edit form for a ListPatron shipment list. The form works on an editable copy of the
 * list's sub-packages and gives the form its choice lists and the package count and weight. The
 * full constructor copies List.Paczki into Podpaczki, and the add, remove, duplicate and
 * dictionary actions then change that collection. Zatwierdz writes it back through SetPaczki and
 * clears CzyPominiety. Anuluj leaves CzyPominiety true. Both commands close every window bound to
 * this instance.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Linq;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.ENUMS;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.View.COMMON;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.View.PRZEWOZNIK.COMON;

namespace DorvaTor.View.PRZEWOZNIK.PATRON_SERVICE.VIEWMODEL
{
    public class FormularzListuPatronViewModel : FormularzListuViewModelBase
    {
        ListPatron _list;
        ObservableCollection<SerwisPatron> _dostepneSerwisy;
        ObservableCollection<PodpaczkaPatron> _podpaczki;
        PodpaczkaPatron _wybranaPodpaczka;
        ObservableCollection<RodzajPaczkiPatron> _rodzajePaczek;
        ObservableCollection<string> _zastrzezenieDoreczeniaDoGodziny;
        bool _czyZastrzezenieDoGodziny;
        bool _czyMaBycUtworzonyPodobnyLP;

        #region Konstruktory

        public FormularzListuPatronViewModel()
        {
            Inicjalizacja();
        }

        /// <summary>
        /// The base receives the negation of czyTrybPodgladu. Inicjalizacja runs first, so the List
        /// and Podpaczki values set here replace its defaults.
        /// </summary>
        public FormularzListuPatronViewModel(ListPatron list, string komunikaty, bool czyTrybPodgladu, StanPrzygotowaniaListu stan, IWindowService windowService, IMessageBoxService messageService, IHistoriaSlownikPaczek slownikPaczek, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow):base(stan,!czyTrybPodgladu, komunikaty, slownikPaczek, windowService, messageService, wyszukiwarkaKontrahentow)
        {
            Inicjalizacja();

            List = list;
            // ToArray copies the current packages into a new collection, so adding or removing
            // rows does not change List.Paczki until it is written back. The package objects are
            // shared, so edits to their fields show in the list at once.
            Podpaczki =
                new ObservableCollection<PodpaczkaPatron>(
                    List
                        .Paczki.ToArray());
        }

        /// <summary>
        /// Defaults for both constructors. CzyPominiety starts true, so a window closed without
        /// Zatwierdz counts as skipped.
        /// </summary>
        private void Inicjalizacja()
        {
            CzyPominiety = true;

            List = new ListPatron();

            RodzajePaczek = new ObservableCollection<RodzajPaczkiPatron>()
            {
                RodzajPaczkiPatron.Paleta,
                RodzajPaczkiPatron.Kontener,
                RodzajPaczkiPatron.DokumentSpecjalny
            };

            // The service list comes from SerwisPatron.GetWszystkieUslugi at creation and is not
            // refreshed later.
            DostepneSerwisy = new ObservableCollection<SerwisPatron>(SerwisPatron.GetWszystkieUslugi());

            Podpaczki = new ObservableCollection<PodpaczkaPatron>()
            {
                
            };

        }

        #endregion

        #region Właściwości

        public ListPatron List
        {
            get => _list;
            set
            {
                // Assigning the same list again raises no notifications.
                if (Equals(_list, value))
                    return;
                _list = value;
                // Zatwierdz and WyszukajOdbiorce build a new RelayCommand on every read. Raising
                // their names makes bindings fetch fresh commands for the new list.
                OnPropertyChanged("Zatwierdz");
                OnPropertyChanged("WyszukajOdbiorce");
                OnPropertyChanged("List");
            }
        }

        public ObservableCollection<SerwisPatron> DostepneSerwisy
        {
            get => _dostepneSerwisy;
            set
            {
                if (Equals(_dostepneSerwisy, value))
                    return;
                _dostepneSerwisy = value;
                OnPropertyChanged("DostepneSerwisy");
            }
        }

        public ObservableCollection<PodpaczkaPatron> Podpaczki
        {
            get => _podpaczki;
            set
            {
                if (Equals(_podpaczki, value))
                    return;
                _podpaczki = value;
                // Replacing the collection also re-raises Zatwierdz, so its binding picks up a new
                // command instance.
                OnPropertyChanged("Zatwierdz");
              OnPropertyChanged("Podpaczki");
            }
        }

        public PodpaczkaPatron WybranaPodpaczka
        {
            get => _wybranaPodpaczka;
            set
            {
                if (Equals(_wybranaPodpaczka, value))
                    return;
                _wybranaPodpaczka = value;
                OnPropertyChanged("WybranaPodpaczka");
            }
        }


        public ObservableCollection<RodzajPaczkiPatron> RodzajePaczek
        {
            get => _rodzajePaczek;
            set
            {
                if (Equals(_rodzajePaczek, value))
                    return;
                _rodzajePaczek = value;
                OnPropertyChanged("RodzajePaczek");
            }
        }


        public ObservableCollection<string> ZastrzezenieDoreczeniaDoGodziny
        {
            get => _zastrzezenieDoreczeniaDoGodziny;
            set
            {
                if (Equals(_zastrzezenieDoreczeniaDoGodziny, value))
                    return;
                _zastrzezenieDoreczeniaDoGodziny = value;
                OnPropertyChanged("ZastrzezenieDoreczeniaDoGodziny");
            }
        }


        public bool CzyZastrzezenieDoGodziny
        {
            get => _czyZastrzezenieDoGodziny;
            set
            {
                if (_czyZastrzezenieDoGodziny == value)
                    return;
                _czyZastrzezenieDoGodziny = value;
                OnPropertyChanged("CzyZastrzezenieDoGodziny");
            }
        }

        /// <summary>
        /// Each read returns a new RelayCommand, and it can always execute.
        /// </summary>
        public ICommand Anuluj => new RelayCommand(AnulujExecute, CanAnulujExecute);
        private bool CanAnulujExecute()
        {
            return true;
        }
        /// <summary>
        /// Compares each open window's DataContext with this instance by reference and closes every
        /// match.
        /// </summary>
        private void AnulujExecute()
        {
            CzyPominiety = true;
            foreach (Window window in Application.Current.Windows)
                if (window.DataContext == this)
                    window.Close();
        }

        public ICommand Zatwierdz => new RelayCommand(ZatwierdzExecute, CanZatwierdzExecute);
        private bool CanZatwierdzExecute()
        {
            return true;
        }
        /// <summary>
        /// CzyPominiety is cleared before the write-back, so a caller that checks it after the
        /// window closes sees the form as confirmed.
        /// </summary>
        private void ZatwierdzExecute()
        {
            CzyPominiety = false;

            // Passes a snapshot List of the edited collection, so later changes to Podpaczki do
            // not reach it.
            this.List.SetPaczki(this.Podpaczki.ToList());



            foreach (Window window in Application.Current.Windows)
                if (window.DataContext == this)
                    window.Close();
        }

        public bool CzyMaBycUtworzonyPodobnyLP
        {

            get => _czyMaBycUtworzonyPodobnyLP;
            set
            {
                if (_czyMaBycUtworzonyPodobnyLP == value)
                    return;
                _czyMaBycUtworzonyPodobnyLP = value;
                OnPropertyChanged("CzyMaBycUtworzonyPodobnyLP");
            }
        }

        #endregion

        protected override void UsunWszystkiePaczki()
        {
            // A new collection is assigned instead of calling Clear, so the setter notifies both
            // Podpaczki and Zatwierdz.
            Podpaczki = new ObservableCollection<PodpaczkaPatron>();
        }

        protected override void UsunOstatniaPaczke()
        {
            // An empty collection is left as it is, because RemoveAt(-1) would throw.
            if (Podpaczki.Any())
                Podpaczki.RemoveAt(Podpaczki.Count - 1);
        }

        protected override void UsunWybranaPaczke()
        {
            // If the selection is not in the collection, Remove returns false and nothing changes.
            Podpaczki.Remove(WybranaPodpaczka);
        }

        protected override void DodajPaczkeZOpakowania(List<Opakowanie> opakowania)
        {

        }

        protected override bool CzyMoznaZatwierdzic()
        {
            return true;
        }

        protected override void Zatwierdzone()
        {
            // Assigns a copied List of the current rows to List.Paczki.
            this.List.Paczki = this.Podpaczki.ToList();
        }

        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return WybranaPodpaczka != null;
        }

        protected override int GetLiczbaPaczek()
        {
            // A null collection counts as zero packages.
            return Podpaczki?.Count ?? 0;
        }

        protected override decimal GetWagaPaczekWKg()
        {
            // Adds up every row's Waga. For example, rows of 1.5 and 2 kg give 3.5, and a null
            // collection gives 0.
            return
                Podpaczki?.Sum(x => x.Waga) ?? 0;
        }

        /// <summary>
        /// Weight is copied only when the dictionary value is positive, while the dimensions are
        /// always copied. A value with Waga 0 and Dlugosc 40 keeps the old weight and sets the
        /// length to 40.
        /// </summary>
        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
            if (wartosc.Waga > 0)
                this.WybranaPodpaczka.Waga = wartosc.Waga;
            this.WybranaPodpaczka.Dlugosc = wartosc.Dlugosc;
            this.WybranaPodpaczka.Szerokosc = wartosc.Szerokosc;
            this.WybranaPodpaczka.Wysokosc = wartosc.Wysokosc;
        }

        protected override void DuplikujWybranaPodpaczke()
        {
            // Copies only weight, the non-standard flag, the three dimensions and the kind. Other
            // fields keep their defaults, and the copy goes at the end of the list.
            var nowaPodpaczka = new PodpaczkaPatron();
            nowaPodpaczka.Waga = this.WybranaPodpaczka.Waga;
            nowaPodpaczka.CzyNiestandardowa = this.WybranaPodpaczka.CzyNiestandardowa;
            nowaPodpaczka.Dlugosc = this.WybranaPodpaczka.Dlugosc;
            nowaPodpaczka.Szerokosc = this.WybranaPodpaczka.Szerokosc;
            nowaPodpaczka.Wysokosc = this.WybranaPodpaczka.Wysokosc;
            nowaPodpaczka.Rodzaj = this.WybranaPodpaczka.Rodzaj;

            this.Podpaczki.Add(nowaPodpaczka);
        }




        #region Wyszukiwarka Kontrahentów

        public bool CanWyszukajOdbiorceExecute() => true;

        public void WyszukajOdbiorceExecute()
        {
            // Searches using the list's MetodaEksportu. A null result leaves the current recipient
            // unchanged.
            var wynikWyszukiwania = WyszukajKontrahenta(List.MetodaEksportu);
            if (wynikWyszukiwania != null)
            {
                // The cast throws if the search returns anything other than a LokacjaPatron.
                var wybranyOdbiorca = (LokacjaPatron)wynikWyszukiwania;
                List.Odbiorca = wybranyOdbiorca;
            }
        }

        /// <summary>
        /// Like the other commands, this builds a new instance on each read, and it can always
        /// execute.
        /// </summary>
        public ICommand WyszukajOdbiorce => new RelayCommand(this.WyszukajOdbiorceExecute, this.CanWyszukajOdbiorceExecute);


        #endregion
    }
}
