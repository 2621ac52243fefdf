/*
 * Holds eight independent boolean flags, each false by default, with change notification. Each
 * setter compares the stored and new value and raises PropertyChanged with only its own property
 * name when they differ. No flag affects another, so setting one never announces a second
 * property. The event field is excluded from serialization, so only the flag values travel with a
 * serialized copy.
 */
using System;
using System.ComponentModel;


namespace DorvaTor.Model.PRZEWOZNIK.SUUS
{
    [Serializable]
    public class UstawieniaUslugSuus : INotifyPropertyChanged
    {
        /// <summary>
        /// Like every flag here, this starts false on a new instance because no constructor sets
        /// it.
        /// </summary>
        Boolean _awizacjaSMS;
        public Boolean AwizacjaSMS
        {
            get { return _awizacjaSMS; }
            set
            {
                // Writing the value already stored raises nothing, so repeated writes from a bound
                // control produce no extra events.
                if (_awizacjaSMS != value)
                {
                    _awizacjaSMS = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(AwizacjaSMS)));
                }
            }
        }

        Boolean _powiadomienieNadawcy;
        public Boolean PowiadomienieNadawcy
        {
            get { return _powiadomienieNadawcy; }
            set
            {
                // Only this property's name is raised, because nothing else here is computed from
                // it.
                if (_powiadomienieNadawcy != value)
                {
                    _powiadomienieNadawcy = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(PowiadomienieNadawcy)));
                }
            }
        }

        Boolean _powiadomienieOdbiorcy;
        public Boolean PowiadomienieOdbiorcy
        {
            get { return _powiadomienieOdbiorcy; }
            set
            {
                if (_powiadomienieOdbiorcy != value)
                {
                    _powiadomienieOdbiorcy = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(PowiadomienieOdbiorcy)));
                }
            }
        }

        Boolean _winda;
        public Boolean Winda
        {
            get { return _winda; }
            set
            {
                if (_winda != value)
                {
                    _winda = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Winda)));
                }
            }
        }

        Boolean _rozladunekBoczny;
        public Boolean RozladunekBoczny
        {
            get { return _rozladunekBoczny; }
            set
            {
                if (_rozladunekBoczny != value)
                {
                    _rozladunekBoczny = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(RozladunekBoczny)));
                }
            }
        }

        /// <summary>
        /// Declared as bool rather than Boolean. Both name the same type, so the comparison and
        /// serialization behave exactly as for the other flags.
        /// </summary>
        bool _paleciak;
        public Boolean Paleciak
        {
            get { return _paleciak; }
            set
            {
                if (_paleciak != value)
                {
                    _paleciak = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Paleciak)));
                }
            }
        }
        
        Boolean _zaladunekBoczny;
        public Boolean ZaladunekBoczny
        {
            get { return _zaladunekBoczny; }
            set
            {
                // The same change-only rule applies here. Setting true twice raises a single
                // event.
                if (_zaladunekBoczny != value)
                {
                    _zaladunekBoczny = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaladunekBoczny)));
                }
            }
        }

        Boolean _wniesienie;
        public Boolean Wniesienie
        {
            get { return _wniesienie; }
            set
            {
                if (_wniesienie != value)
                {
                    _wniesienie = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wniesienie)));
                }
            }
        }




        /// <summary>
        /// NonSerialized on the backing field keeps handlers out of the serialized data, so the
        /// event is null after deserialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null-conditional call makes raising with no subscribers a no-op, including on a
        /// deserialized instance.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

    }
}
