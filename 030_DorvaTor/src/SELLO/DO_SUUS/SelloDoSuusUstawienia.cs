/*
 * Holds the defaults for Suus shipment forms as bindable properties. Each setter stores a new
 * value only when it differs from the stored one, and then raises PropertyChanged with the
 * property's name. The constructor gives every nested settings object its own instance, so a fresh
 * object has none of them null. GetNazwaPliku reports one shared file name for every instance, and
 * the event is kept out of serialization.
 */
namespace DorvaTor.SELLO.DO_SUUS
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Settings of SelloDoSuusUstawienia, kept in their own file.
    /// </summary>
    [Serializable]
    public class SelloDoSuusUstawienia : INotifyPropertyChanged, global::DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IUstawienieZapisywalneDoPliku
    {
        /// <summary>
        /// These are the backing fields of the properties below. Enum, int and bool fields start at
        /// their type's default (0 or false), and the string starts as null until something assigns
        /// it.
        /// </summary>
        private global::DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS.FormulaHandlowaSuus _domyslnaFormula;
        private string _domyslnyNumerDomu;
        private global::DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS.SymbolOpakowaniaSuus _domyslnySymbolOpak;
        private int _liczbaOpak;
        private int _liczbaOpakZwrotnych;
        private global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia _numerReferencyjny;
        private global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia _opisTowarow;
        private global::DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS.TypZleceniaSuus _typZlecenia;
        private global::DorvaTor.SELLO.DO_LISTU_COMMON.UbezpieczenieSelloUstawienia _ubezpieczenie;
        private global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia _uwagi;
        private global::DorvaTor.SELLO.DO_LISTU_COMMON.WagaSelloUstawienia _waga;
        private global::DorvaTor.SELLO.DO_LISTU_COMMON.WymiarySelloUstawienia _wymiary;
        private bool _zaznaczAwizacjeSMS;
        private bool _zaznaczPowiadomienieNadawcy;
        private bool _zaznaczPowiadomienieOdbiorcy;
        private bool _zaznaczajPietrowanie;

        /// <summary>
        /// Only the six nested settings objects are created here. Formula, order type, packaging
        /// symbol, the counts, the house number and the notification flags keep their field
        /// defaults.
        /// </summary>
        public SelloDoSuusUstawienia()
        {
            // This assignment goes through the setter. No handler can be attached yet, so the
            // PropertyChanged raised here reaches nobody.
            NumerReferencyjny = new global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia();
            OpisTowarow = new global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia();
            Ubezpieczenie = new global::DorvaTor.SELLO.DO_LISTU_COMMON.UbezpieczenieSelloUstawienia();
            Uwagi = new global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia();
            Waga = new global::DorvaTor.SELLO.DO_LISTU_COMMON.WagaSelloUstawienia();
            Wymiary = new global::DorvaTor.SELLO.DO_LISTU_COMMON.WymiarySelloUstawienia();
        }

        public global::DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS.FormulaHandlowaSuus DomyslnaFormula
        {
            get { return _domyslnaFormula; }
            set
            {
                // Equals boxes both enum values and compares them. An unchanged value returns
                // before the field is written, so rebinding the same selection raises no event.
                if (Equals(_domyslnaFormula, value)) return;
                _domyslnaFormula = value;
                OnPropertyChanged(nameof(DomyslnaFormula));
            }
        }

        public string DomyslnyNumerDomu
        {
            get { return _domyslnyNumerDomu; }
            set
            {
                // object.Equals compares strings by value, and two nulls count as equal. Assigning
                // an equal string, or null over null, therefore changes nothing and raises
                // nothing.
                if (Equals(_domyslnyNumerDomu, value)) return;
                _domyslnyNumerDomu = value;
                OnPropertyChanged(nameof(DomyslnyNumerDomu));
            }
        }

        public global::DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS.SymbolOpakowaniaSuus DomyslnySymbolOpak
        {
            get { return _domyslnySymbolOpak; }
            set
            {
                if (Equals(_domyslnySymbolOpak, value)) return;
                _domyslnySymbolOpak = value;
                OnPropertyChanged(nameof(DomyslnySymbolOpak));
            }
        }

        public int LiczbaOpak
        {
            get { return _liczbaOpak; }
            set
            {
                // Setting LiczbaOpak from 2 to 2 returns here. Setting it from 2 to 3 stores 3 and
                // raises PropertyChanged with "LiczbaOpak". No range check is made, so 0 and
                // negative counts are stored as given.
                if (Equals(_liczbaOpak, value)) return;
                _liczbaOpak = value;
                OnPropertyChanged(nameof(LiczbaOpak));
            }
        }

        public int LiczbaOpakZwrotnych
        {
            get { return _liczbaOpakZwrotnych; }
            set
            {
                if (Equals(_liczbaOpakZwrotnych, value)) return;
                _liczbaOpakZwrotnych = value;
                OnPropertyChanged(nameof(LiczbaOpakZwrotnych));
            }
        }

        public global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia NumerReferencyjny
        {
            get { return _numerReferencyjny; }
            set
            {
                // For the nested settings objects, Equals uses whatever equality their type
                // defines. This class does not subscribe to them, so changes made inside a nested
                // object raise no event here; only swapping the whole object does.
                if (Equals(_numerReferencyjny, value)) return;
                _numerReferencyjny = value;
                OnPropertyChanged(nameof(NumerReferencyjny));
            }
        }

        public global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia OpisTowarow
        {
            get { return _opisTowarow; }
            set
            {
                if (Equals(_opisTowarow, value)) return;
                _opisTowarow = value;
                OnPropertyChanged(nameof(OpisTowarow));
            }
        }

        public global::DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS.TypZleceniaSuus TypZlecenia
        {
            get { return _typZlecenia; }
            set
            {
                // Same guard as the other enum settings: only a different TypZleceniaSuus value is
                // stored and announced.
                if (Equals(_typZlecenia, value)) return;
                _typZlecenia = value;
                OnPropertyChanged(nameof(TypZlecenia));
            }
        }

        public global::DorvaTor.SELLO.DO_LISTU_COMMON.UbezpieczenieSelloUstawienia Ubezpieczenie
        {
            get { return _ubezpieczenie; }
            set
            {
                if (Equals(_ubezpieczenie, value)) return;
                _ubezpieczenie = value;
                OnPropertyChanged(nameof(Ubezpieczenie));
            }
        }

        public global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia Uwagi
        {
            get { return _uwagi; }
            set
            {
                if (Equals(_uwagi, value)) return;
                _uwagi = value;
                OnPropertyChanged(nameof(Uwagi));
            }
        }

        public global::DorvaTor.SELLO.DO_LISTU_COMMON.WagaSelloUstawienia Waga
        {
            get { return _waga; }
            set
            {
                if (Equals(_waga, value)) return;
                _waga = value;
                OnPropertyChanged(nameof(Waga));
            }
        }

        public global::DorvaTor.SELLO.DO_LISTU_COMMON.WymiarySelloUstawienia Wymiary
        {
            get { return _wymiary; }
            set
            {
                if (Equals(_wymiary, value)) return;
                _wymiary = value;
                OnPropertyChanged(nameof(Wymiary));
            }
        }

        public bool ZaznaczAwizacjeSMS
        {
            get { return _zaznaczAwizacjeSMS; }
            set
            {
                // A repeated check or uncheck of the same flag returns here without notifying.
                if (Equals(_zaznaczAwizacjeSMS, value)) return;
                _zaznaczAwizacjeSMS = value;
                OnPropertyChanged(nameof(ZaznaczAwizacjeSMS));
            }
        }

        public bool ZaznaczPowiadomienieNadawcy
        {
            get { return _zaznaczPowiadomienieNadawcy; }
            set
            {
                if (Equals(_zaznaczPowiadomienieNadawcy, value)) return;
                _zaznaczPowiadomienieNadawcy = value;
                OnPropertyChanged(nameof(ZaznaczPowiadomienieNadawcy));
            }
        }

        public bool ZaznaczPowiadomienieOdbiorcy
        {
            get { return _zaznaczPowiadomienieOdbiorcy; }
            set
            {
                if (Equals(_zaznaczPowiadomienieOdbiorcy, value)) return;
                _zaznaczPowiadomienieOdbiorcy = value;
                OnPropertyChanged(nameof(ZaznaczPowiadomienieOdbiorcy));
            }
        }

        public bool ZaznaczajPietrowanie
        {
            get { return _zaznaczajPietrowanie; }
            set
            {
                // This is the last of the flag settings, with the same change check.
                if (Equals(_zaznaczajPietrowanie, value)) return;
                _zaznaczajPietrowanie = value;
                OnPropertyChanged(nameof(ZaznaczajPietrowanie));
            }
        }

        /// <summary>
        /// GetNazwaPliku returns this static value, so all instances report the same file name.
        /// </summary>
        public static string NAZWA_PLIKU = "sellodosuusustawienia.xml";

        /// <summary>
        /// This is the file name this object gives through IUstawienieZapisywalneDoPliku. It does
        /// not depend on any of the instance's settings.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// The field: target puts NonSerialized on the event's backing delegate field. A formatter
        /// that honours Serializable then writes the settings without the handlers subscribed to
        /// them.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This raises PropertyChanged with the given name. The null-conditional call makes it a
        /// no-op while nobody has subscribed.
        /// </summary>
        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
