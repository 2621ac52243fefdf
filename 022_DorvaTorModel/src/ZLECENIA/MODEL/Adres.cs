/*
 * Holds an address tied to IdKontrahenta and raises PropertyChanged only when a property's value
 * actually changes. Konwertuj fills an instance from one database row, looking up Rodzaj and Kraj
 * by ID in lists the caller supplies. Clone copies through serialization, JestTakiSamValrelio
 * compares content field by field, and GetNazwa and GetUlicaDomLokal give short display texts.
 * Setters for the fields that DaneAdresowe or JestWypelnione read also announce those two computed
 * properties, so a bound view refreshes them. Wojewodztwo and Email feed neither, so their setters
 * announce only themselves.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;

namespace DorvaTor.Model.ZLECENIA.MODEL
{
    [Serializable]
    public class Adres : IAudytowalny, ICloneable, INotifyPropertyChanged
    {
        #region Constructors
        /// <summary>
        /// Starts with empty audit data, an empty dictionary value and an empty Kraj, so a new
        /// instance has non-null Rodzaj and Kraj. Konwertuj later replaces both with lookup results
        /// that can be null.
        /// </summary>
        public Adres()
        {
            Audyt = new DaneAudytowe();
            Rodzaj = new WartoscSlownika();
            Kraj = new Kraj();
        }
        #endregion

        #region Fields
        /// <summary>
        /// Backing fields for the properties below. Writing a field directly skips the
        /// PropertyChanged notification that its setter raises.
        /// </summary>
        private int _ID;
        private DaneAudytowe _Audyt;
        private int _IdKontrahenta;
        private bool _CzyJednorazowy;
        private WartoscSlownika _Rodzaj;
        private bool _CzyDomyslny;
        private string _NazwaFirmy;
        private string _Nazwisko;
        private string _Imie;
        private Kraj _Kraj;
        private string _Wojewodztwo;
        private string _Miasto;
        private string _KodPocztowy;
        private string _Ulica;
        private string _NrDomu;
        private string _NrLokalu;
        private string _Email;
        private string _Telefon;

        #endregion

        #region Events
        /// <summary>
        /// The field-targeted NonSerialized keeps the event's delegate list out of the serialized
        /// data, so Clone does not try to serialize the subscribers or carry them over to the copy.
        /// </summary>
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Passes a prebuilt args object from ParametryZmiany. The null-conditional call makes this
        /// a no-op when there are no subscribers.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
        #endregion

        #region Properties
        public int ID
        {
            get { return this._ID; }
            set
            {
                // Notifies only on a real change, so assigning the same value twice raises the
                // event once. Every setter below follows this guard.
                if (this._ID != value)
                {
                    this._ID = value;
                    OnPropertyChanged(ParametryZmiany.ID);
                }
            }
        }

        public DaneAudytowe Audyt
        {
            get { return this._Audyt; }
            set
            {
                // The static object.Equals compares references unless DaneAudytowe overrides
                // Equals. A different audit object with the same content may therefore still count
                // as a change.
                if (!Equals(this._Audyt, value))
                {
                    this._Audyt = value;
                    OnPropertyChanged(ParametryZmiany.Audyt);
                }
            }
        }

        public int IdKontrahenta
        {
            get { return this._IdKontrahenta; }
            set
            {
                if (this._IdKontrahenta != value)
                {
                    this._IdKontrahenta = value;
                    OnPropertyChanged(ParametryZmiany.IdKontrahenta);
                }
            }
        }

        public bool CzyJednorazowy
        {
            get { return this._CzyJednorazowy; }
            set
            {
                if (this._CzyJednorazowy != value)
                {
                    this._CzyJednorazowy = value;
                    OnPropertyChanged(ParametryZmiany.CzyJednorazowy);
                }
            }
        }

        public WartoscSlownika Rodzaj
        {
            get { return this._Rodzaj; }
            set
            {
                if (!Equals(this._Rodzaj, value))
                {
                    this._Rodzaj = value;
                    OnPropertyChanged(ParametryZmiany.Rodzaj);
                }
            }
        }

        public bool CzyDomyslny
        {
            get { return this._CzyDomyslny; }
            set
            {
                if (this._CzyDomyslny != value)
                {
                    this._CzyDomyslny = value;
                    OnPropertyChanged(ParametryZmiany.CzyDomyslny);
                }
            }
        }

        public string NazwaFirmy
        {
            get { return this._NazwaFirmy; }
            set
            {
                // Ordinal comparison treats a change in letter case alone as a change. The setter
                // announces DaneAdresowe and JestWypelnione as well as its own name, because both
                // computed properties read NazwaFirmy.
                if (!string.Equals(this._NazwaFirmy, value, StringComparison.Ordinal))
                {
                    this._NazwaFirmy = value;
                    OnPropertyChanged(ParametryZmiany.DaneAdresowe);
                    OnPropertyChanged(ParametryZmiany.JestWypelnione);
                    OnPropertyChanged(ParametryZmiany.NazwaFirmy);
                }
            }
        }

        public string Nazwisko
        {
            get { return this._Nazwisko; }
            set
            {
                if (!string.Equals(this._Nazwisko, value, StringComparison.Ordinal))
                {
                    this._Nazwisko = value;
                    OnPropertyChanged(ParametryZmiany.DaneAdresowe);
                    OnPropertyChanged(ParametryZmiany.JestWypelnione);
                    OnPropertyChanged(ParametryZmiany.Nazwisko);
                }
            }
        }

        public string Imie
        {
            get { return this._Imie; }
            set
            {
                // DaneAdresowe prints Imie only on the line of a non-blank Nazwisko, but the
                // setter announces DaneAdresowe on every change anyway.
                if (!string.Equals(this._Imie, value, StringComparison.Ordinal))
                {
                    this._Imie = value;
                    OnPropertyChanged(ParametryZmiany.DaneAdresowe);
                    OnPropertyChanged(ParametryZmiany.JestWypelnione);
                    OnPropertyChanged(ParametryZmiany.Imie);
                }
            }
        }

        public Kraj Kraj
        {
            get { return this._Kraj; }
            set
            {
                if (!Equals(this._Kraj, value))
                {
                    this._Kraj = value;
                    OnPropertyChanged(ParametryZmiany.Kraj);
                }
            }
        }

        public string Wojewodztwo
        {
            get { return this._Wojewodztwo; }
            set
            {
                // Only its own name is announced, because neither DaneAdresowe nor JestWypelnione
                // reads Wojewodztwo.
                if (!string.Equals(this._Wojewodztwo, value, StringComparison.Ordinal))
                {
                    this._Wojewodztwo = value;
                    OnPropertyChanged(ParametryZmiany.Wojewodztwo);
                }
            }
        }

        public string Miasto
        {
            get { return this._Miasto; }
            set
            {
                if (!string.Equals(this._Miasto, value, StringComparison.Ordinal))
                {
                    this._Miasto = value;
                    OnPropertyChanged(ParametryZmiany.DaneAdresowe);
                    OnPropertyChanged(ParametryZmiany.JestWypelnione);
                    OnPropertyChanged(ParametryZmiany.Miasto);
                }
            }
        }

        public string KodPocztowy
        {
            get { return this._KodPocztowy; }
            set
            {
                if (!string.Equals(this._KodPocztowy, value, StringComparison.Ordinal))
                {
                    this._KodPocztowy = value;
                    OnPropertyChanged(ParametryZmiany.DaneAdresowe);
                    OnPropertyChanged(ParametryZmiany.JestWypelnione);
                    OnPropertyChanged(ParametryZmiany.KodPocztowy);
                }
            }
        }

        public string Ulica
        {
            get { return this._Ulica; }
            set
            {
                if (!string.Equals(this._Ulica, value, StringComparison.Ordinal))
                {
                    this._Ulica = value;
                    OnPropertyChanged(ParametryZmiany.DaneAdresowe);
                    OnPropertyChanged(ParametryZmiany.JestWypelnione);
                    OnPropertyChanged(ParametryZmiany.Ulica);
                }
            }
        }

        public string NrDomu
        {
            get { return this._NrDomu; }
            set
            {
                if (!string.Equals(this._NrDomu, value, StringComparison.Ordinal))
                {
                    this._NrDomu = value;
                    OnPropertyChanged(ParametryZmiany.DaneAdresowe);
                    OnPropertyChanged(ParametryZmiany.JestWypelnione);
                    OnPropertyChanged(ParametryZmiany.NrDomu);
                }
            }
        }

        public string NrLokalu
        {
            get { return this._NrLokalu; }
            set
            {
                if (!string.Equals(this._NrLokalu, value, StringComparison.Ordinal))
                {
                    this._NrLokalu = value;
                    OnPropertyChanged(ParametryZmiany.DaneAdresowe);
                    OnPropertyChanged(ParametryZmiany.JestWypelnione);
                    OnPropertyChanged(ParametryZmiany.NrLokalu);
                }
            }
        }

        public string Email
        {
            get { return this._Email; }
            set
            {
                // Email is not part of DaneAdresowe or JestWypelnione, so no computed property is
                // announced here.
                if (!string.Equals(this._Email, value, StringComparison.Ordinal))
                {
                    this._Email = value;
                    OnPropertyChanged(ParametryZmiany.Email);
                }
            }
        }

        public string Telefon
        {
            get { return this._Telefon; }
            set
            {
                if (!string.Equals(this._Telefon, value, StringComparison.Ordinal))
                {
                    this._Telefon = value;
                    OnPropertyChanged(ParametryZmiany.DaneAdresowe);
                    OnPropertyChanged(ParametryZmiany.JestWypelnione);
                    OnPropertyChanged(ParametryZmiany.Telefon);
                }
            }
        }

        /// <summary>
        /// Recomputed on each read. The firm line and the "Nazwisko Imie" line appear only when
        /// they are non-blank, and the phone line only when Telefon is set. The street and city
        /// lines are always written. Example: Ulica "A", NrDomu "5", NrLokalu empty, KodPocztowy
        /// "11-111", Miasto "B" gives "A 5 / " and "11-111 B". Each line ends with AppendLine's
        /// newline, so the result always ends with one. An address with every field null still
        /// yields the separator lines "  / " and " ".
        /// </summary>
        public string DaneAdresowe
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                if (!string.IsNullOrWhiteSpace(this.NazwaFirmy))
                    sb.AppendLine(this.NazwaFirmy);
                if (!string.IsNullOrWhiteSpace(this.Nazwisko))
                    sb.AppendLine(this.Nazwisko + " " + this.Imie);
                sb.AppendLine(this.Ulica + " " + this.NrDomu + " / " + this.NrLokalu);
                sb.AppendLine(this.KodPocztowy + " " + this.Miasto);
                if (!string.IsNullOrWhiteSpace(this.Telefon))
                    sb.AppendLine("Tel: " + this.Telefon);

                return sb.ToString();
            }
        }

        public bool JestWypelnione
        {
            get
            {
                // False only when all nine listed text fields are null, empty or whitespace.
                // Wojewodztwo, Email, Kraj and Rodzaj are not checked, so an address holding only
                // an email counts as not filled.
                if (string.IsNullOrWhiteSpace(this.NazwaFirmy) &&
                    string.IsNullOrWhiteSpace(this.Nazwisko) &&
                    string.IsNullOrWhiteSpace(this.Imie) &&
                    string.IsNullOrWhiteSpace(this.Telefon) &&
                    string.IsNullOrWhiteSpace(this.KodPocztowy) &&
                    string.IsNullOrWhiteSpace(this.Miasto) &&
                    string.IsNullOrWhiteSpace(this.Ulica) &&
                    string.IsNullOrWhiteSpace(this.NrDomu) &&
                    string.IsNullOrWhiteSpace(this.NrLokalu))
                    return false;
                else
                    return true;
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Maps one row to an Adres. Rodzaj and Kraj are resolved by ID from the supplied lists,
        /// which must not be null, because the row holds only their IDs. The ID, date and flag
        /// columns are read through Convert, which throws on DBNull. The text columns are read
        /// through ToString, which turns DBNull into an empty string. Each property write raises
        /// PropertyChanged on the new, unsubscribed instance.
        /// </summary>
        public static Adres Konwertuj(DataRow dr, List<Kraj> kraje, List<WartoscSlownika> wartosci)
        {
            Adres adresDostawy = new Adres();
            adresDostawy.ID = Convert.ToInt32(dr["ID"]);
            // The row's audit values are written into the members of this new object. Those member
            // writes don't pass through the Adres setter, so only this assignment raises the Audyt
            // notification.
            adresDostawy.Audyt = new DaneAudytowe();
            adresDostawy.Audyt.DataUtworzenia = Convert.ToDateTime(dr["DATA_UTWORZENIA"]);
            adresDostawy.Audyt.DataModyfikacji = Convert.ToDateTime(dr["DATA_MODYFIKACJI"]);
            adresDostawy.Audyt.IdUzytkownikaWprowadzajacego = Convert.ToInt32(dr["ID_UZYT_WPR"]);
            adresDostawy.Audyt.IdUzytkownikaModyfikujacego = Convert.ToInt32(dr["ID_UZYT_MOD"]);
            adresDostawy.IdKontrahenta = Convert.ToInt32(dr["ID_KONTRAHENTA"]);
            int idRodzaju = Convert.ToInt32(dr["ID_RODZAJU"]);
            // FirstOrDefault returns the first entry with a matching ID and null when there is
            // none, which replaces the constructor's non-null default.
            adresDostawy.Rodzaj = wartosci.Where(w => w.ID == idRodzaju).FirstOrDefault();
            adresDostawy.NazwaFirmy = dr["NAZWA_FIRMY"].ToString();
            adresDostawy.Nazwisko = dr["NAZWISKO"].ToString();
            adresDostawy.Imie = dr["IMIE"].ToString();
            int idKraju = Convert.ToInt32(dr["ID_KRAJU"]);
            // This is null when no country has this ID. JestTakiSamValrelio reads Kraj.ID, so it needs
            // a value here.
            adresDostawy.Kraj = kraje.Where(k => k.ID == idKraju).FirstOrDefault();
            adresDostawy.Wojewodztwo = dr["WOJEWODZTWO"].ToString();
            adresDostawy.KodPocztowy = dr["KOD_POCZTOWY"].ToString();
            adresDostawy.Miasto = dr["MIASTO"].ToString();
            adresDostawy.Ulica = dr["ULICA"].ToString();
            adresDostawy.NrDomu = dr["NR_DOMU"].ToString();
            adresDostawy.NrLokalu = dr["NR_LOKALU"].ToString();
            adresDostawy.Telefon = dr["TELEFON"].ToString();
            adresDostawy.Email = dr["EMAIL"].ToString();
            // True only when the column text is exactly "1". Any other value, including the empty
            // string from DBNull, gives false.
            adresDostawy.CzyJednorazowy = dr["CZY_JEDNORAZOWY"].ToString() == "1" ? true : false;
            adresDostawy.CzyDomyslny = dr["CZY_DOMYSLNY"].ToString() == "1" ? true : false;
            // The active flag is kept on the audit object, not on Adres itself.
            adresDostawy.Audyt.CzyAktywny = dr["CZY_AKTYWNY"].ToString() == "1" ? true : false;

            return adresDostawy;
        }

        /// <summary>
        /// The copy has no PropertyChanged subscribers, because the event field is marked
        /// NonSerialized.
        /// </summary>
        public object Clone()
        {
            return Serializacja.KlonujSerializujac(this);
        }

        /// <summary>
        /// Compares content, not identity: Kraj by ID and each text field with ordinal string
        /// equality. ID, Audyt, IdKontrahenta, Rodzaj and both flags are ignored. A null field
        /// differs from an empty one, so an address from Konwertuj, whose text fields are empty
        /// strings, won't match one built in code with nulls. The argument must be non-null.
        /// </summary>
        public bool JestTakiSamValrelio(Adres adresDostawy)
        {
            if (adresDostawy.Kraj.ID != this.Kraj.ID) return false;
            if (adresDostawy.NazwaFirmy != this.NazwaFirmy) return false;
            if (adresDostawy.Nazwisko != this.Nazwisko) return false;
            if (adresDostawy.Imie != this.Imie) return false;
            if (adresDostawy.Wojewodztwo != this.Wojewodztwo) return false;
            if (adresDostawy.KodPocztowy != this.KodPocztowy) return false;
            if (adresDostawy.Miasto != this.Miasto) return false;
            if (adresDostawy.Ulica != this.Ulica) return false;
            if (adresDostawy.NrDomu != this.NrDomu) return false;
            if (adresDostawy.NrLokalu != this.NrLokalu) return false;
            if (adresDostawy.Telefon != this.Telefon) return false;
            if (adresDostawy.Email != this.Email) return false;
            return true;
        }

        /// <summary>
        /// Street, house number and flat number are formatted by StringUtils.GetUlicaZNumerem, not
        /// by the fixed "street number / flat" pattern that DaneAdresowe uses.
        /// </summary>
        public string GetUlicaDomLokal()
        {
            return StringUtils.GetUlicaZNumerem(Ulica, NrDomu, NrLokalu);
        }

        /// <summary>
        /// A non-blank firm name wins. Otherwise the surname and first name are joined, with a
        /// space only when both are present. Example: Nazwisko "X" and Imie "Y" give "X Y", a blank
        /// Nazwisko with Imie "Y" gives "Y", and both null give null.
        /// </summary>
        public string GetNazwa()
        {
            if (!string.IsNullOrWhiteSpace(NazwaFirmy))
                return NazwaFirmy;

            string nazwa = this.Nazwisko;
            if (!string.IsNullOrWhiteSpace(Imie))
            {
                if (!string.IsNullOrWhiteSpace(nazwa))
                    nazwa += " ";
                nazwa += Imie;
            }
            return nazwa;
        }
        #endregion

    }
}
