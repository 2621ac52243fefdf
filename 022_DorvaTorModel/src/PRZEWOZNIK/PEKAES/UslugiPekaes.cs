/*
 * Holds the Pekaes service options as change-notifying properties: boolean service flags plus a
 * list of notifications. Each setter compares the new value with the stored one and raises
 * PropertyChanged only on a real change, passing a reused argument object from
 * PropertyChangedEventArgsCache. Because the event is excluded from serialization, a serialized
 * copy carries the option values but no subscribers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.PEKAES
{
    [Serializable]
    public class UslugiPekaes : INotifyPropertyChanged
    {
        private bool _DokumentyZwrotne;
        
        /// <summary>
        /// Every boolean property below follows this pattern: setting the same value returns early,
        /// so bindings see no event and do no redundant work.
        /// </summary>
        public bool DokumentyZwrotne
        {
            get
            {
                return _DokumentyZwrotne;
            }
            set
            {
                if (_DokumentyZwrotne == value)
                {
                    return;
                }
                _DokumentyZwrotne = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.DokumentyZwrotne);
            }
        }

        private bool _Wniesienie;
        
        public bool Wniesienie
        {
            get
            {
                return _Wniesienie;
            }
            set
            {
                if (_Wniesienie == value)
                {
                    return;
                }
                _Wniesienie = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.Wniesienie);
            }
        }

        private bool _Wwiezienie;
        
        public bool Wwiezienie
        {
            get
            {
                return _Wwiezienie;
            }
            set
            {
                if (_Wwiezienie == value)
                {
                    return;
                }
                _Wwiezienie = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.Wwiezienie);
            }
        }

        private bool _PowiadomienieSms;
        
        public bool PowiadomienieSms
        {
            get
            {
                return _PowiadomienieSms;
            }
            set
            {
                if (_PowiadomienieSms == value)
                {
                    return;
                }
                _PowiadomienieSms = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.PowiadomienieSms);
            }
        }

        private bool _PowiadomienieEmail;
        
        public bool PowiadomienieEmail
        {
            get
            {
                return _PowiadomienieEmail;
            }
            set
            {
                if (_PowiadomienieEmail == value)
                {
                    return;
                }
                _PowiadomienieEmail = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.PowiadomienieEmail);
            }
        }

        private bool _OdprawaCelna;
        
        public bool OdprawaCelna
        {
            get
            {
                return _OdprawaCelna;
            }
            set
            {
                if (_OdprawaCelna == value)
                {
                    return;
                }
                _OdprawaCelna = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.OdprawaCelna);
            }
        }

        private bool _PowiadomienieSent;
        
        public bool PowiadomienieSent
        {
            get
            {
                return _PowiadomienieSent;
            }
            set
            {
                if (_PowiadomienieSent == value)
                {
                    return;
                }
                _PowiadomienieSent = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.PowiadomienieSent);
            }
        }

        /// <summary>
        /// Backing list for Powiadomienia; the constructor makes it an empty list, so it is null
        /// only if a caller assigns null.
        /// </summary>
        private List<PowiadomieniePekaes> _Powiadomienia;

        public List<PowiadomieniePekaes> Powiadomienia
        {
            get
            {
                return _Powiadomienia;
            }
            set
            {
                // List does not override Equals, so this compares references. Assigning the same
                // list instance is ignored, and adding or removing items inside the list raises no
                // PropertyChanged at all.
                if (object.Equals(_Powiadomienia, value))
                {
                    return;
                }
                _Powiadomienia = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.Powiadomienia);
            }
        }


        /// <summary>
        /// The field-targeted NonSerialized keeps subscribers, which may be UI objects, out of the
        /// serialized graph; after deserialization the event starts with no handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means a subscriber leaving between the null
            // check and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        public UslugiPekaes()
        {
            // This assignment goes through the setter, but no handler can be attached yet, so no
            // event fires here.
            Powiadomienia = new List<PowiadomieniePekaes>();
        }


    }
}
