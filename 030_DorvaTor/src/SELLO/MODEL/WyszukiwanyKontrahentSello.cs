/*
 * Represents one Kontrahent search result, pairing the Kontrahent's data with one of its
 * addresses. Setters raise PropertyChanged only when the value actually changes. Konwertuj builds
 * an instance from a DataRow with KOH_ and ADR_ columns. It joins the two address lines, resolves
 * the country code through the supplied IHistoriaSlownikKrajow, and lets the address email and
 * phone replace the Kontrahent's when they are not blank. TypAdresuString is computed from
 * TypAdresu on each read, so the TypAdresu setter announces both names.
 */
using System.ComponentModel;
using System.Data;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SELLO.ENUMS;

namespace DorvaTor.SELLO.MODEL
{
    [System.Serializable]
    public class WyszukiwanyKontrahentSello : INotifyPropertyChanged
    {
      
        /// <summary>
        /// The fields start at 0, null and the enum's zero value. Konwertuj is the only code here
        /// that fills them all.
        /// </summary>
        private long id;
        private string nick;
        private string email;
        private string telefon;
        private TypAdresuSello typAdresu;
        private string nazwaFirmy;
        private string nazwa;
        private string panstwo;
        private string kodKraju;
        private string kodPocztowy;
        private string miejscowosc;
        private string adres;

        public WyszukiwanyKontrahentSello()
        {
        }

        public long Id
        {
            get => id;
            set
            {
                if (id == value)
                {
                    return;
                }
                id = value;
                OnPropertyChanged(nameof(Id));
            }
        }


        public string Nick
        {
            get => nick;
            set
            {
                if (string.Equals(nick, value))
                {
                    return;
                }
                nick = value;
                OnPropertyChanged(nameof(Nick));
            }
        }

        public string Email
        {
            get => email;
            set
            {
                if (string.Equals(email, value))
                {
                    return;
                }
                email = value;
                OnPropertyChanged(nameof(Email));
            }
        }


        public string Telefon
        {
            get => telefon;
            set
            {
                if (string.Equals(telefon, value))
                {
                    return;
                }
                telefon = value;
                OnPropertyChanged(nameof(Telefon));
            }
        }


        public TypAdresuSello TypAdresu
        {
            get => typAdresu;
            set
            {
                // Enums compare by their underlying value. An unknown integer cast in Konwertuj
                // still yields a distinct value that passes this check.
                if (typAdresu == value)
                {
                    return;
                }
                typAdresu = value;
                // TypAdresuString has no setter or field of its own, so its change is raised from
                // the setter it depends on. Without this, a bound display of the text would keep
                // showing the old description.
                OnPropertyChanged(nameof(TypAdresuString));
                OnPropertyChanged(nameof(TypAdresu));
            }
        }

        /// <summary>
        /// This is computed on every read through the GetOpisAlboWartosc extension on the enum
        /// value, and nothing is cached.
        /// </summary>
        public string TypAdresuString => this.TypAdresu.GetOpisAlboWartosc();
        public string NazwaFirmy
        {
            get => nazwaFirmy;
            set
            {
                if (string.Equals(nazwaFirmy, value))
                {
                    return;
                }
                nazwaFirmy = value;
                OnPropertyChanged(nameof(NazwaFirmy));
            }
        }


        public string Nazwa
        {
            get => nazwa;
            set
            {
                if (string.Equals(nazwa, value))
                {
                    return;
                }
                nazwa = value;
                OnPropertyChanged(nameof(Nazwa));
            }
        }


        public string Panstwo
        {
            get => panstwo;
            set
            {
                if (string.Equals(panstwo, value))
                {
                    return;
                }
                panstwo = value;
                OnPropertyChanged(nameof(Panstwo));
            }
        }


        public string KodKraju
        {
            get => kodKraju;
            set
            {
                if (string.Equals(kodKraju, value))
                {
                    return;
                }
                kodKraju = value;
                OnPropertyChanged(nameof(KodKraju));
            }
        }

        public string KodPocztowy
        {
            get => kodPocztowy;
            set
            {
                if (string.Equals(kodPocztowy, value))
                {
                    return;
                }
                kodPocztowy = value;
                OnPropertyChanged(nameof(KodPocztowy));
            }
        }

        public string Miejscowosc
        {
            get => miejscowosc;
            set
            {
                if (string.Equals(miejscowosc, value))
                {
                    return;
                }
                miejscowosc = value;
                OnPropertyChanged(nameof(Miejscowosc));
            }
        }


        public string Adres
        {
            get => adres;
            set
            {
                if (string.Equals(adres, value))
                {
                    return;
                }
                adres = value;
                OnPropertyChanged(nameof(Adres));
            }
        }
        public static WyszukiwanyKontrahentSello Konwertuj(DataRow dr, IHistoriaSlownikKrajow kraje)
        {
            // Every value goes through the property setters, but the new object has no subscribers
            // yet, so no events are delivered.
            var cont = new WyszukiwanyKontrahentSello();
            // Convert.ToInt64 throws InvalidCastException on DBNull, so KOH_ID must hold a value.
            // A column name that is absent from the row makes the indexer throw ArgumentException.
            cont.Id = System.Convert.ToInt64(dr["KOH_ID"]);
            // ToString on DBNull gives an empty string, so NULL text columns become "" rather than
            // null.
            cont.Nick = dr["KOH_NICK"].ToString();
            cont.Email = dr["KOH_EMAIL"].ToString();
            cont.Telefon = dr["KOH_TELEFON"].ToString();
            // The cast does not check the integer against the enum's defined members. A NULL
            // ADR_TYP throws, the same way as KOH_ID above.
            cont.TypAdresu = (TypAdresuSello)System.Convert.ToInt32(dr["ADR_TYP"]);
            cont.NazwaFirmy = dr["ADR_FIRMA"].ToString();
            cont.Nazwa = dr["ADR_NAZWA"].ToString();
            // Example: ADR_ADRES1 "Long St 5" and ADR_ADRES2 "flat 2" give Adres "Long St 5 flat
            // 2". When ADR_ADRES2 is empty or only spaces, Adres is just "Long St 5" with no
            // trailing space.
            var adres1 = dr["ADR_ADRES1"].ToString();
            var adres2 = dr["ADR_ADRES2"].ToString();
            cont.Adres = adres1;
            if (!string.IsNullOrWhiteSpace(adres2))
            {
                cont.Adres = cont.Adres + " " + adres2;
            }
            cont.Miejscowosc = dr["ADR_MIASTO"].ToString();
            cont.KodPocztowy = dr["ADR_KOD_POCZTOWY"].ToString();
            cont.Panstwo = dr["ADR_PANSTWO"].ToString();
            // The ISO2 code is looked up from the country name read just above, so Panstwo must be
            // set before this line. What comes back for an unknown or empty name depends on the
            // lookup.
            cont.KodKraju = kraje.GetKodIso2(cont.Panstwo);

            // A non-blank ADR_EMAIL replaces the KOH_EMAIL value set earlier, and a blank one
            // leaves it. ADR_TELEFON below follows the same rule for Telefon.
            var emailAdresu = dr["ADR_EMAIL"].ToString();
            if (!string.IsNullOrWhiteSpace(emailAdresu))
            {
                cont.Email = emailAdresu;
            }

            var telefonAdresu = dr["ADR_TELEFON"].ToString();
            if (!string.IsNullOrWhiteSpace(telefonAdresu))
            {
                cont.Telefon = telefonAdresu;
            }
            return cont;
        }

        #region NotyfikacjaZmian

        /// <summary>
        /// Generuje event INotifyPropertyChanged
        /// </summary>
        /// <param name="eventArgs">Obiekt uchwytu zdarzenia</param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) => PropertyChanged?.Invoke(this, eventArgs);

        /// <summary>
        /// Every setter here passes nameof of a property, so listeners can match the received name
        /// against property names exactly.
        /// </summary>
        private void OnPropertyChanged(string propertyName) => OnPropertyChanged(new PropertyChangedEventArgs(propertyName));

        /// <summary>
        /// Występuje w momencie zmiany właściowści w obiekcie implementującym interfejs INotifyPropertyChanged
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
