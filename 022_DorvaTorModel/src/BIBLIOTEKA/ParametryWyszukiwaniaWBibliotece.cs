/*
 * Holds the criteria for a library search: a templates-only flag, name and description text, a
 * kind id, and the name, email and address of both sender and recipient. Each setter stores a new
 * value and raises PropertyChanged with an argument object taken from ArgumentyZmianWlasciwosci,
 * so a bound view can refresh. Setting a value equal to the current one raises nothing. The class
 * holds no search logic; callers read the properties to build their own query. It is serializable,
 * and the event is excluded.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.BIBLIOTEKA  {

    [Serializable]
    public class ParametryWyszukiwaniaWBibliotece : INotifyPropertyChanged
    {
        /// <summary>
        /// All backing fields start at their defaults: false, 0, or null for the strings.
        /// </summary>
        bool tylkoWzorce;
        string nazwa;
        string opis;
        int idRodzaju;
        string nazwaNadawcy;
        string emailNadawcy;
        string adresNadawcy;
        string nazwaOdbiorcy;
        string emailOdbiorcy;
        string adresOdbiorcy;
        
        /// <summary>
        /// After construction every string is null, TylkoWzorce is false and IdRodzaju is 0, so
        /// assigning null to a string property first raises no event.
        /// </summary>
        public ParametryWyszukiwaniaWBibliotece()
        {

        }

        #region Properties

        public bool TylkoWzorce
        {
            get
            {
                return tylkoWzorce;
            }

            set
            {
                // Booleans compare by value, so only a real toggle notifies listeners.
                if (this.tylkoWzorce == value)
                    return;
                this.tylkoWzorce = value;
                this.OnPropertyChanged(ArgumentyZmianWlasciwosci.TylkoWzorce);
            }
        }

        public string Nazwa
        {
            get
            {
                return nazwa;
            }

            set
            {
                // The ordinal comparison treats null and "" as different, so clearing a field from
                // null to an empty string still raises PropertyChanged.
                if (String.Equals(this.nazwa, value, StringComparison.Ordinal))
                    return;
                this.nazwa = value;
                this.OnPropertyChanged(ArgumentyZmianWlasciwosci.Nazwa);
            }
        }

        public string Opis
        {
            get
            {
                return opis;
            }

            set
            {
                if (String.Equals(this.opis, value, StringComparison.Ordinal))
                    return;
                this.opis = value;
                this.OnPropertyChanged(ArgumentyZmianWlasciwosci.Opis);
            }
        }

        public int IdRodzaju
        {
            get
            {
                return idRodzaju;
            }

            set
            {
                // A kind id of 0 is the initial value, so setting 0 on a new object raises
                // nothing.
                if (this.idRodzaju == value)
                    return;
                this.idRodzaju = value;
                this.OnPropertyChanged(ArgumentyZmianWlasciwosci.IdRodzaju);
            }
        }

        public string NazwaNadawcy
        {
            get
            {
                return nazwaNadawcy;
            }

            set
            {
                // Sender and recipient fields are independent; changing one of them notifies only
                // that property's argument object.
                if (String.Equals(this.nazwaNadawcy, value, StringComparison.Ordinal))
                    return;
                this.nazwaNadawcy = value;
                this.OnPropertyChanged(ArgumentyZmianWlasciwosci.NazwaNadawcy);
            }
        }

        public string EmailNadawcy
        {
            get
            {
                return emailNadawcy;
            }

            set
            {
                if (String.Equals(this.emailNadawcy, value, StringComparison.Ordinal))
                    return;
                this.emailNadawcy = value;
                this.OnPropertyChanged(ArgumentyZmianWlasciwosci.EmailNadawcy);
            }
        }

        public string AdresNadawcy
        {
            get
            {
                return adresNadawcy;
            }

            set
            {
                // Addresses are compared exactly, so a trailing space or a case change counts as a
                // new value.
                if (String.Equals(this.adresNadawcy, value, StringComparison.Ordinal))
                    return;
                this.adresNadawcy = value;
                this.OnPropertyChanged(ArgumentyZmianWlasciwosci.AdresNadawcy);
            }
        }

        public string NazwaOdbiorcy
        {
            get
            {
                return nazwaOdbiorcy;
            }

            set
            {
                if (String.Equals(this.nazwaOdbiorcy, value, StringComparison.Ordinal))
                    return;
                this.nazwaOdbiorcy = value;
                this.OnPropertyChanged(ArgumentyZmianWlasciwosci.NazwaOdbiorcy);
            }
        }

        public string EmailOdbiorcy
        {
            get
            {
                return emailOdbiorcy;
            }

            set
            {
                if (String.Equals(this.emailOdbiorcy, value, StringComparison.Ordinal))
                    return;
                this.emailOdbiorcy = value;
                this.OnPropertyChanged(ArgumentyZmianWlasciwosci.EmailOdbiorcy);
            }
        }

        public string AdresOdbiorcy
        {
            get
            {
                return adresOdbiorcy;
            }

            set
            {
                // This setter follows the same ordinal rule as the sender fields.
                if (String.Equals(this.adresOdbiorcy, value, StringComparison.Ordinal))
                    return;
                this.adresOdbiorcy = value;
                this.OnPropertyChanged(ArgumentyZmianWlasciwosci.AdresOdbiorcy);
            }
        }
        #endregion Properties

        #region ImplementacjaINotifyProperty

        /// <summary>
        /// NonSerialized on the event's field keeps the listeners out of serialized copies, so a
        /// deserialized object starts with no subscribers.
        /// </summary>
        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // A local copy of the delegate prevents a race with a handler removed between the
            // check and the call.
            var handler = this.PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
        #endregion
    }
}
