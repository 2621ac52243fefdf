/*
 * Carries one Czech Logistic shipment for display, with every property raising PropertyChanged,
 * through OnPropertyChanged inherited from DaneNadania, only when its value actually changes. Text
 * properties compare ordinally, numbers and the enum with ==, and the recipient with
 * object.Equals. No property validates or converts its value; whatever is set is stored as given.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.INTERFEJSY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC
{
    /// <summary>
    /// Przesyłka CzechLogistic na liście historii, z kurierem wybranym dla przesyłki.
    /// </summary>
    [Serializable]
    public class WyswietlanyListCzechLogistic : DaneNadania, ICzechLogisticWspolneDane
    {
        /// <summary>
        /// All fields start at their type defaults: null for text and the recipient, 0 for counts
        /// and amounts, and the enum's zero value for the parcel type. Setting a default on a fresh
        /// object therefore raises nothing.
        /// </summary>
        private string _kodKuriera;
        private string _nazwaKuriera;
        private string _typ;
        private string _numerZbioru;
        private TypPaczkiCzechLogistic _typPaczki;
        private int _liczbaPaczek;
        private OdbiorcaCzechLogistic _odbiorca;
        /// <summary>
        /// Weight and the amounts are decimal, so values such as 0.1 are held exactly and compared
        /// without rounding error.
        /// </summary>
        private decimal _waga;
        private decimal _kwotaPobrania;
        private decimal _kwotaUbezpieczenia;
        private string _numerReferencyjny;
        private string _dokumentWz;
        private string _numerZewnetrzny;
        private string _idPunktuNadania;
        private string _idBiuraOdbioru;
        private string _idPunktuGeis;

        public string KodKuriera
        {
            get => _kodKuriera;
            set
            {
                // Ordinal and case-sensitive: changing "ab" to "AB" raises the event. On a fresh
                // object, setting null raises nothing while setting "" does, because null and the
                // empty string differ here. Every string property below follows this rule.
                if (string.Equals(_kodKuriera, value, StringComparison.Ordinal)) return;
                _kodKuriera = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodKuriera)));
            }
        }

        public string NazwaKuriera
        {
            get => _nazwaKuriera;
            set
            {
                if (string.Equals(_nazwaKuriera, value, StringComparison.Ordinal)) return;
                _nazwaKuriera = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaKuriera)));
            }
        }

        public string Typ
        {
            get => _typ;
            set
            {
                if (string.Equals(_typ, value, StringComparison.Ordinal)) return;
                _typ = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Typ)));
            }
        }

        public string NumerZbioru
        {
            get => _numerZbioru;
            set
            {
                if (string.Equals(_numerZbioru, value, StringComparison.Ordinal)) return;
                _numerZbioru = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerZbioru)));
            }
        }

        public TypPaczkiCzechLogistic TypPaczki
        {
            get => _typPaczki;
            set
            {
                // Enum values compare by their number, so only a different member or cast value
                // raises the event.
                if (_typPaczki == value) return;
                _typPaczki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypPaczki)));
            }
        }

        public int LiczbaPaczek
        {
            get => _liczbaPaczek;
            set
            {
                // No range check is made: 0 or a negative count is stored and reported like any
                // other value.
                if (_liczbaPaczek == value) return;
                _liczbaPaczek = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(LiczbaPaczek)));
            }
        }

        public OdbiorcaCzechLogistic Odbiorca
        {
            get => _odbiorca;
            set
            {
                // object.Equals is true for the same reference or for two nulls, and otherwise
                // calls the recipient's own Equals. Edits made inside the current recipient object
                // do not pass through this setter, so they raise no Odbiorca change here.
                if (Equals(_odbiorca, value)) return;
                _odbiorca = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Odbiorca)));
            }
        }

        public decimal Waga
        {
            get => _waga;
            set
            {
                // Decimal == ignores scale: setting 2.50 when 2.5 is held raises nothing, and the
                // field keeps 2.5, so its default ToString text also stays 2.5. The two amount
                // properties below behave the same.
                if (_waga == value) return;
                _waga = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Waga)));
            }
        }

        public decimal KwotaPobrania
        {
            get => _kwotaPobrania;
            set
            {
                if (_kwotaPobrania == value) return;
                _kwotaPobrania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KwotaPobrania)));
            }
        }

        public decimal KwotaUbezpieczenia
        {
            get => _kwotaUbezpieczenia;
            set
            {
                if (_kwotaUbezpieczenia == value) return;
                _kwotaUbezpieczenia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KwotaUbezpieczenia)));
            }
        }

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

        public string DokumentWz
        {
            get => _dokumentWz;
            set
            {
                if (string.Equals(_dokumentWz, value, StringComparison.Ordinal)) return;
                _dokumentWz = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DokumentWz)));
            }
        }

        public string NumerZewnetrzny
        {
            get => _numerZewnetrzny;
            set
            {
                if (string.Equals(_numerZewnetrzny, value, StringComparison.Ordinal)) return;
                _numerZewnetrzny = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerZewnetrzny)));
            }
        }

        /// <summary>
        /// The three id properties below are plain text; no id is looked up or checked against a
        /// list here.
        /// </summary>
        public string IdPunktuNadania
        {
            get => _idPunktuNadania;
            set
            {
                if (string.Equals(_idPunktuNadania, value, StringComparison.Ordinal)) return;
                _idPunktuNadania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdPunktuNadania)));
            }
        }

        public string IdBiuraOdbioru
        {
            get => _idBiuraOdbioru;
            set
            {
                if (string.Equals(_idBiuraOdbioru, value, StringComparison.Ordinal)) return;
                _idBiuraOdbioru = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdBiuraOdbioru)));
            }
        }

        public string IdPunktuGeis
        {
            get => _idPunktuGeis;
            set
            {
                if (string.Equals(_idPunktuGeis, value, StringComparison.Ordinal)) return;
                _idPunktuGeis = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdPunktuGeis)));
            }
        }
    }
}
