/*
 * Holds four independent on/off extra-service choices for an InPost shipment: Saturday delivery,
 * e-mail service, SMS service and return of documents. A setter ignores a repeated value and
 * otherwise raises PropertyChanged with its matching ArgumentyZmian argument.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.INPOST
{
    [System.Serializable]
    public class UslugiDodatkoweInPost : INotifyPropertyChanged
    {
        private bool _doreczenieNSobote;
        public bool DoreczenieNaSobote
        {
            get => _doreczenieNSobote;
            set
            {
                if (_doreczenieNSobote == value) return;
                _doreczenieNSobote = value;
                OnPropertyChanged(ArgumentyZmian.DoreczenieNaSobote);
            }
        }

        private bool _serwisEmail;
        public bool SerwisEmail
        {
            get => _serwisEmail;
            set
            {
                if (_serwisEmail == value) return;
                _serwisEmail = value;
                OnPropertyChanged(ArgumentyZmian.SerwisEmail);
            }
        }

        private bool _serwisSms;
        public bool SerwisSms
        {
            get => _serwisSms;
            set
            {
                if (_serwisSms == value) return;
                _serwisSms = value;
                OnPropertyChanged(ArgumentyZmian.SerwisSms);
            }
        }

        private bool _zwrotDokuementow;
        public bool ZwrotDokumentow
        {
            get => _zwrotDokuementow;
            set
            {
                if (_zwrotDokuementow == value) return;
                _zwrotDokuementow = value;
                OnPropertyChanged(ArgumentyZmian.ZwrotDokumentow);
            }
        }


        /// <summary>
        /// The constructor sets nothing, so all four flags start false and a new object has every
        /// extra service off.
        /// </summary>
        public UslugiDodatkoweInPost() { }

        /// <summary>
        /// NonSerialized on the event's field keeps subscribers out of serialized copies, so a
        /// deserialized object starts with no listeners.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means that an unsubscribe on another thread,
            // between the null check and the call, cannot make the call fail.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
