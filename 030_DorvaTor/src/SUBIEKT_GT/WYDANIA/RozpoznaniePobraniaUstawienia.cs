using System;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.WYDANIA
{
    /// <summary>
    /// How the cash-on-delivery amount of a dispatched Subiekt GT document is recognised: not at
    /// all, from the credit payment or from the card payment. Parametry narrows it to the payment
    /// form ids given, separated by semicolons (empty: any).
    /// </summary>
    [Serializable]
    public class RozpoznaniePobraniaUstawienia : INotifyPropertyChanged
    {
        private RodzajRozpoznaniaPobrania _rodzaj;
        private string _parametry;

        public RodzajRozpoznaniaPobrania Rodzaj { get => _rodzaj; set { if (_rodzaj == value) return; _rodzaj = value; OnPropertyChanged(nameof(Rodzaj)); } }
        public string Parametry { get => _parametry; set { if (_parametry == value) return; _parametry = value; OnPropertyChanged(nameof(Parametry)); } }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwaWlasciwosci)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwaWlasciwosci));
        }
    }
}
