/*
 * Bindable pair of a WF-Mag delivery form's numeric Id and its Nazwa. It raises PropertyChanged
 * only on a real change, and its two fields are what serialization stores.
 */
namespace DorvaTor.WFMAG.MODEL.USTAWIENIA
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// A delivery form defined in WF-Mag (FORMA_DOSTAWY), to be mapped onto an export method.
    /// </summary>
    [Serializable]
    public class FormaDostawyWfMag : INotifyPropertyChanged
    {
        /// <summary>
        /// Defaults to 0 until set. The setter compares the boxed ints, so assigning the same
        /// number again raises nothing.
        /// </summary>
        private int _id;
        private string _nazwa;

        /// <summary>
        /// ID_FORMY_DOSTAWY.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set
            {
                if (Equals(_id, value)) return;
                _id = value;
                OnPropertyChanged(nameof(Id));
            }
        }

        public string Nazwa
        {
            get { return _nazwa; }
            set
            {
                if (Equals(_nazwa, value)) return;
                _nazwa = value;
                OnPropertyChanged(nameof(Nazwa));
            }
        }

        /// <summary>
        /// Handlers are not serialized and are gone after deserialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
