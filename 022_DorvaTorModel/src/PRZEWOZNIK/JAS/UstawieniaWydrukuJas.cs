/*
 * Extends a shared print-settings base with two label formats and options for a second label, and
 * returns the name of the XML file for these settings through GetNazwaPliku. The constructor sets
 * the inherited DrukujEtykietePrzyEksporcie to true and chooses Pdf and PdfLabel as the two
 * formats, so a new object already has usable formats. Every setter skips unchanged values and
 * notifies through OnPropertyChanged. That method reads a private, NonSerialized delegate field
 * that explicit event accessors maintain.
 */
using System.ComponentModel;
using DorvaTor.Model.COMON.ABSTRAKTY;
using DorvaTor.Model.COMON.DOCHODZENIE_REKLAMACJA;
using DorvaTor.Model.PRZEWOZNIK.JAS.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.JAS
{
    [System.Serializable]
    public class UstawieniaWydrukuJas : UstawieniaWydrukuBase, IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// This field is public static and not readonly, so assigning it anywhere changes what
        /// GetNazwaPliku returns for every instance.
        /// </summary>
        public static string NAZWA_PLIKU = "jas_ustawienia_wydruku.xml";
        public UstawieniaWydrukuJas()
        {
            DrukujEtykietePrzyEksporcie = true;
            // These defaults pass through the setters before any handler can be attached, so
            // setting them notifies no one.
            FormatEtykiety = FormatEtykietyJasEnum.Pdf;
            FormatEtykiety2 = FormatEtykietyJasEnum.PdfLabel;
        }

        private FormatEtykietyJasEnum formatEtykiety;

        public FormatEtykietyJasEnum FormatEtykiety
        {
            get { return formatEtykiety; }
            set
            {
                if (formatEtykiety == value) return;
                formatEtykiety = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(FormatEtykiety)));
            }
        }

        private bool drukujEtykiete2;

        /// <summary>
        /// The constructor leaves DrukujEtykiete2, WysylajEtykiete2DoDrukarki and
        /// NazwaDrukarkiEtykiety2 alone, so they start as false, false and null.
        /// </summary>
        public bool DrukujEtykiete2
        {
            get { return drukujEtykiete2; }
            set
            {
                if (drukujEtykiete2 == value) return;
                drukujEtykiete2 = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DrukujEtykiete2)));
            }
        }

        private FormatEtykietyJasEnum formatEtykiety2;

        public FormatEtykietyJasEnum FormatEtykiety2
        {
            get { return formatEtykiety2; }
            set
            {
                if (formatEtykiety2 == value) return;
                formatEtykiety2 = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(FormatEtykiety2)));
            }
        }

        private bool wysylajEtykiete2DoDrukarki;

        public bool WysylajEtykiete2DoDrukarki
        {
            get { return wysylajEtykiete2DoDrukarki; }
            set
            {
                if (wysylajEtykiete2DoDrukarki == value) return;
                wysylajEtykiete2DoDrukarki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WysylajEtykiete2DoDrukarki)));
            }
        }
        private string nazwaDrukarkiEtykiety2;

        public string NazwaDrukarkiEtykiety2
        {
            get { return nazwaDrukarkiEtykiety2; }
            set
            {
                // The comparison is ordinal and null-safe, so a printer name that differs only in
                // letter case still counts as a change and raises the event.
                if (string.Equals(nazwaDrukarkiEtykiety2, value)) return;
                nazwaDrukarkiEtykiety2 = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaDrukarkiEtykiety2)));
            }
        }

        public string GetNazwaPliku() => NAZWA_PLIKU;

        /// <summary>
        /// The add and remove accessors below store handlers here. NonSerialized keeps this
        /// subscriber list out of binary serialization, so it is null after deserialization.
        /// </summary>
        [System.NonSerialized]
        private PropertyChangedEventHandler propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { propertyChanged += value; }
            remove { propertyChanged -= value; }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // OnPropertyChanged reads the private field rather than the event, because an event
            // with custom accessors cannot be invoked directly. The local copy keeps the null
            // check and the call consistent.
            PropertyChangedEventHandler handler = this.propertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }
}
