/*
 * Holds the user's options for the SUUS export and stores them as an XML file in the settings
 * location through Serializacja. Odczytaj loads them, or falls back to the constructor defaults,
 * and Zapisz writes the current state back. Every property setter ignores an assignment that
 * changes nothing; otherwise it stores the value and raises PropertyChanged, so a bound view can
 * refresh. ZlecenieDoSuus reads these properties on each conversion, so a change takes effect on
 * the next export, but it is saved only when Zapisz is called.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_SUUS
{
    [Serializable]
    public class ZlecenieDoSuusUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Odczytaj and Zapisz both use this name, so renaming it makes previously saved settings
        /// unreachable and Odczytaj would return defaults.
        /// </summary>
        private const string NAZWA_PLIKU = "zlecenia_suus_ustawienia.xml";

        #region ZMIENNE

        /// <summary>
        /// UbezpieczenieZWartosci takes precedence over WstawiajDomyslneUbezpieczenie in GetUslugi,
        /// so when both are true the default amount is ignored.
        /// </summary>
        private bool _ubezpieczenieZWartosci;
        private bool _wstawiajDomyslneUbezpieczenie;
        private decimal _domyslneUbezpieczenie;
        private bool _zwiekszajUbezpieczenieDoKwotyPobrania;

        /// <summary>
        /// These three flags are copied unchanged onto every shipment's services.
        /// </summary>
        private bool _zaznaczAwizacjeSMS;
        private bool _zaznaczPowiadomienieNadawcy;
        private bool _zaznaczPowiadomienieOdbiorcy;

        /// <summary>
        /// The defaults for the single parcel built by GetPodpaczki; the dimensions and the
        /// returnable-package count stay 0 unless set.
        /// </summary>
        private bool _zaznaczajPietrowanie;
        private int _domyslnaDlugosc, _domyslnaSzerokosc, _domyslnaWysokosc, _liczbaOpakZwrotnych, _liczbaOpak;
        private SymbolOpakowaniaSuus _domyslnySymbolOpak;
        private bool _wagaZPozycji;
        private decimal _domyslnaWaga;

        /// <summary>
        /// Choose which order numbers go into the shipment description and into the remarks.
        /// </summary>
        private bool _dodajNrPelnyDoOpisu, _dodajNrZewnetrznyDoOpisu;
        private bool _dodajNrPelnyDoUwagi, _dodajNrZewnetrznyDoUwagi;

        #endregion

        /// <summary>
        /// Defaults are: weight from positions, full and external numbers in the description, EUR
        /// packaging and one package. Every other flag is false and every other number is zero.
        /// These setters do raise PropertyChanged, but no handler can be attached yet.
        /// </summary>
        public ZlecenieDoSuusUstawienia()
        {
            WagaZPozycji = true;
            DodajNrPelnyDoOpisu = true;
            DodajNrZewnetrznyDoOpisu = true;
            

            DomyslnySymbolOpak = SymbolOpakowaniaSuus.EUR;
            LiczbaOpak = 1;
        }

        public bool UbezpieczenieZWartosci
        {
            get { return _ubezpieczenieZWartosci; }
            set
            {
                // The early return is what keeps an unchanged value from raising PropertyChanged;
                // every setter below follows the same pattern.
                if (_ubezpieczenieZWartosci == value) { return; }
                _ubezpieczenieZWartosci = value;
                // The argument is a ready-made PropertyChangedEventArgs from
                // ZlecenieDoSuusUstawieniaProps, so a new property needs a matching entry there.
                OnPropertyChanged(ZlecenieDoSuusUstawieniaProps.UbezpieczenieZWartosci);
            }
        }

        public bool WstawiajDomyslneUbezpieczenie
        {
            get { return _wstawiajDomyslneUbezpieczenie; }
            set
            {
                if (_wstawiajDomyslneUbezpieczenie == value) { return; }
                _wstawiajDomyslneUbezpieczenie = value;
                OnPropertyChanged(ZlecenieDoSuusUstawieniaProps.WstawiajDomyslneUbezpieczenie);
            }
        }

        public decimal DomyslneUbezpieczenie
        {
            get { return _domyslneUbezpieczenie; }
            set
            {
                // decimal.Equals compares by value, so setting 1.00 when 1.0 is stored keeps 1.0
                // and raises no event.
                if (decimal.Equals(_domyslneUbezpieczenie, value)) { return; }
                _domyslneUbezpieczenie = value;
                OnPropertyChanged(ZlecenieDoSuusUstawieniaProps.DomyslneUbezpieczenie);
            }
        }

        /// <summary>
        /// Only raises the insured amount to the cash-on-delivery amount and never lowers it.
        /// </summary>
        public bool ZwiekszajUbezpieczenieDoKwotyPobrania
        {
            get { return _zwiekszajUbezpieczenieDoKwotyPobrania; }
            set
            {
                if (_zwiekszajUbezpieczenieDoKwotyPobrania == value) { return; }
                _zwiekszajUbezpieczenieDoKwotyPobrania = value;
                OnPropertyChanged(ZlecenieDoSuusUstawieniaProps.ZwiekszajUbezpieczenieDoKwotyPobrania);
            }
        }

        public bool ZaznaczAwizacjeSMS
        {
            get { return _zaznaczAwizacjeSMS; }
            set
            {
                if (_zaznaczAwizacjeSMS == value) { return; }
                _zaznaczAwizacjeSMS = value;
                OnPropertyChanged(ZlecenieDoSuusUstawieniaProps.ZaznaczAwizacjeSMS);
            }
        }

        public bool ZaznaczPowiadomienieNadawcy
        {
            get { return _zaznaczPowiadomienieNadawcy; }
            set
            {
                if (_zaznaczPowiadomienieNadawcy == value) { return; }
                _zaznaczPowiadomienieNadawcy = value;
                OnPropertyChanged(ZlecenieDoSuusUstawieniaProps.ZaznaczPowiadomienieNadawcy);
            }
        }

        public bool ZaznaczPowiadomienieOdbiorcy
        {
            get { return _zaznaczPowiadomienieOdbiorcy; }
            set
            {
                if (_zaznaczPowiadomienieOdbiorcy == value) { return; }
                _zaznaczPowiadomienieOdbiorcy = value;
                OnPropertyChanged(ZlecenieDoSuusUstawieniaProps.ZaznaczPowiadomienieOdbiorcy);
            }
        }

        //PODPACZKI

        public bool ZaznaczajPietrowanie
        {
            get { return _zaznaczajPietrowanie; }
            set
            {
                if (_zaznaczajPietrowanie == value) { return; }
                _zaznaczajPietrowanie = value;
                OnPropertyChanged(ZlecenieDoSuusUstawieniaProps.ZaznaczajPietrowanie);
            }
        }

        /// <summary>
        /// Dimensions are whole numbers and go straight into the parcel's Dlugosc, Szerokosc and
        /// Wysokosc.
        /// </summary>
        public int DomyslnaDlugosc
        {
            get { return _domyslnaDlugosc; }
            set
            {
                if (_domyslnaDlugosc == value) { return; }
                _domyslnaDlugosc = value;
                OnPropertyChanged(ZlecenieDoSuusUstawieniaProps.DomyslnaDlugosc);
            }
        }

        public int DomyslnaSzerokosc
        {
            get { return _domyslnaSzerokosc; }
            set
            {
                if (_domyslnaSzerokosc == value) { return; }
                _domyslnaSzerokosc = value;
                OnPropertyChanged(ZlecenieDoSuusUstawieniaProps.DomyslnaSzerokosc);
            }
        }

        public int DomyslnaWysokosc
        {
            get { return _domyslnaWysokosc; }
            set
            {
                if (_domyslnaWysokosc == value) { return; }
                _domyslnaWysokosc = value;
                OnPropertyChanged(ZlecenieDoSuusUstawieniaProps.DomyslnaWysokosc);
            }
        }

        public int LiczbaOpakZwrotnych
        {
            get { return _liczbaOpakZwrotnych; }
            set
            {
                if (_liczbaOpakZwrotnych == value) { return; }
                _liczbaOpakZwrotnych = value;
                OnPropertyChanged(ZlecenieDoSuusUstawieniaProps.LiczbaOpakZwrotnych);
            }
        }

        /// <summary>
        /// Starts at 1 from the constructor and goes straight into the parcel's LiczbaOpakowan.
        /// </summary>
        public int LiczbaOpak
        {
            get { return _liczbaOpak; }
            set
            {
                if (_liczbaOpak == value) { return; }
                _liczbaOpak = value;
                OnPropertyChanged(ZlecenieDoSuusUstawieniaProps.LiczbaOpak);
            }
        }

        public SymbolOpakowaniaSuus DomyslnySymbolOpak
        {
            get { return _domyslnySymbolOpak; }
            set
            {
                if (_domyslnySymbolOpak == value) { return; }
                _domyslnySymbolOpak = value;
                OnPropertyChanged(ZlecenieDoSuusUstawieniaProps.DomyslnySymbolOpak);
            }
        }

        /// <summary>
        /// When true, DomyslnaWaga is ignored and the weight is summed from the order positions.
        /// </summary>
        public bool WagaZPozycji
        {
            get { return _wagaZPozycji; }
            set
            {
                if (_wagaZPozycji == value) { return; }
                _wagaZPozycji = value;
                OnPropertyChanged(ZlecenieDoSuusUstawieniaProps.WagaZPozycji);
            }
        }

        /// <summary>
        /// Used only when WagaZPozycji is false.
        /// </summary>
        public decimal DomyslnaWaga
        {
            get { return _domyslnaWaga; }
            set
            {
                if (decimal.Equals(_domyslnaWaga, value)) { return; }
                _domyslnaWaga = value;
                OnPropertyChanged(ZlecenieDoSuusUstawieniaProps.DomyslnaWaga);
            }
        }
        
        
        public bool DodajNrPelnyDoOpisu
        {
            get { return _dodajNrPelnyDoOpisu; }
            set
            {
                if (_dodajNrPelnyDoOpisu == value) { return; }
                _dodajNrPelnyDoOpisu = value;
                OnPropertyChanged(ZlecenieDoSuusUstawieniaProps.DodajNrPelnyDoOpisu);
            }
        }

        public bool DodajNrZewnetrznyDoOpisu
        {
            get { return _dodajNrZewnetrznyDoOpisu; }
            set
            {
                if (_dodajNrZewnetrznyDoOpisu == value) { return; }
                _dodajNrZewnetrznyDoOpisu = value;
                OnPropertyChanged(ZlecenieDoSuusUstawieniaProps.DodajNrZewnetrznyDoOpisu);
            }
        }
        
        /// <summary>
        /// The remarks flags default to false, so remarks stay empty of order numbers until the
        /// user enables them.
        /// </summary>
        public bool DodajNrPelnyDoUwagi
        {
            get { return _dodajNrPelnyDoUwagi; }
            set
            {
                if (_dodajNrPelnyDoUwagi == value) { return; }
                _dodajNrPelnyDoUwagi = value;
                OnPropertyChanged(ZlecenieDoSuusUstawieniaProps.DodajNrPelnyDoUwagi);
            }
        }

        public bool DodajNrZewnetrznyDoUwagi
        {
            get { return _dodajNrZewnetrznyDoUwagi; }
            set
            {
                if (_dodajNrZewnetrznyDoUwagi == value) { return; }
                _dodajNrZewnetrznyDoUwagi = value;
                OnPropertyChanged(ZlecenieDoSuusUstawieniaProps.DodajNrZewnetrznyDoUwagi);
            }
        }

        /// <summary>
        /// When deserialization yields null, a new instance with the constructor defaults is
        /// returned, so callers never receive null.
        /// </summary>
        public static ZlecenieDoSuusUstawienia Odczytaj()
        {
            var odczytaj = Serializacja.DeSerializeObject<ZlecenieDoSuusUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia);

            return odczytaj ?? new ZlecenieDoSuusUstawienia();
        }

        /// <summary>
        /// Writes this instance under the same name and location that Odczytaj reads.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        #region EVENTY

        /// <summary>
        /// The attribute applies to the event's backing field, keeping subscribed handlers out of
        /// serialization.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copying the delegate to a local before invoking means a handler removed elsewhere
        /// between the check and the call cannot cause a null call, and ?. skips the call when
        /// nothing is subscribed.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
