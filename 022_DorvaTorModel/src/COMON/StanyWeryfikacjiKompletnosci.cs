/*
 * Keeps the most recent completeness-check state and the most recent finished one, raising
 * PropertyChanged when either reference changes.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.COMON
{
    [Serializable]
    public class StanyWeryfikacjiKompletnosci : INotifyPropertyChanged
    {
        public StanyWeryfikacjiKompletnosci()
        {
        }

        public StanyWeryfikacjiKompletnosci(StanWeryfikacjiKompletnosci stanKompletacji)
        {
            Aktualizuj(stanKompletacji);
        }

        StanWeryfikacjiKompletnosci ostatniPozytywny;
        public StanWeryfikacjiKompletnosci OstatniPozytywny
        {
            get { return ostatniPozytywny; }
            set
            {
                // StanWeryfikacjiKompletnosci does not override Equals, so this compares
                // references: a new instance with identical values still replaces the old one and
                // raises the event.
                if (Equals(ostatniPozytywny, value)) return;
                ostatniPozytywny = value;
                puscPropertyChanged(PropertyChangedEventArgsCache.OstatniPozytywny);
            }
        }
        StanWeryfikacjiKompletnosci ostatni;
        public StanWeryfikacjiKompletnosci Ostatni
        {
            get { return ostatni; }
            set
            {
                if (Equals(ostatni, value)) return;
                ostatni = value;
                puscPropertyChanged(PropertyChangedEventArgsCache.Ostatni);
            }
        }

        /// <summary>
        /// Requires a non-null argument. A finished state replaces both properties, while an
        /// unfinished one replaces only Ostatni. So after finished A and then unfinished B,
        /// OstatniPozytywny is A and Ostatni is B. OstatniPozytywny is set first, so its event
        /// fires first.
        /// </summary>
        public void Aktualizuj(StanWeryfikacjiKompletnosci stanKompletacji)
        {
            if (stanKompletacji.CzyZakonczona)
                OstatniPozytywny = stanKompletacji;

            Ostatni = stanKompletacji;
        }


        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Wysyla powiadomienie o zmianie wlasciwosci <see cref="INotifyPropertyChanged"/>
        /// </summary>
        /// <param name="eventArgs"></param>
        protected void puscPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged == null)
                return;
            propertyChanged(this, eventArgs);
        }
    }
}
