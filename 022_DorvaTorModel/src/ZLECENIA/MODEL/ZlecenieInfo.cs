/*
 * Holds a reduced set of order fields with its own INotifyPropertyChanged implementation.
 * NumerPelny is computed on each read from Rodzaj, NumerKolejny and DataWprowadzenia, so the
 * setters of those three raise a NumerPelny notification before their own. Konwertuj fills an
 * instance from a DataRow and the dictionary list, taking the year from the DATA_UTWORZENIA
 * column.
 */
using DorvaTor.ModelSTD.SLOWNIKI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DorvaTor.Model.ZLECENIA.MODEL
{
    [Serializable]
    public class ZlecenieInfo : System.ComponentModel.INotifyPropertyChanged
    {
        int id;
        WartoscSlownika priorytet;
        WartoscSlownika rodzaj;
        DateTime dataWprowadzenia;
        int numerKolejny;

        DateTime dataRealizacji;

        int idZrodla;

        /// <summary>
        /// Rodzaj and Priorytet stay null until set, so a new instance's NumerPelny has an empty
        /// name part and the year "0001" from the default DateTime.
        /// </summary>
        public ZlecenieInfo()
        {

        }

        public int Id
        {
            get => id; set
            {
                if (id == value)
                    return;

                id = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Id)));
            }
        }

        public WartoscSlownika Priorytet
        {
            get => priorytet; set
            {
                if (object.Equals(priorytet, value))
                    return;

                priorytet = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Priorytet)));
            }
        }

        public WartoscSlownika Rodzaj
        {
            get => rodzaj; set
            {
                if (object.Equals(rodzaj, value))
                    return;

                rodzaj = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(NumerPelny)));
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Rodzaj)));
            }
        }

        public DateTime DataWprowadzenia
        {
            get => dataWprowadzenia; set
            {
                if (DateTime.Equals(dataWprowadzenia, value))
                    return;

                dataWprowadzenia = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(NumerPelny)));
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(DataWprowadzenia)));
            }
        }

        public int NumerKolejny
        {
            get => numerKolejny; set
            {
                if (numerKolejny == value)
                    return;

                numerKolejny = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(NumerPelny)));
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(NumerKolejny)));
            }
        }

        public string NumerPelny
        {
            get
            {
                // The explicit cast requires Rodzaj to be a WartoscSlownikaNazwa or null. For
                // Nazwa "ZL" and NumerKolejny 7 the text is "ZL 7/" plus the four-digit year of
                // DataWprowadzenia.
                return string.Format("{0} {1}/{2}", ((WartoscSlownikaNazwa)Rodzaj)?.Nazwa, NumerKolejny, DataWprowadzenia.ToString("yyyy"));
            }

        }

        public DateTime DataRealizacji
        {
            get => dataRealizacji; set
            {
                if (DateTime.Equals(dataRealizacji, value))
                    return;

                dataRealizacji = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(DataRealizacji)));
            }
        }

        public int IdZrodla
        {
            get => idZrodla; set
            {
                if (idZrodla == value)
                    return;

                idZrodla = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(IdZrodla)));
            }
        }

        public static ZlecenieInfo Konwertuj(DataRow dr, List<WartoscSlownika> wartosci)
        {
            // The setters run inside the initializer, but no handler can be attached yet, so no
            // events fire during conversion; DBNull in any column read by Convert.ToInt32 or
            // ToDateTime throws InvalidCastException.
            var z = new ZlecenieInfo()
            {
                Id = Convert.ToInt32(dr["ID"]),
                IdZrodla = Convert.ToInt32(dr["ID_ZRODLA"]),

                DataWprowadzenia = Convert.ToDateTime(dr["DATA_UTWORZENIA"])
            };

            var idPriorytetu = Convert.ToInt32(dr["ID_PRIORYTETU"]);
            // An unmatched ID leaves the property null, and duplicate IDs resolve to the first
            // entry.
            z.Priorytet = wartosci.FirstOrDefault(x => x.ID == idPriorytetu);

            var idRodzaju = Convert.ToInt32(dr["ID_RODZAJU"]);
            z.Rodzaj = wartosci.FirstOrDefault(x => x.ID == idRodzaju);

            z.NumerKolejny = Convert.ToInt32(dr["NR_KOLEJNY"]);

            z.DataRealizacji = Convert.ToDateTime(dr["DATA_REALIZACJI"]);

            return z;
        }

        /// <summary>
        /// The handler field is excluded from serialization, so a deserialized copy starts with no
        /// subscribers.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means a subscriber removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
    }
}
