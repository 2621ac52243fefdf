/*
 * A packaging definition that adds a database record id and a packaging-type string to the
 * inherited weight, dimensions and definition fields. PropertyChanged is raised only for those two
 * added properties; changes to inherited auto-properties such as Waga or Rodzaj raise nothing.
 * ToString gives a one-line summary only for simple packaging.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.OPAKOWANIA
{
    [Serializable]
    public class Opakowanie : OpakowanieZapis, INotifyPropertyChanged
    {
        /// <summary>
        /// Id rekordu w bazie danych
        /// </summary>
        private long _idRekordu;
        public long IdRekordu
        {
            get
            {
                return _idRekordu;
            }
            set
            {
                if (_idRekordu == value)
                {
                    return;
                }
                _idRekordu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdRekordu)));
            }
        }
        private string _rodzajOpakowania;
        public string RodzajOpakowania
        {
            get
            {
                return _rodzajOpakowania;
            }
            set
            {
                if (string.Equals(_rodzajOpakowania, value, StringComparison.Ordinal))
                {
                    return;
                }
                _rodzajOpakowania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajOpakowania)));
            }
        }

        #region INotifyPropertyChanged
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
        #endregion

        public override string ToString()
        {
            switch (Rodzaj)
            {
                case ENUMS.RodzajOpakowaniaEnum.Proste:
                    // Interpolation formats Waga with the current culture, so 2.5 becomes "2,5 kg
                    // ..." under a Polish culture. Wymiary is non-null unless a caller replaced
                    // it, since the base constructor creates one.
                    return $"{Waga} kg {Wymiary.ToString()}";
                case ENUMS.RodzajOpakowaniaEnum.Zbiorcze:
                // Zbiorcze and any unlisted enum value both yield an empty string, so a set has no
                // text summary.
                default:
                    return String.Empty;
            }
        }
    }
}
