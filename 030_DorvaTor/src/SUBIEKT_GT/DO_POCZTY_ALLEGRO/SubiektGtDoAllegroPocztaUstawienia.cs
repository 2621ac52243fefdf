/*
 * Holds the settings that tell the Subiekt GT to Allegro Poczta Polska conversion which channel to
 * use by default and where to find three identifiers. The purchase id can come from custom fields
 * or from the notes through a regex. The method id can come from the export method or from the
 * notes through a regex. The user id can come from a constant, from custom fields or from the
 * notes through a regex. The source flags are independent properties, and nothing here allows only
 * one of them to be on at a time. GetNazwaPliku exposes the file name, and every setter notifies
 * only on change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY_ALLEGRO
{
    /// <summary>
    /// Settings of the Subiekt GT to Allegro Poczta Polska converters: the default channel and where
    /// the Allegro user id, the purchase id and the delivery method id are read from.
    /// </summary>
    [Serializable]
    public class SubiektGtDoAllegroPocztaUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// This is the one file name used both by GetNazwaPliku and by callers that pass
        /// NAZWA_PLIKU directly.
        /// </summary>
        public static string NAZWA_PLIKU = "subiekt_gt_allegroPoczta_ustawienia.xml";

        public SubiektGtDoAllegroPocztaUstawienia()
        {
            // A new instance starts with empty custom field lists rather than null ones, so code
            // can enumerate them without checking for null.
            IdAktuZakupowegoZPolaWlasnegoPola = new List<PoleWlasneSubiektGT>();
            IdUzytkownikaZPolaWlasnegoPola = new List<PoleWlasneSubiektGT>();
        }

        private RelatedToAllegroChannelType _domyslnyKanal;
        /// <summary>
        /// Equals(object, object) compares boxed enums and bools by value, so assigning the same
        /// channel raises no event.
        /// </summary>
        public RelatedToAllegroChannelType DomyslnyKanal { get => _domyslnyKanal; set { if (Equals(_domyslnyKanal, value)) return; _domyslnyKanal = value; OnPropertyChanged(nameof(DomyslnyKanal)); } }

        private bool _idAktuZakupowegoZPolaWlasnego;
        public bool IdAktuZakupowegoZPolaWlasnego { get => _idAktuZakupowegoZPolaWlasnego; set { if (Equals(_idAktuZakupowegoZPolaWlasnego, value)) return; _idAktuZakupowegoZPolaWlasnego = value; OnPropertyChanged(nameof(IdAktuZakupowegoZPolaWlasnego)); } }

        private List<PoleWlasneSubiektGT> _idAktuZakupowegoZPolaWlasnegoPola;
        /// <summary>
        /// For lists, Equals compares references. Adding to or removing from the existing list
        /// therefore raises no PropertyChanged event, while assigning a new list with the same
        /// contents does raise it.
        /// </summary>
        public List<PoleWlasneSubiektGT> IdAktuZakupowegoZPolaWlasnegoPola { get => _idAktuZakupowegoZPolaWlasnegoPola; set { if (Equals(_idAktuZakupowegoZPolaWlasnegoPola, value)) return; _idAktuZakupowegoZPolaWlasnegoPola = value; OnPropertyChanged(nameof(IdAktuZakupowegoZPolaWlasnegoPola)); } }

        private bool _idAktuZakupowegoZUwag;
        public bool IdAktuZakupowegoZUwag { get => _idAktuZakupowegoZUwag; set { if (Equals(_idAktuZakupowegoZUwag, value)) return; _idAktuZakupowegoZUwag = value; OnPropertyChanged(nameof(IdAktuZakupowegoZUwag)); } }

        private string _idAktuZakupowegoZUwagRegex;
        /// <summary>
        /// Null by default. The pattern is stored here as plain text and is not checked for valid
        /// syntax.
        /// </summary>
        public string IdAktuZakupowegoZUwagRegex { get => _idAktuZakupowegoZUwagRegex; set { if (Equals(_idAktuZakupowegoZUwagRegex, value)) return; _idAktuZakupowegoZUwagRegex = value; OnPropertyChanged(nameof(IdAktuZakupowegoZUwagRegex)); } }

        private bool _idMetodyZMetodyEksportu;
        public bool IdMetodyZMetodyEksportu { get => _idMetodyZMetodyEksportu; set { if (Equals(_idMetodyZMetodyEksportu, value)) return; _idMetodyZMetodyEksportu = value; OnPropertyChanged(nameof(IdMetodyZMetodyEksportu)); } }

        private bool _idMetodyZUwag;
        public bool IdMetodyZUwag { get => _idMetodyZUwag; set { if (Equals(_idMetodyZUwag, value)) return; _idMetodyZUwag = value; OnPropertyChanged(nameof(IdMetodyZUwag)); } }

        private string _idMetodyZUwagRegex;
        public string IdMetodyZUwagRegex { get => _idMetodyZUwagRegex; set { if (Equals(_idMetodyZUwagRegex, value)) return; _idMetodyZUwagRegex = value; OnPropertyChanged(nameof(IdMetodyZUwagRegex)); } }

        private bool _idUzytkownikaStale;
        /// <summary>
        /// When IdUzytkownikaStale is set, the identifier is read from IdUzytkownikaStaleWartosc.
        /// </summary>
        public bool IdUzytkownikaStale { get => _idUzytkownikaStale; set { if (Equals(_idUzytkownikaStale, value)) return; _idUzytkownikaStale = value; OnPropertyChanged(nameof(IdUzytkownikaStale)); } }

        private string _idUzytkownikaStaleWartosc;
        public string IdUzytkownikaStaleWartosc { get => _idUzytkownikaStaleWartosc; set { if (Equals(_idUzytkownikaStaleWartosc, value)) return; _idUzytkownikaStaleWartosc = value; OnPropertyChanged(nameof(IdUzytkownikaStaleWartosc)); } }

        private bool _idUzytkownikaZPolaWlasnego;
        public bool IdUzytkownikaZPolaWlasnego { get => _idUzytkownikaZPolaWlasnego; set { if (Equals(_idUzytkownikaZPolaWlasnego, value)) return; _idUzytkownikaZPolaWlasnego = value; OnPropertyChanged(nameof(IdUzytkownikaZPolaWlasnego)); } }

        private List<PoleWlasneSubiektGT> _idUzytkownikaZPolaWlasnegoPola;
        public List<PoleWlasneSubiektGT> IdUzytkownikaZPolaWlasnegoPola { get => _idUzytkownikaZPolaWlasnegoPola; set { if (Equals(_idUzytkownikaZPolaWlasnegoPola, value)) return; _idUzytkownikaZPolaWlasnegoPola = value; OnPropertyChanged(nameof(IdUzytkownikaZPolaWlasnegoPola)); } }

        private bool _idUzytkownikaZUwag;
        public bool IdUzytkownikaZUwag { get => _idUzytkownikaZUwag; set { if (Equals(_idUzytkownikaZUwag, value)) return; _idUzytkownikaZUwag = value; OnPropertyChanged(nameof(IdUzytkownikaZUwag)); } }

        private string _idUzytkownikaZUwagRegex;
        public string IdUzytkownikaZUwagRegex { get => _idUzytkownikaZUwagRegex; set { if (Equals(_idUzytkownikaZUwagRegex, value)) return; _idUzytkownikaZUwagRegex = value; OnPropertyChanged(nameof(IdUzytkownikaZUwagRegex)); } }

        public string GetNazwaPliku()
        {
            // Returns the static name, so every instance reports the same file.
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// As in the other settings, this attribute keeps subscribed handlers out of runtime
        /// serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwaWlasciwosci)
        {
            // A new event-args object is created for each change, carrying the name of the
            // property that changed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwaWlasciwosci));
        }
    }
}
