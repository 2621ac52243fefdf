using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER
{
    /// <summary>
    /// Pobranie przesyłki Polkurier: kwota, rodzaj, rachunek i sposób zwrotu.
    /// </summary>
    [Serializable]
    public class PobraniePolkurier : INotifyPropertyChanged
    {
        private decimal _kwota;
        private TypPobraniaPolkurier _typ;
        private string _numerKonta;
        private TypZwrotuPobraniaPolkurier _typZwrotu;

        public decimal Kwota
        {
            get => _kwota;
            set
            {
                if (_kwota == value) return;
                _kwota = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Kwota)));
            }
        }

        public TypPobraniaPolkurier Typ
        {
            get => _typ;
            set
            {
                if (_typ == value) return;
                _typ = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Typ)));
            }
        }

        public string NumerKonta
        {
            get => _numerKonta;
            set
            {
                if (string.Equals(_numerKonta, value, StringComparison.Ordinal)) return;
                _numerKonta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerKonta)));
            }
        }

        public TypZwrotuPobraniaPolkurier TypZwrotu
        {
            get => _typZwrotu;
            set
            {
                if (_typZwrotu == value) return;
                _typZwrotu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypZwrotu)));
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
