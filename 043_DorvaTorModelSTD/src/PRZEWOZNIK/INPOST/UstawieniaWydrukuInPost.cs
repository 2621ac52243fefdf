/*
 * Holds the printing settings for InPost labels and DPP documents, and names the file they are
 * saved to. A setter skips an equal value and otherwise raises PropertyChanged with its
 * ArgumentyZmian argument. Printer names compare ordinally, so null and an empty string count as
 * different values.
 */
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.INPOST
{
    [System.Serializable]
    public class UstawieniaWydrukuInPost : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// This is a static field rather than a const, so every instance and GetNazwaPliku share
        /// one value. Assigning it changes the name for all instances at once.
        /// </summary>
        public static string NAZWA_PLIKU = "inpost_kurier_wydruki.xml";
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// The DPP group has three independent settings: whether to send to a printer, which
        /// printer, and how many copies.
        /// </summary>
        private bool _wysylajNaDrukarkeDPP;
        public bool WysylajDppNaDrukarke
        {
            get => _wysylajNaDrukarkeDPP;
            set
            {
                if (_wysylajNaDrukarkeDPP == value) return;
                _wysylajNaDrukarkeDPP = value;
                OnPropertyChanged(ArgumentyZmian.WysylajDppNaDrukarke);
            }
        }
        private string _drukarkaDPP;
        public string DrukarkaDpp
        {
            get => _drukarkaDPP;
            set
            {
                if (string.Equals(_drukarkaDPP, value)) return;
                _drukarkaDPP = value;
                OnPropertyChanged(ArgumentyZmian.DrukarkaDpp);
            }
        }
        /// <summary>
        /// No range check is made here: a count of zero or a negative count is stored as given.
        /// </summary>
        private int _liczbaKopiiDPP;
        public int LiczbaKopiiDpp
        {
            get => _liczbaKopiiDPP;
            set
            {
                if (_liczbaKopiiDPP == value) return;
                _liczbaKopiiDPP = value;
                OnPropertyChanged(ArgumentyZmian.LiczbaKopiiDpp);
            }
        }

        private bool _drukujEtykietyPrzyEksporcie;
        public bool DrukujEtykietyPrzyEksporcie
        {
            get => _drukujEtykietyPrzyEksporcie;
            set
            {
                if (_drukujEtykietyPrzyEksporcie == value) return;
                _drukujEtykietyPrzyEksporcie = value;
                OnPropertyChanged(ArgumentyZmian.DrukujEtykietyPrzyEksporcie);
            }
        }
        /// <summary>
        /// This flag and DrukujEtykietyPrzyEksporcie are stored separately; nothing here requires
        /// one to be set before the other.
        /// </summary>
        private bool _drukujEtykietyWJadnymPliku;
        public bool DrukujEtykietyWJadnymPliku
        {
            get => _drukujEtykietyWJadnymPliku;
            set
            {
                if (_drukujEtykietyWJadnymPliku == value) return;
                _drukujEtykietyWJadnymPliku = value;
                OnPropertyChanged(ArgumentyZmian.DrukujEtykietyWJadnymPliku);
            }
        }

        /// <summary>
        /// The send flag and the printer name are independent, so the flag can be true while
        /// DrukarkaEtykiet is still null. The same holds for the Zbiorcze pair below.
        /// </summary>
        private bool _wysylajEtykieteNaDrukarke;
        public bool WysylajEtykieteNaDrukarke
        {
            get => _wysylajEtykieteNaDrukarke;
            set
            {
                if (_wysylajEtykieteNaDrukarke == value) return;
                _wysylajEtykieteNaDrukarke = value;
                OnPropertyChanged(ArgumentyZmian.WysylajEtykieteNaDrukarke);
            }
        }
        private string _drukarkaEtykiet;
        public string DrukarkaEtykiet
        {
            get => _drukarkaEtykiet;
            set
            {
                if (string.Equals(_drukarkaEtykiet, value)) return;
                _drukarkaEtykiet = value;
                OnPropertyChanged(ArgumentyZmian.DrukarkaEtykiet);
            }
        }

        private string _drukarkaEtykietZbiorczych;
        public string DrukarkaEtykietZbiorczych
        {
            get => _drukarkaEtykietZbiorczych;
            set
            {
                if (string.Equals(_drukarkaEtykietZbiorczych, value)) return;
                _drukarkaEtykietZbiorczych = value;
                OnPropertyChanged(ArgumentyZmian.DrukarkaEtykietZbiorczych);
            }
        }

        private bool _wysylajEtykietyZbiorczeNaDrukarke;
        public bool WysylajEtykietyZbiorczeNaDrukarke
        {
            get => _wysylajEtykietyZbiorczeNaDrukarke;
            set
            {
                if (_wysylajEtykietyZbiorczeNaDrukarke == value) return;
                _wysylajEtykietyZbiorczeNaDrukarke = value;
                OnPropertyChanged(ArgumentyZmian.WysylajEtykietyZbiorczeNaDrukarke);
            }
        }

        public UstawieniaWydrukuInPost()
        {
            // A new object starts with one DPP copy and with label printing on export turned on.
            // Every other flag is false and every printer name is null.
            LiczbaKopiiDpp = 1;
            DrukujEtykietyPrzyEksporcie = true;
        }
        /// <summary>
        /// The event field is excluded from serialization, so saved settings carry no subscriber
        /// references.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
