using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using System;
using System.ComponentModel;

namespace DorvaTor.Model.SLOWNIKI
{
    /// <summary>
    /// Obiekt reprezentujący stawkę podatku.
    /// </summary>
    [Serializable]
    public class StawkaPodatku : IAudytowalny, ICloneable, INotifyPropertyChanged
    {
        #region Pola składowe

        /// <summary>
        /// Identyfikator stawki podatku.
        /// </summary>
        private int IDInternal;

        /// <summary>
        /// Dane audytowe stawki podatku.
        /// </summary>
        private DaneAudytowe AudytInternal;

        /// <summary>
        /// Nazwa stawki podatku.
        /// </summary>
        private string NazwaInternal;

        /// <summary>
        /// Procentowa stawka podatku.
        /// </summary>
        private decimal StawkaInternal;

        /// <summary>
        /// Opis stawki podatku.
        /// </summary>
        private string OpisInternal;

        #endregion

        #region Konstruktory

        /// <summary>
        /// Konstruktor obiektu reprezentujący stawkę podatku.
        /// </summary>
        public StawkaPodatku()
        {
            // Every new rate starts with audit data, so Audyt is not null unless a caller later
            // sets it to null.
            Audyt = new DaneAudytowe(1);
        }

        #endregion

        #region Właściwości

        /// <summary>
        /// Identyfikator stawki podatku.
        /// </summary>
        public int ID { get => IDInternal;
            set
            {
                // Each setter returns early on an equal value, so PropertyChanged fires only on a
                // real change.
                if (IDInternal == value) return;
                IDInternal = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ID)));
            }
        }

        /// <summary>
        /// Dane audytowe stawki podatku.
        /// </summary>
        public DaneAudytowe Audyt { get => AudytInternal;
            set
            {
                // The static Equals accepts null on either side, so setting null twice raises the
                // event once.
                if (Equals(AudytInternal, value)) return;
                AudytInternal = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Audyt)));
            }
        }

        /// <summary>
        /// Nazwa stawki podatku.
        /// </summary>
        public string Nazwa { get => NazwaInternal;
            set
            {
                // Ordinal comparison treats "Abc" and "abc" as different, so changing only the
                // letter case raises the event.
                if (string.Equals(NazwaInternal, value, StringComparison.Ordinal)) return;
                NazwaInternal = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }

        /// <summary>
        /// Procentowa stawki podatku.
        /// </summary>
        public decimal Stawka { get => StawkaInternal;
            set
            {
                // decimal equality ignores scale, so setting 23.0 after 23 raises no event.
                if (decimal.Equals(StawkaInternal, value)) return;
                StawkaInternal = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Stawka)));
            }
        }

        /// <summary>
        /// Opis slownikowy stawki podatku
        /// </summary>
        public string Opis { get => OpisInternal;
            set
            {
                if (string.Equals(OpisInternal, value, StringComparison.Ordinal)) return;
                OpisInternal = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Opis)));
            }
        }

        #endregion

        #region Metody

        /// <summary>
        /// Klonuje obiekt reprezentujący stawkę podatku.
        /// </summary>
        /// <returns>Sklonowany obiekt stawki podatku.</returns>
        public object Clone()
        {
            // The event field is marked NonSerialized, so a clone made by serialization is
            // expected to start with no PropertyChanged subscribers.
            return Model.COMON.Serializacja.KlonujSerializujac(this);
        }

        #endregion

        #region Event'y

        /// <summary>
        /// Event wywoływany kiedy zmienni się wartość jednego z pól składowych.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Funkcja wywoływana za każdym razem kiedy zmieni się wartość pola na które utworzony jest subskrypcja.
        /// </summary>
        /// <param name="eventArgs">Nazwa pola które zostało zmienione.</param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the handler to a local keeps the call valid if the last subscriber detaches
            // between the null check and the call.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        #endregion
    }
}
