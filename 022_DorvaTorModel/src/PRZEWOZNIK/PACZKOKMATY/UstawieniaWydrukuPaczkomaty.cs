/*
 * Holds printing preferences and persists them under a single file name in the settings location,
 * exposing them to bindings through INotifyPropertyChanged. Odczytaj loads the saved copy or falls
 * back to a fresh instance with constructor defaults. Callers change the properties, and Zapisz
 * writes the whole object back under the same name. Each setter ignores a value equal to the
 * current one and otherwise raises a notification for that property only, since no property here
 * is derived from another.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY
{
    [Serializable]
    public class UstawieniaWydrukuPaczkomaty : INotifyPropertyChanged
    {
        /// <summary>
        /// Odczytaj and Zapisz both use this name, so they address the same stored copy.
        /// </summary>
        public const string NAZWA_PLIKU = "paczkomaty_wydruki.xml";
        private FormatEtykietyPaczkomat _format;
        private bool _drukujEtykietePrzyEksporcie;
        private bool _wysylajEtykieteDoDrukarki;
        private string _nazwaDrukarkiEtykiet;
        private bool _wysylajDppDoDrukarki;
        private string _nazwaDrukarkiDpp;
        private int _liczbaKopiiDpp;
        private bool _wysylajZbiorczeEtykiety;
        private string _nazwaDrukarkiZbiorczychEtykiet;
        private FormatEtykietyPaczkomat _formatZbiorczegoWydruku;
        /// <summary>
        /// Kept out of serialization so saved settings contain no subscriber references; after
        /// loading it is null until a listener attaches.
        /// </summary>
        [NonSerialized] private PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Sets four defaults through the properties, and with no subscribers yet OnPropertyChanged
        /// does nothing. Everything not set here starts as false or null, meaning no printer names
        /// and no sending to a printer.
        /// </summary>
        public UstawieniaWydrukuPaczkomaty()
        {
            Format = FormatEtykietyPaczkomat.A6P;
            DrukujEtykietePrzyEksporcie = true;
            LiczbaKopiiDpp = 1;
            FormatZbiorczegoWydruku = FormatEtykietyPaczkomat.A6P;
        }

        public FormatEtykietyPaczkomat Format {
            get => _format;
            set {
                if (_format == value) {
                    return;
                }

                _format = value;
                OnPropertyChanged(BINDING.Format);
            }
        }

        public bool DrukujEtykietePrzyEksporcie
        {
            get => _drukujEtykietePrzyEksporcie;
            set
            {
                if (_drukujEtykietePrzyEksporcie == value)
                {
                    return;
                }
                _drukujEtykietePrzyEksporcie = value;
                OnPropertyChanged(BINDING.DrukujEtykietePrzyEksporcie);
            }
        }

        public bool WysylajEtykieteDoDrukarki
        {
            get => _wysylajEtykieteDoDrukarki;
            set
            {
                if (_wysylajEtykieteDoDrukarki == value)
                {
                    return;
                }
                _wysylajEtykieteDoDrukarki = value;
                OnPropertyChanged(BINDING.WysylajEtykieteDoDrukarki);
            }
        }

        public string NazwaDrukarkiEtykiet
        {
            get => _nazwaDrukarkiEtykiet;
            set
            {
                if (string.Equals(_nazwaDrukarkiEtykiet, value, StringComparison.Ordinal))
                {
                    return;
                }

                _nazwaDrukarkiEtykiet = value;
                OnPropertyChanged(BINDING.NazwaDrukarkiEtykiet);
            }
        }

        public bool WysylajDppDoDrukarki
        {
            get => _wysylajDppDoDrukarki;
            set
            {
                if (_wysylajDppDoDrukarki == value)
                {
                    return;
                }
                _wysylajDppDoDrukarki = value;
                OnPropertyChanged(BINDING.WysylajDppDoDrukarki);
            }
        }

        public string NazwaDrukarkiDpp
        {
            get => _nazwaDrukarkiDpp;
            set
            {
                if (string.Equals(_nazwaDrukarkiDpp, value, StringComparison.Ordinal))
                {
                    return;
                }

                _nazwaDrukarkiDpp = value;
                OnPropertyChanged(BINDING.NazwaDrukarkiDpp);
            }
        }

        /// <summary>
        /// Compared with == like the other value-type settings; the constructor starts it at 1, and
        /// the setter stores whatever int it is given.
        /// </summary>
        public int LiczbaKopiiDpp
        {
            get => _liczbaKopiiDpp;
            set
            {
                if (_liczbaKopiiDpp == value)
                {
                    return;
                }
                _liczbaKopiiDpp = value;
                OnPropertyChanged(BINDING.LiczbaKopiiDpp);
            }
        }

        /// <summary>
        /// The property and its backing field are worded differently. The notification comes from
        /// BINDING under the property's name, which is the name bindings listen for.
        /// </summary>
        public bool WysylajZbiorczeEtykieteDoDrukarki
        {
            get => _wysylajZbiorczeEtykiety;
            set
            {
                if (_wysylajZbiorczeEtykiety == value)
                {
                    return;
                }
                _wysylajZbiorczeEtykiety = value;
                OnPropertyChanged(BINDING.WysylajZbiorczeEtykieteDoDrukarki);
            }
        }

        public string NazwaDrukarkiZbiorczychEtykiet
        {
            get => _nazwaDrukarkiZbiorczychEtykiet;
            set
            {
                if (string.Equals(_nazwaDrukarkiZbiorczychEtykiet, value, StringComparison.Ordinal))
                {
                    return;
                }

                _nazwaDrukarkiZbiorczychEtykiet = value;
                OnPropertyChanged(BINDING.NazwaDrukarkiZbiorczychEtykiet);
            }
        }

        public FormatEtykietyPaczkomat FormatZbiorczegoWydruku {
            get => _formatZbiorczegoWydruku;
            set {
                if (_formatZbiorczegoWydruku == value) {
                    return;
                }

                _formatZbiorczegoWydruku = value;
                OnPropertyChanged(BINDING.FormatZbiorczegoWydruku);
            }
        }

        /// <summary>
        /// If DeSerializeObject returns null, the caller still gets a usable object with the
        /// constructor defaults, so callers need no null check. Nothing is stored in that case
        /// until Zapisz is called.
        /// </summary>
        public static UstawieniaWydrukuPaczkomaty Odczytaj() {
            return Serializacja.DeSerializeObject<UstawieniaWydrukuPaczkomaty>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new UstawieniaWydrukuPaczkomaty();
        }

        /// <summary>
        /// Writes the current state of every serialized field to the same name and location
        /// Odczytaj reads; event subscribers are not included.
        /// </summary>
        public void Zapisz() {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reads the delegate once into a local so a concurrent unsubscribe cannot null it
            // between the check and the call.
            var handler = _propertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
