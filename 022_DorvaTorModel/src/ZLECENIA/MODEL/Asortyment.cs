/*
 * Holds an Asortyment record's symbol, name, description, weight, three dimensions, net and gross
 * prices, StawkaVAT and Rodzaj, and raises PropertyChanged only when a value actually changes.
 * Konwertuj fills an instance from one row and resolves StawkaVAT and Rodzaj by ID in lists the
 * caller supplies. Clone copies through serialization, and JestTakiSamValrelio compares content.
 * CenaNetto and CenaBrutto are stored independently, and nothing here derives one from the other
 * or from StawkaVAT.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace DorvaTor.Model.ZLECENIA.MODEL
{
    [Serializable]
    public class Asortyment : IAudytowalny, ICloneable, INotifyPropertyChanged
    {
        #region Constructors
        /// <summary>
        /// Gives a new instance non-null Audyt, Rodzaj and StawkaVAT. Konwertuj replaces the last
        /// two with lookup results.
        /// </summary>
        public Asortyment()
        {
            Audyt = new DaneAudytowe();
            Rodzaj = new WartoscSlownika();
            StawkaVAT = new StawkaPodatku();
        }
        #endregion

        #region Fields
        private int _ID;
        private DaneAudytowe _Audyt;
        private WartoscSlownika _Rodzaj;
        private string _Symbol;
        private string _Nazwa;
        private string _Opis;
        private decimal _Waga;
        private decimal _Dlugosc;
        private decimal _Szerokosc;
        private decimal _Wysokosc;
        private decimal _CenaNetto;
        private StawkaPodatku _StawkaVAT;
        private decimal _CenaBrutto;
        #endregion

        #region Events
        /// <summary>
        /// Leaves the subscriber list out of serialization, so Clone produces a copy with no
        /// listeners.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Passes a prebuilt args object from ParametryZmiany. The null-conditional call does
        /// nothing when there are no subscribers.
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
                // Equals, so a new audit object with equal content can still raise a notification.
                if (!Equals(this._Audyt, value))
                {
                    this._Audyt = value;
                    OnPropertyChanged(ParametryZmiany.Audyt);
                }
            }
        }

        public WartoscSlownika Rodzaj
        {
            get { return _Rodzaj; }
            set
            {
                if (!Equals(this._Rodzaj, value))
                {
                    this._Rodzaj = value;
                    OnPropertyChanged(ParametryZmiany.Rodzaj);
                }
            }
        }

        public string Symbol
        {
            get { return this._Symbol; }
            set
            {
                // Ordinal comparison treats a change only in letter case as a change. Each setter
                // raises only its own property name, because this class has no computed properties
                // that depend on others.
                if (!string.Equals(this._Symbol, value, StringComparison.Ordinal))
                {
                    this._Symbol = value;
                    OnPropertyChanged(ParametryZmiany.Symbol);
                }
            }
        }

        public string Nazwa
        {
            get { return this._Nazwa; }
            set
            {
                if (!string.Equals(this._Nazwa, value, StringComparison.Ordinal))
                {
                    this._Nazwa = value;
                    OnPropertyChanged(ParametryZmiany.Nazwa);
                }
            }
        }

        public string Opis
        {
            get { return this._Opis; }
            set
            {
                if (!string.Equals(this._Opis, value, StringComparison.Ordinal))
                {
                    this._Opis = value;
                    OnPropertyChanged(ParametryZmiany.Opis);
                }
            }
        }

        public decimal Waga
        {
            get { return this._Waga; }
            set
            {
                // decimal.Equals compares numeric value, not scale. Assigning 1.00m when the field
                // holds 1.0m raises no notification and keeps the stored 1.0m.
                if (!decimal.Equals(this._Waga, value))
                {
                    this._Waga = value;
                    OnPropertyChanged(ParametryZmiany.Waga);
                }
            }
        }

        public decimal Dlugosc
        {
            get { return this._Dlugosc; }
            set
            {
                if (!decimal.Equals(this._Dlugosc, value))
                {
                    this._Dlugosc = value;
                    OnPropertyChanged(ParametryZmiany.Dlugosc);
                }
            }
        }

        public decimal Szerokosc
        {
            get { return this._Szerokosc; }
            set
            {
                if (!decimal.Equals(this._Szerokosc, value))
                {
                    this._Szerokosc = value;
                    OnPropertyChanged(ParametryZmiany.Szerokosc);
                }
            }
        }

        public decimal Wysokosc
        {
            get { return this._Wysokosc; }
            set
            {
                if (!decimal.Equals(this._Wysokosc, value))
                {
                    this._Wysokosc = value;
                    OnPropertyChanged(ParametryZmiany.Wysokosc);
                }
            }
        }

        public decimal CenaNetto
        {
            get { return this._CenaNetto; }
            set
            {
                if (!decimal.Equals(this._CenaNetto, value))
                {
                    this._CenaNetto = value;
                    OnPropertyChanged(ParametryZmiany.CenaNetto);
                }
            }
        }

        public StawkaPodatku StawkaVAT
        {
            get { return this._StawkaVAT; }
            set
            {
                if (!Equals(this._StawkaVAT, value))
                {
                    this._StawkaVAT = value;
                    OnPropertyChanged(ParametryZmiany.StawkaVAT);
                }
            }
        }

        /// <summary>
        /// Written independently of CenaNetto and StawkaVAT. Changing either of those does not
        /// recompute this value or announce it.
        /// </summary>
        public decimal CenaBrutto
        {
            get { return this._CenaBrutto; }
            set
            {
                if (!decimal.Equals(this._CenaBrutto, value))
                {
                    this._CenaBrutto = value;
                    OnPropertyChanged(ParametryZmiany.CenaBrutto);
                }
            }
        }

        #endregion


        #region Methods
        /// <summary>
        /// Maps one row to an Asortyment. Both lists must be non-null. Text columns go through
        /// ToString, so DBNull becomes an empty string. Numeric, date and decimal columns go
        /// through Convert, which throws on DBNull, so one empty WAGA or price value fails the
        /// whole conversion.
        /// </summary>
        public static Asortyment Konwertuj(DataRow dr, List<WartoscSlownika> wartosci, List<StawkaPodatku> stawkiVAT)
        {
            Asortyment asortment = new Asortyment();
            asortment.ID = Convert.ToInt32(dr["ID"]);
            // The audit values are written into the members of this new object. Those member
            // writes don't pass through the Asortyment setter, so only this assignment raises the
            // Audyt notification.
            asortment.Audyt = new DaneAudytowe();
            asortment.Audyt.DataUtworzenia = Convert.ToDateTime(dr["DATA_UTWORZENIA"]);
            asortment.Audyt.DataModyfikacji = Convert.ToDateTime(dr["DATA_MODYFIKACJI"]);
            asortment.Audyt.IdUzytkownikaWprowadzajacego = Convert.ToInt32(dr["ID_UZYT_WPR"]);
            asortment.Audyt.IdUzytkownikaModyfikujacego = Convert.ToInt32(dr["ID_UZYT_MOD"]);
            asortment.Symbol = dr["SYMBOL"].ToString();
            asortment.Nazwa = dr["NAZWA"].ToString();
            asortment.Opis = dr["OPIS"].ToString();
            asortment.Waga = Convert.ToDecimal(dr["WAGA"]);
            asortment.Dlugosc = Convert.ToDecimal(dr["DLUGOSC"]);
            asortment.Szerokosc = Convert.ToDecimal(dr["SZEROKOSC"]);
            asortment.Wysokosc = Convert.ToDecimal(dr["WYSOKOSC"]);
            // Both prices are read as stored in the row, and no check ties CenaBrutto to CenaNetto
            // and the rate.
            asortment.CenaNetto = Convert.ToDecimal(dr["CENA_NETTO"]);
            asortment.CenaBrutto = Convert.ToDecimal(dr["CENA_BRUTTO"]);
            int idStawki = Convert.ToInt32(dr["ID_STAWKI_VAT"]);
            // This is null when no rate has this ID, and it replaces the constructor default.
            // JestTakiSamValrelio reads StawkaVAT.ID.
            asortment.StawkaVAT = stawkiVAT.Where(s => s.ID == idStawki).FirstOrDefault();
            int idRodzaju = Convert.ToInt32(dr["ID_RODZAJU"]);
            // This is null when no entry matches. JestTakiSamValrelio reads Rodzaj.ID.
            asortment.Rodzaj = wartosci.Where(r => r.ID == idRodzaju).FirstOrDefault();
            // True only when the column text is exactly "1". Any other value, including the empty
            // string from DBNull, gives false.
            asortment.Audyt.CzyAktywny = dr["CZY_AKTYWNY"].ToString() == "1" ? true : false;
            return asortment;

        }

        public object Clone()
        {
            return Serializacja.KlonujSerializujac(this);
        }

        /// <summary>
        /// Compares content, not identity. Text fields use ordinal string equality, so null and ""
        /// differ. Decimals compare by value, so 10.0m matches 10.00m. Rodzaj and StawkaVAT compare
        /// by ID. ID and Audyt, including the active flag, are ignored, and the argument must be
        /// non-null.
        /// </summary>
        public bool JestTakiSamValrelio(Asortyment nowyAsortyment)
        {
            if (this.Symbol != nowyAsortyment.Symbol) return false;
            if (this.Nazwa != nowyAsortyment.Nazwa) return false;
            if (this.Opis != nowyAsortyment.Opis) return false;
            if (this.CenaNetto != nowyAsortyment.CenaNetto) return false;
            if (this.CenaBrutto != nowyAsortyment.CenaBrutto) return false;
            if (this.Waga != nowyAsortyment.Waga) return false;
            if (this.Dlugosc != nowyAsortyment.Dlugosc) return false;
            if (this.Szerokosc != nowyAsortyment.Szerokosc) return false;
            if (this.Wysokosc != nowyAsortyment.Wysokosc) return false;
            if (this.Rodzaj.ID != nowyAsortyment.Rodzaj.ID) return false;
            if (this.StawkaVAT.ID != nowyAsortyment.StawkaVAT.ID) return false;
            return true;
        }
        #endregion
    }
}
