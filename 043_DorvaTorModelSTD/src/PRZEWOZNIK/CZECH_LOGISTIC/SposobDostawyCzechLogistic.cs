using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC
{
    /// <summary>
    /// Sposób dostawy (kurier) ze słownika przewoźnika: kod, nazwa i typ.
    /// </summary>
    [Serializable]
    public class SposobDostawyCzechLogistic : INotifyPropertyChanged
    {
        private string _id;
        private string _kod;
        private string _nazwa;
        private string _typ;

        public string Id
        {
            get => _id;
            set
            {
                if (string.Equals(_id, value, StringComparison.Ordinal)) return;
                _id = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }

        public string Kod
        {
            get => _kod;
            set
            {
                if (string.Equals(_kod, value, StringComparison.Ordinal)) return;
                _kod = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Kod)));
            }
        }

        public string Nazwa
        {
            get => _nazwa;
            set
            {
                if (string.Equals(_nazwa, value, StringComparison.Ordinal)) return;
                _nazwa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }

        public string Typ
        {
            get => _typ;
            set
            {
                if (string.Equals(_typ, value, StringComparison.Ordinal)) return;
                _typ = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Typ)));
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
