/*
 * Holds the DB Schenker shipment settings with defaults and change notification, but has no file
 * name of its own, so the code that stores it chooses the file. Every setter compares with Equals
 * and raises PropertyChanged only on a change. For the attribute lists, that means only when a new
 * list object is assigned, not when items are added or removed. The attribute lists name the
 * Subiekt GT attributes the parcel data is read from, while the decimal and code properties hold
 * fixed default values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;

namespace DorvaTor.SUBIEKT_GT.DO_SCHENKER
{
    /// <summary>
    /// Settings of the Subiekt GT to DB Schenker converters, shared by the system and parcel variants
    /// (each kept in its own file): pick-up date and hours, the references, the default package and the
    /// attributes the parcel data is read from.
    /// </summary>
    [Serializable]
    public class SubiektGtDoSchenkerUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Every list and the pick-up date settings start non-null, so callers can add to them
        /// without null checks. The reference includes the document number by default, and the
        /// country code starts as PL.
        /// </summary>
        public SubiektGtDoSchenkerUstawienia()
        {
            DataOdbioru = new WyznaczenieDatyUstawienia();
            InstrukcjeDoreczenia = new List<AtrybutSubiektGtBase>();
            Komentarz = new List<AtrybutSubiektGtBase>();
            LiczbaOpakowan = new List<AtrybutSubiektGtBase>();
            NazwaPaczki = new List<AtrybutSubiektGtBase>();
            TypZabezpieczeniaPaczki = new List<AtrybutSubiektGtBase>();
            Waga = new List<AtrybutSubiektGtBase>();
            DomyslnyKodKraju = "PL";
            DodajNumerDokumentuDoReferencji = true;
        }

        /// <summary>
        /// This is an object, not a date: it holds the settings for working out a pick-up date. The
        /// change check uses whatever Equals WyznaczenieDatyUstawienia defines.
        /// </summary>
        private WyznaczenieDatyUstawienia _dataOdbioru;
        public WyznaczenieDatyUstawienia DataOdbioru { get => _dataOdbioru; set { if (Equals(_dataOdbioru, value)) return; _dataOdbioru = value; OnPropertyChanged(nameof(DataOdbioru)); } }

        /// <summary>
        /// The pick-up hours are free text and both start null. This class does not check their
        /// format or that the start is before the end.
        /// </summary>
        private string _odbiorGodzinaOd;
        public string OdbiorGodzinaOd { get => _odbiorGodzinaOd; set { if (Equals(_odbiorGodzinaOd, value)) return; _odbiorGodzinaOd = value; OnPropertyChanged(nameof(OdbiorGodzinaOd)); } }

        private string _odbiorGodzinaDo;
        public string OdbiorGodzinaDo { get => _odbiorGodzinaDo; set { if (Equals(_odbiorGodzinaDo, value)) return; _odbiorGodzinaDo = value; OnPropertyChanged(nameof(OdbiorGodzinaDo)); } }

        /// <summary>
        /// Starts as PL; any other value, empty ones included, is stored as given.
        /// </summary>
        private string _domyslnyKodKraju;
        public string DomyslnyKodKraju { get => _domyslnyKodKraju; set { if (Equals(_domyslnyKodKraju, value)) return; _domyslnyKodKraju = value; OnPropertyChanged(nameof(DomyslnyKodKraju)); } }

        /// <summary>
        /// Three independent switches decide which document numbers go into the reference; only the
        /// document number starts on.
        /// </summary>
        private bool _dodajNumerDokumentuDoReferencji;
        public bool DodajNumerDokumentuDoReferencji { get => _dodajNumerDokumentuDoReferencji; set { if (Equals(_dodajNumerDokumentuDoReferencji, value)) return; _dodajNumerDokumentuDoReferencji = value; OnPropertyChanged(nameof(DodajNumerDokumentuDoReferencji)); } }

        private bool _dodajNumerZrodlowyDoReferencji;
        public bool DodajNumerZrodlowyDoReferencji { get => _dodajNumerZrodlowyDoReferencji; set { if (Equals(_dodajNumerZrodlowyDoReferencji, value)) return; _dodajNumerZrodlowyDoReferencji = value; OnPropertyChanged(nameof(DodajNumerZrodlowyDoReferencji)); } }

        private bool _dodajNumerKoncowyDoReferencji;
        public bool DodajNumerKoncowyDoReferencji { get => _dodajNumerKoncowyDoReferencji; set { if (Equals(_dodajNumerKoncowyDoReferencji, value)) return; _dodajNumerKoncowyDoReferencji = value; OnPropertyChanged(nameof(DodajNumerKoncowyDoReferencji)); } }

        private List<AtrybutSubiektGtBase> _komentarz;
        public List<AtrybutSubiektGtBase> Komentarz { get => _komentarz; set { if (Equals(_komentarz, value)) return; _komentarz = value; OnPropertyChanged(nameof(Komentarz)); } }

        private List<AtrybutSubiektGtBase> _instrukcjeDoreczenia;
        public List<AtrybutSubiektGtBase> InstrukcjeDoreczenia { get => _instrukcjeDoreczenia; set { if (Equals(_instrukcjeDoreczenia, value)) return; _instrukcjeDoreczenia = value; OnPropertyChanged(nameof(InstrukcjeDoreczenia)); } }

        /// <summary>
        /// The package settings that follow are a default package code, decimal dimensions starting
        /// at 0, and attribute lists for the package count, weight, name and protection type.
        /// </summary>
        private bool _czyPaczkiZDefinicji;
        public bool CzyPaczkiZDefinicji { get => _czyPaczkiZDefinicji; set { if (Equals(_czyPaczkiZDefinicji, value)) return; _czyPaczkiZDefinicji = value; OnPropertyChanged(nameof(CzyPaczkiZDefinicji)); } }

        private string _domyslnyKodOpakowania;
        public string DomyslnyKodOpakowania { get => _domyslnyKodOpakowania; set { if (Equals(_domyslnyKodOpakowania, value)) return; _domyslnyKodOpakowania = value; OnPropertyChanged(nameof(DomyslnyKodOpakowania)); } }

        private List<AtrybutSubiektGtBase> _liczbaOpakowan;
        public List<AtrybutSubiektGtBase> LiczbaOpakowan { get => _liczbaOpakowan; set { if (Equals(_liczbaOpakowan, value)) return; _liczbaOpakowan = value; OnPropertyChanged(nameof(LiczbaOpakowan)); } }

        /// <summary>
        /// Weight is a list of attributes to read the weight from, not a number, and this class
        /// holds no default weight.
        /// </summary>
        private List<AtrybutSubiektGtBase> _waga;
        public List<AtrybutSubiektGtBase> Waga { get => _waga; set { if (Equals(_waga, value)) return; _waga = value; OnPropertyChanged(nameof(Waga)); } }

        /// <summary>
        /// The dimensions are decimals starting at 0, with no unit or range check in this class.
        /// </summary>
        private decimal _domyslnaDlugosc;
        public decimal DomyslnaDlugosc { get => _domyslnaDlugosc; set { if (Equals(_domyslnaDlugosc, value)) return; _domyslnaDlugosc = value; OnPropertyChanged(nameof(DomyslnaDlugosc)); } }

        private decimal _domyslnaSzerokosc;
        public decimal DomyslnaSzerokosc { get => _domyslnaSzerokosc; set { if (Equals(_domyslnaSzerokosc, value)) return; _domyslnaSzerokosc = value; OnPropertyChanged(nameof(DomyslnaSzerokosc)); } }

        private decimal _domyslnaWysokosc;
        public decimal DomyslnaWysokosc { get => _domyslnaWysokosc; set { if (Equals(_domyslnaWysokosc, value)) return; _domyslnaWysokosc = value; OnPropertyChanged(nameof(DomyslnaWysokosc)); } }

        private List<AtrybutSubiektGtBase> _nazwaPaczki;
        public List<AtrybutSubiektGtBase> NazwaPaczki { get => _nazwaPaczki; set { if (Equals(_nazwaPaczki, value)) return; _nazwaPaczki = value; OnPropertyChanged(nameof(NazwaPaczki)); } }

        private List<AtrybutSubiektGtBase> _typZabezpieczeniaPaczki;
        public List<AtrybutSubiektGtBase> TypZabezpieczeniaPaczki { get => _typZabezpieczeniaPaczki; set { if (Equals(_typZabezpieczeniaPaczki, value)) return; _typZabezpieczeniaPaczki = value; OnPropertyChanged(nameof(TypZabezpieczeniaPaczki)); } }

        /// <summary>
        /// NonSerialized keeps bound views and other listeners out of binary serialization of the
        /// settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwaWlasciwosci)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwaWlasciwosci));
        }
    }
}
