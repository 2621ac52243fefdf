/*
 * Holds the editable state of an InPost ShipX shipment form built around one ListInPostShipXFull.
 * The constructor stores the list, then WyswietlDaneListu reads the list's export method to decide
 * which form sections are switched on and to fill the option lists and the parcel collection. The
 * base class's parcel hooks are implemented here against the Podpaczki collection and the
 * WybranaPodpaczka selection. On confirmation, the edited parcels are handed back to the list
 * through SetPaczki, but only when the parcel section is enabled. The recipient search command
 * hands the export method to the base class's WyszukajKontrahenta and stores the returned
 * contractor as the list's recipient.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.View.PRZEWOZNIK.COMON;

namespace DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX.VIEWMODEL
{
    public class FormularzListuInPostShipXFullViewModel : FormularzListuViewModelBase
    {
        /// <summary>
        /// Each section flag starts false and is set only by WyswietlDaneListu for the matching
        /// export method. Nothing in this class sets a flag back to false, so the flags keep
        /// describing the method the form was built with.
        /// </summary>
        private bool _czyWlaczonePobranie;
        private bool _czyWlaczoneUbezpieczenie;
        private bool _czyWlaczoneUslugiDodatkowe;
        private bool _czyWlaczonePaczkomaty;
        private bool _czyWlaczoneSposobyNadania;
        private bool _czyWlaczoneDaneAllegro;
        private bool _czyWlaczonaMetodaNadania;
        private bool _czyWlaczonySerwis;
        private bool _czyWlaczonePodpaczki;

        /// <summary>
        /// Of all the export methods, only the parcel locker case sets this flag to true.
        /// </summary>
        private bool _czySpelnioneWarunkiDlaInPostShipXPaczkaWWeekend;

        private ListInPostShipXFull _list;
        private ObservableCollection<string> _dostepneSerwisy;
        private ObservableCollection<string> _zastrzezenieDoreczeniaDoGodziny;
        private ObservableCollection<string> _dostepneSposobyNadania;
        private ObservableCollection<string> _szablonyPaczek;

        /// <summary>
        /// Stays null for any export method the switch in WyswietlDaneListu does not list. In that
        /// case GetLiczbaPaczek and GetWagaPaczekWKg return 0.
        /// </summary>
        private ObservableCollection<PodpaczkaInPostShipX> _podpaczki;
        private PodpaczkaInPostShipX _wybranaPodpaczka;

        /// <summary>
        /// The base class receives the negated preview flag, so the form is editable only when it
        /// is not in preview mode.
        /// </summary>
        public FormularzListuInPostShipXFullViewModel(ListInPostShipXFull list, string komunikaty, bool czyTrybPodgladu, IHistoriaSlownikPaczek paczki, StanPrzygotowaniaListu stan, IWindowService windowService, IMessageBoxService messageService, 
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY.IWyborOpakowan wyborOpakowan, IFunkcjeWWersjachFormularzListu funkcjeProduktu, DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien bazaUstawien) 
            : base(stan, !czyTrybPodgladu, komunikaty, paczki, windowService, messageService, wyszukiwarkaKontrahentow, wyborOpakowan, funkcjeProduktu, bazaUstawien)
        {
            // The setter raises change notifications before the list's data is read.
            // WyswietlDaneListu then works from the same instance passed in as the parameter.
            List = list;
            WyswietlDaneListu(list);
        }

        #region Flagi

        /// <summary>
        /// Like the other flag setters, this one returns early when the value is unchanged, so
        /// bindings only see real changes.
        /// </summary>
        public bool CzyWlaczonePobranie
        {
            get => _czyWlaczonePobranie;
            set
            {
                if (_czyWlaczonePobranie == value)
                    return;

                _czyWlaczonePobranie = value;
                OnPropertyChanged(nameof(CzyWlaczonePobranie));
            }
        }

        public bool CzyWlaczoneUbezpieczenie
        {
            get => _czyWlaczoneUbezpieczenie;
            set
            {
                if (_czyWlaczoneUbezpieczenie == value)
                    return;

                _czyWlaczoneUbezpieczenie = value;
                OnPropertyChanged(nameof(CzyWlaczoneUbezpieczenie));
            }
        }

        public bool CzyWlaczoneUslugiDodatkowe
        {
            get => _czyWlaczoneUslugiDodatkowe;
            set
            {
                if (_czyWlaczoneUslugiDodatkowe == value)
                    return;

                _czyWlaczoneUslugiDodatkowe = value;
                OnPropertyChanged(nameof(CzyWlaczoneUslugiDodatkowe));
            }
        }

        public bool CzyWlaczonePaczkomaty
        {
            get => _czyWlaczonePaczkomaty;
            set
            {
                if (_czyWlaczonePaczkomaty == value)
                    return;

                _czyWlaczonePaczkomaty = value;
                OnPropertyChanged(nameof(CzyWlaczonePaczkomaty));
            }
        }
       
        public bool CzyWlaczoneSposobyNadania
        {
            get => _czyWlaczoneSposobyNadania;
            set
            {
                if (_czyWlaczoneSposobyNadania == value)
                    return;

                _czyWlaczoneSposobyNadania = value;
                OnPropertyChanged(nameof(CzyWlaczoneSposobyNadania));
            }
        }

        public bool CzyWlaczoneDaneAllegro
        {
            get => _czyWlaczoneDaneAllegro;
            set
            {
                if (_czyWlaczoneDaneAllegro == value)
                    return;

                _czyWlaczoneDaneAllegro = value;
                OnPropertyChanged(nameof(CzyWlaczoneDaneAllegro));
            }
        }

        public bool CzyWlaczonaMetodaNadania
        {
            get => _czyWlaczonaMetodaNadania;
            set
            {
                if (_czyWlaczonaMetodaNadania == value)
                    return;

                _czyWlaczonaMetodaNadania = value;
                OnPropertyChanged(nameof(CzyWlaczonaMetodaNadania));
            }
        }

        public bool CzyWlaczonySerwis
        {
            get => _czyWlaczonySerwis;
            set
            {
                if (_czyWlaczonySerwis == value)
                    return;

                _czyWlaczonySerwis = value;
                OnPropertyChanged(nameof(CzyWlaczonySerwis));
            }
        }
       
        public bool CzyWlaczonePodpaczki
        {
            get => _czyWlaczonePodpaczki;
            set
            {
                if (_czyWlaczonePodpaczki == value)
                    return;

                _czyWlaczonePodpaczki = value;
                OnPropertyChanged(nameof(CzyWlaczonePodpaczki));
            }
        }

        public bool CzySpelnioneWarunkiDlaInPostShipXPaczkaWWeekend
        {
            get => _czySpelnioneWarunkiDlaInPostShipXPaczkaWWeekend;
            set
            {
                if (_czySpelnioneWarunkiDlaInPostShipXPaczkaWWeekend == value)
                    return;

                _czySpelnioneWarunkiDlaInPostShipXPaczkaWWeekend= value;
                OnPropertyChanged(nameof(CzySpelnioneWarunkiDlaInPostShipXPaczkaWWeekend));
            }
        }

        #endregion

        #region Kolekcje z danymi

        /// <summary>
        /// A new list also raises a notification for WyszukajOdbiorce. That property builds a fresh
        /// RelayCommand on each read, so bound controls fetch a command that works on the new list.
        /// </summary>
        public ListInPostShipXFull List
        {
            get => _list;
            set
            {
                if (Equals(_list, value))
                    return;

                _list = value;
                OnPropertyChanged(nameof(WyszukajOdbiorce));
                OnPropertyChanged(nameof(List));
            }
        }

        /// <summary>
        /// The reference comparison means only assigning another collection instance raises a
        /// notification, even if its contents are equal. Adding or removing items is reported by
        /// the ObservableCollection itself.
        /// </summary>
        public ObservableCollection<string> DostepneSerwisy
        {
            get => _dostepneSerwisy;
            set
            {
                if (ReferenceEquals(_dostepneSerwisy, value))
                    return;

                _dostepneSerwisy = value;
                OnPropertyChanged(nameof(DostepneSerwisy));
            }
        }

        public ObservableCollection<string> ZastrzezenieDoreczeniaDoGodziny
        {
            get => _zastrzezenieDoreczeniaDoGodziny;
            set
            {
                if (ReferenceEquals(_zastrzezenieDoreczeniaDoGodziny, value))
                    return;

                _zastrzezenieDoreczeniaDoGodziny = value;
                OnPropertyChanged(nameof(ZastrzezenieDoreczeniaDoGodziny));
            }
        }

        public ObservableCollection<string> DostepneSposobyNadania
        {
            get => _dostepneSposobyNadania;
            set
            {
                if (ReferenceEquals(_dostepneSposobyNadania, value))
                    return;

                _dostepneSposobyNadania = value;
                OnPropertyChanged(nameof(DostepneSposobyNadania));
            }
        }

        public ObservableCollection<string> SzablonyPaczek
        {
            get => _szablonyPaczek;
            set
            {
                if (ReferenceEquals(_szablonyPaczek, value))
                    return;

                _szablonyPaczek = value;
                OnPropertyChanged(nameof(SzablonyPaczek));
            }
        }

        public ObservableCollection<PodpaczkaInPostShipX> Podpaczki
        {
            get => _podpaczki;
            set
            {
                if (ReferenceEquals(_podpaczki, value))
                    return;

                _podpaczki = value;
                OnPropertyChanged(nameof(Podpaczki));
            }
        }

        /// <summary>
        /// When an equal or identical parcel is assigned, nothing is notified, so a binding that
        /// echoes the selection back does not cause a loop.
        /// </summary>
        public PodpaczkaInPostShipX WybranaPodpaczka
        {
            get => _wybranaPodpaczka;
            set
            {
                if (Equals(_wybranaPodpaczka, value))
                    return;

                _wybranaPodpaczka = value;
                OnPropertyChanged(nameof(WybranaPodpaczka));
            }
        }

        #endregion

        /// <summary>
        /// Fills the option lists and sets the section flags for the export method, in two stages.
        /// The delivery-hour and sending-method options are filled for every list. The remaining
        /// collections and flags depend on the switch.
        /// </summary>
        private void WyswietlDaneListu(ListInPostShipXFull list)
        {
            // Each option shown is the GetOpis description of an enum value, not the value itself.
            ZastrzezenieDoreczeniaDoGodziny = EnumExtension.GetObservableCollection<DoreczenieNaGodzineShpiX>()
                .Select(x => x.GetOpis()).ToList().ToObservableCollection();

            DostepneSposobyNadania = EnumExtension.GetObservableCollection<SposobNadaniaPrzesylki>()
                .Select(x => x.GetOpis())
                .ToList()
                .ToObservableCollection();
            
            // An export method with no case here leaves every flag false. It also leaves
            // DostepneSerwisy, SzablonyPaczek and Podpaczki null.
            switch (list.MetodaEksportu)
            {
                case MetodaEksportuEnum.InPostShipXKurier:
                {
                    // Only the courier case enables the service choice and fills DostepneSerwisy,
                    // using the courier services from UslugiInPostShipx.
                    CzyWlaczonySerwis = true;
                    CzyWlaczoneSposobyNadania = true;
                    DostepneSerwisy = UslugiInPostShipx.Kurierskie().Select(x => x.GetOpis()).ToList().ToObservableCollection();
                    Podpaczki = list.Podpaczki.ToObservableCollection();

                    CzyWlaczonePobranie = true;
                    CzyWlaczoneUbezpieczenie = true;
                    CzyWlaczoneUslugiDodatkowe = true;
                    CzyWlaczonePodpaczki = true;
                    break;
                }
                case MetodaEksportuEnum.InPostShipXPaczkomaty:
                {
                    CzyWlaczonePobranie = true;
                    CzyWlaczoneUbezpieczenie = true;
                    CzyWlaczonePaczkomaty = true;
                    CzyWlaczoneSposobyNadania = true;
                    // Both parcel locker cases offer the same three fixed template letters. The
                    // other cases leave SzablonyPaczek unset.
                    SzablonyPaczek = new ObservableCollection<string>() { "A", "B", "C" };
                    CzyWlaczonePodpaczki = true;
                    // Parcel edits made in the form reach the list only through SetPaczki in
                    // Zatwierdzone.
                    Podpaczki = list.Podpaczki.ToObservableCollection();
                    CzySpelnioneWarunkiDlaInPostShipXPaczkaWWeekend = true;
                    break;
                }
                case MetodaEksportuEnum.InPostShipXAllegroPaczkomaty:
                {
                    CzyWlaczonePobranie = true;
                    CzyWlaczoneUbezpieczenie = true;
                    CzyWlaczonePaczkomaty = true;
                    CzyWlaczoneSposobyNadania = true;
                    CzyWlaczoneDaneAllegro = true;
                    SzablonyPaczek = new ObservableCollection<string>() { "A", "B", "C" };
                    CzyWlaczonePodpaczki = true;
                    Podpaczki = list.Podpaczki.ToObservableCollection();
                    break;
                }
                // The Allegro registered-mail, Allegro courier and locker return cases switch on
                // the same five flags. None of them fills the services or templates.
                case MetodaEksportuEnum.InPostShipXAllegroPolecony:
                {
                    CzyWlaczonePobranie = true;
                    CzyWlaczoneUbezpieczenie = true;
                    CzyWlaczoneSposobyNadania = true;
                    CzyWlaczoneDaneAllegro = true;
                    CzyWlaczonePodpaczki = true;
                    Podpaczki = list.Podpaczki.ToObservableCollection();
                    break;
                }
                case MetodaEksportuEnum.InPostShipXAllegroKurier:
                {
                    CzyWlaczonePobranie = true;
                    CzyWlaczoneUbezpieczenie = true;
                    CzyWlaczoneSposobyNadania = true;
                    CzyWlaczoneDaneAllegro = true;
                    CzyWlaczonePodpaczki = true;
                    Podpaczki = list.Podpaczki.ToObservableCollection();
                    break;
                }
                case MetodaEksportuEnum.InPostShipXPaczkaZwrotnaNaPaczkomat:
                {
                    CzyWlaczonePobranie = true;
                    CzyWlaczoneUbezpieczenie = true;
                    CzyWlaczoneSposobyNadania = true;
                    CzyWlaczoneDaneAllegro = true;
                    CzyWlaczonePodpaczki = true;
                    Podpaczki = list.Podpaczki.ToObservableCollection();
                    break;
                }
            }
        }

        /// <summary>
        /// Assigns a new empty collection rather than clearing the current one. The property setter
        /// then notifies bindings of the replacement.
        /// </summary>
        protected override void UsunWszystkiePaczki()
        {
            Podpaczki = new ObservableCollection<PodpaczkaInPostShipX>();
        }

        /// <summary>
        /// The Any check turns a call on an empty list into a no-op. Without it, RemoveAt would be
        /// called with index -1 and throw.
        /// </summary>
        protected override void UsunOstatniaPaczke()
        {
            if (Podpaczki.Any())
            {
                Podpaczki.RemoveAt(Podpaczki.Count - 1);
            }
        }

        /// <summary>
        /// ObservableCollection.Remove returns false and changes nothing when the selected parcel
        /// is not in the collection.
        /// </summary>
        protected override void UsunWybranaPaczke()
        {
            Podpaczki.Remove(WybranaPodpaczka);
        }

        protected override void DodajPaczkeZOpakowania(List<Opakowanie> opakowania)
        {
        }

        /// <summary>
        /// Always returns true, so this form adds no check of its own before confirmation.
        /// </summary>
        protected override bool CzyMoznaZatwierdzic()
        {
            return true;
        }

        /// <summary>
        /// When the parcel section is enabled, passes the current parcels to List.SetPaczki as a
        /// list in their displayed order. In every case it then clears CzyPominiety.
        /// </summary>
        protected override void Zatwierdzone()
        {
            if (CzyWlaczonePodpaczki)
            {
                List.SetPaczki(Podpaczki.ToList());
            }

            CzyPominiety = false;
        }

        /// <summary>
        /// True exactly when a parcel is selected in the form.
        /// </summary>
        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return WybranaPodpaczka != null;
        }

        /// <summary>
        /// A null collection counts as zero parcels instead of throwing.
        /// </summary>
        protected override int GetLiczbaPaczek()
        {
            return Podpaczki?.Count ?? 0;
        }

        /// <summary>
        /// Adds up the parcel weights, for example 1.5 and 2.25 give 3.75. A null collection gives
        /// 0.
        /// </summary>
        protected override decimal GetWagaPaczekWKg()
        {
            return Podpaczki?.Sum(x => x.Waga) ?? 0;
        }

        /// <summary>
        /// The weight is taken from the dictionary entry only when it is above zero. The dimensions
        /// are always copied, even when they are zero. For example, an entry with weight 0 and size
        /// 30 x 20 x 10 keeps the parcel's current weight but sets those dimensions.
        /// </summary>
        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
            if (wartosc.Waga > 0)
            {
                WybranaPodpaczka.Waga = wartosc.Waga;
            }

            WybranaPodpaczka.Dlugosc = wartosc.Dlugosc;
            WybranaPodpaczka.Szerokosc = wartosc.Szerokosc;
            WybranaPodpaczka.Wysokosc = wartosc.Wysokosc;
        }
        
        /// <summary>
        /// Builds a new parcel object with the selected parcel's field values, including its Id and
        /// Numer. It is appended to the end of the collection, and the selection stays on the
        /// original parcel.
        /// </summary>
        protected override void DuplikujWybranaPodpaczke()
        {
            var paczka = new PodpaczkaInPostShipX
            {
                Id = WybranaPodpaczka.Id,
                Waga = WybranaPodpaczka.Waga,
                Numer = WybranaPodpaczka.Numer,
                Szerokosc = WybranaPodpaczka.Szerokosc,
                Wysokosc = WybranaPodpaczka.Wysokosc,
                Dlugosc = WybranaPodpaczka.Dlugosc,
                CzyNiestandard = WybranaPodpaczka.CzyNiestandard,
                Szablon = WybranaPodpaczka.Szablon
            };
            Podpaczki.Add(paczka);
        }

        #region Commands

        /// <summary>
        /// Each read of this property creates a new RelayCommand bound to the methods below.
        /// </summary>
        public ICommand WyszukajOdbiorce => new RelayCommand(
            WyszukajOdbiorceExecute,
            CanWyszukajOdbiorceExecute
        );

        /// <summary>
        /// Always returns true, so recipient search is available in every state of the form.
        /// </summary>
        public bool CanWyszukajOdbiorceExecute()
        {
            return true;
        }

        /// <summary>
        /// Looks up a contractor using the list's export method. A null result leaves the current
        /// recipient in place. A non-null result is cast to KontrahentInPostShipX, and the cast
        /// throws InvalidCastException if the result is of another type.
        /// </summary>
        public void WyszukajOdbiorceExecute()
        {
            var result = WyszukajKontrahenta(List.MetodaEksportu);

            if (result != null)
            {
                List.Odbiorca = (KontrahentInPostShipX)result;
            }
        }
        #endregion
    }
}   
