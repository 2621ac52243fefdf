/*
 * Holds the Omnisell access settings: a client id, an API key and a sender address. Each setter
 * raises PropertyChanged only when its value actually changes. The class builds on
 * KontoDostepoweBase and is marked serializable.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.OMNISELL
{
    [Serializable]
    public class KontoOmnisell : ModelSTD.COMMON.KontoDostepoweBase, IKontoDostepowe, INotifyPropertyChanged
    {
        private string _idKlienta;
        private string _kluczApi;
        private NadawcaOmnisell _nadawca;

        /// <summary>
        /// Creates an empty sender so Nadawca is not null right after construction.
        /// </summary>
        public KontoOmnisell()
        {
            Nadawca = new NadawcaOmnisell();
        }

        /// <summary>
        /// Id Klienta
        /// </summary>
        public string IdKlienta
        {
            get { return _idKlienta; }
            set
            {
                // The comparison is ordinal, so a change in letter case alone still counts as a
                // change and raises the event.
                if (string.Equals(_idKlienta, value, StringComparison.Ordinal))
                    return;
                _idKlienta = value;
                OnPropertyChanged(jq.IdKlienta);
            }
        }

        /// <summary>
        /// Klucz Api konta
        /// </summary>
        public string KluczApi
        {
            get { return _kluczApi; }
            set
            {
                if (string.Equals(_kluczApi, value, StringComparison.Ordinal))
                    return;
                _kluczApi = value;
                OnPropertyChanged(jq.KluczApi);
            }
        }

        /// <summary>
        /// Adres nadawcy
        /// </summary>
        public NadawcaOmnisell Nadawca
        {
            get { return _nadawca; }
            set
            {
                // Uses object.Equals: the same instance, both null, or equality under
                // NadawcaOmnisell's own Equals skips the event.
                if (Equals(_nadawca, value))
                    return;
                _nadawca = value;
                OnPropertyChanged(jq.Nadawca);
            }
        }

        

        #region INotifyPropertyChanged

        /// <summary>
        /// Keeps event subscribers out of the serialized form of this serializable account.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied to a local so that a subscriber removed between the null check
            // and the call cannot cause a null reference.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion
    }
}
