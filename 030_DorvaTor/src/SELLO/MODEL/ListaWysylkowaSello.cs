/*
 * Holds one record (an id, a symbol, creation and send dates, a deliverer id and name, and a
 * parcel count) plus a selection flag, and raises PropertyChanged only on actual changes. Every
 * setter compares the incoming value with its backing field and returns early on a match.
 * Otherwise it stores the value and passes the matching Names member to OnPropertyChanged.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.SELLO.MODEL
{
    public class ListaWysylkowaSello : INotifyPropertyChanged
    {
        private bool czyWybrany;
        private int iD;
        private string symbol;
        private DateTime dataUtworzenia;
        private DateTime dataWysylki;
        private int idDostawcy;
        private string nazwaDostawcy;
        private int iloscPaczek;

        /// <summary>
        /// Assigns through the setters, so any differing value would notify, but no handler can be
        /// attached while the constructor runs.
        /// </summary>
        public ListaWysylkowaSello(
            int id,
            string symbol,
            DateTime creationDate,
            DateTime sendDate,
            int delivererId,
            string delivererName,
            int parcelCount)
        {
            // The field already defaults to false, so this setter returns early and raises
            // nothing; the line only makes the initial state explicit.
            CzyWybrany = false;
            ID = id;
            Symbol = symbol;
            DataUtworzenia = creationDate;
            DataWysylki = sendDate;
            IdDostawcy = delivererId;
            NazwaDostawcy = delivererName;
            IloscPaczek = parcelCount;
        }

        /// <summary>
        /// Keeps the event's backing delegate, and with it every subscriber, out of the object's
        /// serialized field data.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public bool CzyWybrany
        {
            get => czyWybrany;
            set
            {
                if (czyWybrany == value)
                    return;
                czyWybrany = value;
                this.OnPropertyChanged(Names.CzyWybrany);
            }
        }

        public int ID
        {
            get => iD;
            set
            {
                if (iD == value)
                    return;
                iD = value;
                this.OnPropertyChanged(Names.ID);
            }
        }

        public string Symbol
        {
            get => symbol;
            set
            {
                // string.Equals is ordinal and null-safe: null to null is skipped, but null to an
                // empty string counts as a change and notifies.
                if (string.Equals(symbol, value))
                    return;
                symbol = value;
                this.OnPropertyChanged(Names.Symbol);
            }
        }

        public DateTime DataUtworzenia
        {
            get => dataUtworzenia;
            set
            {
                // The static Equals boxes both DateTime values and compares ticks only. A value
                // with the same ticks but a different Kind, such as Local versus Unspecified, is
                // treated as unchanged and raises nothing.
                if (Equals(dataUtworzenia, value))
                    return;
                dataUtworzenia = value;
                this.OnPropertyChanged(Names.DataUtworzenia);
            }
        }

        public DateTime DataWysylki
        {
            get => dataWysylki;
            set
            {
                if (Equals(dataWysylki, value))
                    return;
                dataWysylki = value;
                this.OnPropertyChanged(Names.DataWysylki);
            }
        }

        public int IdDostawcy
        {
            get => idDostawcy;
            set
            {
                if (idDostawcy == value)
                    return;
                idDostawcy = value;
                this.OnPropertyChanged(Names.IdDostawcy);
            }
        }

        public string NazwaDostawcy
        {
            get => nazwaDostawcy;
            set
            {
                if (string.Equals(nazwaDostawcy, value))
                    return;
                nazwaDostawcy = value;
                this.OnPropertyChanged(Names.NazwaDostawcy);
            }
        }

        public int IloscPaczek
        {
            get => iloscPaczek;
            set
            {
                if (iloscPaczek == value)
                    return;
                iloscPaczek = value;
                this.OnPropertyChanged(Names.IloscPaczek);
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) =>
            PropertyChanged?.Invoke(this, eventArgs);
    }
}
