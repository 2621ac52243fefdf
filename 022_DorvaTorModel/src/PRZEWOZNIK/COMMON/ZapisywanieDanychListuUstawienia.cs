/*
 * Settings for saving list data. Two flags switch the saving of messages and of labels on or off,
 * and two day counts are named for removing labels and messages. Every property raises
 * PropertyChanged only when its value changes, and the event is not serialized with the object.
 * ZapisywanieDanychListu reads only the two flags.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.COMMON
{
    [Serializable]
    public class ZapisywanieDanychListuUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts false, so a new instance saves no messages until the flag is set.
        /// </summary>
        private bool _czyZapisywacKomunikaty;
        public bool CzyZapisywacKomunikaty
        {
            get
            {
                return _czyZapisywacKomunikaty;
            }

            set
            {
                // An equal value returns early, so assigning the same value again raises no event.
                if (_czyZapisywacKomunikaty == value)
                {
                    return;
                }
                _czyZapisywacKomunikaty = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CzyZapisywacKomunikaty"));
            }
        }

        /// <summary>
        /// Starts false like the messages flag. ZapisywanieDanychListu checks it separately for
        /// each label.
        /// </summary>
        private bool _czyZapisywacEtykiete;
        public bool CzyZapisywacEtykiete
        {
            get
            {
                return _czyZapisywacEtykiete;
            }

            set
            {
                if (_czyZapisywacEtykiete == value)
                {
                    return;
                }
                _czyZapisywacEtykiete = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CzyZapisywacEtykiete"));
            }
        }

        /// <summary>
        /// A plain int with no range check, so zero and negative values are stored as given.
        /// </summary>
        private int _usuwanieEtykietLiczbaDni;
        public int UsuwanieEtykietLiczbaDni
        {
            get
            {
                return _usuwanieEtykietLiczbaDni;
            }

            set
            {
                if (_usuwanieEtykietLiczbaDni == value)
                {
                    return;
                }
                _usuwanieEtykietLiczbaDni = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UsuwanieEtykietLiczbaDni"));
            }
        }

        private int _usuwanieKomunikatowLiczbaDni;
        public int UsuwanieKomunikatowLiczbaDni
        {
            get
            {
                return _usuwanieKomunikatowLiczbaDni;
            }

            set
            {
                if (_usuwanieKomunikatowLiczbaDni == value)
                {
                    return;
                }
                _usuwanieKomunikatowLiczbaDni = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UsuwanieKomunikatowLiczbaDni"));
            }
        }

        /// <summary>
        /// Leaves every field at its default: both flags false and both day counts 0.
        /// </summary>
        public ZapisywanieDanychListuUstawienia()
        {
        }

        #region INotifyPropertyChanged Members
        /// <summary>
        /// The event's backing field is excluded from serialization, so a deserialized copy has no
        /// handlers attached.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, eventArgs);
            }
        }
        #endregion
    }
}
