/*
 * Keeps the data of one package as a serializable object that reports its own changes: long
 * identifiers, integer counts and limits, decimal measures, strings, two flags, a package type and
 * a list of AdrDsv entries. Each property setter compares the incoming value with its backing
 * field and, only when they differ, stores it and passes the matching EdiProperties argument to
 * OnPropertyChanged. That method invokes the delegate held in _PropertyChanged, which the
 * PropertyChanged accessors update with compare-and-swap loops. The delegate field is left out of
 * serialization, so a deserialized copy starts with no listeners.
 */
using System;
using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.DSV
{
    [Serializable()]
    public class PaczkaDsv : System.ComponentModel.INotifyPropertyChanged
    {
        #region Field Members

        private long _Id;
        private long _IdListu;
        private long _IdHistorii;
        private int _NumerKontenera;
        private bool _CzyNiebezpieczna;
        /// <summary>
        /// Starts as an empty list from the constructor and is replaced only through the
        /// TowarNiebezpieczny setter; adding or removing items in the list raises no change
        /// notification from this class.
        /// </summary>
        private List<AdrDsv> _TowarNiebezpieczny;
        private String _Opis;
        private decimal _Dlugosc;
        private decimal _Szerokosc;
        private decimal _Wysokosc;
        private decimal _ObjetoscCalkowita;
        private decimal _WagaNetto;
        private decimal _WagaCalkowita;
        private TypPaczkiDsvEnum _TypPaczki;
        private decimal _MetryLadowne;
        private int _MiejscPaletowych;
        private int _Liczba;
        private String _Oznaczenie;
        private int _TemperaturaMax;
        private int _TemperaturaMin;
        private bool _Pietrowanie;

        /// <summary>
        /// Holds every attached PropertyChanged handler as one combined delegate, with null meaning
        /// nobody listens. Because it is NonSerialized, handlers are not written with the object,
        /// and the field is null after deserialization until listeners subscribe again.
        /// </summary>
        [NonSerialized()]
        private System.ComponentModel.PropertyChangedEventHandler _PropertyChanged;

        #endregion //Field Members

        public PaczkaDsv()
        {
            // Assigned before anything can subscribe, so the setter notifies no one; what matters
            // is that TowarNiebezpieczny is not null on a freshly constructed object.
            this.TowarNiebezpieczny = new List<AdrDsv>();

            // Without this the field would hold the enum's default value; BAG is the package type
            // a new object reports until the caller sets another.
            this.TypPaczki = TypPaczkiDsvEnum.BAG;
        }

        public long Id
        {
            set
            {
                // Every setter in this class uses the same guard: an equal value returns without
                // touching the field, so assigning the current value again raises no
                // PropertyChanged and listeners see one event per real change.
                if (this._Id != value)
                {
                    this._Id = value;
                    this.OnPropertyChanged(EdiProperties.Id);
                }
            }
            get { return _Id; }
        }

        public long IdListu
        {
            set
            {
                if (this._IdListu != value)
                {
                    this._IdListu = value;
                    this.OnPropertyChanged(EdiProperties.IdListu);
                }
            }
            get { return _IdListu; }
        }

        public long IdHistorii
        {
            set
            {
                if (this._IdHistorii != value)
                {
                    this._IdHistorii = value;
                    this.OnPropertyChanged(EdiProperties.IdHistorii);
                }
            }
            get { return _IdHistorii; }
        }

        public int NumerKontenera
        {
            set
            {
                if (this._NumerKontenera != value)
                {
                    this._NumerKontenera = value;
                    this.OnPropertyChanged(EdiProperties.NumerKontenera);
                }
            }
            get { return _NumerKontenera; }
        }

        public bool CzyNiebezpieczna
        {
            set
            {
                if (this._CzyNiebezpieczna != value)
                {
                    this._CzyNiebezpieczna = value;
                    this.OnPropertyChanged(EdiProperties.CzyNiebezpieczna);
                }
            }
            get { return _CzyNiebezpieczna; }
        }

        public List<AdrDsv> TowarNiebezpieczny
        {
            set
            {
                // Object.Equals on a List compares references, so a different list with the same
                // items still counts as a change, while the same instance does not; two nulls
                // compare equal.
                if (!Equals(this._TowarNiebezpieczny, value))
                {
                    this._TowarNiebezpieczny = value;
                    this.OnPropertyChanged(EdiProperties.TowarNiebezpieczny);
                }
            }
            get { return _TowarNiebezpieczny; }
        }

        public String Opis
        {
            set
            {
                // Static String.Equals is null-safe and ordinal: null to null is no change, but
                // null to an empty string, or "a" to "A", is one and raises the event.
                if (String.Equals(this._Opis, value) == false)
                {
                    this._Opis = value;
                    this.OnPropertyChanged(EdiProperties.Opis);
                }
            }
            get { return _Opis; }
        }

        public decimal Dlugosc
        {
            set
            {
                // Decimal equality compares numeric value, not scale: with 1.0m stored, assigning
                // 1.00m counts as equal, so the field keeps 1.0m and no event is raised.
                if (decimal.Equals(this._Dlugosc, value) == false)
                {
                    this._Dlugosc = value;
                    this.OnPropertyChanged(EdiProperties.Dlugosc);
                }
            }
            get { return _Dlugosc; }
        }

        public decimal Szerokosc
        {
            set
            {
                if (decimal.Equals(this._Szerokosc, value) == false)
                {
                    this._Szerokosc = value;
                    this.OnPropertyChanged(EdiProperties.Szerokosc);
                }
            }
            get { return _Szerokosc; }
        }

        public decimal Wysokosc
        {
            set
            {
                if (decimal.Equals(this._Wysokosc, value) == false)
                {
                    this._Wysokosc = value;
                    this.OnPropertyChanged(EdiProperties.Wysokosc);
                }
            }
            get { return _Wysokosc; }
        }

        public decimal ObjetoscCalkowita
        {
            set
            {
                if (decimal.Equals(this._ObjetoscCalkowita, value) == false)
                {
                    this._ObjetoscCalkowita = value;
                    this.OnPropertyChanged(EdiProperties.ObjetoscCalkowita);
                }
            }
            get { return _ObjetoscCalkowita; }
        }

        public decimal WagaNetto
        {
            set
            {
                if (decimal.Equals(this._WagaNetto, value) == false)
                {
                    this._WagaNetto = value;
                    this.OnPropertyChanged(EdiProperties.WagaNetto);
                }
            }
            get { return _WagaNetto; }
        }

        public decimal WagaCalkowita
        {
            set
            {
                if (decimal.Equals(this._WagaCalkowita, value) == false)
                {
                    this._WagaCalkowita = value;
                    this.OnPropertyChanged(EdiProperties.WagaCalkowita);
                }
            }
            get { return _WagaCalkowita; }
        }

        public TypPaczkiDsvEnum TypPaczki
        {
            set
            {
                if (this._TypPaczki != value)
                {
                    this._TypPaczki = value;
                    this.OnPropertyChanged(EdiProperties.TypPaczki);
                }
            }
            get { return _TypPaczki; }
        }

        public decimal MetryLadowne
        {
            set
            {
                if (decimal.Equals(this._MetryLadowne, value) == false)
                {
                    this._MetryLadowne = value;
                    this.OnPropertyChanged(EdiProperties.MetryLadowne);
                }
            }
            get { return _MetryLadowne; }
        }

        public int MiejscPaletowych
        {
            set
            {
                if (this._MiejscPaletowych != value)
                {
                    this._MiejscPaletowych = value;
                    this.OnPropertyChanged(EdiProperties.MiejscPaletowych);
                }
            }
            get { return _MiejscPaletowych; }
        }

        public int Liczba
        {
            set
            {
                if (this._Liczba != value)
                {
                    this._Liczba = value;
                    this.OnPropertyChanged(EdiProperties.Liczba);
                }
            }
            get { return _Liczba; }
        }

        public String Oznaczenie
        {
            set
            {
                if (String.Equals(this._Oznaczenie, value) == false)
                {
                    this._Oznaczenie = value;
                    this.OnPropertyChanged(EdiProperties.Oznaczenie);
                }
            }
            get { return _Oznaczenie; }
        }

        public int TemperaturaMax
        {
            set
            {
                if (this._TemperaturaMax != value)
                {
                    this._TemperaturaMax = value;
                    this.OnPropertyChanged(EdiProperties.TemperaturaMax);
                }
            }
            get { return _TemperaturaMax; }
        }

        public int TemperaturaMin
        {
            set
            {
                if (this._TemperaturaMin != value)
                {
                    this._TemperaturaMin = value;
                    this.OnPropertyChanged(EdiProperties.TemperaturaMin);
                }
            }
            get { return _TemperaturaMin; }
        }

        public bool Pietrowanie
        {
            set
            {
                if (this._Pietrowanie != value)
                {
                    this._Pietrowanie = value;
                    this.OnPropertyChanged(EdiProperties.Pietrowanie);
                }
            }
            get { return _Pietrowanie; }
        }

        /// <summary>
        /// Custom accessors replace the default event storage so that handlers can be added and
        /// removed from several threads without a lock, each attempt retrying until its update
        /// lands on the value it read.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler originalHandler = this._PropertyChanged;
                System.ComponentModel.PropertyChangedEventHandler previousHandler;
                do
                {
                    previousHandler = originalHandler;
                    // Delegate.Combine returns a new delegate and leaves the old one unchanged,
                    // which is why the result can be swapped in as a whole; combining with a null
                    // previous value yields just the new handler.
                    System.ComponentModel.PropertyChangedEventHandler handler =
                        (System.ComponentModel.PropertyChangedEventHandler) System.Delegate.Combine(previousHandler, value);
                    // CompareExchange stores the new delegate only if _PropertyChanged still
                    // equals previousHandler, and returns what it found; if another thread changed
                    // the field meanwhile, the returned value differs, the loop repeats with it,
                    // and the other thread's handler is kept.
                    originalHandler = System.Threading.Interlocked.CompareExchange(ref this._PropertyChanged, handler, previousHandler);
                }
                while (originalHandler != previousHandler);
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler originalHandler = this._PropertyChanged;
                System.ComponentModel.PropertyChangedEventHandler previousHandler;
                do
                {
                    previousHandler = originalHandler;
                    // Delegate.Remove drops the last occurrence of the given handler from the
                    // invocation list; an absent handler leaves the list as it was, and removing
                    // the only handler yields null.
                    System.ComponentModel.PropertyChangedEventHandler handler =
                        (System.ComponentModel.PropertyChangedEventHandler) System.Delegate.Remove(previousHandler, value);
                    originalHandler = System.Threading.Interlocked.CompareExchange(ref this._PropertyChanged, handler, previousHandler);
                }
                while (originalHandler != previousHandler);
            }
        }

        /// <summary>
        /// Called by every setter after the field is updated, so handlers read the new value from
        /// the sender; they run synchronously on the setter's thread.
        /// </summary>
        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // Copying the field to a local first means a handler removed on another thread between
            // the null check and the call cannot turn the invocation into a null dereference.
            System.ComponentModel.PropertyChangedEventHandler handler = this._PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
