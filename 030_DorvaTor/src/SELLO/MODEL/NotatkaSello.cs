/*
 * Represents a record tied to an owner through IdWlasciciela and RodzajWlasciciela, carrying
 * content, four flags and the id and name of a user, and raising PropertyChanged on every real
 * change. It can be built empty or from a DataRow whose ne_ columns and NAZWA_UZYTKOWNIKA column
 * are read by turning each cell into text and parsing it. Those constructor assignments go through
 * the same compare-then-notify setters as any later edit.
 */
using System;
using System.ComponentModel;
using DorvaTor.SELLO.ENUMS;
using System.Runtime.CompilerServices;

namespace DorvaTor.SELLO.MODEL
{
    public class NotatkaSello : INotifyPropertyChanged
    {
        #region Pola

        private int id;
        private int idWlasciciela;
        private RodzajWlascicielaNotatki rodzajWlasciciela;
        private string zawartosc;
        private bool dostepnaNaWydruki;
        private bool dostepnaDlaDokumentow;
        private bool wazna;
        private bool zrobione;
        private int idUzytkownika;
        private string nazwaUzytkownika;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Pola

        #region Konstruktory

        /// <summary>
        /// Leaves every field at its default: zeros, false flags, null strings and the owner kind's
        /// zero value.
        /// </summary>
        public NotatkaSello()
        {
        }

        /// <summary>
        /// Each cell goes through ToString and then a parse, so a DBNull cell becomes empty text.
        /// int.Parse and bool.Parse then throw FormatException, while the string properties simply
        /// get an empty string instead of null. A column absent from the row makes the indexer
        /// throw.
        /// </summary>
        public NotatkaSello(System.Data.DataRow dr)
        {
            Id =                    int.Parse(dr["ne_id"].ToString());
            IdWlasciciela =         int.Parse(dr["ne_ObjectId"].ToString());
            // The enum cast performs no range check, so an unlisted number such as 99 is stored as
            // it is.
            RodzajWlasciciela =     (RodzajWlascicielaNotatki)int.Parse(dr["ne_ObjectType"].ToString());
            Zawartosc =             dr["ne_Content"].ToString();
            // bool.Parse accepts only True or False, in any letter case and with surrounding
            // whitespace. A bit column read as a bool prints True, but a cell holding the number 1
            // would throw.
            DostepnaNaWydruki =     bool.Parse(dr["ne_ToPrint"].ToString());
            DostepnaDlaDokumentow = bool.Parse(dr["ne_ToDocument"].ToString());
            Wazna =                 bool.Parse(dr["ne_Important"].ToString());
            Zrobione =              bool.Parse(dr["ne_Done"].ToString());
            IdUzytkownika =         int.Parse(dr["ne_UserId"].ToString());
            // The row must also contain this column, which has no ne_ prefix, or the indexer
            // throws.
            NazwaUzytkownika =      dr["NAZWA_UZYTKOWNIKA"].ToString();
        }

        #endregion Konstruktory

        #region Propercje

        public int Id
        {
            get => id;
            set
            {
                if (id == value)
                    return;
                this.id = value;
                this.OnPropertyChanged(Names.Id);
            }
        }

        public int IdWlasciciela
        {
            get => idWlasciciela;
            set
            {
                if (this.idWlasciciela == value)
                    return;
                this.idWlasciciela = value;
                this.OnPropertyChanged(Names.IdWlasciciela);
            }
        }

        public RodzajWlascicielaNotatki RodzajWlasciciela
        {
            get => rodzajWlasciciela;
            set
            {
                if (this.rodzajWlasciciela == value)
                    return;
                this.rodzajWlasciciela = value;
                this.OnPropertyChanged(Names.RodzajWlasciciela);
            }
        }

        public string Zawartosc
        {
            get => zawartosc;
            set
            {
                // string.Equals is ordinal and null-safe, so moving Zawartosc from null to empty
                // text counts as a change and notifies.
                if (string.Equals(this.zawartosc, value))
                    return;
                this.zawartosc = value;
                this.OnPropertyChanged(Names.Zawartosc);
            }
        }

        public bool DostepnaNaWydruki
        {
            get => dostepnaNaWydruki;
            set
            {
                if (this.dostepnaNaWydruki == value)
                    return;
                this.dostepnaNaWydruki = value;
                this.OnPropertyChanged(Names.DostepnaNaWydruki);
            }
        }

        public bool DostepnaDlaDokumentow
        {
            get => dostepnaDlaDokumentow;
            set
            {
                if (this.dostepnaDlaDokumentow == value)
                    return;
                this.dostepnaDlaDokumentow = value;
                this.OnPropertyChanged(Names.DostepnaDlaDokumentow);
            }
        }

        public bool Wazna
        {
            get => wazna;
            set
            {
                if (this.wazna == value)
                    return;
                this.wazna = value;
                this.OnPropertyChanged(Names.Wazna);
            }
        }

        public bool Zrobione
        {
            get => zrobione;
            set
            {
                if (this.zrobione == value)
                    return;
                this.zrobione = value;
                this.OnPropertyChanged(Names.Zrobione);
            }
        }

        public int IdUzytkownika
        {
            get => idUzytkownika;
            set
            {
                if (this.idUzytkownika == value)
                    return;
                this.idUzytkownika = value;
                this.OnPropertyChanged(Names.IdUzytkownika);
            }
        }

        public string NazwaUzytkownika
        {
            get => nazwaUzytkownika;
            set
            {
                if (string.Equals(nazwaUzytkownika, value))
                    return;
                this.nazwaUzytkownika = value;
                this.OnPropertyChanged(Names.NazwaUzytkownika);
            }
        }

        #endregion Propercje

        /// <summary>
        /// The null-conditional invoke means assignments made inside the constructors, before any
        /// handler can be attached, raise nothing.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) =>
            PropertyChanged?.Invoke(this, eventArgs);
    }
}
