/*
 * Backs the editing form for one DPD shipping list. It works on a copy of the list's parcels in
 * `Podpaczki`. The overrides below add, remove, duplicate or overwrite entries in that copy as the
 * base form asks. `Zatwierdzone` then writes the copy back into `LP.Podpaczki`. The view model
 * also exposes the option lists for pickup and delivery restrictions, and a recipient search that
 * fills the recipient fields of `LP` from the chosen contractor.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.INTERFEJSY;
using System.Collections.ObjectModel;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.View.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using System.Windows.Input;
using DorvaTor.View.PRZEWOZNIK.DPD.KONWERTERY;
using DorvaTor.Utils;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.PRZEWOZNIK.DPD.KONWERTERY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.View.PRZEWOZNIK.DPD.VIEW
{
    public class FormularzListuDPDViewModel : FormularzListuViewModelBase
    {
        public FormularzListuDPDViewModel(ListDPD list, string komunikat, IHistoriaSlownikPaczek slownikPaczek, StanPrzygotowaniaListu stan, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IWyborOpakowan wyborOpakowania, IFunkcjeWWersjachFormularzListu funkcjeProgramu, IBazaUstawien bazaUstawien)
            : base(stan, true, komunikat, slownikPaczek, windowService, messageService, wyszukiwarkaKontrahentow, wyborOpakowania, funkcjeProgramu, bazaUstawien)
        {
            // `LP` must be assigned first, because the parcel copy on the next line is built from
            // `LP.Podpaczki`.
            LP = list;
            // The ObservableCollection constructor copies the items into a new collection, so
            // adding or removing parcels here leaves `LP.Podpaczki` untouched until `Zatwierdzone`
            // runs.
            Podpaczki = new ObservableCollection<PodpaczkaDPD>(LP.Podpaczki);
            // Every add or remove made by the overrides below raises this event, so the handler
            // sees each change to the parcel set.
            Podpaczki.CollectionChanged += ZaktualizowanaKolekcjaPaczek;

            ListaOdbiorWlasnych = new OdbiorWlasnyDoString().GetWartosci();

            // The restriction options are the descriptions of every `ZastrzDoreczeniaDpdEnum`
            // value, taken through `GetOpisy`.
            DostepneZastrzezeniaDoreczenia = ModelSTD.ROZSZEZENIA.EnumExtension.GetOpisy<ZastrzDoreczeniaDpdEnum>().ToObservableCollection();

            // This is computed only once, here; changing `LP` or its export method later does not
            // recompute it.
            CzyKodPunktuPugoDostepny = LP.MetodaEksportu == MetodaEksportuEnum.DpdPickUp;
        }


        private ObservableCollection<PodpaczkaDPD> _podpaczki;
        public ObservableCollection<PodpaczkaDPD> Podpaczki
        {
            get { return _podpaczki; }
            set
            {
                if (Equals(_podpaczki, value)) return;
                _podpaczki = value;
                OnPropertyChanged(() => Podpaczki);
            }
        }

        private PodpaczkaDPD _wybranaPodpaczka;
        public PodpaczkaDPD WybranaPodpaczka
        {
            get => _wybranaPodpaczka;
            set
            {
                if (Equals(_wybranaPodpaczka, value)) return;
                _wybranaPodpaczka = value;
                OnPropertyChanged(() => WybranaPodpaczka);
            }
        }

        private ObservableCollection<string> _listaOdbiorWlasnych;
        public ObservableCollection<string> ListaOdbiorWlasnych
        {
            get => _listaOdbiorWlasnych;
            set
            {
                if (Equals(_listaOdbiorWlasnych, value)) return;
                _listaOdbiorWlasnych = value;
                OnPropertyChanged(() => ListaOdbiorWlasnych);
            }
        }

        private ObservableCollection<string> _dostepneZastrzezeniaDoreczenia;
        public ObservableCollection<string> DostepneZastrzezeniaDoreczenia
        {
            get => _dostepneZastrzezeniaDoreczenia;
            set
            {
                if (Equals(_dostepneZastrzezeniaDoreczenia, value)) return;
                _dostepneZastrzezeniaDoreczenia = value;
                OnPropertyChanged(() => DostepneZastrzezeniaDoreczenia);
            }
        }


        private ListDPD _LP;
        public ListDPD LP
        {
            get => _LP;
            set
            {
                if (Equals(_LP, value)) return;
                _LP = value;
                // The command properties build a new RelayCommand on each get. Raising change
                // notifications for them makes bindings fetch a command that works with the new
                // `LP`.
                OnPropertyChanged(() => PrzelaczonoUslugeDoreczenia);

                OnPropertyChanged(() => WyszukajOdbiorce);
                OnPropertyChanged(() => LP);
            }
        }

        private bool _czyDoreczenieGodzinaAKtywna;
        public bool CzyDoreczenieGodzinaAKtywna
        {
            get => _czyDoreczenieGodzinaAKtywna;
            set
            {
                if (_czyDoreczenieGodzinaAKtywna == value) return;
                _czyDoreczenieGodzinaAKtywna = value;
                OnPropertyChanged(() => CzyDoreczenieGodzinaAKtywna);
            }
        }

        private bool _czyKodPunktuPugoDostepny;
        public bool CzyKodPunktuPugoDostepny
        {
            get
            {
                return _czyKodPunktuPugoDostepny;
            }
            set
            {
                if (_czyKodPunktuPugoDostepny == value) return;
                _czyKodPunktuPugoDostepny = value;
                OnPropertyChanged(() => CzyKodPunktuPugoDostepny);
            }
        }

        /// <summary>
        /// Each read returns a fresh command. It sets the hour-delivery flag to true only when `LP`
        /// is non-null and its service is `NaGodzine`; in every other case, including a null `LP`,
        /// the flag is false.
        /// </summary>
        public ICommand PrzelaczonoUslugeDoreczenia =>
            new RelayCommand(() =>
           {
               if (LP != null && LP.UslugaDoreczenia == ZastrzDoreczeniaDpdEnum.NaGodzine)
                   CzyDoreczenieGodzinaAKtywna = true;
               else
                   CzyDoreczenieGodzinaAKtywna = false;
           }, () => true);

        #region ================= PODPACZKI ======================================





        protected override void UsunWszystkiePaczki()
        {
            Podpaczki.Clear();
        }

        protected override void UsunOstatniaPaczke()
        {
            // The Any check keeps `RemoveAt(-1)` from being called on an empty collection.
            if (Podpaczki.Any())
                Podpaczki.RemoveAt(Podpaczki.Count - 1);
        }

        protected override void UsunWybranaPaczke()
        {
            Podpaczki.Remove(WybranaPodpaczka);
        }



        protected override void DodajPaczkeZOpakowania(List<Opakowanie> opakowania)
        {
            // A null or empty list returns here, so nothing is added.
            if (opakowania?.Any() != true) return;

            foreach (var item in opakowania)
            {
                // Each package is converted to a DPD parcel and appended in input order.
                var pp = PaczkaDoDpdKonwerter.Konwertuj(item);
                Podpaczki.Add(pp);
            }
        }


        protected override bool CzyMoznaZatwierdzic()
        {
            return true;
        }

        protected override void Zatwierdzone()
        {
            // `ToList` hands `LP` a new list, so later edits to `Podpaczki` do not change the
            // saved parcels unless this runs again.
            LP.Podpaczki = Podpaczki.ToList();
            CzyPominiety = false;
        }

        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return WybranaPodpaczka != null;
        }

        protected override int GetLiczbaPaczek()
        {
            // Returns 0 when the collection is null.
            return Podpaczki?.Count ?? 0;
        }

        protected override decimal GetWagaPaczekWKg()
        {
            var pp = Podpaczki;
            if (pp == null)
                return 0M;

            // Sums the weights of all parcels; an empty collection gives 0.
            return pp.Sum(x => x.Waga);
        }



        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
            // The weight is overwritten only when the dictionary value is positive, so a zero or
            // negative weight keeps the current one. The three dimensions are always overwritten.
            if (wartosc.Waga > 0)
                WybranaPodpaczka.Waga = (decimal)Zaokraglanie.WGoreDoCalkowitej(wartosc.Waga);
            WybranaPodpaczka.Dlugosc = Zaokraglanie.WGoreDoCalkowitej(wartosc.Dlugosc);
            WybranaPodpaczka.Szerokosc = Zaokraglanie.WGoreDoCalkowitej(wartosc.Szerokosc);
            WybranaPodpaczka.Wysokosc = Zaokraglanie.WGoreDoCalkowitej(wartosc.Wysokosc);
        }

        protected override void DuplikujWybranaPodpaczke()
        {
            // Only weight, the three dimensions, `DaneKlienta1` and `OpisZawartosci` are copied;
            // every other property of the new parcel keeps its default. The copy goes to the end
            // of the collection.
            var pp = new PodpaczkaDPD()
            {
                Waga = WybranaPodpaczka.Waga,
                Dlugosc = WybranaPodpaczka.Dlugosc,
                Szerokosc = WybranaPodpaczka.Szerokosc,
                Wysokosc = WybranaPodpaczka.Wysokosc,
                DaneKlienta1 = WybranaPodpaczka.DaneKlienta1,
                OpisZawartosci = WybranaPodpaczka.OpisZawartosci
            };
            Podpaczki.Add(pp);
        }
        #endregion

        #region ===================== SZUKAJ ODBIORCE =========================


        public ICommand WyszukajOdbiorce => new RelayCommand(WyszukajOdbiorceExecute, CanWyszukajOdbiorceExecute);

        public bool CanWyszukajOdbiorceExecute()
        {
            return true;
        }



        public void WyszukajOdbiorceExecute()
        {
            // The search is scoped by the list's export method. A null result means nothing was
            // chosen, and `LP` is then left as it is.
            var result = WyszukajKontrahenta(LP.MetodaEksportu);
            if (result != null)
            {
                // The cast throws if the search returns a contractor that is not a
                // `KontrahentDPD`.
                var k = (KontrahentDPD)result;
                LP.OdbiorcaNazwaFirmy = k.NazwaFirmy;
                LP.OdbiorcaNazwaFirmy = k.Nazwa;
                LP.OdbiorcaKodKraju = k.Adres.KodKraju;
                LP.OdbiorcaKodPocztowy = k.Adres.KodPocztowy;
                LP.OdbiorcaMiasto = k.Adres.Miejscowosc;
                // Street and house number are joined with one space, so "Polna" and "12" become
                // "Polna 12".
                LP.OdbiorcaAdres = k.Adres.Ulica + " " + k.Adres.NumerDomu;
                LP.OdbiorcaNazwisko = k.Nazwisko;
                LP.OdbiorcaEmail = k.Email;
                LP.OdbiorcaTelefon = k.Telefon;
            }
        }
        #endregion

    }
}
