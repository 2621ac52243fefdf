/*
 * Holds one shipment's data: its type, sender, recipient and delivery option, service flags,
 * insurance and cash-on-delivery amounts, references, parcel count and weight, and two ids. Every
 * setter follows the same steps. It compares the new value with the stored one and returns early
 * when they are equal. Otherwise it stores the value and calls the inherited OnPropertyChanged
 * with the property's name, so listeners hear only real changes. The Get methods at the end hand
 * out stored values, and the recipient formats its own address.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.OLZA
{
    using System;
    using System.ComponentModel;
    using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
    using DorvaTor.ModelSTD.INTERFEJSY;

    /// <summary>
    /// Apart from the four Get methods, this class only stores values and raises change events. No
    /// setter checks ranges or combinations.
    /// </summary>
    public class WyswietlanyListOlza : DaneNadania, IWspolneDaneOlza, IPozycjaZestawienia
    {
        private TypPrzesylkiOlza _typPrzesylki;

        public TypPrzesylkiOlza TypPrzesylki
        {
            get => _typPrzesylki;
            set
            {
                // Returning before the assignment keeps a repeated value from raising a second
                // event.
                if (_typPrzesylki == value) return;
                _typPrzesylki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypPrzesylki)));
            }
        }

        private NadawcaOlza _nadawca;

        public NadawcaOlza Nadawca
        {
            get => _nadawca;
            set
            {
                // The static Equals handles null on either side. For two different instances it
                // defers to the type's own Equals. Changes made inside the held sender object
                // raise no event here.
                if (Equals(_nadawca, value)) return;
                _nadawca = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nadawca)));
            }
        }

        private OdbiorcaOlza _odbiorca;

        public OdbiorcaOlza Odbiorca
        {
            get => _odbiorca;
            set
            {
                if (Equals(_odbiorca, value)) return;
                _odbiorca = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Odbiorca)));
            }
        }


        private SposobDostawyOlzaLogistic _przewoznik;

        public SposobDostawyOlzaLogistic Przewoznik
        {
            get => _przewoznik;
            set
            {
                if (Equals(_przewoznik, value)) return;
                _przewoznik = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Przewoznik)));
            }
        }

        /// <summary>
        /// The bool flags from here to PalletDelivery are independent. Setting one never clears or
        /// sets another.
        /// </summary>
        private bool _saturdaySat;

        public bool SaturdaySat
        {
            get => _saturdaySat;
            set
            {
                if (_saturdaySat == value) return;
                _saturdaySat = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(SaturdaySat)));
            }
        }

        private bool _paczkaGabarytowaCsp;

        public bool PaczkaGabarytowaCsp
        {
            get => _paczkaGabarytowaCsp;
            set
            {
                if (_paczkaGabarytowaCsp == value) return;
                _paczkaGabarytowaCsp = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PaczkaGabarytowaCsp)));
            }
        }

        private string _awizacjaSm2;

        public string AwizacjaSm2
        {
            get => _awizacjaSm2;
            set
            {
                // Ordinal comparison is case-sensitive and treats null and the empty string as
                // different. So "abc" to "ABC" raises an event, and so does null to "".
                if (string.Equals(_awizacjaSm2, value, StringComparison.Ordinal)) return;
                _awizacjaSm2 = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(AwizacjaSm2)));
            }
        }

        private bool _expressT12;

        public bool ExpressT12
        {
            get => _expressT12;
            set
            {
                if (_expressT12 == value) return;
                _expressT12 = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ExpressT12)));
            }
        }


        private bool _exchangeXS;

        public bool ExchangeXS
        {
            get => _exchangeXS;
            set
            {
                if (_exchangeXS == value) return;
                _exchangeXS = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ExchangeXS)));
            }
        }


        private bool _delivery12S12;

        public bool Delivery12S12
        {
            get => _delivery12S12;
            set
            {
                if (_delivery12S12 == value) return;
                _delivery12S12 = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Delivery12S12)));
            }
        }


        private bool _delivery10S10;

        public bool Delivery10S10
        {
            get => _delivery10S10;
            set
            {
                if (_delivery10S10 == value) return;
                _delivery10S10 = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Delivery10S10)));
            }
        }

        private bool _palletDelivery;

        public bool PalletDelivery
        {
            get => _palletDelivery;
            set
            {
                if (_palletDelivery == value) return;
                _palletDelivery = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PalletDelivery)));
            }
        }

        private decimal _ubezpieczenie;

        public decimal Ubezpieczenie
        {
            get => _ubezpieczenie;
            set
            {
                // decimal.Equals compares values, not scale. Setting 100.00 over a stored 100.0
                // returns early and keeps 100.0.
                if (decimal.Equals(_ubezpieczenie, value)) return;
                _ubezpieczenie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ubezpieczenie)));
            }
        }

        private decimal _kwotaPobrania;

        public decimal KwotaPobrania
        {
            get => _kwotaPobrania;
            set
            {
                // A zero amount is stored like any other value. Nothing here links it to
                // ReferencjaPobrania.
                if (decimal.Equals(_kwotaPobrania, value)) return;
                _kwotaPobrania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KwotaPobrania)));
            }
        }

        private string _referencjaPobrania;

        public string ReferencjaPobrania
        {
            get => _referencjaPobrania;
            set
            {
                if (string.Equals(_referencjaPobrania, value, StringComparison.Ordinal)) return;
                _referencjaPobrania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ReferencjaPobrania)));
            }
        }
        

        private string _numerReferencyjny;

        public string NumerReferencyjny
        {
            get => _numerReferencyjny;
            set
            {
                if (string.Equals(_numerReferencyjny, value, StringComparison.Ordinal)) return;
                _numerReferencyjny = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerReferencyjny)));
            }
        }
        

        private decimal _wagaPaczek;

        public decimal WagaPaczek
        {
            get => _wagaPaczek;
            set
            {
                // The weight is one decimal for all parcels together with LiczbaPaczek. Neither
                // setter recalculates the other.
                if (decimal.Equals(_wagaPaczek, value)) return;
                _wagaPaczek = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WagaPaczek)));
            }
        }


        private int _liczbaPaczek;

        public int LiczbaPaczek
        {
            get => _liczbaPaczek;
            set
            {
                // Zero or negative counts are accepted and stored as given.
                if (_liczbaPaczek == value) return;
                _liczbaPaczek = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(LiczbaPaczek)));
            }
        }

        private string _opisPrzesylki;

        public string OpisPrzesylki
        {
            get => _opisPrzesylki;
            set
            {
                if (string.Equals(_opisPrzesylki, value, StringComparison.Ordinal)) return;
                _opisPrzesylki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(OpisPrzesylki)));
            }
        }

        private string _idOlza;

        /// <summary>
        /// Ids are stored verbatim. Without trimming, " 12" and "12" count as different values and
        /// both raise events.
        /// </summary>
        public string IdOlza
        {
            get => _idOlza;
            set
            {
                if (string.Equals(_idOlza, value, StringComparison.Ordinal)) return;
                _idOlza = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdOlza)));
            }
        }


        private string _idPrzewoznika;

        public string IdPrzewoznika
        {
            get => _idPrzewoznika;
            set
            {
                if (string.Equals(_idPrzewoznika, value, StringComparison.Ordinal)) return;
                _idPrzewoznika = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdPrzewoznika)));
            }
        }


        /// <summary>
        /// Returns LiczbaPaczek unchanged, so the count is whatever the setter last accepted.
        /// </summary>
        public int GetLiczbaPodpaczek()
            => LiczbaPaczek;


        /// <summary>
        /// Returns the stored amount as is, with no rounding.
        /// </summary>
        public decimal GetKwotaPobrania()
            => KwotaPobrania;


        /// <summary>
        /// Odbiorca must be assigned before this call. The multi-line formatting comes entirely
        /// from GetWieloliniowy.
        /// </summary>
        public string GetAdresOdbiorcy()
            => Odbiorca.GetWieloliniowy();


        /// <summary>
        /// Returns the description as stored, which may be null.
        /// </summary>
        public string GetOpis()
            => OpisPrzesylki;
    }
}
