/*
 * Holds a user id, two boolean filters and a list of integer ids as change-notifying properties.
 * Each setter returns early when the value is unchanged, otherwise stores it and raises
 * PropertyChanged with event args taken from jq. The class is serializable, but the event's
 * handlers are not.
 */
using DorvaTor.Model.HISTORIA.ENUMS;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.Model.HISTORIA
{
    [Serializable()]
    public class ParametryWyszukiwaniaKompletacji : INotifyPropertyChanged
    {
        public ParametryWyszukiwaniaKompletacji()
        {
            // Starts the list empty rather than null; this goes through the setter, but no handler
            // can be attached yet.
            IdKompletacji = new List<int>();
        }

        int idUzytkownika;
        bool tylkoZakonczone;
        bool tylkoNiezakonczone;
        List<int> idKompletacji;

        public int IdUzytkownika
        {
            get { return idUzytkownika; }
            set
            {
                if (idUzytkownika == value)
                    return;

                idUzytkownika = value;
                NotifyPropertyChanged(jq.IdUzytkownika);
            }
        }
        public bool TylkoZakonczone
        {
            get { return tylkoZakonczone; }
            set
            {
                if (tylkoZakonczone == value)
                    return;

                tylkoZakonczone = value;
                NotifyPropertyChanged(jq.TylkoZakonczone);
            }
        }
        public bool TylkoNiezakonczone
        {
            get { return tylkoNiezakonczone; }
            set
            {
                if (tylkoNiezakonczone == value)
                    return;

                tylkoNiezakonczone = value;
                NotifyPropertyChanged(jq.TylkoNiezakonczone);
            }
        }
        public List<int> IdKompletacji
        {
            get { return idKompletacji; }
            set
            {
                // object.Equals compares list references, so an equal-content new list still
                // notifies, while in-place edits raise nothing.
                if (object.Equals(idKompletacji, value))
                    return;

                idKompletacji = value;
                NotifyPropertyChanged(jq.IdKompletacji);
            }
        }

        /// <summary>
        /// Keeps subscribers out of the serialized graph; a deserialized instance starts with no
        /// handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reads the delegate once so a handler removed between the check and the call cannot
            // cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
    }
}
