/*
 * Backs the form for one InPost shipment list. Shared form state (stan, editability, messages,
 * package dictionary and services) goes to FormularzListuViewModelBase. Both constructors first
 * run Inicjalizacja, so List, RodzajePaczek and Podpaczki start non-null. The full constructor
 * then replaces List and chooses the offered services and option toggles from the list's service
 * ID. Package rows are edited in Podpaczki and are written into the list only in Zatwierdzone. The
 * protected overrides supply the base class with removal, duplication, dictionary overwrite and
 * package totals.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.COMON.ABSTRAKTY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.GLS.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.Model.PRZEWOZNIK.INPOST.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.ENUMS;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.DPD.VIEW;
using DorvaTor.View.PRZEWOZNIK.GLS.VIEW;

namespace DorvaTor.View.PRZEWOZNIK.INPOST_KURIER.VIEWMODEL
{
    public class FormularzListuInPostViewModel : FormularzListuViewModelBase
    {
        /// <summary>
        /// Compared with List.SerwisKurierski.ID in the constructor. A matching list is offered
        /// only its own service, and every option toggle stays false.
        /// </summary>
        private const int IdSerwisuPaczkomaty = 111;

        private bool _czyWlaczonePobranie;
        private bool _czyWlaczonaUslugaSms;
        private bool _czyWlaczonaUslugaEmail;
        private bool _czyWlaczonaUslugaZwrotDokumentow;
        private bool _czyWlaczonaUslugaDorWSobote;
        private bool _czyWlaczonySerwis;
        private bool _czyWlaczonePodpaczki;
        private ListInPost _list;
        private ObservableCollection<SerwisInPost> _dostepneSerwisy;
        private ObservableCollection<PodpaczkaInPost> _podpaczki;
        private PodpaczkaInPost _wybranaPodpaczka;
        private ObservableCollection<RodzajPaczkiInPost> _rodzajePaczek;
        private ObservableCollection<string> _zastrzezenieDoreczeniaDoGodziny;
        private bool _czyZastrzezenieDoGodziny;

        /// <summary>
        /// Leaves every option toggle false and Podpaczki empty.
        /// </summary>
        public FormularzListuInPostViewModel()
        {
            Inicjalizacja();
        }

        public FormularzListuInPostViewModel(ListInPost list, string komunikaty, bool czyTrybPodgladu, IHistoriaSlownikPaczek paczki,
           StanPrzygotowaniaListu stan, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow)
            : base(stan, !czyTrybPodgladu, komunikaty, paczki, windowService, messageService, wyszukiwarkaKontrahentow)
        {
            // Must run before List is assigned; its empty ListInPost is replaced at once, while
            // RodzajePaczek keeps its three kinds.
            Inicjalizacja();

            // list and its SerwisKurierski must be non-null, because the next line reads
            // SerwisKurierski.ID.
            List = list;

            // Example: with ID 111, DostepneSerwisy holds just the list's own service and all
            // toggles stay false. Any other ID turns all seven toggles on and offers every service
            // from GetUslugiKurierskie.
            if (List.SerwisKurierski.ID == IdSerwisuPaczkomaty)
            {
                DostepneSerwisy = new ObservableCollection<SerwisInPost>() { List.SerwisKurierski };
                // The collection is new, so adding or removing rows leaves List.Paczki unchanged
                // until Zatwierdzone. The row objects themselves are the same instances.
                Podpaczki = new ObservableCollection<PodpaczkaInPost>(List.Paczki.ToArray());
            }
            else
            {
                CzyWlaczonePobranie = true;
                CzyWlaczonaUslugaSms = true;
                CzyWlaczonaUslugaEmail = true;
                CzyWlaczonaUslugaZwrotDokumentow = true;
                CzyWlaczonaUslugaDorWSobote = true;
                CzyWlaczonySerwis = true;
                CzyWlaczonePodpaczki = true;
                DostepneSerwisy = new ObservableCollection<SerwisInPost>(SerwisInPost.GetUslugiKurierskie().ToArray());
                Podpaczki = new ObservableCollection<PodpaczkaInPost>(List.Paczki.ToArray());
            }
        }

        private void Inicjalizacja()
        {
            List = new ListInPost();
            RodzajePaczek = new ObservableCollection<RodzajPaczkiInPost>()
            {
                RodzajPaczkiInPost.Koperta,
                RodzajPaczkiInPost.Paczka,
                RodzajPaczkiInPost.Paleta
            };
            Podpaczki = new ObservableCollection<PodpaczkaInPost>();
        }

        /// <summary>
        /// Each option toggle setter returns early when the value is unchanged, so PropertyChanged
        /// is raised only on a real change.
        /// </summary>
        public bool CzyWlaczonePobranie
        {
            get { return _czyWlaczonePobranie; }
            set
            {
                if (_czyWlaczonePobranie == value) return;
                _czyWlaczonePobranie = value;
                OnPropertyChanged(nameof(CzyWlaczonePobranie));
            }
        }

        public bool CzyWlaczonaUslugaSms
        {
            get { return _czyWlaczonaUslugaSms; }
            set
            {
                if (_czyWlaczonaUslugaSms == value) return;
                _czyWlaczonaUslugaSms = value;
                OnPropertyChanged(nameof(CzyWlaczonaUslugaSms));
            }
        }

        public bool CzyWlaczonaUslugaEmail
        {
            get { return _czyWlaczonaUslugaEmail; }
            set
            {
                if (_czyWlaczonaUslugaEmail == value) return;
                _czyWlaczonaUslugaEmail = value;
                OnPropertyChanged(nameof(CzyWlaczonaUslugaEmail));
            }
        }

        public bool CzyWlaczonaUslugaZwrotDokumentow
        {
            get { return _czyWlaczonaUslugaZwrotDokumentow; }
            set
            {
                if (_czyWlaczonaUslugaZwrotDokumentow == value) return;
                _czyWlaczonaUslugaZwrotDokumentow = value;
                OnPropertyChanged(nameof(CzyWlaczonaUslugaZwrotDokumentow));
            }
        }

        public bool CzyWlaczonaUslugaDorWSobote
        {
            get { return _czyWlaczonaUslugaDorWSobote; }
            set
            {
                if (_czyWlaczonaUslugaDorWSobote == value) return;
                _czyWlaczonaUslugaDorWSobote = value;
                OnPropertyChanged(nameof(CzyWlaczonaUslugaDorWSobote));
            }
        }

        public bool CzyWlaczonySerwis
        {
            get { return _czyWlaczonySerwis; }
            set
            {
                if (_czyWlaczonySerwis == value) return;
                _czyWlaczonySerwis = value;
                OnPropertyChanged(nameof(CzyWlaczonySerwis));
            }
        }

        public bool CzyWlaczonePodpaczki
        {
            get { return _czyWlaczonePodpaczki; }
            set
            {
                if (_czyWlaczonePodpaczki == value) return;
                _czyWlaczonePodpaczki = value;
                OnPropertyChanged(nameof(CzyWlaczonePodpaczki));
            }
        }

        public ListInPost List
        {
            get => _list;
            set
            {
                if (Equals(_list, value)) return;
                _list = value;
                // WyszukajOdbiorce builds a new command each time it is read, so this notification
                // makes bindings fetch a fresh command for the new list.
                OnPropertyChanged(nameof(WyszukajOdbiorce));
                OnPropertyChanged(nameof(List));
            }
        }

        public ObservableCollection<SerwisInPost> DostepneSerwisy
        {
            get => _dostepneSerwisy;
            set
            {
                if (Equals(_dostepneSerwisy, value)) return;
                _dostepneSerwisy = value;
                OnPropertyChanged(nameof(DostepneSerwisy));
            }
        }

        public ObservableCollection<PodpaczkaInPost> Podpaczki
        {
            get => _podpaczki;
            set
            {
                if (Equals(_podpaczki, value)) return;
                _podpaczki = value;
                OnPropertyChanged(nameof(Podpaczki));
            }
        }

        public PodpaczkaInPost WybranaPodpaczka
        {
            get => _wybranaPodpaczka;
            set
            {
                if (Equals(_wybranaPodpaczka, value)) return;
                _wybranaPodpaczka = value;
                OnPropertyChanged(nameof(WybranaPodpaczka));
            }
        }

        public ObservableCollection<RodzajPaczkiInPost> RodzajePaczek
        {
            get => _rodzajePaczek;
            set
            {
                if (Equals(_rodzajePaczek, value)) return;
                _rodzajePaczek = value;
                OnPropertyChanged(nameof(RodzajePaczek));
            }
        }

        public ObservableCollection<string> ZastrzezenieDoreczeniaDoGodziny
        {
            get => _zastrzezenieDoreczeniaDoGodziny;
            set
            {
                if (Equals(_zastrzezenieDoreczeniaDoGodziny, value)) return;
                _zastrzezenieDoreczeniaDoGodziny = value;
                OnPropertyChanged(nameof(ZastrzezenieDoreczeniaDoGodziny));
            }
        }

        public bool CzyZastrzezenieDoGodziny
        {
            get => _czyZastrzezenieDoGodziny;
            set
            {
                if (_czyZastrzezenieDoGodziny == value) return;
                _czyZastrzezenieDoGodziny = value;
                OnPropertyChanged(nameof(CzyZastrzezenieDoGodziny));
            }
        }


        protected override void UsunWszystkiePaczki()
        {
            // Replaces the collection instead of clearing it, which raises PropertyChanged for
            // Podpaczki and makes bindings switch to the new instance.
            Podpaczki = new ObservableCollection<PodpaczkaInPost>();
        }

        protected override void UsunOstatniaPaczke()
        {
            // With no rows nothing happens. With three rows, the row at index 2 is removed.
            if (Podpaczki.Any()) Podpaczki.RemoveAt(Podpaczki.Count - 1);
        }

        protected override void UsunWybranaPaczke()
        {
            // If WybranaPodpaczka is null or not in the collection, Remove returns false and
            // nothing changes.
            Podpaczki.Remove(WybranaPodpaczka);
        }

        protected override void DodajPaczkeZOpakowania(System.Collections.Generic.List<Opakowanie> opakowania)
        {
        }


        protected override bool CzyMoznaZatwierdzic()
        {
            // Always true, so this class never blocks approval.
            return true;
        }

        protected override void Zatwierdzone()
        {
            // Copies the current rows into the list, then sets CzyPominiety to false.
            List.SetPaczki(Podpaczki.ToList());
            CzyPominiety = false;
        }

        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return WybranaPodpaczka != null;
        }

        protected override int GetLiczbaPaczek()
        {
            // Returns 0 when Podpaczki is null, for example after a binding sets it to null.
            return Podpaczki?.Count ?? 0;
        }

        protected override decimal GetWagaPaczekWKg()
        {
            // Sums Waga over all rows. Example: rows of 2.5 and 1.0 give 3.5. An empty or null
            // collection gives 0.
            return Podpaczki?.Sum(x => x.Waga) ?? 0;
        }

        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
            // WybranaPodpaczka is used without a null check, so a row must be selected. Weight is
            // overwritten only when the dictionary weight is positive, while the three dimensions
            // are always replaced. Example: dictionary Waga 0 keeps the row's weight but takes its
            // dimensions.
            if (wartosc.Waga > 0)
            {
                WybranaPodpaczka.Waga = wartosc.Waga;
            }

            WybranaPodpaczka.Dlugosc = wartosc.Dlugosc;
            WybranaPodpaczka.Szerokosc = wartosc.Szerokosc;
            WybranaPodpaczka.Wysokosc = wartosc.Wysokosc;
        }

        protected override void DuplikujWybranaPodpaczke()
        {
            // Builds a new instance from six properties, so later edits to the copy leave the
            // original row alone. Any other properties get their defaults. The copy is appended at
            // the end.
            var kopia = new PodpaczkaInPost
            {
                CzyNiestandardowa = WybranaPodpaczka.CzyNiestandardowa,
                Dlugosc = WybranaPodpaczka.Dlugosc,
                Szerokosc = WybranaPodpaczka.Szerokosc,
                Wysokosc = WybranaPodpaczka.Wysokosc,
                Rodzaj = WybranaPodpaczka.Rodzaj,
                Waga = WybranaPodpaczka.Waga
            };

            Podpaczki.Add(kopia);
        }


       /// <summary>
       /// Creates a new RelayCommand on every read.
       /// </summary>
       public ICommand WyszukajOdbiorce => new RelayCommand(WyszukajOdbiorceExecute, CanWyszukajOdbiorceExecute);

        public bool CanWyszukajOdbiorceExecute()
        {
            // Always true, so the search is always enabled.
            return true;
        }

        public void WyszukajOdbiorceExecute()
        {
            // Searches with the list's MetodaEksportu. A null result means nothing was picked, and
            // Odbiorca stays unchanged.
            var kontrahent = WyszukajKontrahenta(List.MetodaEksportu);
            if (kontrahent != null)
            {
                // The explicit cast throws InvalidCastException if the result cannot be converted
                // to Lokacja.
                Lokacja odbiorca = (Lokacja)kontrahent;
                List.Odbiorca = odbiorca;
            }
        }
    }
}
