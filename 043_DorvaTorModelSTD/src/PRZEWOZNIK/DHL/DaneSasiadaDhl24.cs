/*
 * Holds eight string properties as a serializable object that can be bound to. Each setter
 * compares the stored value with the new one ordinally and returns early when they match.
 * Otherwise it stores the value and raises PropertyChanged, passing the matching
 * SasiadPropertyNames entry as the event arguments. The event's backing field is kept out of
 * serialization, so a deserialized copy starts with no subscribers.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.DHL
{
    [System.Serializable]
    public class DaneSasiadaDhl24 : INotifyPropertyChanged
    {
        private string nazwa;

        private string kodPocztowy;

        private string miejscowosc;

        private string ulica;

        private string numerDomu;

        private string numerLokalu;

        private string telefon;

        private string email;

        public string Nazwa
        {
            get { return nazwa; }
            set
            {
                // The static string.Equals treats two nulls as equal, so assigning null over null
                // raises nothing. The comparison is ordinal, so a change of case alone, such as
                // "Abc" to "abc", still counts as a change and notifies.
                if (string.Equals(nazwa, value, System.StringComparison.Ordinal))
                    return;
                this.nazwa = value;
                // The event is raised only after the field is updated, so a handler that reads
                // Nazwa already sees the new value.
                RaisePropertyChanged(DorvaTor.ModelSTD.PRZEWOZNIK.DHL.SasiadPropertyNames.Nazwa);
            }
        }

        public string KodPocztowy
        {
            get { return kodPocztowy; }
            set
            {
                if (string.Equals(kodPocztowy, value, System.StringComparison.Ordinal))
                    return;
                this.kodPocztowy = value;
                RaisePropertyChanged(DorvaTor.ModelSTD.PRZEWOZNIK.DHL.SasiadPropertyNames.KodPocztowy);
            }
        }

        public string Miejscowosc
        {
            get { return miejscowosc; }
            set
            {
                if (string.Equals(miejscowosc, value, System.StringComparison.Ordinal))
                    return;
                this.miejscowosc = value;
                RaisePropertyChanged(DorvaTor.ModelSTD.PRZEWOZNIK.DHL.SasiadPropertyNames.Miejscowosc);
            }
        }

        public string Ulica
        {
            get { return ulica; }
            set
            {
                if (string.Equals(ulica, value, System.StringComparison.Ordinal))
                    return;
                this.ulica = value;
                RaisePropertyChanged(DorvaTor.ModelSTD.PRZEWOZNIK.DHL.SasiadPropertyNames.Ulica);
            }
        }

        public string NumerDomu
        {
            get { return numerDomu; }
            set
            {
                if (string.Equals(numerDomu, value, System.StringComparison.Ordinal))
                    return;
                this.numerDomu = value;
                RaisePropertyChanged(DorvaTor.ModelSTD.PRZEWOZNIK.DHL.SasiadPropertyNames.NumerDomu);
            }
        }

        public string NumerLokalu
        {
            get { return numerLokalu; }
            set
            {
                if (string.Equals(numerLokalu, value, System.StringComparison.Ordinal))
                    return;
                this.numerLokalu = value;
                RaisePropertyChanged(DorvaTor.ModelSTD.PRZEWOZNIK.DHL.SasiadPropertyNames.NumerLokalu);
            }
        }

        public string Telefon
        {
            get { return telefon; }
            set
            {
                if (string.Equals(telefon, value, System.StringComparison.Ordinal))
                    return;
                this.telefon = value;
                RaisePropertyChanged(DorvaTor.ModelSTD.PRZEWOZNIK.DHL.SasiadPropertyNames.Telefon);
            }
        }

        public string Email
        {
            get { return email; }
            set
            {
                if (string.Equals(email, value, System.StringComparison.Ordinal))
                    return;
                this.email = value;
                RaisePropertyChanged(DorvaTor.ModelSTD.PRZEWOZNIK.DHL.SasiadPropertyNames.Email);
            }
        }

        /// <summary>
        /// The field: target puts NonSerialized on the compiler-generated delegate field behind the
        /// event. Without it, binary serialization would try to serialize every subscribed handler
        /// along with the data.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The delegate is copied to a local before the null check. If the last handler is
            // removed on another thread between the check and the call, the call still has a
            // non-null delegate to invoke.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged == null)
                return;
            propertyChanged(this, eventArgs);
        }
    }
}
