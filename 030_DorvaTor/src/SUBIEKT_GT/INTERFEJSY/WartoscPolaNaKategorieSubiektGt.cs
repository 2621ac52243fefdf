using System;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    /// <summary>
    /// Maps one entry of a custom dictionary field (its id and text) to the category the
    /// fulfilling document gets. The entry is matched by id; the texts are kept for display. The
    /// handler list is not serialized.
    /// </summary>
    [Serializable]
    public class WartoscPolaNaKategorieSubiektGt : INotifyPropertyChanged
    {
        private int _idWartosci;
        private string _wartosc;
        private KategoriaSubiektGt _kategoria;

        public int IdWartosci
        {
            get => _idWartosci;
            set
            {
                if (_idWartosci == value)
                    return;
                _idWartosci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdWartosci)));
            }
        }

        public string Wartosc
        {
            get => _wartosc;
            set
            {
                if (string.Equals(_wartosc, value, StringComparison.Ordinal))
                    return;
                _wartosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wartosc)));
            }
        }

        public KategoriaSubiektGt Kategoria
        {
            get => _kategoria;
            set
            {
                if (ReferenceEquals(_kategoria, value))
                    return;
                _kategoria = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Kategoria)));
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
