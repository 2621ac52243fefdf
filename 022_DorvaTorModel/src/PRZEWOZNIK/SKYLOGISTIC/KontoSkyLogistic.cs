/*
 * Stores the login and key of one SkyLogistic access account on top of KontoDostepoweBase, raising
 * PropertyChanged only when either value really changes.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC
{
    [Serializable]
    public class KontoSkyLogistic : KontoDostepoweBase, IKontoDostepowe, INotifyPropertyChanged
    {
        private string _Login;
        private string _Klucz;

        public KontoSkyLogistic() { }

        public String Login
        {
            get { return _Login; }
            set
            {
                // The comparison is ordinal, so a change in letter case alone counts as a change
                // and raises the event. Assigning identical text raises nothing.
                if (String.Equals(_Login, value, StringComparison.Ordinal))
                {
                    return;
                }
                _Login = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Login)));
            }
        }

        public String Klucz
        {
            get { return _Klucz; }
            set
            {
                if (String.Equals(_Klucz, value, StringComparison.Ordinal))
                {
                    return;
                }
                _Klucz = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Klucz)));
            }
        }

        /// <summary>
        /// Marked NonSerialized so that serializing the account does not carry its subscribers
        /// along.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
    }
}
