/*
 * Carries the details of one shipment record: its number, the courier's name and code, and the
 * tracking number and link. Each of the five string properties raises PropertyChanged only when
 * the assigned value differs by ordinal comparison. Bindings are told only of real changes, and
 * assigning the same text again stays silent.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC
{
    public class ListCzechLogisitcInfo : INotifyPropertyChanged
    {
        private string numer;
        private string kurier;
        private string kodKuriera;
        private string numerTrackingu;
        private string linkTrackingu;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public string Numer
        {
            get { return numer; }
            set
            {
                // Ordinal comparison is case-sensitive: setting "abc" and then "ABC" raises the
                // event, while null followed by null does not.
                if (string.Equals(numer, value, StringComparison.Ordinal))
                    return;

                numer = value;
                OnPropertyChanged(nameof(Numer));
            }
        }

        public string Kurier
        {
            get { return kurier; }
            set
            {
                if (string.Equals(kurier, value, StringComparison.Ordinal))
                    return;

                kurier = value;
                OnPropertyChanged(nameof(Kurier));
            }
        }

        public string KodKuriera
        {
            get { return kodKuriera; }
            set
            {
                if (string.Equals(kodKuriera, value, StringComparison.Ordinal))
                    return;

                kodKuriera = value;
                OnPropertyChanged(nameof(KodKuriera));
            }
        }

        public string NumerTrackingu
        {
            get { return numerTrackingu; }
            set
            {
                if (string.Equals(numerTrackingu, value, StringComparison.Ordinal))
                    return;

                numerTrackingu = value;
                OnPropertyChanged(nameof(NumerTrackingu));
            }
        }

        public string LinkTrackingu
        {
            get { return linkTrackingu; }
            set
            {
                if (string.Equals(linkTrackingu, value, StringComparison.Ordinal))
                    return;

                linkTrackingu = value;
                OnPropertyChanged(nameof(LinkTrackingu));
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            // The delegate is copied to a local before the null check. A handler removed on
            // another thread between the check and the call therefore cannot cause a null
            // invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
