/*
 * Holds one account record with an identifier, a name, a default flag, a login, a password and a
 * sender location. Each setter compares the new value with the stored one, stores it and then
 * notifies through OnPropertyChanged, so listeners see one event per real change. A new instance
 * already has a unique Id and a non-null sender location.
 */
using System.ComponentModel;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST
{
    [System.Serializable]
    public class KontoInPsot : IKontoDostepowe, INotifyPropertyChanged
    {
        public KontoInPsot()
        {
            // Guid format "N" gives 32 hex digits with no hyphens, so each new account starts with
            // a distinct Id that a later assignment can still replace.
            Id = System.Guid.NewGuid().ToString("N");

            // Starting with an empty Lokacja lets callers fill in sender fields without a null
            // check.
            DaneNadawcy = new Lokacja();
        }

        private string id;

        public string Id
        {
            get { return id; }
            set
            {
                // Static string.Equals compares ordinally and accepts nulls, so assigning null
                // over null or identical text raises no event.
                if (string.Equals(id, value)) return;
                id = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }

        private string nazwa;

        public string Nazwa
        {
            get { return nazwa; }
            set
            {
                if (string.Equals(nazwa, value)) return;
                nazwa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }

        private bool czyDomyslne;

        public bool CzyDomyslne
        {
            get { return czyDomyslne; }
            set
            {
                if (czyDomyslne == value) return;
                czyDomyslne = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyDomyslne)));
            }
        }

        private string login;

        public string Login
        {
            get { return login; }
            set
            {
                if (string.Equals(login, value)) return;
                login = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Login)));
            }
        }

        private string haslo;

        public string Haslo
        {
            get { return haslo; }
            set
            {
                if (string.Equals(haslo, value)) return;
                haslo = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Haslo)));
            }
        }
        /// <summary>
        /// The field: target puts NonSerialized on the compiler-generated delegate field, so
        /// subscribers are not serialized and the event is empty after deserialization.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied to a local first, so a handler removed between the null check
            // and the call cannot lead to invoking null.
            var handler = this.PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }

        private Lokacja daneNadawcy;

        public Lokacja DaneNadawcy
        {
            get { return daneNadawcy; }
            set
            {
                // Equals decides whether the location changed, so an equal instance is ignored.
                // Edits made inside the held Lokacja never pass through this setter and raise no
                // event here.
                if (Equals(daneNadawcy, value)) return;
                daneNadawcy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DaneNadawcy)));
            }
        }
    }
}
