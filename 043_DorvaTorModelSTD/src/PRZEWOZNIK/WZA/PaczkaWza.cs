/*
 * PaczkaWzaZwracana holds a parcel's number, type, weight, dimensions, description and value as
 * plain properties that raise no events. PaczkaWza adds the database, list and history
 * identifiers, and their setters raise PropertyChanged only on a real change.
 * ListWza.ZapiszIdPodpaczek fills IdHistorii by position, and ListWza writes it as ID_LIST_PACZKA
 * and uses it as the history sub-parcel ID.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA
{
    [Serializable]
    public class PaczkaWza : PaczkaWzaZwracana, INotifyPropertyChanged
    {
        private long id;
        private int idListu;
        private long idHistorii;

        public long Id
        {
            get
            {
                return id;
            }
            set
            {
                if (id == value)
                    return;

                id = value;
                ZglosZmiane(ArgumentyZmian.Id);
            }
        }
        public int IdListu
        {
            get
            {
                return idListu;
            }
            set
            {
                if (idListu == value)
                    return;

                idListu = value;
                ZglosZmiane(ArgumentyZmian.IdListu);
            }
        }

        public long IdHistorii
        {
            get
            {
                return idHistorii;
            }
            set
            {
                if (idHistorii == value)
                    return;

                idHistorii = value;
                ZglosZmiane(ArgumentyZmian.IdHistorii);
            }
        }

        #region PropertyChanged
        /// <summary>
        /// The event's backing field is excluded from serialization, so subscribed handlers are not
        /// serialized along with the parcel.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void ZglosZmiane(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first keeps a handler that unsubscribes after the
            // null check from causing a null call.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
        #endregion

    }

    [Serializable]
    public class PaczkaWzaZwracana 
    {
        /// <summary>
        /// A non-null Wartosc and an empty Opis by default let ListWza read p.Wartosc.Wartosc and
        /// the description without null checks.
        /// </summary>
        public PaczkaWzaZwracana()
        {
            Wartosc = new KwotaWza();
            Opis = String.Empty;
        }

        public string NumerPaczki
        {
            get;set;
        }

        public TypPaczkiWza Typ
        {
            get;set;
        }

        public decimal Waga
        {
            get;set;
        }

        public int Dlugosc
        {
            get;set;
        }

        public int Szerokosc
        {
            get;set;
        }

        public int Wysokosc
        {
            get;set;
        }

        public string Opis
        {
            get;set;
        }
        public KwotaWza Wartosc
        {
            get;set;
        }
    }
}
