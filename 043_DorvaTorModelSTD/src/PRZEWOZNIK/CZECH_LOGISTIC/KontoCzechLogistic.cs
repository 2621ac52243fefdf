/*
 * Describes one Czech Logistic account with its Klucz, its Token and the TworzZbiorAutomatycznie
 * switch. Each new instance gets its own Id, and PropertyChanged is raised when any of these three
 * values really changes.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC
{
    [Serializable]
    public class KontoCzechLogistic : KontoDostepoweBase, IKontoDostepowe, INotifyPropertyChanged
    {
        private string klucz;
        private string token;
        private bool tworzZbiorAutomatycznie;

        /// <summary>
        /// The backing delegate is excluded from serialization, so subscribers are not written out
        /// with the account.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public KontoCzechLogistic()
        {
            // Format N gives 32 hex digits with no hyphens, so each constructed account starts
            // with a distinct Id.
            Id = Guid.NewGuid().ToString("N");
        }

        public string Klucz
        {
            get { return klucz; }
            set
            {
                // The comparison is ordinal, so a change of letter case alone counts as a new
                // value and raises the event. Setting null over null does not.
                if (string.Equals(klucz, value, StringComparison.Ordinal))
                    return;

                klucz = value;
                OnPropertyChanged(nameof(Klucz));
            }
        }

        public string Token
        {
            get { return token; }
            set
            {
                if (string.Equals(token, value, StringComparison.Ordinal))
                    return;

                token = value;
                OnPropertyChanged(nameof(Token));
            }
        }

        public bool TworzZbiorAutomatycznie
        {
            get { return tworzZbiorAutomatycznie; }
            set
            {
                if (tworzZbiorAutomatycznie == value)
                    return;

                tworzZbiorAutomatycznie = value;
                OnPropertyChanged(nameof(TworzZbiorAutomatycznie));
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
