/*
 * Binds an export method to its configuration record and a list of access accounts, raising
 * PropertyChanged so bound views refresh. Each instance gets a new GUID string when it is
 * constructed, and setters stay silent when the assigned value equals the current one. The Czy
 * methods read the enabled and outdated flags and fall back to false when the configuration or
 * method is null.
 */
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.Model.COMON
{
    public class MetodaEksportuDoKonfiguracji : INotifyPropertyChanged
    {
        public MetodaEksportuDoKonfiguracji(MetodaEksportu metoda, RekordKonfiguracjiMetody kon, List<IKontoDostepowe> konta)
        {
            // The setter is private, so this GUID identifies the wrapper instance for its
            // lifetime.
            Guid = System.Guid.NewGuid().ToString();
            Metoda = metoda;
            Konfiguracja = kon;
            Konta = konta;
        }

        private string guid;
        public string Guid
        {
            get { return guid; }
            private set
            {
                // An equal value returns early, so a no-op assignment raises no event.
                if (String.Equals(guid, value))
                    return;
                guid = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Guid)));
            }
        }

        private MetodaEksportu metoda;
        public MetodaEksportu Metoda
        {
            get { return metoda; }
            set
            {
                // object.Equals uses the type's Equals override if there is one, otherwise
                // reference equality.
                if (object.Equals(metoda, value))
                    return;
                metoda = value;
                // NazwaWyswietlana has no setter and is computed from Metoda, so its change is
                // announced here along with Metoda.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaWyswietlana)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Metoda)));
            }
        }

        private RekordKonfiguracjiMetody konfiguracja;
        public RekordKonfiguracjiMetody Konfiguracja
        {
            get { return konfiguracja; }
            set
            {
                if (object.Equals(konfiguracja, value))
                    return;
                konfiguracja = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Konfiguracja)));
            }
        }

        private List<IKontoDostepowe> konta;
        public List<IKontoDostepowe> Konta
        {
            get { return konta; }
            set
            {
                if (object.Equals(konta, value))
                    return;
                konta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Konta)));
            }
        }

        public string NazwaWyswietlana
        {
            get
            {
                // For example, NazwaPelna "X" with CzyNieaktualna true yields "X (nieaktualna)".
                var nazwa = Metoda.NazwaPelna;
                if (Metoda.CzyNieaktualna)
                    nazwa += " (nieaktualna)";
                return nazwa;
            }
        }

        public bool CzyWlaczona() => Konfiguracja?.Wlaczona ?? false;
        public bool CzyNieAktualna() => Metoda?.CzyNieaktualna ?? false;
        /// <summary>
        /// With a null Metoda, null == false is false, so this and CzyNieAktualna both return
        /// false.
        /// </summary>
        public bool CzyAktualna() => Metoda?.CzyNieaktualna == false;


        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional invoke does nothing when no handler is subscribed.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
