/*
 * Describes a contact party, an address plus company name, surname, email, phone and pickup point
 * id, used by KontoWza for the sender and the pickup place. Each setter compares ordinally or by
 * Equals and raises PropertyChanged only on a real change. CzyUzupelniony reports whether any
 * single field has been filled.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA
{
    [Serializable]
    public class KontrahentWza : INotifyPropertyChanged
    {
        AdresWza adres;
        public AdresWza Adres
        {
            get { return adres; }
            // Equals here uses AdresWza's equality, which is reference equality unless AdresWza
            // overrides it.
            set { if (Equals(adres, value)) return; adres = value; OnPropertyChanged(ArgumentyZmianWza.Adres); }
        }

        string nazwaFirmy;
        public string NazwaFirmy
        {
            get { return nazwaFirmy; }
            // Ordinal comparison: "abc" to "ABC" counts as a change and raises the event.
            set { if (string.Equals(nazwaFirmy, value, System.StringComparison.Ordinal)) return; nazwaFirmy = value; OnPropertyChanged(ArgumentyZmianWza.NazwaFirmy); }
        }

        string nazwisko;
        public string Nazwisko
        {
            get { return nazwisko; }
            set { if (string.Equals(nazwisko, value, System.StringComparison.Ordinal)) return; nazwisko = value; OnPropertyChanged(ArgumentyZmianWza.Nazwisko); }
        }

        string email;
        public string Email
        {
            get { return email; }
            set { if (string.Equals(email, value, System.StringComparison.Ordinal)) return; email = value; OnPropertyChanged(ArgumentyZmianWza.Email); }
        }

        string telefon;
        public string Telefon
        {
            get { return telefon; }
            set { if (string.Equals(telefon, value, System.StringComparison.Ordinal)) return; telefon = value; OnPropertyChanged(ArgumentyZmianWza.Telefon); }
        }

        string idPunktuOdbioru;
        public string IdPunktuOdbioru
        {
            get { return idPunktuOdbioru; }
            set { if (string.Equals(idPunktuOdbioru, value, System.StringComparison.Ordinal)) return; idPunktuOdbioru = value; OnPropertyChanged(ArgumentyZmianWza.IdPunktuOdbioru); }
        }


        /// <summary>
        /// Starts with an empty address so the address never begins as null, but the setter still
        /// accepts null, which CzyUzupelniony guards against.
        /// </summary>
        public KontrahentWza()
        {
            Adres = new AdresWza();
        }

        /// <summary>
        /// True as soon as any one field is non-empty, not when all are. For example, only Telefon
        /// set gives true; all strings null or empty and an address that reports itself unfilled
        /// gives false.
        /// </summary>
        public bool CzyUzupelniony()
        {
            if (!string.IsNullOrEmpty(NazwaFirmy))
            {
                return true;
            }
            if (!string.IsNullOrEmpty(Nazwisko))
            {
                return true;
            }
            if (!string.IsNullOrEmpty(Email))
            {
                return true;
            }
            if (!string.IsNullOrEmpty(Telefon))
            {
                return true;
            }
            if (!string.IsNullOrEmpty(IdPunktuOdbioru))
            {
                return true;
            }
            // The address counts only when it exists and its own CzyUzupelniony says it is filled.
            if (Adres != null && Adres.CzyUzupelniony())
            {
                return true;
            }
            return false;
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, eventArgs);
            }
        }
    }
}
