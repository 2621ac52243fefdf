/*
 * Holds one carrier account's login, password, sender address and payer address. Each property
 * setter stores the new value and raises PropertyChanged only when the value actually changes.
 * CzySaDaneLogowania reports whether both credentials are filled in.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK
{
    [Serializable]
    public class KontoPharmalink : KontoDostepoweBase, IKontoDostepowe, INotifyPropertyChanged
    {
        /// <summary>
        /// Both addresses start as empty objects, so Nadawca and Platnik are non-null until a
        /// caller assigns null.
        /// </summary>
        public KontoPharmalink()
        {
            Nadawca = new AdresPharmalink();
            Platnik = new AdresPharmalink();
        }

        public string Login
        {
            get => login;
            set
            {
                // Ordinal comparison is case-sensitive, so changing "jan" to "Jan" raises the
                // event, while assigning the same text again raises nothing.
                if (string.Equals(login, value, StringComparison.Ordinal))
                {
                    return;
                }

                login = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Login)));
            }
        }

        public string Haslo
        {
            get => haslo;
            set
            {
                if (string.Equals(haslo, value, StringComparison.Ordinal))
                {
                    return;
                }

                haslo = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Haslo)));
            }
        }

        public AdresPharmalink Nadawca
        {
            get => nadawca;
            set
            {
                // Static Equals treats two nulls as equal and otherwise defers to
                // AdresPharmalink's Equals, so an equal replacement raises no event.
                if (Equals(nadawca, value))
                {
                    return;
                }

                nadawca = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nadawca)));
            }
        }

        public AdresPharmalink Platnik
        {
            get => platnik;
            set
            {
                if (Equals(platnik, value))
                {
                    return;
                }

                platnik = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Platnik)));
            }
        }

        /// <summary>
        /// NonSerialized keeps subscribed handlers out of the serialized account data.
        /// </summary>
        [field: NonSerialized]
        public new event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Returns true only when both values contain non-whitespace text; for example, Login "jan"
        /// with Haslo "  " gives false.
        /// </summary>
        public  bool CzySaDaneLogowania()
        {
            if (string.IsNullOrWhiteSpace(Login))
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(Haslo))
            {
                return false;
            }

            return true;
        }

        private string login;
        private string haslo;
        private AdresPharmalink nadawca;
        private AdresPharmalink platnik;
    }
}
