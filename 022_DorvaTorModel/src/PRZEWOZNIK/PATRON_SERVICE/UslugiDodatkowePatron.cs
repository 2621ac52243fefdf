/*
 * Holds the optional add-on services for a shipment as independent boolean flags, all false after
 * construction. Each setter raises PropertyChanged through the cached event arguments only when
 * the flag actually flips. No setter reads or changes another flag. Any combination is therefore
 * allowed at this level, including SMS and email variants switched on together, and any checks
 * that tie flags to each other must live in callers.
 */
using System;

namespace DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE
{
    /// <summary>
    /// With the Serializable attribute, binary serialization stores the private field names.
    /// Renaming a field such as _awizacjaTelefiniczna stops older stored data from filling it.
    /// </summary>
    [Serializable]
    public class UslugiDodatkowePatron : System.ComponentModel.INotifyPropertyChanged
    {
        //? DORĘCZENIE W SOBOTĘ
        private bool _doreczenieNaSobote;

        private bool _serwisEmail; //? SERWIS kEmail

        private bool _serwisSms; //? SERWIS KSMS

        private bool _zwrotDokumentow; //? USŁUGA ZWROTU DOKUMENTÓW

        private bool _awizacjaTelefiniczna; //? USŁUGA POWIADOMIŃ TELEFONICZNYCH

        private bool _codExpress; //! USŁUGA COD EXPRESS

        private bool _doRakWlasnych; //! USŁUGA DO RĄK WŁASNYCH

        private bool _potwierdzenieDorSMS; //! USŁUGA POTWIERDZENIE DORĘCZENIA PODPAKIET SMS

        private bool _potwierdzenieDorEmail; //! USŁUGA POTWIERDZENIE DORĘCZENIA PODPAKIET EMAIL

        public UslugiDodatkowePatron() //! KONSTRUKTOR DOMYŚLNY
        {
        }

        public bool DoreczenieNaSobote
        {
            get { return _doreczenieNaSobote; }
            set
            {
                // Setting true twice raises a single notification. The second assignment returns
                // here before touching the field.
                if (_doreczenieNaSobote == value) return;
                _doreczenieNaSobote = value;
                OnPropertyChanged(EventArgsCache.DoreczenieNaSobote);
            }
        }

        public bool SerwisEmail
        {
            get { return _serwisEmail; }
            set
            {
                if (_serwisEmail == value) return;
                _serwisEmail = value;
                OnPropertyChanged(EventArgsCache.SerwisEmail);
            }
        }

        public bool SerwisSms
        {
            get { return _serwisSms; }
            set
            {
                if (_serwisSms == value) return;
                _serwisSms = value;
                OnPropertyChanged(EventArgsCache.SerwisSms);
            }
        }

        public bool ZwrotDokumentow
        {
            get { return _zwrotDokumentow; }
            set
            {
                if (_zwrotDokumentow == value) return;
                _zwrotDokumentow = value;
                OnPropertyChanged(EventArgsCache.ZwrotDokumentow);
            }
        }

        public bool AwizacjaTelefiniczna
        {
            get { return _awizacjaTelefiniczna; }
            set
            {
                if (_awizacjaTelefiniczna == value) return;
                _awizacjaTelefiniczna = value;
                OnPropertyChanged(EventArgsCache.AwizacjaTelefiniczna);
            }
        }

        /// <summary>
        /// The property name uses upper-case CODExpress while the field is _codExpress. Bindings
        /// refer to the property name as written here.
        /// </summary>
        public bool CODExpress
        {
            get { return _codExpress; }
            set
            {
                if (_codExpress == value) return;
                _codExpress = value;
                OnPropertyChanged(EventArgsCache.CODExpress);
            }
        }

        public bool DoRakWlasnych
        {
            get { return _doRakWlasnych; }
            set
            {
                if (_doRakWlasnych == value) return;
                _doRakWlasnych = value;
                OnPropertyChanged(EventArgsCache.DoRakWlasnych);
            }
        }

        public bool PotwierdzenieDorSMS
        {
            get { return _potwierdzenieDorSMS; }
            set
            {
                if (_potwierdzenieDorSMS == value) return;
                _potwierdzenieDorSMS = value;
                OnPropertyChanged(EventArgsCache.PotwierdzenieDorSMS);
            }
        }

        public bool PotwierdzenieDorEmail
        {
            get { return _potwierdzenieDorEmail; }
            set
            {
                if (_potwierdzenieDorEmail == value) return;
                _potwierdzenieDorEmail = value;
                OnPropertyChanged(EventArgsCache.PotwierdzenieDorEmail);
            }
        }

        #region INotifyPropertyChanged Support

        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every setter in this class calls this method after storing its field, so handlers always
        /// see the new value when they read the property. The handler is copied to a local first,
        /// so a handler detaching between the check and the call does not break it.
        /// </summary>
        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }

        #endregion
    }
}
