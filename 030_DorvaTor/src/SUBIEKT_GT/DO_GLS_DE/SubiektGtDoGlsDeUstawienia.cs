/*
 * Stores the GLS DE export settings as one serializable object: seven lists of Subiekt GT
 * attributes, an Incoterm text and eight bool service properties. Every setter compares the new
 * value with the stored one, stores it, and raises PropertyChanged only when the value differs, so
 * views bound to the object refresh. GetNazwaPliku gives the file name required by
 * IUstawienieZapisywalneDoPliku.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;

namespace DorvaTor.SUBIEKT_GT.DO_GLS_DE
{
    /// <summary>
    /// Settings of the Subiekt GT to GLS DE converter: the attributes the references, remarks, parcel
    /// count, weight and insurance are read from, the Incoterm and the services ticked.
    /// </summary>
    [Serializable]
    public class SubiektGtDoGlsDeUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// GetNazwaPliku returns whatever this static field holds at call time, so every instance
        /// of the class shares one file name.
        /// </summary>
        public static string NAZWA_PLIKU = "subiekt_gt_gls_de_ustawienia.xml";

        public SubiektGtDoGlsDeUstawienia()
        {
            // The seven lists start empty, so a new instance never returns null from them; nothing
            // sets Incoterm or the service properties here, so Incoterm starts null and every bool
            // starts false.
            ReferencjeList = new List<AtrybutSubiektGtBase>();
            ReferencjePaczki = new List<AtrybutSubiektGtBase>();
            ReferencjaPobrania = new List<AtrybutSubiektGtBase>();
            UwawgiPaczka = new List<AtrybutSubiektGtBase>();
            LiczbaPaczek = new List<AtrybutSubiektGtBase>();
            Waga = new List<AtrybutSubiektGtBase>();
            Ubezpieczenie = new List<AtrybutSubiektGtBase>();
        }

        private List<AtrybutSubiektGtBase> _referencjeList;
        /// <summary>
        /// Equals on a List compares references: a different list with equal contents still raises
        /// PropertyChanged, while Add or Remove on the current list raises nothing, so code that
        /// edits a list in place gets no notification from this class.
        /// </summary>
        public List<AtrybutSubiektGtBase> ReferencjeList { get => _referencjeList; set { if (Equals(_referencjeList, value)) return; _referencjeList = value; OnPropertyChanged(nameof(ReferencjeList)); } }

        private List<AtrybutSubiektGtBase> _referencjePaczki;
        public List<AtrybutSubiektGtBase> ReferencjePaczki { get => _referencjePaczki; set { if (Equals(_referencjePaczki, value)) return; _referencjePaczki = value; OnPropertyChanged(nameof(ReferencjePaczki)); } }

        private List<AtrybutSubiektGtBase> _referencjaPobrania;
        public List<AtrybutSubiektGtBase> ReferencjaPobrania { get => _referencjaPobrania; set { if (Equals(_referencjaPobrania, value)) return; _referencjaPobrania = value; OnPropertyChanged(nameof(ReferencjaPobrania)); } }

        private List<AtrybutSubiektGtBase> _uwawgiPaczka;
        public List<AtrybutSubiektGtBase> UwawgiPaczka { get => _uwawgiPaczka; set { if (Equals(_uwawgiPaczka, value)) return; _uwawgiPaczka = value; OnPropertyChanged(nameof(UwawgiPaczka)); } }

        private List<AtrybutSubiektGtBase> _liczbaPaczek;
        public List<AtrybutSubiektGtBase> LiczbaPaczek { get => _liczbaPaczek; set { if (Equals(_liczbaPaczek, value)) return; _liczbaPaczek = value; OnPropertyChanged(nameof(LiczbaPaczek)); } }

        private List<AtrybutSubiektGtBase> _waga;
        public List<AtrybutSubiektGtBase> Waga { get => _waga; set { if (Equals(_waga, value)) return; _waga = value; OnPropertyChanged(nameof(Waga)); } }

        private List<AtrybutSubiektGtBase> _ubezpieczenie;
        public List<AtrybutSubiektGtBase> Ubezpieczenie { get => _ubezpieczenie; set { if (Equals(_ubezpieczenie, value)) return; _ubezpieczenie = value; OnPropertyChanged(nameof(Ubezpieczenie)); } }

        private string _incoterm;
        /// <summary>
        /// Incoterm is free text and is not checked against any list of terms; Equals on strings
        /// compares contents, so setting the same text again raises nothing.
        /// </summary>
        public string Incoterm { get => _incoterm; set { if (Equals(_incoterm, value)) return; _incoterm = value; OnPropertyChanged(nameof(Incoterm)); } }

        private bool _guaranteed24;
        /// <summary>
        /// For the bool properties Equals compares the boxed values, so only a real change between
        /// true and false raises PropertyChanged.
        /// </summary>
        public bool Guaranteed24 { get => _guaranteed24; set { if (Equals(_guaranteed24, value)) return; _guaranteed24 = value; OnPropertyChanged(nameof(Guaranteed24)); } }

        private bool _flexDelivery;
        public bool FlexDelivery { get => _flexDelivery; set { if (Equals(_flexDelivery, value)) return; _flexDelivery = value; OnPropertyChanged(nameof(FlexDelivery)); } }

        private bool _thinkGreen;
        public bool ThinkGreen { get => _thinkGreen; set { if (Equals(_thinkGreen, value)) return; _thinkGreen = value; OnPropertyChanged(nameof(ThinkGreen)); } }

        private bool _documentReturn;
        public bool DocumentReturn { get => _documentReturn; set { if (Equals(_documentReturn, value)) return; _documentReturn = value; OnPropertyChanged(nameof(DocumentReturn)); } }

        private bool _proof;
        public bool Proof { get => _proof; set { if (Equals(_proof, value)) return; _proof = value; OnPropertyChanged(nameof(Proof)); } }

        private bool _privateDelivery;
        public bool PrivateDelivery { get => _privateDelivery; set { if (Equals(_privateDelivery, value)) return; _privateDelivery = value; OnPropertyChanged(nameof(PrivateDelivery)); } }

        private bool _exWorks;
        public bool ExWorks { get => _exWorks; set { if (Equals(_exWorks, value)) return; _exWorks = value; OnPropertyChanged(nameof(ExWorks)); } }

        private bool _exchange;
        public bool Exchange { get => _exchange; set { if (Equals(_exchange, value)) return; _exchange = value; OnPropertyChanged(nameof(Exchange)); } }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// NonSerialized on the event's backing field keeps subscribers out of binary
        /// serialization, so bound views are not saved along with the settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwaWlasciwosci)
        {
            // Unlike the cached-argument classes, this builds a new PropertyChangedEventArgs on
            // each change; with no subscriber, the null-conditional call does nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwaWlasciwosci));
        }
    }
}
