/*
 * Carries one document line prepared for picking: the item and warehouse ids, catalogue data, the
 * quantity in the base unit, and the default code to scan with its unit id, quantity and
 * conversion factor. Every property follows one pattern: compare the new value with the stored one
 * and, only if they differ, store it and raise PropertyChanged with that property's name, so
 * bindings refresh without redundant events. The class computes nothing from its values; any
 * relation between the quantities and the conversion factor is up to the code that fills it.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.WFMAG.MODEL.DOKUMENTY
{
    /// <summary>
    /// Pozycja dokumentu do kompletacji w WfMag.
    /// </summary>
    [Serializable]
    public class PozycjaDoKompletacjiWfMag : INotifyPropertyChanged
    {
        private int _idTowaru;

        private int _idMagazynu;

        private string _indeksKatalogowy;

        private string _nazwaTowaru;

        private string _opisTowaru;

        private decimal _iloscWJednostcePodstawowej;

        private string _jednostkaMiaryTowaru;

        private decimal _iloscWKodzie;
        private int _idJednostkiWKodzie;

        private decimal _przelicznikJednostkiWKodzie;

        private string _domyslnyKod;

        /// <summary>
        /// A new instance has ids and quantities at 0 and all strings null until they are assigned.
        /// </summary>
        public PozycjaDoKompletacjiWfMag()
        {
        }

        /// <summary>
        /// Id towaru.
        /// </summary>
        public int IdTowaru
        {
            get => _idTowaru;
            set
            {
                // Assigning the same id again returns early, so no event fires.
                if (_idTowaru == value)
                {
                    return;
                }

                _idTowaru = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdTowaru)));
            }
        }

        /// <summary>
        /// Id magazynu towaru.
        /// </summary>
        public int IdMagazynu
        {
            get => _idMagazynu;
            set
            {
                if (_idMagazynu == value)
                {
                    return;
                }

                _idMagazynu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdMagazynu)));
            }
        }

        /// <summary>
        /// Indeks katalogowy.
        /// </summary>
        public string IndeksKatalogowy
        {
            get => _indeksKatalogowy;
            set
            {
                // Ordinal comparison is case-sensitive, so changing "abc" to "ABC" raises an
                // event, while null to null does not; null to an empty string counts as a change.
                if (string.Equals(_indeksKatalogowy, value, StringComparison.Ordinal))
                {
                    return;
                }

                _indeksKatalogowy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IndeksKatalogowy)));
            }
        }

        /// <summary>
        /// Nazwa towaru.
        /// </summary>
        public string NazwaTowaru
        {
            get => _nazwaTowaru;
            set
            {
                if (string.Equals(_nazwaTowaru, value, StringComparison.Ordinal))
                {
                    return;
                }

                _nazwaTowaru = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaTowaru)));
            }
        }

        /// <summary>
        /// Opis towaru.
        /// </summary>
        public string OpisTowaru
        {
            get => _opisTowaru;
            set
            {
                if (string.Equals(_opisTowaru, value, StringComparison.Ordinal))
                {
                    return;
                }

                _opisTowaru = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(OpisTowaru)));
            }
        }

        /// <summary>
        /// Ilosc w jednostce podstawowej towaru.
        /// </summary>
        public decimal IloscWJednostcePodstawowej
        {
            get => _iloscWJednostcePodstawowej;
            set
            {
                // decimal.Equals compares numeric value and ignores scale, so assigning 2.50m
                // while 2.5m is stored returns early and the stored value keeps its one-digit
                // scale.
                if (decimal.Equals(_iloscWJednostcePodstawowej, value))
                {
                    return;
                }

                _iloscWJednostcePodstawowej = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IloscWJednostcePodstawowej)));
            }
        }

        /// <summary>
        /// Jednostka miary towaru.
        /// </summary>
        public string JednostkaMiaryTowaru
        {
            get => _jednostkaMiaryTowaru;
            set
            {
                if (string.Equals(_jednostkaMiaryTowaru, value, StringComparison.Ordinal))
                {
                    return;
                }

                _jednostkaMiaryTowaru = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(JednostkaMiaryTowaru)));
            }
        }

        /// <summary>
        /// Ilosc w jednostce wybranej do zeskanowania.
        /// </summary>
        public decimal IloscWKodzie
        {
            get => _iloscWKodzie;
            set
            {
                // As with the base-unit quantity, a value equal in amount but with different
                // trailing zeros is not stored and raises no event.
                if (decimal.Equals(_iloscWKodzie, value))
                {
                    return;
                }

                _iloscWKodzie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IloscWKodzie)));
            }
        }

        /// <summary>
        /// Id jednostki domyślnego kodu do zeskanowania w czasie kompletacji.
        /// </summary>
        public int IdJednostkiWKodzie
        {
            get => _idJednostkiWKodzie;
            set
            {
                if (_idJednostkiWKodzie == value)
                {
                    return;
                }

                _idJednostkiWKodzie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdJednostkiWKodzie)));
            }
        }

        /// <summary>
        /// Przelicznik jednostki domyślnej kodu do zeskanowania w czasie kompletacji.
        /// </summary>
        public decimal PrzelicznikJednostkiWKodzie
        {
            get => _przelicznikJednostkiWKodzie;
            set
            {
                // Any value, including 0 or a negative one, is accepted; no range check is made
                // here.
                if (decimal.Equals(_przelicznikJednostkiWKodzie, value))
                {
                    return;
                }

                _przelicznikJednostkiWKodzie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PrzelicznikJednostkiWKodzie)));
            }
        }

        /// <summary>
        /// Domyslny kod do zeskanowania w czasie kompletacji.
        /// </summary>
        public string DomyslnyKod
        {
            get => _domyslnyKod;
            set
            {
                // Any string, including null or empty, is accepted as the code; only an ordinal
                // difference from the stored one triggers the update.
                if (string.Equals(_domyslnyKod, value, StringComparison.Ordinal))
                {
                    return;
                }

                _domyslnyKod = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyKod)));
            }
        }

        #region "INotifyPropertyChanged"

        /// <summary>
        /// The event's backing field is excluded from serialization, so subscribers such as views
        /// are not written out; after deserialization the event is null, which the ?. call
        /// tolerates.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Handlers run synchronously on the caller's thread after the new value is stored, so
            // they read the updated property.
            PropertyChanged?.Invoke(this, eventArgs);
        }


        #endregion
    }
}
