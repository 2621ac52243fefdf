/*
 * Holds one source-document position as a snapshot that announces edits field by field. Each
 * property pairs a private backing field with a setter that compares the old and new value and
 * raises PropertyChanged through OnPropertyChanged only on a real change. Strings compare
 * ordinally and case-sensitively, numbers and the enum by value, and Dokument through
 * Object.Equals. As a [Serializable] type, its fields serialize while the event is left out.
 */
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.MAGAZYN.POZYCJE
{
    /// <summary>
    /// Pozycja dokumentu źródłowego zapisywana w historii kompletacji, bez identyfikatora rekordu
    /// historii. Każdy setter powiadamia o zmianie tylko wtedy, gdy wartość faktycznie się zmienia.
    /// </summary>
    [Serializable]
    public class PozycjaKompletacjiZapis : INotifyPropertyChanged
    {
        /// <summary>
        /// Every field starts at its default: strings and Dokument are null, numbers are 0, and
        /// Stan is the enum's zero value.
        /// </summary>
        public PozycjaKompletacjiZapis() { }

        string _IdDokumentu;
        public string IdDokumentu
        {
            get { return _IdDokumentu; }
            set
            {
                // The static String.Equals is ordinal, case-sensitive and null-safe, so changing
                // "abc" to "ABC", or null to an empty string, counts as a change and raises the
                // event.
                if (String.Equals(_IdDokumentu, value) == false)
                {
                    _IdDokumentu = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdDokumentu)));
                }
            }
        }

        COMMON.DaneZrodla _Dokument;
        public COMMON.DaneZrodla Dokument
        {
            get { return _Dokument; }
            set
            {
                // Object.Equals defers to DaneZrodla's own Equals, which is reference equality
                // unless that type overrides it. Assigning a different but equal-looking instance
                // may therefore raise the event or not, depending on that override.
                if (Object.Equals(_Dokument, value) == false)
                {
                    _Dokument = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Dokument)));
                }
            }
        }

        long _IdPozycji;
        public long IdPozycji
        {
            get { return _IdPozycji; }
            set
            {
                // The long ids use a plain value compare. Setting 0 on a new instance raises
                // nothing, because the field already holds 0.
                if (_IdPozycji != value)
                {
                    _IdPozycji = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdPozycji)));
                }
            }
        }

        long _IdTowaru;
        public long IdTowaru
        {
            get { return _IdTowaru; }
            set
            {
                if (_IdTowaru != value)
                {
                    _IdTowaru = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdTowaru)));
                }
            }
        }

        string _NazwaTowaru;
        public string NazwaTowaru
        {
            get { return _NazwaTowaru; }
            set
            {
                if (String.Equals(_NazwaTowaru, value) == false)
                {
                    _NazwaTowaru = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaTowaru)));
                }
            }
        }

        decimal _Ilosc;
        public decimal Ilosc
        {
            get { return _Ilosc; }
            set
            {
                // Decimals compare by numeric value, not scale: with 1.0 stored, assigning 1.00 is
                // seen as no change, so the field keeps 1.0 and no event fires. The same holds for
                // the other decimal quantities.
                if (_Ilosc != value)
                {
                    _Ilosc = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ilosc)));
                }
            }
        }

        string _JednostkaMiary;
        public string JednostkaMiary
        {
            get { return _JednostkaMiary; }
            set
            {
                if (String.Equals(_JednostkaMiary, value) == false)
                {
                    _JednostkaMiary = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(JednostkaMiary)));
                }
            }
        }

        decimal _IloscPodstawowa;
        public decimal IloscPodstawowa
        {
            get { return _IloscPodstawowa; }
            set
            {
                if (_IloscPodstawowa != value)
                {
                    _IloscPodstawowa = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(IloscPodstawowa)));
                }
            }
        }

        string _JednostkaMiaryPodstawowa;
        public string JednostkaMiaryPodstawowa
        {
            get { return _JednostkaMiaryPodstawowa; }
            set
            {
                if (String.Equals(_JednostkaMiaryPodstawowa, value) == false)
                {
                    _JednostkaMiaryPodstawowa = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(JednostkaMiaryPodstawowa)));
                }
            }
        }

        string _Symbol;
        public string Symbol
        {
            get { return _Symbol; }
            set
            {
                if (String.Equals(_Symbol, value) == false)
                {
                    _Symbol = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Symbol)));
                }
            }
        }

        string _Ean;
        public string Ean
        {
            get { return _Ean; }
            set
            {
                if (String.Equals(_Ean, value) == false)
                {
                    _Ean = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ean)));
                }
            }
        }

        StanKompletacjiPozycji _Stan;
        public StanKompletacjiPozycji Stan
        {
            get { return _Stan; }
            set
            {
                // The enum compares by its underlying value; a number that is not a defined member
                // is still stored and announced like any other value.
                if (_Stan != value)
                {
                    _Stan = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Stan)));
                }
            }
        }

        int _IdPrzypisanegoUzytkownika;
        public int IdPrzypisanegoUzytkownika
        {
            get { return _IdPrzypisanegoUzytkownika; }
            set
            {
                if (_IdPrzypisanegoUzytkownika != value)
                {
                    _IdPrzypisanegoUzytkownika = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdPrzypisanegoUzytkownika)));
                }
            }
        }

        string _Uwagi;
        public string Uwagi
        {
            get { return _Uwagi; }
            set
            {
                if (String.Equals(_Uwagi, value) == false)
                {
                    _Uwagi = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Uwagi)));
                }
            }
        }

        decimal _IloscBrakujaca;
        public decimal IloscBrakujaca
        {
            get { return _IloscBrakujaca; }
            set
            {
                if (_IloscBrakujaca != value)
                {
                    _IloscBrakujaca = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(IloscBrakujaca)));
                }
            }
        }

        /// <summary>
        /// The event's backing field is excluded from serialization, so subscribers are not written
        /// out, and after deserialization the event starts with no handlers until someone
        /// subscribes again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a null invocation.
            var handler = PropertyChanged;
            if (handler != null) { handler(this, eventArgs); }
        }
    }
}
