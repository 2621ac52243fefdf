/*
 * Base of the dictionary value chain: an id and a name that notify through PropertyChanged only
 * when the value really changes, with the name compared ordinally. The event is NonSerialized so
 * subscribers are not serialized. Derived classes raise their own notifications through the
 * protected OnPropertyChanged. ToString gives the name, or "" when it is null.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.SLOWNIKI
{
    [Serializable]
    public class WartoscSlownikaNazwa : INotifyPropertyChanged
    {
        private int id;
        private string nazwa;

        [field :NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #region Publiczne

        public int ID
        {
            get { return id; }
            set
            {
                if (id == value)
                {
                    return;
                }
                id = value;
                OnPropertyChanged(COMMON.ArgumentyZmianSlownikow.ID);
            }
        }

        public string Nazwa
        {
            get { return nazwa; }
            set
            {
                if (string.Equals(nazwa, value, StringComparison.Ordinal))
                {
                    return;
                }
                nazwa = value;
                OnPropertyChanged(COMMON.ArgumentyZmianSlownikow.Nazwa);
            }
        }

        #endregion

        #region Nadpisanie

        public override string ToString()
        {
            return Nazwa ?? "";
        }

        #endregion

        #region Chronione

        /// <summary>
        /// The handler is read into a local first, so an unsubscribe between the check and the call
        /// cannot cause a NullReferenceException.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler temp = PropertyChanged;
            if (temp != null)
            {
                temp(this, eventArgs);
            }
        }

        #endregion
    }
}
