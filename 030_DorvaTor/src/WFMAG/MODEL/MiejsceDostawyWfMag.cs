/*
 * Holds a delivery place as an address record with an id, company name, recipient name, phone and
 * pickup point code, and formats it as a printable multi-line label. Each setter stores its value
 * and calls the inherited NotifyPropertyChanged only when the value actually differs.
 */
using System;
using System.Text;

namespace DorvaTor.WFMAG.MODEL
{
    [Serializable]
    public class MiejsceDostawyWfMag : RekordAdresuWfMag
    {
        public MiejsceDostawyWfMag() { }
        
        int id;
        public int Id
        {
            get { return id; }
            set
            {
                // Assigning the same id again returns early, so listeners get no notification for
                // it.
                if (id == value) return;
                id = value;
                NotifyPropertyChanged(ColumnNames.Id);
            }
        }
        
        string nazwaFirmy;
        public string NazwaFirmy
        {
            get { return nazwaFirmy; }
            set
            {
                // The ordinal comparison is case-sensitive, so changing "abc" to "ABC" notifies.
                // Two nulls count as equal and do not notify.
                if (string.Equals(nazwaFirmy, value, StringComparison.Ordinal)) return;
                nazwaFirmy = value;
                NotifyPropertyChanged(ColumnNames.NazwaFirmy);
            }
        }
        string nazwaOdbiorcy;
        public string NazwaOdbiorcy
        {
            get { return nazwaOdbiorcy; }
            set
            {
                if (string.Equals(nazwaOdbiorcy, value, StringComparison.Ordinal)) return;
                nazwaOdbiorcy = value;
                NotifyPropertyChanged(ColumnNames.NazwaOdbiorcy);
            }
        }


        string telefon;
        public string Telefon
        {
            get { return telefon; }
            set
            {
                if (string.Equals(telefon, value, StringComparison.Ordinal)) return;
                telefon = value;
                NotifyPropertyChanged(ColumnNames.Telefon);
            }
        }

        string kodPunktuOdbioru;
        public string KodPunktuOdbioru
        {
            get { return kodPunktuOdbioru; }
            set
            {
                if (string.Equals(kodPunktuOdbioru, value, StringComparison.Ordinal)) return;
                kodPunktuOdbioru = value;
                NotifyPropertyChanged(ColumnNames.KodPunktuOdbioru);
            }
        }

        public string GetString()
        {
            var ret = new StringBuilder();
            ret.AppendLine(NazwaFirmy);
            ret.AppendLine(NazwaOdbiorcy);
            // Null parts concatenate as empty strings. For example, a null KodKraju with "00-001"
            // and "Lodz" gives " 00-001 Lodz".
            ret.AppendLine(KodKraju + " " + KodPocztowy + " " + Miejscowosc);
            ret.AppendLine(UlicaNrDom);

            // The result ends with a newline because AppendLine also runs after the last line.
            return ret.ToString();
        }

    }
}
