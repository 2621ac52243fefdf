/*
 * Pairs a login record with a user for display and raises PropertyChanged when either reference is
 * replaced by a value that Object.Equals treats as different. The constructor sets only the login,
 * so Uzytkownik stays null until it is assigned.
 */
using DorvaTor.ModelSTD.UZYTKOWNICY;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.WYDANIA
{
    public class WyswietloneDaneLogowania : INotifyPropertyChanged
    {
        DaneLogowania logowanie_;
        DaneUzytkownika uzytkownik_;

        public WyswietloneDaneLogowania(DaneLogowania dane)
        {
            this.Logowanie = dane;
        }

        public DaneLogowania Logowanie
        {
            get => logowanie_;
            set
            {
                // Object.Equals handles null on either side and otherwise defers to the type's own
                // Equals, so a value equal by that Equals raises no event.
                if (Object.Equals(this.logowanie_, value))
                {
                    return;
                }

                this.logowanie_ = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.Logowanie);
            }
        }

        public DaneUzytkownika Uzytkownik
        {
            get => uzytkownik_;
            set
            {
                if (Object.Equals(this.uzytkownik_, value))
                {
                    return;
                }

                this.uzytkownik_ = value;
                this.OnPropertyChanged(PropertyChangedEventArgsCache.Uzytkownik);
            }
        }


        /// <summary>
        /// NonSerialized on the backing field keeps subscribers out of serialized state.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, eventArgs);
            }
        }
    }
}
