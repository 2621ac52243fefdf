/*
 * Describes cash on delivery for a Polkurier shipment as a bindable object whose setters raise
 * PropertyChanged only on a real change. It also translates a collection type into the short code
 * the carrier expects. GetTypPobrania works only from its argument, so callers must pass Typ
 * explicitly to encode the stored type.
 */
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
                // Ordinal comparison matches exact characters: null to null stays silent, while
                // null to an empty string, or a change in letter case only, fires the event.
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

        /// <summary>
        /// The type's code as Polkurier takes it: S for the standard one, else the day count
        /// followed by D (1D, 4D, 16D).
        /// </summary>
        public string GetTypPobrania(TypPobraniaPolkurier typ)
        {
            // The method reads only its parameter and never the stored _typ. For example,
            // GetTypPobrania(Typ) with Typ set to SixteenD returns "16D".
            switch (typ)
            {
                case TypPobraniaPolkurier.OneD: return "1D";
                case TypPobraniaPolkurier.FourthD: return "4D";
                case TypPobraniaPolkurier.SixteenD: return "16D";
                // Any other member, and any undefined numeric enum value, falls back to "S", so no
                // input throws here.
                default: return "S";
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
