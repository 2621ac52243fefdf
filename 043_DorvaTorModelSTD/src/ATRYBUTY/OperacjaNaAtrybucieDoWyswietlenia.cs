/*
 * Wraps one attribute operation together with a text label for display, raising PropertyChanged
 * when either is replaced. The label is taken from the operation's GetNazwa only once, in the
 * constructor. Later edits to the operation, or assigning a new Operacja, leave Opis unchanged
 * until it is set directly.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.ATRYBUTY
{
    [Serializable]
    public class OperacjaNaAtrybucieDoWyswietlenia : INotifyPropertyChanged
    {
        private OperacjaNaAtrybucieBase _operacja;
        private string _opis;

        public OperacjaNaAtrybucieDoWyswietlenia(OperacjaNaAtrybucieBase operacja)
        {
            // A null operacja passes this setter but then throws NullReferenceException on the
            // GetNazwa call below.
            Operacja = operacja;
            Opis = operacja.GetNazwa();
        }

        public OperacjaNaAtrybucieBase Operacja
        {
            get { return _operacja; }
            set
            {
                if (Equals(_operacja, value)) return;
                _operacja = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Operacja)));
            }
        }

        public string Opis
        {
            get { return _opis; }
            set
            {
                if (string.Equals(_opis, value, StringComparison.Ordinal)) return;
                _opis = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Opis)));
            }
        }

        /// <summary>
        /// The handler list is kept out of binary serialization, so after deserialization the event
        /// starts with no subscribers.
        /// </summary>
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
