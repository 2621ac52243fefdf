/*
 * Short country model holding an ID, code, name and EU flag. Each property raises PropertyChanged
 * only when its value actually changes. Kraj derives from it and reuses OnPropertyChanged for its
 * own Audyt property.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.SLOWNIKI
{
    [Serializable]
    public class KrajSkrocony : INotifyPropertyChanged
    {
        #region Private Fields

        private int _id;
        private string _kod;
        private string _nazwa;
        private bool _czyUE;

        #endregion

        #region Constructors

        public KrajSkrocony()
        {
        }

        #endregion

        #region Public Properties

        public int ID
        {
            get => _id;
            set
            {
                if (_id == value) return;
                _id = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ID)));
            }
        }

        public string Kod
        {
            get => _kod;
            set
            {
                // Ordinal comparison makes the check case-sensitive, so changing "pl" to "PL"
                // raises the event. Assigning null when the field is already null raises nothing.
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

        public bool CzyUE
        {
            get => _czyUE;
            set
            {
                if (_czyUE == value) return;
                _czyUE = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyUE)));
            }
        }

        #endregion

        #region Public Methods

        public override string ToString()
        {
            // A null Kod or Nazwa prints as empty. Kod "PL" with Nazwa "Polska" gives "PL -
            // Polska", and a null Kod gives " - Polska".
            return $"{Kod} - {Nazwa}";
        }

        #region Implementation of INotifyPropertyChanged

        /// <summary>
        /// Keeps the handler delegate field out of binary serialization, so subscribers are not
        /// written out with the object's data.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        #endregion

        #endregion
    }
    
}
