/*
 * Backs the edit and preview form for one shipment record. The form shows the record's parcels as
 * a table of counts per weight band, with separate bands for envelopes, parcels and pallets.
 * PokazPaczkiNaTabeli sorts existing parcel records into those counts, and ZliczPaczki turns the
 * counts back into records, giving each record its band's fixed weight. While the record holds no
 * parcels, the totals are worked out from the table. Once the record holds any parcel, the totals
 * come from the records and the table becomes read-only. The parcel sub-window command, the
 * approval hooks and the base-class removal overrides all replace parcels through List.SetPaczki
 * and then rebuild the table, so the table and the records stay in step.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.KONFIGURACJA;
using DorvaTor.View.PRZEWOZNIK.COMON;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.FEDEX.VIEWMODEL
{
    /// <summary>
    /// Extends the shared form base, which receives !czyTrybPodgladu as its editable flag. It
    /// overrides the base's approval, parcel-count and parcel-editing hooks with versions that work
    /// on this form's band table instead of on single selected parcels.
    /// </summary>
    public class FormularzListuViewModel : FormularzListuViewModelBase
    {
        
        #region Zmienne Globalne

        private StanPrzygotowaniaListu _stan;
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private IHistoriaSlownikPaczek _sloPaczek;
        private IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;

        /// <summary>
        /// The record being edited. Every total, command and approval rule reads its Paczki and
        /// Uslugi, so it must be set before any of them is evaluated.
        /// </summary>
        private RekordListuFedEx _list;
        /// <summary>
        /// The editable flag, the inverse of preview mode. It is fixed in the constructor through a
        /// private setter.
        /// </summary>
        private bool _czyMozliwaEdycja;
        private bool _czyMozliwaEdycjaIlosciPalet;
        private bool _czyMaBycUtworzonyPodobnyLP;
        /// <summary>
        /// Recomputed at the end of every PokazPaczkiNaTabeli call. It is true when the record
        /// already has parcel records or the form is in preview.
        /// </summary>
        private bool _czyTabelaWagTylkoDoOdczytu;
        /// <summary>
        /// Each band count below is a number of units, and each unit becomes one record in
        /// ZliczPaczki. A count of zero or less produces no records for its band.
        /// </summary>
        private int _kopert;
        private int _paczekDo1kg;
        private int _paczekDo5kg;
        private int _paczekDo10kg;
        private int _paczekDo20kg;
        private int _paczekDo30kg;
        private int _paczekPowyzej30kg;
        /// <summary>
        /// One weight shared by every parcel in the over-30 kg band. The table holds a single value
        /// for the whole band, not one value per parcel.
        /// </summary>
        private decimal _wagaOaczkiPowyzej30kg;
        private int _paletDo100kg;
        private int _paletDo200kg;
        private int _paletDo300kg;
        private int _paletDo400kg;
        private int _paletDo500kg;
        private int _paletDo600kg;
        private int _paletDo700kg;
        private int _paletDo800kg;
        private int _paletPowyzej800kg;
        /// <summary>
        /// One weight shared by every pallet in the over-800 kg band. It plays the same role as the
        /// over-30 kg parcel weight.
        /// </summary>
        private decimal _wagaPaletyPowyzej800kg;
        private bool _ubezpieczenie;
        private bool _pobranie;
        private ObservableCollection<string> _dostepneRodzajePowiadomien;
        private ObservableCollection<string> _zastrzezenieDoreczeniaDoGodziny;
        private ObservableCollection<string> _dostepneZastrzezeniaWGodzinach;
        private bool _czyZastrzezenieDoGodziny;
        private UslugaDoreczenia _uslugaDoreczenia;
        #endregion Zmienne Globalne

        /// <summary>
        /// The order of steps matters. CzyMozliwaEdycja and List are set before
        /// PokazPaczkiNaTabeli, because that method reads List.Paczki and both values feed the
        /// read-only check. Preview mode passes false as the base editable flag.
        /// </summary>
        public FormularzListuViewModel(RekordListuFedEx list, string komunikaty,
                    bool czyTrybPodgladu, StanPrzygotowaniaListu stan, IWindowService windowService,
                    IMessageBoxService messageService, IHistoriaSlownikPaczek sloPaczek,IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow) : 
            base(stan, !czyTrybPodgladu, komunikaty, sloPaczek, windowService, messageService, wyszukiwarkaKontrahentow)
        {
            _stan = stan;
            // Kept so that the parcel sub-window in WyswietlPodpaczkiExecute gets the same parcel
            // dictionary as this form.
            _slownikPaczek = sloPaczek;
            _windowService = windowService;
            _messageService = messageService;
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;

            // Goes through the private setter, so the dependent flags and commands are notified
            // once at start-up.
            CzyMozliwaEdycja = !czyTrybPodgladu;
            List = list;

            //Zastrzeżenie dostawy do godziny
            ZastrzezenieDoreczeniaDoGodziny = new ObservableCollection<string>();
            // The empty first entry gives a blank choice ahead of the hour strings.
            ZastrzezenieDoreczeniaDoGodziny.Add(string.Empty);
            ZastrzezenieDoreczeniaDoGodziny.Add("09");
            ZastrzezenieDoreczeniaDoGodziny.Add("10");
            ZastrzezenieDoreczeniaDoGodziny.Add("12");

            //Zastrzeżenie dostawy do godziny
            DostepneZastrzezeniaWGodzinach = EnumExtension.GetList<ZastrzezenieDoreczeniaNaGodz>()
                .Select(x => x.GetOpisAlboWartosc()).ToObservableCollection();

            // The service checkboxes start ticked only when the record already carries a positive
            // amount. A zero amount leaves the box off, which is the pairing CzyMoznaZatwierdzic
            // later requires.
            if (List.Uslugi.KwotaUbezpieczenia > 0M)
                Ubezpieczenie = true;

            if (List.Uslugi.Pobranie.Kwota > 0M)
                Pobranie = true;


            // Fills the count table from the record's parcels. With no parcels, this only zeroes
            // the table and sets the read-only flag from the edit mode.
            PokazPaczkiNaTabeli(List.Paczki);

            //Odświeżanie tabeli tylko do odczytu
            //Jeżeli zmienia się status zwrotu palet na otwarcie okna 
            //sprawdzamy czy usługa została włączona poprzez manualne wywołanie komendy
            //która zwykle wykonywałaby się tylko po naciśnięciu Checkboxa
            if (CanZmienStatusZwrotuPaletExecute())
                ZmienStatusZwrotuPaletExecute();

            //Przydatne dane        
            DostepneRodzajePowiadomien = EnumExtension.GetList<RodzajPowiadomieniaFedEx>()
                .Select(x => x.GetOpisAlboWartosc()).ToObservableCollection();
        }

        #region Get Set

        /// <summary>
        /// Replacing the record re-notifies every total worked out from its parcels and the
        /// commands bound to it, so the view reads them again. Assigning a value that object.Equals
        /// finds equal to the current one changes nothing and raises no notices.
        /// </summary>
        public RekordListuFedEx List
        {
            get
            {
                return _list;
            }

            set
            {
                if (object.Equals(_list, value))
                    return;

                _list = value;

                OnPropertyChanged(nameof(LacznaIloscPaczek));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPaczek));
                OnPropertyChanged(nameof(LacznaIloscPalet));
                OnPropertyChanged(nameof(LacznaWagaPalet));
                OnPropertyChanged(nameof(WyszukajOdbiorce));
                OnPropertyChanged(nameof(ZmienStatusZwrotuPalet));
                OnPropertyChanged(nameof(List));
            }
        }

        /// <summary>
        /// A change here re-notifies every property and command that reads the flag. This includes
        /// the similar-record button, which is offered only in preview.
        /// </summary>
        public bool CzyMozliwaEdycja
        {
            get
            {
                return _czyMozliwaEdycja;
            }

            private set
            {
                if (_czyMozliwaEdycja == value)
                    return;

                _czyMozliwaEdycja = value;

                OnPropertyChanged(nameof(CzyDostepnyPrzyciskUtworzeniaPodobnego));
                OnPropertyChanged(nameof(CzyMozliwaEdycjaUbezpieczenia));
                OnPropertyChanged(nameof(CzyMozliwaEdycjaPobrania));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(WystawPodobny));
                OnPropertyChanged(nameof(ZmienStatusZwrotuPalet));
                OnPropertyChanged(nameof(CzyMozliwaEdycja));
            }
        }

        /// <summary>
        /// Written only by ZmienStatusZwrotuPaletExecute. It is true only in edit mode with the
        /// pallet-return service on.
        /// </summary>
        public bool CzyMozliwaEdycjaIlosciPalet
        {
            get
            {
                return _czyMozliwaEdycjaIlosciPalet;
            }

            set
            {
                if (_czyMozliwaEdycjaIlosciPalet == value)
                    return;

                _czyMozliwaEdycjaIlosciPalet = value;
                OnPropertyChanged(nameof(CzyMozliwaEdycjaIlosciPalet));
            }
        }

        /// <summary>
        /// Uses the same condition as CanWystawPodobnyExecute, so the button and the command agree.
        /// </summary>
        public bool CzyDostepnyPrzyciskUtworzeniaPodobnego
        {
            get
            {
                return !CzyMozliwaEdycja;
            }
        }

        /// <summary>
        /// The insurance amount can be edited only while the form is editable and the insurance box
        /// is ticked. The Ubezpieczenie setter re-notifies this property.
        /// </summary>
        public bool CzyMozliwaEdycjaUbezpieczenia
        {
            get
            {
                if (CzyMozliwaEdycja == true && Ubezpieczenie == true)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// The cash-on-delivery amount can be edited only in edit mode with the Pobranie box
        /// ticked. The Pobranie setter re-notifies it.
        /// </summary>
        public bool CzyMozliwaEdycjaPobrania
        {
            get
            {
                if (CzyMozliwaEdycja == true && Pobranie == true)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Set only by WystawPodobnyExecute, just before that method cancels the form. Nothing in
        /// this class clears it again.
        /// </summary>
        public bool CzyMaBycUtworzonyPodobnyLP
        {
            get
            {
                return _czyMaBycUtworzonyPodobnyLP;
            }

            private set
            {
                if (_czyMaBycUtworzonyPodobnyLP == value)
                    return;

                _czyMaBycUtworzonyPodobnyLP = value;
                OnPropertyChanged(nameof(CzyMaBycUtworzonyPodobnyLP));
            }
        }

        /// <summary>
        /// Bound to the count table's read-only state. Only PokazPaczkiNaTabeli writes it.
        /// </summary>
        public bool CzyTabelaWagTylkoDoOdczytu
        {
            get
            {
                return _czyTabelaWagTylkoDoOdczytu;
            }

            set
            {
                if (_czyTabelaWagTylkoDoOdczytu == value)
                    return;

                _czyTabelaWagTylkoDoOdczytu = value;
                OnPropertyChanged(nameof(CzyTabelaWagTylkoDoOdczytu));
            }
        }

        #region Paczki

        /// <summary>
        /// KOP: XS or S
        /// </summary>
        public int Kopert
        {
            get
            {
                return _kopert;
            }

            set
            {
                if (_kopert == value)
                    return;

                _kopert = value;

                // The totals and WyswietlPodpaczki are re-notified because both depend on this
                // count. The command is built anew on each read, so the notice makes the view
                // fetch an instance with a fresh can-execute result.
                OnPropertyChanged(nameof(LacznaIloscPaczek));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPaczek));
                OnPropertyChanged(nameof(Kopert));
            }
        }

        /// <summary>
        /// PCK: weight < 1.0 kg vol weight < 3.0 kg (S or M)
        /// </summary>
        public int PaczekDo1kg
        {
            get
            {
                return _paczekDo1kg;
            }

            set
            {
                if (_paczekDo1kg == value)
                    return;

                _paczekDo1kg = value;

                OnPropertyChanged(nameof(LacznaIloscPaczek));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPaczek));
                OnPropertyChanged(nameof(PaczekDo1kg));
            }
        }

        /// <summary>
        /// PCK: 1 kg < weight < 5.0 kg vol weight < 5.0 kg (S or M)
        /// </summary>
        public int PaczekDo5kg
        {
            get
            {
                return _paczekDo5kg;
            }

            set
            {
                if (_paczekDo5kg == value)
                    return;

                _paczekDo5kg = value;

                OnPropertyChanged(nameof(LacznaIloscPaczek));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPaczek));
                OnPropertyChanged(nameof(PaczekDo5kg));
            }
        }

        /// <summary>
        /// PCK: 5 kg < weight < 10.0 kg vol weight < 10.0 kg (S or M)
        /// </summary>
        public int PaczekDo10kg
        {
            get
            {
                return _paczekDo10kg;
            }

            set
            {
                if (_paczekDo10kg == value)
                    return;

                _paczekDo10kg = value;

                OnPropertyChanged(nameof(LacznaIloscPaczek));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPaczek));
                OnPropertyChanged(nameof(PaczekDo10kg));
            }
        }

        /// <summary>
        /// PCK: 10 kg < weight < 20.0 kg vol weight < 20.0 kg (S or M)
        /// </summary>
        public int PaczekDo20kg
        {
            get
            {
                return _paczekDo20kg;
            }

            set
            {
                if (_paczekDo20kg == value)
                    return;

                _paczekDo20kg = value;

                OnPropertyChanged(nameof(LacznaIloscPaczek));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPaczek));
                OnPropertyChanged(nameof(PaczekDo20kg));
            }
        }

        /// <summary>
        /// PCK: 20 kg < weight < 30.0 kg vol weight < 30.0 kg (L or M)
        /// </summary>
        public int PaczekDo30kg
        {
            get
            {
                return _paczekDo30kg;
            }

            set
            {
                if (_paczekDo30kg == value)
                    return;

                _paczekDo30kg = value;

                OnPropertyChanged(nameof(LacznaIloscPaczek));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPaczek));
                OnPropertyChanged(nameof(PaczekDo30kg));
            }
        }

        /// <summary>
        /// Paczka powyżej 30kg
        /// </summary>
        public int PaczekPowyzej30kg
        {
            get
            {
                return _paczekPowyzej30kg;
            }

            set
            {
                if (_paczekPowyzej30kg == value)
                    return;

                _paczekPowyzej30kg = value;

                OnPropertyChanged(nameof(LacznaIloscPaczek));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPaczek));
                OnPropertyChanged(nameof(PaczekPowyzej30kg));
            }
        }

        /// <summary>
        /// Waga Paczki powyżej 30kg
        /// </summary>
        public decimal WagaOaczkiPowyzej30kg
        {
            get
            {
                return _wagaOaczkiPowyzej30kg;
            }

            set
            {
                // Decimal.Equals compares numeric value, so changing 30.0 to 30.00 raises no
                // notice.
                if (Decimal.Equals(_wagaOaczkiPowyzej30kg, value))
                    return;

                _wagaOaczkiPowyzej30kg = value;

                // Only the weight total depends on this value. The parcel count does not, so
                // LacznaIloscPaczek is not re-notified.
                OnPropertyChanged(nameof(LacznaWagaPaczek));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(WagaOaczkiPowyzej30kg));
            }
        }

        /// <summary>
        /// Jeśli oderwano paczki i wpisano do nich inną ilość niż
        /// była wpisana w tym podoknie, ta wartość się zmienia
        /// Dodatkowo sprawdzane jest również czy nie było żadnej paczki wcześniej
        /// </summary>
        public int LacznaIloscPaczek
        {
            get
            {
                // Once the record holds any parcel, the count comes from the records and the table
                // counts are ignored.
                if (List.Paczki.Any())
                {
                    // Only pallets are excluded, so envelopes are counted as parcels. For example,
                    // records of one envelope, two parcels and one pallet give 3.
                    return List.Paczki.Where(paczka => paczka.Rodzaj != RodzajPaczki.Paleta).Count();
                }
                else
                {

                    // With an empty record, the table counts are summed. For example, 2 envelopes
                    // and 3 parcels to 5 kg give 5.
                    return Kopert + PaczekDo1kg + PaczekDo5kg + PaczekDo10kg + PaczekDo20kg
                        + PaczekDo30kg + PaczekPowyzej30kg;
                }
            }
        }

        /// <summary>
        /// Jeśli oderwano paczki i wpisano do nich inną wagę niż
        /// była wpisana w tym podoknie, ta wartość się zmienia
        /// Dodatkowo sprawdzane jest również czy nie było żadnej paczki wcześniej
        /// </summary>
        public decimal LacznaWagaPaczek
        {
            get
            {
                if (List.Paczki.Any())
                {
                    // Sums the stored weight of every record that is not a pallet, envelopes
                    // included.
                    return List.Paczki.Where(paczka => paczka.Rodzaj != RodzajPaczki.Paleta).Sum(paczka => paczka.Waga);
                }
                else
                {
                    // Each band counts at its upper bound: an envelope is 0.5 kg, a parcel to 1 kg
                    // is 1 kg, and so on up to 30 kg, while the over-30 band multiplies its count
                    // by the shared weight. For example, 2 envelopes, 1 parcel to 5 kg and 2
                    // parcels over 30 kg at 35 kg give 1 + 5 + 70 = 76 kg. ZliczPaczki gives each
                    // generated record these same weights, so both paths agree.
                    return ((decimal)Kopert * 0.5M) + (decimal)PaczekDo1kg +
                        ((decimal)PaczekDo5kg * 5M) + ((decimal)PaczekDo10kg * 10M) + ((decimal)PaczekDo20kg * 20M) + ((decimal)PaczekDo30kg * 30M) +
                        ((decimal)PaczekPowyzej30kg * WagaOaczkiPowyzej30kg);
                }
            }
        }

        #endregion

        #region Palety

        /// <summary>
        /// 100 kg pallet
        /// </summary>
        public int PaletDo100kg
        {
            get
            {
                return _paletDo100kg;
            }

            set
            {
                if (_paletDo100kg == value)
                    return;

                // Each pallet setter re-notifies the pallet totals and the sub-window command, for
                // the same reason as the parcel setters.
                _paletDo100kg = value;

                OnPropertyChanged(nameof(LacznaIloscPalet));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPalet));
                OnPropertyChanged(nameof(PaletDo100kg));
            }
        }

        /// <summary>
        /// 200 kg pallet
        /// </summary>
        public int PaletDo200kg
        {
            get
            {
                return _paletDo200kg;
            }

            set
            {
                if (_paletDo200kg == value)
                    return;

                _paletDo200kg = value;

                OnPropertyChanged(nameof(LacznaIloscPalet));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPalet));
                OnPropertyChanged(nameof(PaletDo200kg));
            }
        }

        /// <summary>
        /// 300 kg pallet
        /// </summary>
        public int PaletDo300kg
        {
            get
            {
                return _paletDo300kg;
            }

            set
            {
                if (_paletDo300kg == value)
                    return;

                _paletDo300kg = value;

                OnPropertyChanged(nameof(LacznaIloscPalet));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPalet));
                OnPropertyChanged(nameof(PaletDo300kg));
            }
        }

        /// <summary>
        /// 400 kg pallet
        /// </summary>
        public int PaletDo400kg
        {
            get
            {
                return _paletDo400kg;
            }

            set
            {
                if (_paletDo400kg == value)
                    return;

                _paletDo400kg = value;

                OnPropertyChanged(nameof(LacznaIloscPalet));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPalet));
                OnPropertyChanged(nameof(PaletDo400kg));
            }
        }

        /// <summary>
        /// 500 kg pallet
        /// </summary>
        public int PaletDo500kg
        {
            get
            {
                return _paletDo500kg;
            }

            set
            {
                if (_paletDo500kg == value)
                    return;

                _paletDo500kg = value;

                OnPropertyChanged(nameof(LacznaIloscPalet));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPalet));
                OnPropertyChanged(nameof(PaletDo500kg));
            }
        }

        /// <summary>
        /// 600 kg pallet
        /// </summary>
        public int PaletDo600kg
        {
            get
            {
                return _paletDo600kg;
            }

            set
            {
                if (_paletDo600kg == value)
                    return;

                _paletDo600kg = value;

                OnPropertyChanged(nameof(LacznaIloscPalet));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPalet));
                OnPropertyChanged(nameof(PaletDo600kg));
            }
        }

        /// <summary>
        /// 700 kg pallet
        /// </summary>
        public int PaletDo700kg
        {
            get
            {
                return _paletDo700kg;
            }

            set
            {
                if (_paletDo700kg == value)
                    return;

                _paletDo700kg = value;

                OnPropertyChanged(nameof(LacznaIloscPalet));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPalet));
                OnPropertyChanged(nameof(PaletDo700kg));
            }
        }

        /// <summary>
        /// 800 kg pallet
        /// </summary>
        public int PaletDo800kg
        {
            get
            {
                return _paletDo800kg;
            }

            set
            {
                if (_paletDo800kg == value)
                    return;

                _paletDo800kg = value;

                OnPropertyChanged(nameof(LacznaIloscPalet));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPalet));
                OnPropertyChanged(nameof(PaletDo800kg));
            }
        }

        /// <summary>
        /// 800 kg pallet +
        /// </summary>
        public int PaletPowyzej800kg
        {
            get
            {
                return _paletPowyzej800kg;
            }

            set
            {
                if (_paletPowyzej800kg == value)
                    return;

                _paletPowyzej800kg = value;

                OnPropertyChanged(nameof(LacznaIloscPalet));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPalet));
                OnPropertyChanged(nameof(PaletPowyzej800kg));
            }
        }

        /// <summary>
        /// Waga Palety powyżej 800kg
        /// </summary>
        public decimal WagaPaletyPowyzej800kg
        {
            get
            {
                return _wagaPaletyPowyzej800kg;
            }

            set
            {
                if (Decimal.Equals(_wagaPaletyPowyzej800kg, value))
                    return;

                // Only the pallet weight total depends on this value. The pallet count does not,
                // so it is not re-notified.
                _wagaPaletyPowyzej800kg = value;

                OnPropertyChanged(nameof(LacznaWagaPalet));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(WagaPaletyPowyzej800kg));
            }
        }

        /// <summary>
        /// Jeśli oderwano paletki i wpisano do nich inną ilość niż
        /// była wpisana w tym podoknie, ta wartość się zmienia
        /// Dodatkowo sprawdzane jest również czy nie było żadnego palety wcześniej
        /// </summary>
        public int LacznaIloscPalet
        {
            get
            {
                // The source is chosen the same way as for parcels: the records if there are any,
                // otherwise the table.
                if (List.Paczki.Any())
                {
                    // Counts only pallet records, so the parcel count and the pallet count
                    // together cover every record.
                    return List.Paczki.Where(paczka => paczka.Rodzaj == RodzajPaczki.Paleta).Count();
                }
                else
                {
                    //Palety
                    return PaletDo100kg + PaletDo200kg + PaletDo300kg + PaletDo400kg + PaletDo500kg + PaletDo600kg
                        + PaletDo700kg + PaletDo800kg + PaletPowyzej800kg;
                }
            }
        }

        /// <summary>
        /// Jeśli oderwano palety i wpisano do nich inną wagę niż
        /// była wpisana w tym podoknie, ta wartość się zmienia
        /// Dodatkowo sprawdzane jest również czy nie było żadnego palety wcześniej
        /// </summary>
        public decimal LacznaWagaPalet
        {
            get
            {
                // With records, this sums the weights of the pallet records. With none, each fixed
                // band counts at its upper bound in int arithmetic, and the over-800 band counts
                // as its count times the shared weight. For example, 1 pallet to 100 kg and 2 over
                // 800 kg at 900 kg give 100 + 1800 = 1900 kg.
                if (List.Paczki.Any())
                {
                    return List.Paczki.Where(paczka => paczka.Rodzaj == RodzajPaczki.Paleta).Sum(paczka => paczka.Waga);
                }
                else
                {
                    //Palety
                    return (PaletDo100kg * 100) + (PaletDo200kg * 200) + (PaletDo300kg * 300) + (PaletDo400kg * 400) + 
                        (PaletDo500kg * 500) + (PaletDo600kg * 600) + (PaletDo700kg * 700) + (PaletDo800kg * 800) +
                        ((decimal)PaletPowyzej800kg * WagaPaletyPowyzej800kg);
                }
            }
        }
        #endregion Palety

        #region Usługi

        /// <summary>
        /// Holds only the checkbox state. The amount is stored in List.Uslugi.KwotaUbezpieczenia,
        /// and the box and the amount are matched up in CzyMoznaZatwierdzic and Zatwierdzone.
        /// </summary>
        public bool Ubezpieczenie
        {
            get
            {
                return _ubezpieczenie;
            }
            set
            {
                if (_ubezpieczenie == value)
                    return;

                _ubezpieczenie = value;
                OnPropertyChanged(nameof(CzyMozliwaEdycjaUbezpieczenia));
                OnPropertyChanged(nameof(Ubezpieczenie));
            }
        }

        /// <summary>
        /// Holds only the checkbox state. The amount is stored in List.Uslugi.Pobranie.Kwota, and
        /// they are matched up in the same two approval hooks.
        /// </summary>
        public bool Pobranie
        {
            get
            {
                return _pobranie;
            }
            set
            {
                if (_pobranie == value)
                    return;

                _pobranie = value;
                OnPropertyChanged(nameof(CzyMozliwaEdycjaPobrania));
                OnPropertyChanged(nameof(Pobranie));
            }
        }

        #endregion Usługi

        #region Powiadomienia

        /// <summary>
        /// Filled once in the constructor with GetOpisAlboWartosc of each RodzajPowiadomieniaFedEx
        /// value.
        /// </summary>
        public ObservableCollection<string> DostepneRodzajePowiadomien
        {
            get
            {
                return _dostepneRodzajePowiadomien;
            }

            set
            {
                if (Object.Equals(_dostepneRodzajePowiadomien, value))
                    return;
                _dostepneRodzajePowiadomien = value;
                OnPropertyChanged(nameof(DostepneRodzajePowiadomien));
            }
        }

        #endregion Powiadomienia

        #region Opcja Dostawy - dostawa do godziny

        public ObservableCollection<string> ZastrzezenieDoreczeniaDoGodziny
        {
            get
            {
                return _zastrzezenieDoreczeniaDoGodziny;
            }
            set
            {
                if (Object.Equals(_zastrzezenieDoreczeniaDoGodziny, value))
                    return;
                _zastrzezenieDoreczeniaDoGodziny = value;
                OnPropertyChanged(nameof(ZastrzezenieDoreczeniaDoGodziny));
            }
        }

        /// <summary>
        /// Filled once in the constructor with GetOpisAlboWartosc of each
        /// ZastrzezenieDoreczeniaNaGodz value.
        /// </summary>
        public ObservableCollection<string> DostepneZastrzezeniaWGodzinach
        {
            get
            {
                return _dostepneZastrzezeniaWGodzinach;
            }
            set
            {
                if (Object.Equals(_dostepneZastrzezeniaWGodzinach, value))
                    return;
                _dostepneZastrzezeniaWGodzinach = value;
                OnPropertyChanged(nameof(DostepneZastrzezeniaWGodzinach));
            }
        }

        public bool CzyZastrzezenieDoGodziny
        {
            get
            {
                return _czyZastrzezenieDoGodziny;
            }
            set
            {
                if (_czyZastrzezenieDoGodziny == value)
                    return;

                _czyZastrzezenieDoGodziny = value;
                OnPropertyChanged(nameof(CzyZastrzezenieDoGodziny));
            }
        }

        public UslugaDoreczenia UslugaDoreczenia
        {
            get
            {
                return _uslugaDoreczenia;
            }
            set
            {
                if (_uslugaDoreczenia == value)
                    return;

                _uslugaDoreczenia = value;
                OnPropertyChanged(nameof(UslugaDoreczenia));
            }
        }

        #endregion Opcja Dostawy - dostawa do godziny

        #endregion Get Set

        /// <summary>
        /// Expands the table into one record per unit, in band order: envelopes, then parcels from
        /// lightest to heaviest, then pallets. Each record gets its band's upper weight, and the
        /// two open bands get their shared weight. For example, Kopert 1, PaczekDo5kg 2 and
        /// PaletDo200kg 1 yield a 0.5 kg envelope, two 5 kg parcels and a 200 kg pallet. The method
        /// reads only the table, never List.Paczki.
        /// </summary>
        public List<RekordPaczkiFedEx> ZliczPaczki()
        {
            List<RekordPaczkiFedEx> paczki = new List<RekordPaczkiFedEx>();

            //Koperty
            for (int i = 0; i < Kopert; i++)
            {
                // An envelope record gets 0.5 kg, the same value LacznaWagaPaczek uses for an
                // envelope.
                paczki.Add(new RekordPaczkiFedEx(0.5M, RodzajPaczki.Koperta));
            }

            //Mała paczka do 1kg
            for (int i = 0; i < PaczekDo1kg; i++)
            {
                paczki.Add(new RekordPaczkiFedEx(1, RodzajPaczki.Paczka));
            }

            //Mała paczka do 5kg
            for (int i = 0; i < PaczekDo5kg; i++)
            {
                paczki.Add(new RekordPaczkiFedEx(5, RodzajPaczki.Paczka));
            }

            //Mała paczka do 10kg
            for (int i = 0; i < PaczekDo10kg; i++)
            {
                paczki.Add(new RekordPaczkiFedEx(10, RodzajPaczki.Paczka));
            }

            //Mała paczka do 20 kg
            for (int i = 0; i < PaczekDo20kg; i++)
            {
                paczki.Add(new RekordPaczkiFedEx(20, RodzajPaczki.Paczka));
            }

            //Mała paczka do 30 kg
            for (int i = 0; i < PaczekDo30kg; i++)
            {
                paczki.Add(new RekordPaczkiFedEx(30, RodzajPaczki.Paczka));
            }

            //Paczka powyżej 30 kg
            for (int i = 0; i < PaczekPowyzej30kg; i++)
            {
                // If the shared weight was left at 0, these records carry 0 kg.
                paczki.Add(new RekordPaczkiFedEx(WagaOaczkiPowyzej30kg, RodzajPaczki.Paczka));
            }

            //Paleta do 100 kg
            for (int i = 0; i < PaletDo100kg; i++)
            {
                // Pallet records come after all parcels, so the last record in the list is a
                // pallet whenever any pallet band has a count.
                paczki.Add(new RekordPaczkiFedEx(100, RodzajPaczki.Paleta));
            }

            //Paleta do 200 kg
            for (int i = 0; i < PaletDo200kg; i++)
            {
                paczki.Add(new RekordPaczkiFedEx(200, RodzajPaczki.Paleta));
            }

            //Paleta do 300 kg
            for (int i = 0; i < PaletDo300kg; i++)
            {
                paczki.Add(new RekordPaczkiFedEx(300, RodzajPaczki.Paleta));
            }

            //Paleta do 400 kg
            for (int i = 0; i < PaletDo400kg; i++)
            {
                paczki.Add(new RekordPaczkiFedEx(400, RodzajPaczki.Paleta));
            }

            //Paleta do 500 kg
            for (int i = 0; i < PaletDo500kg; i++)
            {
                paczki.Add(new RekordPaczkiFedEx(500, RodzajPaczki.Paleta));
            }

            //Paleta do 600 kg
            for (int i = 0; i < PaletDo600kg; i++)
            {
                paczki.Add(new RekordPaczkiFedEx(600, RodzajPaczki.Paleta));
            }

            //Paleta do 700 kg
            for (int i = 0; i < PaletDo700kg; i++)
            {
                paczki.Add(new RekordPaczkiFedEx(700, RodzajPaczki.Paleta));
            }

            //Paleta do 800 kg
            for (int i = 0; i < PaletDo800kg; i++)
            {
                paczki.Add(new RekordPaczkiFedEx(800, RodzajPaczki.Paleta));
            }

            //Paleta powyżej 800 kg
            for (int i = 0; i < PaletPowyzej800kg; i++)
            {
                paczki.Add(new RekordPaczkiFedEx(WagaPaletyPowyzej800kg, RodzajPaczki.Paleta));
            }

            return paczki;
        }

        /// <summary>
        /// Resets every count, then sorts each record into a band by kind and weight, with
        /// inclusive upper bounds. For example, a 5 kg parcel lands in PaczekDo5kg, a 5.01 kg
        /// parcel in PaczekDo10kg, and a 100 kg pallet in PaletDo100kg. Every increment goes
        /// through a property setter, so the view is notified at each step.
        /// </summary>
        public void PokazPaczkiNaTabeli(List<RekordPaczkiFedEx> paczkiDoWyswietlenia)
        {
            // Zeroing first means repeated calls give the same result. Without it, counts from an
            // earlier call would add to the new ones.
            ZerujWagiWTabeli();

            // With an empty list, the table simply stays zeroed.
            if (paczkiDoWyswietlenia.Any()) //Wpisz wartości z listy do tabeli
            {
                foreach (RekordPaczkiFedEx paczka in paczkiDoWyswietlenia)
                {
                    if (paczka.Rodzaj == RodzajPaczki.Koperta)
                    {
                        Kopert++;
                    }
                    else if (paczka.Rodzaj == RodzajPaczki.Paczka)
                    {
                        // A record at 0 kg or less also falls into the to-1 kg band, because only
                        // the upper bounds are tested.
                        if (paczka.Waga <= 1)
                        {
                            PaczekDo1kg++;
                        }
                        else if (paczka.Waga <= 5)
                        {
                            PaczekDo5kg++;
                        }
                        else if (paczka.Waga <= 10)
                        {
                            PaczekDo10kg++;
                        }
                        else if (paczka.Waga <= 20)
                        {
                            PaczekDo20kg++;
                        }
                        else if (paczka.Waga <= 30)
                        {
                            PaczekDo30kg++;
                        }
                        else if (paczka.Waga > 30)
                        {
                            PaczekPowyzej30kg++;
                        }
                    }
                    else if (paczka.Rodzaj == RodzajPaczki.Paleta)
                    {
                        // The pallet bands follow the same inclusive pattern in steps of 100 kg.
                        // Anything above 800 kg goes to the open band.
                        if (paczka.Waga <= 100)
                        {
                            PaletDo100kg++;
                        }
                        else if (paczka.Waga <= 200)
                        {
                            PaletDo200kg++;
                        }
                        else if (paczka.Waga <= 300)
                        {
                            PaletDo300kg++;
                        }
                        else if (paczka.Waga <= 400)
                        {
                            PaletDo400kg++;
                        }
                        else if (paczka.Waga <= 500)
                        {
                            PaletDo500kg++;
                        }
                        else if (paczka.Waga <= 600)
                        {
                            PaletDo600kg++;
                        }
                        else if (paczka.Waga <= 700)
                        {
                            PaletDo700kg++;
                        }
                        else if (paczka.Waga <= 800)
                        {
                            PaletDo800kg++;
                        }
                        else if (paczka.Waga > 800)
                        {
                            PaletPowyzej800kg++;
                        }
                    }
                }
            }

            // Evaluated after the counts are filled, so the flag matches the record as it is now
            // shown.
            CzyTabelaWagTylkoDoOdczytu = CzyTabelaTylkoDoOdczytu();
        }

        /// <summary>
        /// Clears all counts and both shared weights through their setters, so each change raises
        /// its notices. It leaves List.Paczki untouched.
        /// </summary>
        public void ZerujWagiWTabeli()
        {
            Kopert = 0;
            PaczekDo1kg = 0;
            PaczekDo5kg = 0;
            PaczekDo10kg = 0;
            PaczekDo20kg = 0;
            PaczekDo30kg = 0;
            PaczekPowyzej30kg = 0;
            WagaOaczkiPowyzej30kg = 0M;
            PaletDo100kg = 0;
            PaletDo200kg = 0;
            PaletDo300kg = 0;
            PaletDo400kg = 0;
            PaletDo500kg = 0;
            PaletDo600kg = 0;
            PaletDo700kg = 0;
            PaletDo800kg = 0;
            PaletPowyzej800kg = 0;
            WagaPaletyPowyzej800kg = 0M;
        }

        /// <summary>
        /// Sprawdzenie czy wpis ilości palet i paczek ma być tylko do odczytu
        /// </summary>
        /// <returns>Zwraca czy tabela ma być tylko do odczytu</returns>
        private bool CzyTabelaTylkoDoOdczytu()
        {
            //Jeśli to jest widok danych pobranych - zablokowana edycja
            if (List.Paczki.Any())
                return true;

            //Tryb podglądu - zablokowana edycja
            if (CzyMozliwaEdycja == false)
                return true;

            return false;
        }





        #region Komendy

        /// <summary>
        /// Bound to the sub-window button. A new RelayCommand is created on every read.
        /// </summary>
        public ICommand WyswietlPodpaczki
        {
            get { return new RelayCommand(this.WyswietlPodpaczkiExecute, this.CanWyswietlPodpaczkiExecute); }
        }

        /// <summary>
        /// Enabled when either total is positive. An empty table on a record with no parcels
        /// disables the sub-window.
        /// </summary>
        private bool CanWyswietlPodpaczkiExecute()
        {
            //Nie wyswietlaj gdy nie ma żadnych paczek
            if (LacznaIloscPaczek > 0 || LacznaIloscPalet > 0)
                return true;

            return false;
        }

        private void WyswietlPodpaczkiExecute()
        {
            // No records means the table is the source of data. The generated records are stored
            // in the record so that the sub-window has parcels to edit.
            bool czyWygenerowane = !List.Paczki.Any();
            if (czyWygenerowane)
            {
                List<RekordPaczkiFedEx> pacziki = ZliczPaczki();
                List.SetPaczki(pacziki);
            }

            // The sub-window opens read-only when this form is in preview. It shares this form's
            // state, dictionary and services.
            PodpaczkiVIEWModel podpaczki = new PodpaczkiVIEWModel(List.Paczki, !CzyMozliwaEdycja, Stan, String.Empty, _slownikPaczek, _windowService, _messageService, _wyszukiwarkaKontrahentow);
            // CzyPominiety and ZapisanePaczki are read right after this call, so the code relies
            // on it returning only once the sub-window is finished.
            _windowService.ShowWindow(podpaczki, "FedEx - Podpaczki");

            // When the sub-window is not skipped, its saved parcels replace the record's parcels
            // and the table is rebuilt from them. If any parcels remain, this also turns the table
            // read-only.
            if (podpaczki.CzyPominiety == false)
            {
                //Zastąpienie paczek w liście
                List.SetPaczki(podpaczki.ZapisanePaczki);
                PokazPaczkiNaTabeli(List.Paczki);
            }
            else if (czyWygenerowane)
            {
                //Records generated from the table are dropped, so the table counts apply again
                List.SetPaczki(new List<RekordPaczkiFedEx>());
            }
        }

        #endregion Komendy

        #region Optymalizacja - metody zastępujące

        #region Zatwierdzanie

        /// <summary>
        /// Checks each service box against its amount, cash-on-delivery first and then insurance,
        /// and stops at the first mismatch with a message. For example, Pobranie off with an amount
        /// of 50 blocks approval with the first message and never reaches the insurance checks.
        /// </summary>
        protected override bool CzyMoznaZatwierdzic()
        {
            if (Pobranie == false && List.Uslugi.Pobranie.Kwota > 0)
            {
                _messageService.Show("Wpisana została kwota pobrania, ale usługa jest wyłączona.", "Pobranie", System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Asterisk);
                return false;
            }
            else if (Pobranie == true && List.Uslugi.Pobranie.Kwota == 0)
            {
                _messageService.Show("Zaznaczona została usługa pobrania, ale nie ma wpisanej kwoty pobrania", "Pobranie", System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Asterisk);
                return false;
            }
            else if (Ubezpieczenie == false && List.Uslugi.KwotaUbezpieczenia > 0)
            {
                _messageService.Show("Została wpisana kwota ubezpieczenia, ale nie została zaznaczona usługa ubezpieczenia.", "Ubezpieczenie", System.Windows.MessageBoxButton.OK,
                   System.Windows.MessageBoxImage.Asterisk);
                return false;
            }
            else if (Ubezpieczenie == true && List.Uslugi.KwotaUbezpieczenia == 0)
            {
                _messageService.Show("Została zaznaczona usługa ubezpieczenia, ale nie została wpisana kwota ubezpieczenia.", "Ubezpieczenie", System.Windows.MessageBoxButton.OK,
                   System.Windows.MessageBoxImage.Asterisk);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Zeroes the amount of any service whose box is off, so a switched-off service does not
        /// leave with a positive amount. If the record still has no parcels, it then stores the
        /// records generated from the table.
        /// </summary>
        protected override void Zatwierdzone()
        {
            if (Pobranie == false && List.Uslugi.Pobranie.Kwota > 0)
            {
                List.Uslugi.Pobranie.Kwota = 0;
            }

            if (Ubezpieczenie == false && List.Uslugi.KwotaUbezpieczenia > 0)
            {
                List.Uslugi.KwotaUbezpieczenia = 0;
            }

            //Stworzenie nowej listy z podpaczkami jeżeli nie zostały stworzone wcześniej
            //Głównie po imporcie
            if (!List.Paczki.Any())
            {
                // The table still holds the typed counts here, because a record without parcels
                // gave PokazPaczkiNaTabeli nothing to sort.
                List<RekordPaczkiFedEx> pacziki = ZliczPaczki();
                List.SetPaczki(pacziki);
            }
        }

        #endregion Zatwierdzanie

        #region Formularz

        public ICommand WyszukajOdbiorce
        {
            get { return new RelayCommand(this.WyszukajOdbiorceExecute, this.CanWyszukajOdbiorceExecute); }
        }

        private bool CanWyszukajOdbiorceExecute()
        {
            return true;
        }

        private void WyszukajOdbiorceExecute()
        {
            // The search is driven by the record's export method. A null result leaves the current
            // recipient unchanged.
            object wynik = WyszukajKontrahenta(List.MetodaEksportu);

            if (wynik != null)
            {
                // The cast requires the search to return a RekordOdbiorcyFedEx. Any other non-null
                // type throws InvalidCastException here.
                RekordOdbiorcyFedEx odbiorca = (RekordOdbiorcyFedEx)wynik;
                List.Odbiorca = odbiorca;
            }
        }

        public ICommand WystawPodobny
        {
            get { return new RelayCommand(this.WystawPodobnyExecute, this.CanWystawPodobnyExecute); }
        }

        private bool CanWystawPodobnyExecute()
        {
            //Podobny list można wystawić tylko w trybie podglądu
            if (CzyMozliwaEdycja == false)
                return true;

            return false;
        }
        /// <summary>
        /// Flags the similar-record request, then closes the form through the base cancel path if
        /// cancelling is allowed. If it is not allowed, the flag stays set and the form stays open.
        /// </summary>
        private void WystawPodobnyExecute()
        {
            // Set before cancelling, so the flag is already true by the time the cancel path runs.
            CzyMaBycUtworzonyPodobnyLP = true;

            if (this.CanAnulujExecute())
                this.AnulujExecute();
        }

        /// <summary>
        /// Runs from the pallet-return checkbox. The constructor also runs it once so that the
        /// pallet fields start in the matching state.
        /// </summary>
        public ICommand ZmienStatusZwrotuPalet
        {
            get { return new RelayCommand(this.ZmienStatusZwrotuPaletExecute, this.CanZmienStatusZwrotuPaletExecute); }
        }

        private bool CanZmienStatusZwrotuPaletExecute()
        {
            return true;
        }

        private void ZmienStatusZwrotuPaletExecute()
        {
            // Pallet counts are editable only in edit mode with pallet return on. Preview with
            // pallet return on still gives false.
            if (CzyMozliwaEdycja == true && List.Uslugi.ZwrotPalet == true)
            {
                CzyMozliwaEdycjaIlosciPalet = true;
            }
            else
            {
                CzyMozliwaEdycjaIlosciPalet = false;
            }
        }

        #endregion Formularz

        #region Wspólne
        /// <summary>
        /// Counts records, not table units. A null parcel list gives 0 through the null-conditional
        /// operator.
        /// </summary>
        protected override int GetLiczbaPaczek()
        {
            return List.Paczki?.Count() ?? 0;
        }

        /// <summary>
        /// Sums the weights of all records, pallets included. A null list gives 0.
        /// </summary>
        protected override decimal GetWagaPaczekWKg()
        {
            return List.Paczki?.Sum(x => x.Waga) ?? 0M;
        }

        protected override void NadpiszPaczkeZeSlwonika(DorvaTor.Model.SLOWNIKI.WartoscSlownikaPaczek wartosc)
        {
            throw new InvalidOperationException("Nie można używać słownika w oknie listu");
        }

        protected override void DuplikujWybranaPodpaczke()
        {
            // Copying a single parcel does not apply to a table of band counts, so this hook
            // throws with the same message as the dictionary hook.
            throw new InvalidOperationException("Nie można używać słownika w oknie listu");
        }
        /// <summary>
        /// Single parcels are picked in the sub-window, not in this form, so nothing is ever
        /// selected here.
        /// </summary>
        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return false;
        }

        protected override void UsunWybranaPaczke()
        {
            throw new InvalidOperationException("Podpaczkę można usunąć tylko w oknie podpaczek");
        }

        /// <summary>
        /// The table is rebuilt from the remaining parcels, as after the sub-window.
        /// </summary>
        protected override void UsunWszystkiePaczki()
        {
            // Clearing the records sends the totals back to the table path. The rebuild zeroes the
            // table and, in edit mode, makes it editable again.
            List.SetPaczki(new List<RekordPaczkiFedEx>());
            PokazPaczkiNaTabeli(List.Paczki);
        }

        protected override void UsunOstatniaPaczke()
        {
            // Returns without change when the parcel list is null or empty.
            if (List.Paczki?.Any() != true)
                return;

            // Drops the final record by copying all the others. For example, records A, B, C
            // become A, B, and the table is then rebuilt from them.
            List.SetPaczki(List.Paczki.Take(List.Paczki.Count - 1).ToList());
            PokazPaczkiNaTabeli(List.Paczki);
        }

        /// <summary>
        /// FedEx takes all parcels when the request is read, so parcels are not added from packaging.
        /// </summary>
        protected override void DodajPaczkeZOpakowania(List<Opakowanie> opakowania)
        {
            throw new InvalidOperationException("Dodawanie paczek z opakowań nie jest obsługiwane w FedEx");
        }
        #endregion Wspólne

        #endregion Optymalizacja - metody zastępujące
    }
}
