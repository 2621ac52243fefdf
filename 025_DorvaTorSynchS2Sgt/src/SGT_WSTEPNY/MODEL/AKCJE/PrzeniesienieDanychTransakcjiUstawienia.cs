/*
 * Holds the settings for one PrzeniesienieDanychTransakcji action as a [Serializable] object whose
 * five properties raise PropertyChanged only when an assignment actually changes the stored value.
 * Every setter follows the same pattern. It compares the new value with its backing field and
 * returns early if they are equal. Otherwise it stores the value and calls OnPropertyChanged with
 * the property's own name, so bound listeners get one notification per real change.
 */
using System;
using System.ComponentModel;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE
{
    [Serializable]
    public class PrzeniesienieDanychTransakcjiUstawienia : IUstawienieSynchronizacji, INotifyPropertyChanged
    {
        string _guid;
        string _definicjaTresci;
        bool _zapiszWUwagach;
        bool _zapiszWPoluTekstowym;
        PoleWlasneSubiektGT _poleDoZapisu;
        

        public string Guid
        {
            get => _guid;
            set
            {
                // Ordinal comparison is case-sensitive and treats null as equal only to null, so
                // changing null to an empty string still raises the event.
                if (string.Equals(_guid, value, StringComparison.Ordinal))
                {
                    return;
                }

                _guid = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Guid)));
            }
        }

        public string DefinicjaTresci
        {
            get => _definicjaTresci;
            set
            {
                if (string.Equals(_definicjaTresci, value, StringComparison.Ordinal))
                {
                    return;
                }

                _definicjaTresci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DefinicjaTresci)));
            }
        }

        public bool ZapiszWUwagach
        {
            get => _zapiszWUwagach;
            set
            {
                if (_zapiszWUwagach == value)
                {

                    return;
                }
               
                _zapiszWUwagach = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapiszWUwagach)));
            }
        }

        public bool ZapiszWPoluTekstowym
        {
            get => _zapiszWPoluTekstowym;
            set
            {
                if (_zapiszWPoluTekstowym == value)
                {
                    
                    return;

                }
                _zapiszWPoluTekstowym = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZapiszWPoluTekstowym)));
            }

        }

        public PoleWlasneSubiektGT PoleDoZapisu
        {
            get => _poleDoZapisu;
            set
            {
                // Static object.Equals handles null on either side and uses PoleWlasneSubiektGT's
                // Equals override if it has one, otherwise reference identity, so a different
                // instance with the same content counts as a change.
                if (Equals(_poleDoZapisu, value))
                {
                  return;
                }
                _poleDoZapisu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PoleDoZapisu)));
            }
        }


        /// <summary>
        /// Raises <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="eventArgs"></param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
        /// <summary>
        /// Subscribers are left out of serialization, so handlers need not be serializable, and a
        /// deserialized instance starts with no listeners until they subscribe again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
