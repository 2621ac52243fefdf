/*
 * Extends UstawieniaWydrukuBase with the GLS label format and settings for collective labels,
 * meaning which format they use and whether they go to a printer, and which one. The constructor
 * fills in defaults, and Odczytaj returns such a default instance whenever deserialization yields
 * null. Odczytaj and Zapisz both use NAZWA_PLIKU in the settings location, so they read and write
 * the same file. Setters change the stored value and call RaisePropertyChanged only when the value
 * differs.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.GLS.ENUMS;
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMMON.ENUMS;


namespace DorvaTor.Model.PRZEWOZNIK.GLS
{
    [System.SerializableAttribute()]
    public class UstawieniaWydrukuGls : UstawieniaWydrukuBase
    {
        private FormatEtykietyGls formatEtykiety;

        private bool wysylajEtykietyZbiorczeDoDrukarki;

        private string drukarkaZbiorczychEtykiet;

        private FormatEtykietyZbiorczejGls formatWydrukuZbiorczego;
        public const string NAZWA_PLIKU = "gls_wydruki.xml";

        /// <summary>
        /// These defaults are the effective settings whenever Odczytaj finds nothing to load;
        /// collective-label printing stays off and no printer is named.
        /// </summary>
        public UstawieniaWydrukuGls() : base()
        {
            this.LiczbaKopiiDpp = 1;
            this.FormatEtykiety = FormatEtykietyGls.roll_160x100_pdf;
            this.DrukujEtykietePrzyEksporcie = true;
            this.FormatWydrukuZbiorczego = FormatEtykietyZbiorczejGls.four_labels_on_a4_pdf;
        }

        public FormatEtykietyGls FormatEtykiety
        {
            get
            {
                return this.formatEtykiety;
            }
            set
            {
                if ((this.formatEtykiety == value))
                {
                    return;
                }

                this.formatEtykiety = value;
                this.RaisePropertyChanged(jq.FormatEtykiety);
            }
        }

        /// <summary>
        /// Nothing here requires DrukarkaZbiorczychEtykiet to be set when this is true.
        /// </summary>
        public bool WysylajEtykietyZbiorczeDoDrukarki
        {
            get
            {
                return this.wysylajEtykietyZbiorczeDoDrukarki;
            }
            set
            {
                if ((this.wysylajEtykietyZbiorczeDoDrukarki == value))
                {
                    return;
                }

                this.wysylajEtykietyZbiorczeDoDrukarki = value;
                this.RaisePropertyChanged(jq.WysylajEtykietyZbiorczeDoDrukarki);
            }
        }

        public string DrukarkaZbiorczychEtykiet
        {
            get
            {
                return this.drukarkaZbiorczychEtykiet;
            }
            set
            {
                // Ordinal comparison: renaming the printer only by letter case still counts as a
                // change.
                if (string.Equals(this.drukarkaZbiorczychEtykiet, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this.drukarkaZbiorczychEtykiet = value;
                this.RaisePropertyChanged(jq.DrukarkaZbiorczychEtykiet);
            }
        }

        public FormatEtykietyZbiorczejGls FormatWydrukuZbiorczego
        {
            get
            {
                return this.formatWydrukuZbiorczego;
            }
            set
            {
                if ((this.formatWydrukuZbiorczego == value))
                {
                    return;
                }

                this.formatWydrukuZbiorczego = value;
                this.RaisePropertyChanged(jq.FormatWydrukuZbiorczego);
            }
        }

        /// <summary>
        /// A null result falls back to new defaults, which are returned but not written back to the
        /// file.
        /// </summary>
        public static UstawieniaWydrukuGls Odczytaj()
        {
            var ustawienia = Serializacja.DeSerializeObject<UstawieniaWydrukuGls>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
            return ustawienia ?? new UstawieniaWydrukuGls();
        }



        /// <summary>
        /// Writes to the same file name and location that Odczytaj reads, so changing NAZWA_PLIKU
        /// would leave earlier saved settings unread.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }
    }


}
