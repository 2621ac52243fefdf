/*
 * Holds one Raben account's settings as properties that notify on change. Every setter compares
 * the new value with the stored one and, only when they differ, stores it and raises
 * PropertyChanged with the property's name. The constructor gives each new account a fresh Id and
 * empty sender and loading-address partners. The event is declared again with new, and
 * INotifyPropertyChanged is listed among the bases. So subscribers through that interface attach
 * to this event, which is the one OnPropertyChanged raises.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.RABEN
{
    /// <summary>
    /// Konto dostępowe Raben: dane logowania, certyfikat, identyfikatory płatnika i oddziału,
    /// adresy nadawcy i załadunku oraz godziny podjęcia (tekst "GG:MM").
    /// </summary>
    [Serializable]
    public class KontoRaben : KontoDostepoweBase, IKontoDostepowe, INotifyPropertyChanged
    {
        private string _login;
        private string _haslo;
        private bool _uzywajCertyfikatu;
        private string _sciezkaCertyfikatu;
        private string _hasloCertyfikatu;
        private string _identyfikatorPlatnika;
        private string _oddzialRaben;
        private string _podmiotOdbierajacy;
        /// <summary>
        /// The three pickup-time fields take any string; nothing in this class checks their form.
        /// </summary>
        private string _godzinaPodjeciaOd;
        private string _godzinaPodjeciaDo;
        private string _godzinaGranicznaPodjecia;
        /// <summary>
        /// The constructor sets both partners to new instances, but the setters accept null, so a
        /// consumer cannot rely on them staying non-null.
        /// </summary>
        private PartnerRaben _nadawca;
        private PartnerRaben _adresZaladunku;

        public KontoRaben()
        {
            // Format "N" gives 32 hexadecimal digits with no hyphens.
            Id = Guid.NewGuid().ToString("N");
            // These assignments go through the setters and so raise PropertyChanged, but no
            // handler can be attached yet, so nothing is notified.
            Nadawca = new PartnerRaben();
            AdresZaladunku = new PartnerRaben();
        }

        public string Login
        {
            get => _login;
            set
            {
                // The comparison is ordinal, so "abc" to "Abc" counts as a change and raises the
                // event, and so does null to the empty string. Setting null when the value is
                // already null raises nothing.
                if (string.Equals(_login, value, StringComparison.Ordinal)) return;
                _login = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Login)));
            }
        }

        public string Haslo
        {
            get => _haslo;
            set
            {
                if (string.Equals(_haslo, value, StringComparison.Ordinal)) return;
                _haslo = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Haslo)));
            }
        }

        /// <summary>
        /// A plain flag: the certificate path and password are stored independently of it and are
        /// not cleared when it is turned off.
        /// </summary>
        public bool UzywajCertyfikatu
        {
            get => _uzywajCertyfikatu;
            set
            {
                if (_uzywajCertyfikatu == value) return;
                _uzywajCertyfikatu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UzywajCertyfikatu)));
            }
        }

        public string SciezkaCertyfikatu
        {
            get => _sciezkaCertyfikatu;
            set
            {
                if (string.Equals(_sciezkaCertyfikatu, value, StringComparison.Ordinal)) return;
                _sciezkaCertyfikatu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(SciezkaCertyfikatu)));
            }
        }

        public string HasloCertyfikatu
        {
            get => _hasloCertyfikatu;
            set
            {
                if (string.Equals(_hasloCertyfikatu, value, StringComparison.Ordinal)) return;
                _hasloCertyfikatu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(HasloCertyfikatu)));
            }
        }

        public string IdentyfikatorPlatnika
        {
            get => _identyfikatorPlatnika;
            set
            {
                if (string.Equals(_identyfikatorPlatnika, value, StringComparison.Ordinal)) return;
                _identyfikatorPlatnika = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdentyfikatorPlatnika)));
            }
        }

        public string OddzialRaben
        {
            get => _oddzialRaben;
            set
            {
                if (string.Equals(_oddzialRaben, value, StringComparison.Ordinal)) return;
                _oddzialRaben = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(OddzialRaben)));
            }
        }

        public string PodmiotOdbierajacy
        {
            get => _podmiotOdbierajacy;
            set
            {
                if (string.Equals(_podmiotOdbierajacy, value, StringComparison.Ordinal)) return;
                _podmiotOdbierajacy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PodmiotOdbierajacy)));
            }
        }

        public string GodzinaPodjeciaOd
        {
            get => _godzinaPodjeciaOd;
            set
            {
                if (string.Equals(_godzinaPodjeciaOd, value, StringComparison.Ordinal)) return;
                _godzinaPodjeciaOd = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GodzinaPodjeciaOd)));
            }
        }

        public string GodzinaPodjeciaDo
        {
            get => _godzinaPodjeciaDo;
            set
            {
                if (string.Equals(_godzinaPodjeciaDo, value, StringComparison.Ordinal)) return;
                _godzinaPodjeciaDo = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GodzinaPodjeciaDo)));
            }
        }

        public string GodzinaGranicznaPodjecia
        {
            get => _godzinaGranicznaPodjecia;
            set
            {
                if (string.Equals(_godzinaGranicznaPodjecia, value, StringComparison.Ordinal)) return;
                _godzinaGranicznaPodjecia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GodzinaGranicznaPodjecia)));
            }
        }

        public PartnerRaben Nadawca
        {
            get => _nadawca;
            set
            {
                // Static object.Equals treats the same reference, or two nulls, as equal;
                // otherwise PartnerRaben's own Equals decides whether a different instance raises
                // the event.
                if (Equals(_nadawca, value)) return;
                _nadawca = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nadawca)));
            }
        }

        public PartnerRaben AdresZaladunku
        {
            get => _adresZaladunku;
            set
            {
                if (Equals(_adresZaladunku, value)) return;
                _adresZaladunku = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(AdresZaladunku)));
            }
        }

        /// <summary>
        /// The attribute targets the compiler-generated delegate field, so subscribers are left out
        /// of serialization and a deserialized account starts with no handlers.
        /// </summary>
        [field: NonSerialized]
        public new event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // With no subscriber the event field is null and the call does nothing.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
