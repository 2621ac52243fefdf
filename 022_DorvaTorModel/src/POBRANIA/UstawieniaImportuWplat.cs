/*
 * Holds one import template: the column names to read from a source (ordinal number, amount, date,
 * reference and list number), two flags, and the culture names and date format used with amounts
 * and dates. Every setter stores a value and raises PropertyChanged only when the value differs,
 * so bound views refresh just on real changes. Three static factories build a default template
 * from the current culture, a blank template with a fresh id, or a copy of an existing template
 * under a new id.
 */
using DorvaTor.Model.COMON;
using System;
using System.ComponentModel;
using System.Globalization;

namespace DorvaTor.Model.POBRANIA
{
    /// <summary>
    /// Default column names used by GetDomyslne; each field holds a string identical to its own
    /// name, e.g. KWOTA is "KWOTA". They are plain static fields, so code that assigns one changes
    /// what later GetDomyslne calls put into new templates.
    /// </summary>
    public static class Kolumny
    {
        public static string NUMER_LP = "NUMER_LP";
        public static string KWOTA = "KWOTA";
        public static string DATA = "DATA";
        public static string LP = "LP";
        public static string REF = "REF";
    }

    /// <summary>
    /// Serializable so that SkopiujJakoNowy can pass an instance through
    /// Serializacja.KlonujSerializujac.
    /// </summary>
    [Serializable]
    public class UstawieniaImportuWplat : INotifyPropertyChanged
    {
        /// <summary>
        /// Leaves every field at its default value: strings null and both flags false. The
        /// factories below fill in what they need.
        /// </summary>
        public UstawieniaImportuWplat()
        {

        }

        private string nazwaSzablonu;
        public string NazwaSzablonu
        {
            get { return this.nazwaSzablonu; }
            set
            {
                // Ordinal comparison treats null and null as equal and is case-sensitive. Setting
                // the same text again, including null over null, returns without raising
                // PropertyChanged, while "Data" over "DATA" still raises it. Every string property
                // below follows this pattern.
                if (string.Equals(this.nazwaSzablonu, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.nazwaSzablonu = value;
                // The PropName member is passed straight through as the event arguments; each
                // property uses its own member.
                this.OnPropertyChanged(PropName.NazwaSzablonu);
            }
        }

        private string idSzablonu;
        public string IdSzablonu
        {
            get { return this.idSzablonu; }
            set
            {
                if (string.Equals(this.idSzablonu, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.idSzablonu = value;
                this.OnPropertyChanged(PropName.IdSzablonu);
            }
        }

        private string nazwaLp;
        public string NazwaLp
        {
            get { return this.nazwaLp; }
            set
            {
                if (string.Equals(this.nazwaLp, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.nazwaLp = value;
                this.OnPropertyChanged(PropName.NazwaLp);
            }
        }

        private string nazwaData;
        public string NazwaData
        {
            get { return this.nazwaData; }
            set
            {
                if (string.Equals(this.nazwaData, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.nazwaData = value;
                this.OnPropertyChanged(PropName.NazwaData);
            }
        }

        private string nazwaRef;
        public string NazwaRef
        {
            get { return this.nazwaRef; }
            set
            {
                if (string.Equals(this.nazwaRef, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.nazwaRef = value;
                this.OnPropertyChanged(PropName.NazwaRef);
            }
        }

        private string nazwaKwota;
        public string NazwaKwota
        {
            get { return this.nazwaKwota; }
            set
            {
                if (string.Equals(this.nazwaKwota, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.nazwaKwota = value;
                this.OnPropertyChanged(PropName.NazwaKwota);
            }
        }

        private string nazwaNumerListu;
        public string NazwaNumerListu
        {
            get { return this.nazwaNumerListu; }
            set
            {
                if (string.Equals(this.nazwaNumerListu, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.nazwaNumerListu = value;
                this.OnPropertyChanged(PropName.NazwaNumerListu);
            }
        }

        private bool czyKwotaNiestandardowa;
        public bool CzyKwotaNiestandardowa
        {
            get { return this.czyKwotaNiestandardowa; }
            set
            {
                // Same early return as the string setters: setting the current value raises
                // nothing.
                if (this.czyKwotaNiestandardowa == value)
                {
                    return;
                }

                this.czyKwotaNiestandardowa = value;
                this.OnPropertyChanged(PropName.CzyKwotaNiestandardowa);
            }
        }

        private string kulturaKwoty;
        public string KulturaKwoty
        {
            get { return this.kulturaKwoty; }
            set
            {
                if (string.Equals(this.kulturaKwoty, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.kulturaKwoty = value;
                this.OnPropertyChanged(PropName.KulturaKwoty);
            }
        }

        private bool czyDataNiestandardowa;
        public bool CzyDataNiestandardowa
        {
            get { return this.czyDataNiestandardowa; }
            set
            {
                if (this.czyDataNiestandardowa == value)
                {
                    return;
                }

                this.czyDataNiestandardowa = value;
                this.OnPropertyChanged(PropName.CzyDataNiestandardowa);
            }
        }

        private string formatDaty;
        public string FormatDaty
        {
            get { return this.formatDaty; }
            set
            {
                if (string.Equals(this.formatDaty, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.formatDaty = value;
                this.OnPropertyChanged(PropName.FormatDaty);
            }
        }

        private string kulturaDaty;
        public string KulturaDaty
        {
            get { return this.kulturaDaty; }
            set
            {
                if (string.Equals(this.kulturaDaty, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.kulturaDaty = value;
                this.OnPropertyChanged(PropName.KulturaDaty);
            }
        }

        /// <summary>
        /// Maps each column to the matching Kolumny value. Both cultures and the date format come
        /// from the calling thread's current culture, so results differ between machines.
        /// IdSzablonu stays null.
        /// </summary>
        public static UstawieniaImportuWplat GetDomyslne()
        {
            UstawieniaImportuWplat domyslne = new UstawieniaImportuWplat
            {
                NazwaSzablonu = "Domyślne",
                NazwaData = Kolumny.DATA,
                NazwaLp = Kolumny.LP,
                NazwaKwota = Kolumny.KWOTA,
                NazwaRef = Kolumny.REF,
                NazwaNumerListu = Kolumny.NUMER_LP,
            };

            CultureInfo kultura = CultureInfo.CurrentCulture;
            domyslne.KulturaKwoty = kultura.Name;
            domyslne.KulturaDaty = kultura.Name;
            // Joins the short date pattern and the long time pattern with a space. Under en-US
            // this gives "M/d/yyyy" + " " + "h:mm:ss tt" = "M/d/yyyy h:mm:ss tt".
            domyslne.FormatDaty = kultura.DateTimeFormat.ShortDatePattern + " " + kultura.DateTimeFormat.LongTimePattern;

            return domyslne;
        }

        /// <summary>
        /// Only the name and a fresh id are set; column names, cultures and format stay null and
        /// both flags stay false. Format "N" yields 32 hexadecimal digits with no hyphens.
        /// </summary>
        public static UstawieniaImportuWplat GetNowy()
        {
            return new UstawieniaImportuWplat
            {
                NazwaSzablonu = "Nowy szablon ...",
                IdSzablonu = Guid.NewGuid().ToString("N"),
            };
        }

        /// <summary>
        /// Copies the template through a serialize-and-deserialize round trip and then replaces the
        /// id, so the copy differs from its source only by IdSzablonu. The name and all column and
        /// format settings are kept.
        /// </summary>
        public static UstawieniaImportuWplat SkopiujJakoNowy(UstawieniaImportuWplat szablonDoSkopiowania)
        {
            UstawieniaImportuWplat zaimportowana = Serializacja.KlonujSerializujac(szablonDoSkopiowania);
            zaimportowana.IdSzablonu = Guid.NewGuid().ToString("N");

            return zaimportowana;
        }

        /// <summary>
        /// The backing field is NonSerialized, so serializers that honour the attribute do not
        /// write the subscriber list.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copies the delegate to a local before the null check, so a handler removed on another
        /// thread between the check and the call cannot cause a null invocation.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }



}
