using System;
using System.ComponentModel;
using DorvaTor.SUBIEKT_GT.ENUMS;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    /// <summary>
    /// Maps one entry of a custom dictionary field (its id and text) to the type of the document
    /// that fulfils the order. The entry is matched by id, the id the document's dictionary field
    /// holds; the text is kept for display. The handler list is not serialized.
    /// </summary>
    [Serializable]
    public class WartoscPolaNaTypDokumentuSubiektGt : INotifyPropertyChanged
    {
        private int _idWartosci;
        private string _wartosc;
        private TypDokumentuRealizujacegoSubiektGt _typ;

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

        public TypDokumentuRealizujacegoSubiektGt Typ
        {
            get => _typ;
            set
            {
                if (_typ == value)
                    return;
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
