/*
 * Holds the library storage settings: how files are stored, the archive location, and a maximum
 * file size. It raises PropertyChanged when one of them actually changes. The defaults are
 * BazaIArchiwum and 1024, and the archive location stays null. Konwertuj packs the object into an
 * Ustawienie of kind Biblioteka by passing it to Zakoduj. The class is serializable, but its event
 * listeners are not serialized.
 */
using DorvaTor.Model.BIBLIOTEKA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.Model.BIBLIOTEKA  {

    [Serializable]
    public class UstawieniaBiblioteki : INotifyPropertyChanged
    {
        SposobPrzechowaniaPlikow sposobPrzechowania;
        string lokalizacjaArchiwum;
        int maksymalnyRozmiarPliku;

        public UstawieniaBiblioteki()
        {
            // Defaults are assigned through the properties, but no handler can be attached yet, so
            // nothing is notified.
            this.SposobPrzechowania = SposobPrzechowaniaPlikow.BazaIArchiwum;
            this.MaksymalnyRozmiarPliku = 1024;
        }

        #region Properties

        public SposobPrzechowaniaPlikow SposobPrzechowania
        {
            get
            {
                return sposobPrzechowania;
            }

            set
            {
                // Enum values compare directly, so reassigning the current mode is ignored.
                if (this.sposobPrzechowania == value)
                    return;
                this.sposobPrzechowania = value;
                this.OnPropertyChanged(ArgumentyZmianWlasciwosci.SposobPrzechowania);
            }
        }

        public string LokalizacjaArchiwum
        {
            get
            {
                return lokalizacjaArchiwum;
            }

            set
            {
                // The ordinal comparison counts null and "" as different locations, so setting an
                // empty string on a new object raises the event.
                if (String.Equals(this.lokalizacjaArchiwum, value, StringComparison.Ordinal))
                    return;
                this.lokalizacjaArchiwum = value;
                this.OnPropertyChanged(ArgumentyZmianWlasciwosci.LokalizacjaArchiwum);
            }
        }

        public int MaksymalnyRozmiarPliku
        {
            get
            {
                return maksymalnyRozmiarPliku;
            }

            set
            {
                // Assigning 1024 on a new object raises nothing because that value is already set.
                if (this.maksymalnyRozmiarPliku == value)
                    return;
                this.maksymalnyRozmiarPliku = value;
                this.OnPropertyChanged(ArgumentyZmianWlasciwosci.MaksymalnyRozmiarPliku);
            }
        }
        #endregion Properties

        /// <summary>
        /// The settings as a stored record of kind Biblioteka (profile 0, no user, no workstation),
        /// the same keys under which the view reads them.
        /// </summary>
        public Ustawienie Konwertuj()
        {
            Ustawienie ustawienie = new Ustawienie(RodzajUstawienia.Biblioteka);
            // The whole object is handed to Zakoduj, so every property goes into the one
            // Ustawienie.
            ustawienie.Zakoduj(this);
            return ustawienie;
        }

        #region ImplementacjaINotifyProperty

        /// <summary>
        /// The listeners stay out of the serialized form, and a deserialized copy starts with none.
        /// </summary>
        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
        #endregion
    }
}
