/*
 * Holds one user group: its id, audit data, name and description, with setters that notify only on
 * a real change. `Konwertruj` builds a group from a database row, and `Clone` copies it through
 * the XML serialization helper. Because `Audyt` is created in the constructor and replaced during
 * conversion, it is non-null on every instance this code produces.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.ModelSTD.UZYTKOWNICY
{
    [Serializable]
    public class Grupa : ICloneable, INotifyPropertyChanged
    {
        private int _id;
        private DaneAudytowe _audyt;
        private string _nazwa;
        private string _opis;
    
        #region KONSTRUKTORY

            public Grupa()
            { 
                // Gives new groups an audit object straight away, so callers such as `Konwertruj`
                // can set flags on `Audyt` without a null check.
                Audyt = new DaneAudytowe(0);

            }

        #endregion
        

        public int ID
            {
                get { return _id; }
                set
                {
                    if (_id == value) return;
                    _id = value;
                    OnPropertyChanged(ArgumentyZmianUzytkownikow.ID);
                }
            }

            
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

            public string Nazwa
            {
                get { return _nazwa; }
                set
                {
                    // An ordinal comparison means a change in letter case alone, such as "Admin"
                    // to "admin", still counts as a change and raises the event.
                    if (string.Equals(_nazwa, value, StringComparison.Ordinal)) return;
                    _nazwa = value;
                    OnPropertyChanged(ArgumentyZmianUzytkownikow.Nazwa);
                }
            }

            public string Opis
            {
                get { return _opis; }
                set
                {
                    if (string.Equals(_opis, value, StringComparison.Ordinal)) return;
                    _opis = value;
                    OnPropertyChanged(ArgumentyZmianUzytkownikow.Opis);
                }
            }

            /// <summary>
            /// Reads the ID, NAZWA, OPIS and CZY_AKTYWNY columns, plus whatever
            /// `DaneAudytowe.Konwertuj` reads from the same row. A DBNull in ID makes
            /// `Convert.ToInt32` throw, while DBNull in NAZWA or OPIS becomes an empty string
            /// through `ToString`.
            /// </summary>
            public static Grupa Konwertruj(System.Data.DataRow dr)
            {
                var r = new Grupa();

                r.ID = Convert.ToInt32(dr["ID"]);
                r.Audyt = DaneAudytowe.Konwertuj(dr);
                r.Nazwa = dr["NAZWA"].ToString();
                r.Opis = dr["OPIS"].ToString();
                // This must follow the `Audyt` assignment, because it sets the flag on the object
                // created there. Only the text "1" gives true; "0", "true" or an empty value all
                // give false.
                r.Audyt.CzyAktywny = dr["CZY_AKTYWNY"].ToString() == "1";

                return r;
        }

        
        /// <summary>
        /// Returns `object` to satisfy `ICloneable`, so callers must cast the copy back to `Grupa`.
        /// </summary>
        public object Clone() { return SerializacjaXml.KlonujSerializujac<Grupa>(this); }

        #region INotifyPropertyChanged

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                var handler = PropertyChanged;
                if (handler != null) 
                    handler(this, eventArgs);

            }	    

        #endregion
    }
}
