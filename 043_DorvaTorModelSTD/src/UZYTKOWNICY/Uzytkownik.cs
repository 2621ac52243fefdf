/*
 * Represents a user account, extending `DaneUzytkownika` with audit data, an administrator flag, a
 * password, a PIN and a code. Each setter raises a change only when the value actually differs,
 * through the `OnPropertyChanged` inherited from the base class. `CzyAdministrator` is the flag
 * `UprawnieniaUzytkownika.CzyMaUprawnieniaDo` reads to skip function checks.
 */
using System;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.ModelSTD.UZYTKOWNICY
{
    [Serializable]
    public class Uzytkownik:DaneUzytkownika, ICloneable, IAudytowalny
    {
        private DaneAudytowe _audyt;
        private bool _czyAdministrator;
        private string _haslo;
        private int _pin;
        private string _kod;


        #region KONSTRUKTORY

        public Uzytkownik()
        {
            // Unlike `Grupa`, this uses the parameterless `DaneAudytowe` constructor; in both
            // cases `Audyt` is non-null after construction.
            Audyt = new DaneAudytowe();
        }

        #endregion

        public DaneAudytowe Audyt
        {
            get { return _audyt; }
            set
            {
                if (Equals(_audyt, value)) return;
                _audyt = value;
                OnPropertyChanged(ArgumentyZmianUzytkownikow.Audyt);
            }
        }

        public bool CzyAdministrator
        {
            get { return _czyAdministrator; }
            set
            {
                if (_czyAdministrator == value) return;
                _czyAdministrator = value;
                OnPropertyChanged(ArgumentyZmianUzytkownikow.CzyAdministrator);
            }
        }

        public string Haslo
        {
            get { return _haslo; }
            set
            {
                // The comparison is ordinal and case-sensitive, and null and "" are not equal, so
                // setting "" over a null password raises a notification.
                if (string.Equals(_haslo, value, StringComparison.Ordinal)) return;
                _haslo = value;
                OnPropertyChanged(ArgumentyZmianUzytkownikow.Haslo);
            }
        }

        public int Pin
        {
            get { return _pin; }
            set
            {
                if (_pin == value) return;
                _pin = value;
                OnPropertyChanged(ArgumentyZmianUzytkownikow.Pin);
            }
        }

        public string Kod
        {
            get { return _kod; }
            set
            {
                if (string.Equals(_kod, value, StringComparison.Ordinal)) return;
                _kod = value;
                OnPropertyChanged(ArgumentyZmianUzytkownikow.Kod);
            }
        }

        /// <summary>
        /// The generic argument is inferred as `Uzytkownik`, so the copy goes through the same XML
        /// serialization helper as `Grupa.Clone`.
        /// </summary>
        public object Clone() => SerializacjaXml.KlonujSerializujac(this);
    }
}
