/*
 * Two serializable flags, Pytaj and WybierzDomyslne, each announcing its own changes through
 * PropertyChanged.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.USTAWIENIA
{
    [Serializable]
    public class UstawieniaAlternatywyWyboruKonta : INotifyPropertyChanged
    {
        private bool _pytaj;
        private bool _wybierzDomyslne;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public UstawieniaAlternatywyWyboruKonta()
        {
            // A reader that builds the object through this constructor and assigns only the values
            // it finds leaves WybierzDomyslne true when the data has none for it. Pytaj still
            // starts false.
            WybierzDomyslne = true; // ustawiam na true, żeby przy deserializacji nie nadpisać dobrze deserializowanej wartości
        }

        public bool Pytaj { get => _pytaj; set { if (_pytaj == value) return; _pytaj = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Pytaj))); } }
        public bool WybierzDomyslne { get => _wybierzDomyslne; set { if (_wybierzDomyslne == value) return; _wybierzDomyslne = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybierzDomyslne))); } }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
