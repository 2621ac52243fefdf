/*
 * Keeps fifteen values, fourteen strings and the CzyFirma flag, as a record that raises change
 * events. Each setter returns early when the value is unchanged, using ordinal comparison for
 * strings and plain equality for the bool. Otherwise it stores the value and raises
 * PropertyChanged with that property's name. The full constructor fills every field, and the
 * parameterless one leaves the strings null and CzyFirma false. No setter ties fields together or
 * checks format or length, so CzyFirma, Nip, Nazwa, Imie and Nazwisko can all be set
 * independently.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX
{
    [Serializable]
    public class RekordOdbiorcyFedEx : INotifyPropertyChanged
    {
        private string numer;
        private string numerZewnetrzny;
        private string nazwa;
        private bool czyFirma;
        private string nip;
        private string imie;
        private string nazwisko;
        private string kodKraju;
        private string kodPocztowy;
        private string miasto;
        private string ulica;
        private string numerDomu;
        private string numerLokalu;
        private string telefon;
        private string email;

        /// <summary>
        /// Parameters come in alphabetical order, not field order, so positional calls are easy to
        /// misalign. For example, nazwa sits between miasto and nazwisko, and numerZewnetrzny comes
        /// after numerLokalu. The compiler cannot catch two same-typed strings swapped by position,
        /// but named arguments avoid that. Each assignment goes through a setter, and since no
        /// handler can be attached yet, the events raised here go nowhere.
        /// </summary>
        public RekordOdbiorcyFedEx(bool czyFirma, string email, string imie, string kodKraju, string kodPocztowy, string miasto, string nazwa, string nazwisko, string nip, string numer, string numerDomu, string numerLokalu, string numerZewnetrzny, string telefon, string ulica)
        {
            // Passing false equals the field's default, so this setter returns early and raises
            // nothing. The string setters likewise skip null arguments.
            CzyFirma = czyFirma;
            Email = email;
            Imie = imie;
            KodKraju = kodKraju;
            KodPocztowy = kodPocztowy;
            Miasto = miasto;
            Nazwa = nazwa;
            Nazwisko = nazwisko;
            Nip = nip;
            Numer = numer;
            NumerDomu = numerDomu;
            NumerLokalu = numerLokalu;
            NumerZewnetrzny = numerZewnetrzny;
            Telefon = telefon;
            Ulica = ulica;
        }

        /// <summary>
        /// Leaves every string null and CzyFirma false. Readers of a freshly built record must cope
        /// with null strings until each property is assigned.
        /// </summary>
        public RekordOdbiorcyFedEx() { }

        public string Numer
        {
            get { return numer; }
            set
            {
                // string.Equals is the static overload, so null on either side is handled. Going
                // from null to "" counts as a change and raises the event, while null to null does
                // not.
                if (string.Equals(numer, value, StringComparison.Ordinal)) return;
                numer = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Numer)));
            }
        }

        public string NumerZewnetrzny
        {
            get { return numerZewnetrzny; }
            set
            {
                if (string.Equals(numerZewnetrzny, value, StringComparison.Ordinal)) return;
                numerZewnetrzny = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(NumerZewnetrzny)));
            }
        }

        public string Nazwa
        {
            get { return nazwa; }
            set
            {
                if (string.Equals(nazwa, value, StringComparison.Ordinal)) return;
                nazwa = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }

        public bool CzyFirma
        {
            get { return czyFirma; }
            set
            {
                // Only a flip between true and false raises the event.
                if (czyFirma == value) return;
                czyFirma = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(CzyFirma)));
            }
        }

        public string Nip
        {
            get { return nip; }
            set
            {
                if (string.Equals(nip, value, StringComparison.Ordinal)) return;
                nip = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Nip)));
            }
        }

        public string Imie
        {
            get { return imie; }
            set
            {
                if (string.Equals(imie, value, StringComparison.Ordinal)) return;
                imie = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Imie)));
            }
        }

        public string Nazwisko
        {
            get { return nazwisko; }
            set
            {
                if (string.Equals(nazwisko, value, StringComparison.Ordinal)) return;
                nazwisko = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Nazwisko)));
            }
        }

        public string KodKraju
        {
            get { return kodKraju; }
            set
            {
                if (string.Equals(kodKraju, value, StringComparison.Ordinal)) return;
                kodKraju = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(KodKraju)));
            }
        }

        public string KodPocztowy
        {
            get { return kodPocztowy; }
            set
            {
                if (string.Equals(kodPocztowy, value, StringComparison.Ordinal)) return;
                kodPocztowy = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(KodPocztowy)));
            }
        }

        public string Miasto
        {
            get { return miasto; }
            set
            {
                if (string.Equals(miasto, value, StringComparison.Ordinal)) return;
                miasto = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Miasto)));
            }
        }

        public string Ulica
        {
            get { return ulica; }
            set
            {
                if (string.Equals(ulica, value, StringComparison.Ordinal)) return;
                ulica = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Ulica)));
            }
        }

        public string NumerDomu
        {
            get { return numerDomu; }
            set
            {
                if (string.Equals(numerDomu, value, StringComparison.Ordinal)) return;
                numerDomu = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(NumerDomu)));
            }
        }

        public string NumerLokalu
        {
            get { return numerLokalu; }
            set
            {
                if (string.Equals(numerLokalu, value, StringComparison.Ordinal)) return;
                numerLokalu = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(NumerLokalu)));
            }
        }

        public string Telefon
        {
            get { return telefon; }
            set
            {
                if (string.Equals(telefon, value, StringComparison.Ordinal)) return;
                telefon = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Telefon)));
            }
        }

        public string Email
        {
            get { return email; }
            set
            {
                if (string.Equals(email, value, StringComparison.Ordinal)) return;
                email = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Email)));
            }
        }

        /// <summary>
        /// NonSerialized applies to the compiler-generated delegate field, so binary serialization
        /// skips the subscriber list, which often holds objects that cannot be serialized. After
        /// deserialization the event starts with no handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event synchronously on the caller's thread. The ?. reads the delegate once,
        /// so with no subscribers the call does nothing.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) =>
            PropertyChanged?.Invoke(this, eventArgs);
    }
}
