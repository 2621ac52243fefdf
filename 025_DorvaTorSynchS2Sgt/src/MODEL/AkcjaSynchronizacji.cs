/*
 * Holds the change-notifying, serializable records for one synchronization action and for the
 * document an action writes into. AkcjaSynchronizacjiZapis carries the action's identity, name,
 * type, execution time and outcome. AkcjaSynchronizacji adds a record id and a transaction id, and
 * fires its events through the base class's protected raise method. Every setter returns early
 * when the new value equals the stored one, so PropertyChanged fires only on a real change.
 */
using System;
using DorvaTor.Synch.S2Sgt.ENUMS;

namespace DorvaTor.Synch.S2Sgt.MODEL
{
    /// <summary>
    /// Extends the base record with a record id and a transaction id, and keeps the base record's
    /// change-notification behaviour.
    /// </summary>
    [Serializable]
    public class AkcjaSynchronizacji : AkcjaSynchronizacjiZapis
    {
        public AkcjaSynchronizacji()
        {

        }

        private long _id;
        public long Id
        {
            get { return _id; }
            set
            {
                if (_id == value)
                    return;


                _id = value;
                // A derived class can only invoke a field-like event declared in its base through
                // a method like this, because the event itself can be raised only inside the class
                // that declares it.
                RaisePropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Id)));
            }
        }

        private long _idTransakcji;
        public long IdTransakcji
        {
            get { return _idTransakcji; }
            set
            {
                if (_idTransakcji == value)
                    return;

                _idTransakcji = value;
                RaisePropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(IdTransakcji)));
            }
        }


    }

    [Serializable]
    public class AkcjaSynchronizacjiZapis : System.ComponentModel.INotifyPropertyChanged
    {
        public AkcjaSynchronizacjiZapis()
        {
            
        }

        private string _guid = null;
        public string Guid
        {
            get { return _guid; }
            set
            {
                // An ordinal comparison treats two nulls as equal, so assigning null to an unset
                // Guid raises nothing. A change of letter case does count as a change.
                if (String.Equals(_guid, value, StringComparison.Ordinal))
                    return;



                _guid = value;
                RaisePropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Guid)));
            }
        }

        private string _nazwa = null;
        public string Nazwa
        {
            get { return _nazwa; }
            set
            {
                if (String.Equals(_nazwa, value, StringComparison.Ordinal))
                    return;



                _nazwa = value;
                RaisePropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }

        /// <summary>
        /// This is a value compare of the enum, so re-assigning the same action type is a no-op.
        /// </summary>
        private TypAkcjiSynchronizacji _typ;
        public TypAkcjiSynchronizacji Typ
        {
            get { return _typ; }
            set
            {
                if (_typ == value)
                    return;


                _typ = value;
                RaisePropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Typ)));
            }
        }

        private DateTime _dataWykonania;
        public DateTime DataWykonania
        {
            get { return _dataWykonania; }
            set
            {
                // DateTime.Equals compares ticks only and ignores Kind. A value that differs only
                // in Kind counts as unchanged and is not stored.
                if (DateTime.Equals(_dataWykonania, value))
                    return;



                _dataWykonania = value;
                RaisePropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(DataWykonania)));
            }
        }

        private StanOperacji _stan;
        public StanOperacji Stan
        {
            get { return _stan; }
            set
            {
                // The static object.Equals returns true for the same reference or for two nulls,
                // and otherwise defers to StanOperacji's own Equals. What counts as unchanged
                // therefore depends on that type.
                if (Equals(_stan, value))
                    return;



                _stan = value;
                RaisePropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Stan)));
            }
        }

        /// <summary>
        /// The field: target marks the delegate field behind the event as not serialized, so
        /// subscribers are never written out with the record's data.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call reads the delegate once. A handler removed between the
            // check and the call cannot cause a NullReferenceException.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }

    /// <summary>
    /// Describes the document an action writes into. The id addresses it, the number appears in
    /// messages and logs, and Typ selects the matching custom field in
    /// PrzeniesienieDanychTransakcjiSgtKoncowy.
    /// </summary>
    [Serializable]
    public class DokumentNaPodstawieSello : System.ComponentModel.INotifyPropertyChanged
    {
        public DokumentNaPodstawieSello()
        {
            
        }

        private long _id;
        public long Id
        {
            get { return _id; }
            set
            {
                if (_id == value)
                    return;


                _id = value;
                RaisePropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Id)));
            }
        }

        private string _numer = null;
        public string Numer
        {
            get { return _numer; }
            set
            {
                if (String.Equals(_numer, value, StringComparison.Ordinal))
                    return;



                _numer = value;
                RaisePropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Numer)));
            }
        }

        /// <summary>
        /// The document type is compared by enum value, and it must match an entry in PolaDoZapisu
        /// for field writes to find a target.
        /// </summary>
        private DorvaTor.SUBIEKT_GT.ENUMS.TypDokumentuSubiektGT _typ;
        public DorvaTor.SUBIEKT_GT.ENUMS.TypDokumentuSubiektGT Typ
        {
            get { return _typ; }
            set
            {
                if (_typ == value)
                    return;


                _typ = value;
                RaisePropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Typ)));
            }
        }

        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
