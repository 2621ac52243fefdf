/*
 * Holds the settings that drive the conversion, saved to a file whose name GetNazwaPliku returns.
 * Most entries are lists of AtrybutSubiektGtBase. These name the document attributes that supply
 * the reference number, goods description, notes, insurance, weight and parcel count. Each setter
 * raises PropertyChanged only when the new value differs from the stored one.
 */
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.DO_SUUS
{
    [System.Serializable]
    public class SubiektGtDoSuusUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        public const string NAZWA_PLIKU = "subiekt_gt_suus_ustawienia.xml";
        /// <summary>
        /// The constructor creates every list, the services object and the dimensions, so the
        /// converter can read them without null checks. LiczbaOpak starts at 1 and
        /// LiczbaOpakZwrotnych at 0. DomyslnyNumerDomu starts as null, so until it is set a blank
        /// house number stays null.
        /// </summary>
        public SubiektGtDoSuusUstawienia()
        {
             UslugiDodatkowe = new UstawieniaUslugSuus();
             Ubezpieczenie = new List<AtrybutSubiektGtBase>();
             NumerReferencyjny = new List<AtrybutSubiektGtBase>();
             OpisTowarow = new List<AtrybutSubiektGtBase>();
             Uwagi = new List<AtrybutSubiektGtBase>();
             WymiaryDomyslne = new Wymiary();
             Waga = new List<AtrybutSubiektGtBase>();
             LiczbaOpak = 1;
             LiczbaPaczek = new List<AtrybutSubiektGtBase>();
             
        }

        private FormulaHandlowaSuus _DomyslnaFormula1;
        public FormulaHandlowaSuus DomyslnaFormula
        {
            get { return _DomyslnaFormula1; }
            set
            {
                if (_DomyslnaFormula1 != value)
                {
                    _DomyslnaFormula1 = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaFormula)));
                }
            }
        }

        private TypZleceniaSuus _TypZlecenia;
        public TypZleceniaSuus TypZlecenia
        {
            get { return _TypZlecenia; }
            set
            {
                if (_TypZlecenia != value)
                {
                    _TypZlecenia = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypZlecenia)));
                }
            }
        }

        private UstawieniaUslugSuus _UslugiDodatkowe;
        public UstawieniaUslugSuus UslugiDodatkowe
        {
            get { return _UslugiDodatkowe; }
            set
            {
                if (object.Equals(_UslugiDodatkowe, value) != true)
                {
                    _UslugiDodatkowe = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UslugiDodatkowe)));
                }
            }
        }

        /// <summary>
        /// List&lt;T&gt; does not override Equals, so this compares references. A new list with the
        /// same items still raises PropertyChanged, while adding or removing items in place raises
        /// nothing.
        /// </summary>
        private List<AtrybutSubiektGtBase> _Ubezpieczenie;
        public List<AtrybutSubiektGtBase> Ubezpieczenie
        {
            get { return _Ubezpieczenie; }
            set
            {
                if (object.Equals(_Ubezpieczenie, value) != true)
                {
                    _Ubezpieczenie = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ubezpieczenie)));
                }
            }
        }

        private List<AtrybutSubiektGtBase> _NumerReferencyjny;
        public List<AtrybutSubiektGtBase> NumerReferencyjny
        {
            get { return _NumerReferencyjny; }
            set
            {
                if (object.Equals(_NumerReferencyjny, value) != true)
                {
                    _NumerReferencyjny = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerReferencyjny)));
                }
            }
        }

        private List<AtrybutSubiektGtBase> _OpisTowarow;
        public List<AtrybutSubiektGtBase> OpisTowarow
        {
            get { return _OpisTowarow; }
            set
            {
                if (object.Equals(_OpisTowarow, value) != true)
                {
                    _OpisTowarow = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(OpisTowarow)));
                }
            }
        }

        private List<AtrybutSubiektGtBase> _Uwagi;
        public List<AtrybutSubiektGtBase> Uwagi
        {
            get { return _Uwagi; }
            set
            {
                if (object.Equals(_Uwagi, value) != true)
                {
                    _Uwagi = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Uwagi)));
                }
            }
        }

        private List<AtrybutSubiektGtBase> _LiczbaPaczek;
        public List<AtrybutSubiektGtBase> LiczbaPaczek
        {
            get { return _LiczbaPaczek; }
            set
            {
                if (object.Equals(_LiczbaPaczek, value) != true)
                {
                    _LiczbaPaczek = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(LiczbaPaczek)));
                }
            }
        }

        private Wymiary _WymiaryDomyslne;
        public Wymiary WymiaryDomyslne
        {
            get { return _WymiaryDomyslne; }
            set
            {
                if (object.Equals(_WymiaryDomyslne, value) != true)
                {
                    _WymiaryDomyslne = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WymiaryDomyslne)));
                }
            }
        }

        private int _LiczbaOpakZwrotnych;
        public int LiczbaOpakZwrotnych
        {
            get { return _LiczbaOpakZwrotnych; }
            set
            {
                if (_LiczbaOpakZwrotnych != value)
                {
                    _LiczbaOpakZwrotnych = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(LiczbaOpakZwrotnych)));
                }
            }
        }

        private int _LiczbaOpak;
        public int LiczbaOpak
        {
            get { return _LiczbaOpak; }
            set
            {
                if (_LiczbaOpak != value)
                {
                    _LiczbaOpak = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(LiczbaOpak)));
                }
            }
        }

        private SymbolOpakowaniaSuus _DomyslnySymbolOpak;
        public SymbolOpakowaniaSuus DomyslnySymbolOpak
        {
            get { return _DomyslnySymbolOpak; }
            set
            {
                if (_DomyslnySymbolOpak != value)
                {
                    _DomyslnySymbolOpak = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnySymbolOpak)));
                }
            }
        }

        private List<AtrybutSubiektGtBase> _Waga;
        public List<AtrybutSubiektGtBase> Waga
        {
            get { return _Waga; }
            set
            {
                if (object.Equals(_Waga, value) != true)
                {
                    _Waga = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Waga)));
                }
            }
        }

        /// <summary>
        /// string.Equals here is ordinal and case-sensitive, and null and "" count as different, so
        /// switching between them raises PropertyChanged.
        /// </summary>
        private string _DomyslnyNumerDomu;
        public string DomyslnyNumerDomu
        {
            get { return _DomyslnyNumerDomu; }
            set
            {
                if (!string.Equals(_DomyslnyNumerDomu, value))
                {
                    _DomyslnyNumerDomu = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyNumerDomu)));
                }
            }
        }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
        /// <summary>
        /// Keeps the event's delegate field, and so its subscribers, out of serialization under
        /// [Serializable].
        /// </summary>
        [field:System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the handler to a local means a subscriber removed between the null check and
            // the call cannot cause a null reference.
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
