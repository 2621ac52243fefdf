/*
 * Holds one parcel line of a DHL24 shipment as a bindable object: identifiers, parcel type,
 * weight, dimensions, count and a number. Each property raises PropertyChanged only when the
 * stored value really changes. Konwertuj builds an instance from a DataRow and fills every
 * property except IdHistorii and ZwrotPalet, which keep their defaults. All setters go through
 * OnPropertyChanged. It reads the handler field that the custom add and remove accessors update
 * with a lock-free compare-and-swap loop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;


namespace DorvaTor.ModelSTD.PRZEWOZNIK.DHL
{
    [Serializable]
    public class PodpaczkaDhl24 : INotifyPropertyChanged
    {
        private int id;
        private int idListu;
        private TypPaczkiDhl24 typ;
        private bool czyNiestandard;
        private int waga;
        private int wysokosc;
        private int szerokosc;
        private int dlugosc;
        private int liczba;
        private string numer;

        private long idHistorii;
        private bool zwrotPalet;

        public int Id
        {
            get => id;
            set
            {
                // Each setter returns early when the new value equals the stored one, so assigning
                // 5 twice raises a single event.
                if (id == value) return;
                id = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }
        /// <summary>
        /// wpisac id z tabeli przesyłki
        /// </summary>
        public int IdListu
        {
            get => idListu;
            set
            {
                if (idListu == value) return;
                idListu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdListu)));
            }
        }

        public TypPaczkiDhl24 Typ
        {
            get => typ;
            set
            {
                if (typ == value) return;
                typ = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Typ)));
            }
        }


        public bool CzyNiestandard
        {
            get => czyNiestandard;
            set
            {
                if (czyNiestandard == value) return;
                czyNiestandard = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyNiestandard)));
            }
        }

        public int Waga
        {
            get => waga;
            set
            {
                if (waga == value) return;
                waga = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Waga)));
            }
        }

        public int Wysokosc
        {
            get => wysokosc;
            set
            {
                if (wysokosc == value) return;
                wysokosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wysokosc)));
            }
        }

        public int Szerokosc
        {
            get => szerokosc;
            set
            {
                if (szerokosc == value) return;
                szerokosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Szerokosc)));
            }
        }

        public int Dlugosc
        {
            get => dlugosc;
            set
            {
                if (dlugosc == value) return;
                dlugosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Dlugosc)));
            }
        }

        public int Liczba
        {
            get => liczba;
            set
            {
                if (liczba == value) return;
                liczba = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Liczba)));
            }
        }

        public string Numer
        {
            get => numer;
            set
            {
                // The comparison is ordinal, so changing "ab" to "AB" counts as a change and
                // raises the event, while setting null over null does not.
                if (string.Equals(numer, value, StringComparison.Ordinal)) return;
                numer = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Numer)));
            }
        }

        public long IdHistorii
        {
            get => idHistorii;
            set
            {
                if (idHistorii == value) return;
                idHistorii = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdHistorii)));
            }
        }

        public bool ZwrotPalet
        {
            get => zwrotPalet;
            set
            {
                if (zwrotPalet == value) return;
                zwrotPalet = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZwrotPalet)));
            }
        }

        /// <summary>
        /// Maps a DataRow to a new instance column by column. Every numeric column must hold a
        /// value Convert.ToInt32 accepts, because DBNull or non-numeric text makes the call throw
        /// instead of giving zero.
        /// </summary>
        public static PodpaczkaDhl24 Konwertuj(DataRow dr)
        {
            // TYP is cast straight to the enum, so a number such as 99 becomes a TypPaczkiDhl24
            // value with no named member. NIESTANDARD is true only when its text is exactly "1";
            // "0", "true" and DBNull (empty text) all give false. NUMER_PP from DBNull becomes an
            // empty string, not null. Events raised inside this initializer reach nobody, since
            // the new object has no subscribers yet.
            return new PodpaczkaDhl24
            {
                Id = Convert.ToInt32(dr["ID"]),
                IdListu = Convert.ToInt32(dr["LIST_ID"]),
                Typ = (TypPaczkiDhl24)Convert.ToInt32(dr["TYP"]),
                CzyNiestandard = dr["NIESTANDARD"] .ToString() == "1",
                Waga = Convert.ToInt32(dr["WAGA"]),
                Wysokosc = Convert.ToInt32(dr["WYSOKOSC"]),
                Szerokosc = Convert.ToInt32(dr["SZEROKOSC"]),
                Dlugosc = Convert.ToInt32(dr["DLUGOSC"]),
                Liczba = Convert.ToInt32(dr["LICZBA_OPAKOWAN"]),
                Numer = dr["NUMER_PP"].ToString()
            };
        }




        /// <summary>
        /// The handler list is left out of serialization, so a deserialized copy starts with no
        /// subscribers and listeners must attach again.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler PropertyChangedEvent;
        /// <summary>
        /// The delegate is updated without a lock. The accessor reads the current list, builds a
        /// combined one, and swaps it in with CompareExchange only if the field still holds what
        /// was read. If another thread changed the field in the meantime, the loop retries with the
        /// newer value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                var handler = PropertyChangedEvent;
                PropertyChangedEventHandler newHandler, comparand;
                do
                {
                    comparand = handler;
                    newHandler = (PropertyChangedEventHandler)Delegate.Combine(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, newHandler, comparand);
                } while (handler != comparand);
            }
            // This accessor uses the same retry loop with Delegate.Remove; removing a handler that
            // was never added leaves the list unchanged.
            remove
            {
                var handler = PropertyChangedEvent;
                PropertyChangedEventHandler newHandler, comparand;
                do
                {
                    comparand = handler;
                    newHandler = (PropertyChangedEventHandler)Delegate.Remove(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, newHandler, comparand);
                } while (handler != comparand);
            }
        }
        /// <summary>
        /// The field is copied to a local before the null check, so a concurrent removal of the
        /// last handler cannot null it between the check and the call.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChangedEvent;
            handler?.Invoke(this, eventArgs);
        }
    }
}
