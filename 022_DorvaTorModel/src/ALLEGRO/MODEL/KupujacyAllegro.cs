/*
 * Adds a phone number to ReferencjaKupujacegoAllegro. The phone number raises PropertyChanged only
 * when its text actually changes, and the comparison is ordinal, so a case-only change counts. The
 * event field is kept out of serialization, so subscribers are not serialized with the buyer.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    [Serializable]
    public class KupujacyAllegro : ReferencjaKupujacegoAllegro, INotifyPropertyChanged
    {
        private string _telefon;

        public KupujacyAllegro()
        {
        }

        public string Telefon
        {
            get { return _telefon; }
            set
            {
                if (string.Equals(_telefon, value, StringComparison.Ordinal))
                {
                    return;
                }

                _telefon = value;
                RaisePropertyChanged(ArgumentyZmianyWlasciwosci.Telefon);
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
