/*
 * Holds one JAS shipment party as a serializable, bindable set of identifier, name, tax number,
 * address and contact fields. Each setter stores the value and raises PropertyChanged only when it
 * differs from the current one. CzyWypelniony reports whether the minimum address needed for
 * sending is filled.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.JAS
{
    /// <summary>
    /// Kontrahent JAS: miejsce załadunku, odbiorca albo miejsce rozładunku.
    /// IdOperatora to identyfikator kontrahenta po stronie przewoźnika.
    /// </summary>
    [Serializable]
    public class KontrahentJas : INotifyPropertyChanged
    {
        /// <summary>
        /// Defaults to 0 on a new instance; all the string fields start as null.
        /// </summary>
        private int _idOperatora;
        private string _nazwa;
        private string _nIP;
        private string _kodPocztowy;
        private string _miasto;
        private string _ulica;
        private string _numerDomu;
        private string _numerLokalu;
        private string _kontakt;
        private string _email;
        private string _telefon;

        public int IdOperatora
        {
            get => _idOperatora;
            set
            {
                // Notifying only on a real change keeps listeners from reacting to writes that
                // leave the value unchanged.
                if (_idOperatora == value) return;
                _idOperatora = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdOperatora)));
            }
        }

        public string Nazwa
        {
            get => _nazwa;
            set
            {
                // Ordinal comparison: "abc" to "ABC" counts as a change, and so does null to an
                // empty string, since string.Equals treats them as different.
                if (string.Equals(_nazwa, value, StringComparison.Ordinal)) return;
                _nazwa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }

        /// <summary>
        /// NIP is not checked by CzyWypelniony and may stay null.
        /// </summary>
        public string NIP
        {
            get => _nIP;
            set
            {
                if (string.Equals(_nIP, value, StringComparison.Ordinal)) return;
                _nIP = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NIP)));
            }
        }

        public string KodPocztowy
        {
            get => _kodPocztowy;
            set
            {
                if (string.Equals(_kodPocztowy, value, StringComparison.Ordinal)) return;
                _kodPocztowy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodPocztowy)));
            }
        }

        public string Miasto
        {
            get => _miasto;
            set
            {
                if (string.Equals(_miasto, value, StringComparison.Ordinal)) return;
                _miasto = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Miasto)));
            }
        }

        /// <summary>
        /// Street, house and flat numbers are optional for CzyWypelniony, like the contact fields
        /// below.
        /// </summary>
        public string Ulica
        {
            get => _ulica;
            set
            {
                if (string.Equals(_ulica, value, StringComparison.Ordinal)) return;
                _ulica = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ulica)));
            }
        }

        public string NumerDomu
        {
            get => _numerDomu;
            set
            {
                if (string.Equals(_numerDomu, value, StringComparison.Ordinal)) return;
                _numerDomu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerDomu)));
            }
        }

        public string NumerLokalu
        {
            get => _numerLokalu;
            set
            {
                if (string.Equals(_numerLokalu, value, StringComparison.Ordinal)) return;
                _numerLokalu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerLokalu)));
            }
        }

        public string Kontakt
        {
            get => _kontakt;
            set
            {
                if (string.Equals(_kontakt, value, StringComparison.Ordinal)) return;
                _kontakt = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Kontakt)));
            }
        }

        public string Email
        {
            get => _email;
            set
            {
                if (string.Equals(_email, value, StringComparison.Ordinal)) return;
                _email = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Email)));
            }
        }

        public string Telefon
        {
            get => _telefon;
            set
            {
                if (string.Equals(_telefon, value, StringComparison.Ordinal)) return;
                _telefon = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Telefon)));
            }
        }

        /// <summary>
        /// Kontrahenta można wysłać do przewoźnika, gdy ma nazwę, kod pocztowy i miasto.
        /// </summary>
        public bool CzyWypelniony()
        {
            // Whitespace-only text counts as missing. Nazwa "  " with KodPocztowy and Miasto
            // filled gives false; all three non-blank gives true whatever the other fields hold.
            return !string.IsNullOrWhiteSpace(Nazwa)
                && !string.IsNullOrWhiteSpace(KodPocztowy)
                && !string.IsNullOrWhiteSpace(Miasto);
        }

        /// <summary>
        /// The attribute targets the compiler-made backing field, so subscribers are left out of
        /// serialization. A deserialized instance starts with no subscribers, and listeners must
        /// subscribe again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call makes raising with no subscribers a no-op; each setter
            // passes freshly created args.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
