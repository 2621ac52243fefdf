/*
 * Holds the data of one synchronized transaction record as a serializable object that raises
 * PropertyChanged whenever a setter stores a different value, so bound views can refresh. Each
 * setter compares the new value with its backing field before it assigns and notifies, so
 * assigning the same value again raises no event. All notifications go through
 * NotifyPropertyChanged, which does nothing when there are no subscribers.
 */
using DorvaTor.Synch.S2Sgt.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.Synch.S2Sgt.MODEL
{
	[Serializable()]
	public class SynchronizowanaTransakcjaZapis : INotifyPropertyChanged
	{
		#region Pola
		/// <summary>
		/// The backing fields hold the state that gets serialized, and each is written only by its
		/// own property setter in this class.
		/// </summary>
		private TypSynchronizacji typ;
		private Int64 idTransakcji;
		private string nazwa;
		private Int64 idZamowienia;
		private string numerZamowienia;
		private Int64 idDokumentuKoncowego;
		private string numerDokumentuKoncowego;
		private DateTime dataImportu;
		private DateTime dataZapisu;
		private StanSynchronizacji stan;
		private Int32 akcjiDoWykonania;
	    #endregion

        #region Konstruktory
        /// <summary>
        /// Leaves every field at its default: numbers 0, strings null, dates DateTime.MinValue and
        /// enums their zero value.
        /// </summary>
        public SynchronizowanaTransakcjaZapis()
        {
        }
        #endregion


        #region Metody instancyjne

        /// <summary>
        /// The field-targeted attribute keeps the delegate out of serialization, so subscribers are
        /// not serialized with the record and a deserialized copy starts with none.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // With no subscribers the event is null, so this check avoids a
            // NullReferenceException.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, eventArgs);
            }
        }
        #endregion

        #region Pola Właściwości

        public TypSynchronizacji Typ
        {
            get { return typ; }

            set
            {
                if (typ != value)
                {
                    typ = value;
                    // The name passed must match the property name exactly, because listeners use
                    // it to decide what to reread, so renaming the property requires updating this
                    // string.
                    NotifyPropertyChanged(new PropertyChangedEventArgs("Typ"));
                }
            }
        }


        public Int64 IdTransakcji
        {
            get { return idTransakcji; }

            set
            {
                if (idTransakcji != value)
                {
                    idTransakcji = value;
                    NotifyPropertyChanged(new PropertyChangedEventArgs("IdTransakcji"));
                }
            }
        }


        public string Nazwa
        {
            get { return nazwa; }

            set
            {
                // Ordinal comparison is case-sensitive and treats null and empty as different, so
                // changing null to an empty string still raises the event.
                if (!string.Equals(nazwa, value, StringComparison.Ordinal))
                {
                    nazwa = value;
                    NotifyPropertyChanged(new PropertyChangedEventArgs("Nazwa"));
                }
            }
        }

        public Int64 IdZamowienia
        {
            get { return idZamowienia; }

            set
            {
                if (idZamowienia != value)
                {
                    idZamowienia = value;
                    NotifyPropertyChanged(new PropertyChangedEventArgs("IdZamowienia"));
                }
            }
        }

        public string NumerZamowienia
        {
            get { return numerZamowienia; }

            set
            {
                if (!string.Equals(numerZamowienia,value,StringComparison.Ordinal))
                {
                    numerZamowienia = value;
                    NotifyPropertyChanged(new PropertyChangedEventArgs("NumerZamowienia"));
                }
            }
        }


        public Int64 IdDokumentuKoncowego
        {
            get { return idDokumentuKoncowego; }

            set
            {
                if (idDokumentuKoncowego != value)
                {
                    idDokumentuKoncowego = value;
                    NotifyPropertyChanged(new PropertyChangedEventArgs("IdDokumentuKoncowego"));
                }
            }
        }

        public string NumerDokumentuKoncowego
        {
            get { return numerDokumentuKoncowego; }

            set
            {
                if (!string.Equals(numerDokumentuKoncowego, value, StringComparison.Ordinal))
                {
                    numerDokumentuKoncowego = value;
                    NotifyPropertyChanged(new PropertyChangedEventArgs("NumerDokumentuKoncowego"));
                }
            }
        }

        public DateTime DataImportu
        {
            get { return dataImportu; }

            set
            {
                // DateTime equality compares ticks only, so a value that differs only in Kind
                // counts as unchanged and raises nothing.
                if (!DateTime.Equals(dataImportu, value))
                {
                    dataImportu = value;
                    NotifyPropertyChanged(new PropertyChangedEventArgs("DataImportu"));
                }
            }
        }

        public DateTime DataZapisu
        {
            get { return dataZapisu; }

            set
            {
                if (!DateTime.Equals(dataZapisu, value))
                {
                    dataZapisu = value;
                    NotifyPropertyChanged(new PropertyChangedEventArgs("DataZapisu"));
                }
            }
        }

        public StanSynchronizacji Stan
        {
            get { return stan; }

            set
            {
                if (stan != value)
                {
                    stan = value;
                    NotifyPropertyChanged(new PropertyChangedEventArgs("Stan"));
                }
            }
        }


        /// <summary>
        /// Exposed as int, which is the same type as the Int32 backing field.
        /// </summary>
        public int AkcjiDoWykonania
        {
            get { return akcjiDoWykonania; }

            set
            {
                if (akcjiDoWykonania != value)
                {
                    akcjiDoWykonania = value;
                    NotifyPropertyChanged(new PropertyChangedEventArgs("AkcjiDoWykonania"));
                }
            }
        }
		#endregion
    }
}
