/*
 * Aggregates warehouse-document positions that share one product id into a single row. The
 * constructor seeds every field from a first position, and Dodaj folds in further positions after
 * checking that product id and base unit match, summing the quantity and recomputing total weight
 * from the seed's unit weight. Descriptive fields such as name, zone and location stay as taken
 * from the seed. Each setter returns early on an equal value (ordinal for strings, decimal
 * equality for numbers) and otherwise raises PropertyChanged through a lock-free subscribed
 * delegate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.WYDANIA.DOKUMENTY
{
    /// <summary>
    /// Pozycja dokumentu powstała z zagregowania pozycji dokumentu o tym samym identyfikatorze towaru
    /// </summary>
    public class ZgrupowanaPozycjaDokumentuMagazynowego : INotifyPropertyChanged
    {
        private string _idTowaruZrodla;
        private string _nazwaTowaru;
        private string _symbolTowaru;
        private string _opis;
        private decimal _iloscPodstawowa;
        private string _jednostkaMiaryPodstawowa;
        /// <summary>
        /// Taken from the seed position only; positions added later with a different unit weight do
        /// not change it.
        /// </summary>
        private decimal _wagaJednostkowa;
        /// <summary>
        /// Kept equal to IloscPodstawowa times WagaJednostkowa by the constructor and Dodaj;
        /// assigning IloscPodstawowa or WagaJednostkowa through their setters does not recompute
        /// it.
        /// </summary>
        private decimal _wagaWszystkich;
        private string _strefa;
        /// <summary>
        /// Filled from the seed position's single Lokalizacja; later positions' locations are not
        /// added.
        /// </summary>
        private string _lokalizacje;
        /// <summary>
        /// Source positions in the order they were added, reachable only inside this class.
        /// </summary>
        private List<PozycjaDokumentuMagazynowego> _pozycje;
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Leaves every field at its default, so IdTowaruZrodla and JednostkaMiaryPodstawowa are
        /// null and Dodaj accepts only positions whose id and unit are also null; WagaWszystkich
        /// stays 0 because WagaJednostkowa is 0.
        /// </summary>
        public ZgrupowanaPozycjaDokumentuMagazynowego()
        {
            this.Pozycje = new List<PozycjaDokumentuMagazynowego>();
        }

        public ZgrupowanaPozycjaDokumentuMagazynowego(PozycjaDokumentuMagazynowego pozycja)
        {
            if (pozycja == null)
            {
                throw new ArgumentNullException("pozycja");
            }

            this.Pozycje = new List<PozycjaDokumentuMagazynowego>();
            this.IdTowaruZrodla = pozycja.IdTowaruZrodla;
            this.NazwaTowaru = pozycja.NazwaTowaru;
            this.SymbolTowaru = pozycja.SymbolTowaru;
            this.Opis = pozycja.Opis;
            this.IloscPodstawowa = pozycja.IloscPodstawowa;
            this.JednostkaMiaryPodstawowa = pozycja.JednostkaMiaryPodstawowa;
            this.WagaJednostkowa = pozycja.WagaJednostkowa;
            // Derived rather than copied, so the total starts from the seed's own quantity and
            // unit weight: 3 units at 2.5 each gives 7.5.
            this.WagaWszystkich = pozycja.IloscPodstawowa * pozycja.WagaJednostkowa;
            this.Strefa = pozycja.Strefa;
            this.Lokalizacje = pozycja.Lokalizacja;
            this.Pozycje.Add(pozycja);
        }

        public string IdTowaruZrodla
        {
            get { return this._idTowaruZrodla; }
            set
            {
                // Ordinal comparison: "ab" and "AB" differ and raise the event, while null
                // replaced by null raises nothing.
                if (string.Equals(this._idTowaruZrodla, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._idTowaruZrodla = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdTowaruZrodla)));
            }
        }

        public string NazwaTowaru
        {
            get { return this._nazwaTowaru; }
            set
            {
                if (string.Equals(this._nazwaTowaru, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._nazwaTowaru = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaTowaru)));
            }
        }

        public string SymbolTowaru
        {
            get { return this._symbolTowaru; }
            set
            {
                if (string.Equals(this._symbolTowaru, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._symbolTowaru = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(SymbolTowaru)));
            }
        }

        public string Opis
        {
            get { return this._opis; }
            set
            {
                if (string.Equals(this._opis, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._opis = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Opis)));
            }
        }

        public decimal IloscPodstawowa
        {
            get { return this._iloscPodstawowa; }
            set
            {
                // Decimal equality ignores scale, so changing 2.0 to 2.00 raises no event.
                if (decimal.Equals(this._iloscPodstawowa, value))
                {
                    return;
                }
                this._iloscPodstawowa = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IloscPodstawowa)));
            }
        }

        public string JednostkaMiaryPodstawowa
        {
            get { return this._jednostkaMiaryPodstawowa; }
            set
            {
                if (string.Equals(this._jednostkaMiaryPodstawowa, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._jednostkaMiaryPodstawowa = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(JednostkaMiaryPodstawowa)));
            }
        }

        public decimal WagaJednostkowa
        {
            get { return this._wagaJednostkowa; }
            set
            {
                if (decimal.Equals(this._wagaJednostkowa, value))
                {
                    return;
                }
                this._wagaJednostkowa = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WagaJednostkowa)));
            }
        }

        public decimal WagaWszystkich
        {
            get { return this._wagaWszystkich; }
            set
            {
                if (decimal.Equals(this._wagaWszystkich, value))
                {
                    return;
                }
                this._wagaWszystkich = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WagaWszystkich)));
            }
        }

        public string Strefa
        {
            get { return this._strefa; }
            set
            {
                if (string.Equals(this._strefa, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._strefa = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Strefa)));
            }
        }

        public string Lokalizacje
        {
            get { return this._lokalizacje; }
            set
            {
                if (string.Equals(this._lokalizacje, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._lokalizacje = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Lokalizacje)));
            }
        }

        private List<PozycjaDokumentuMagazynowego> Pozycje
        {
            get { return this._pozycje; }
            set
            {
                // Reference comparison; adding to the existing list raises no notification.
                if (object.Equals(this._pozycje, value))
                {
                    return;
                }
                this._pozycje = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Pozycje)));
            }
        }

        public void Dodaj(PozycjaDokumentuMagazynowego pozycja)
        {
            if (pozycja == null)
            {
                throw new ArgumentNullException("pozycja");
            }

            // Both checks use ordinal, case-sensitive string equality and run before any change,
            // so a rejected position leaves the group untouched.
            if (pozycja.IdTowaruZrodla != this.IdTowaruZrodla)
            {
                throw new Exception("Nieprawidłowy identyfikator towaru (" + pozycja.IdTowaruZrodla + "). inny niż w pozycji zgrupowanej (" + this.IdTowaruZrodla + ")");
            }

            if (pozycja.JednostkaMiaryPodstawowa != this.JednostkaMiaryPodstawowa)
            {
                throw new Exception("Nieprawidłowa jednostka podstawowa (" + pozycja.JednostkaMiaryPodstawowa + ") - inna niż w zgrupowanej pozycji (" + this.JednostkaMiaryPodstawowa + ")");
            }

            // Quantity is updated first because the weight is computed from the new total.
            // Example: a group of 3 at unit weight 2.5 plus a position of 4 gives IloscPodstawowa
            // 7 and WagaWszystkich 17.5, whatever unit weight the added position carries.
            this.IloscPodstawowa += pozycja.IloscPodstawowa;
            this.WagaWszystkich = this.IloscPodstawowa * this.WagaJednostkowa;
            // Appending to the private list raises no PropertyChanged; only IloscPodstawowa and
            // WagaWszystkich notify, in that order.
            this.Pozycje.Add(pozycja);
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler poprzedni;
                PropertyChangedEventHandler propertyChanged = this._propertyChanged;
                // Retry loop: the combined delegate is published only if the field still holds the
                // value read; a concurrent change makes CompareExchange return the newer delegate
                // and the loop runs again.
                do
                {
                    poprzedni = propertyChanged;
                    PropertyChangedEventHandler nowy = (PropertyChangedEventHandler)Delegate.Combine(poprzedni, value);
                    propertyChanged = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this._propertyChanged, nowy, poprzedni);
                }
                while (!ReferenceEquals(propertyChanged, poprzedni));
            }
            remove
            {
                PropertyChangedEventHandler poprzedni;
                PropertyChangedEventHandler propertyChanged = this._propertyChanged;
                // Same loop with Delegate.Remove; removing a handler that was never added leaves
                // the delegate as it was.
                do
                {
                    poprzedni = propertyChanged;
                    PropertyChangedEventHandler nowy = (PropertyChangedEventHandler)Delegate.Remove(poprzedni, value);
                    propertyChanged = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this._propertyChanged, nowy, poprzedni);
                }
                while (!ReferenceEquals(propertyChanged, poprzedni));
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the field once into a local means a concurrent unsubscribe cannot turn it
            // null between the check and the call.
            PropertyChangedEventHandler eventHandler = _propertyChanged;
            if (eventHandler != null)
            {
                eventHandler(this, eventArgs);
            }
        }
    }
}
