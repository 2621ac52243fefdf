/*
 * Holds the choices for turning a Subiekt GT document into an Allegro registered letter, and
 * raises PropertyChanged on each real change so a bound settings window refreshes. Every property
 * setter compares the old and new value with Equals first, and returns without raising an event
 * when they match. GetNazwaPliku gives the file-based settings store its file name through
 * IUstawienieZapisywalneDoPliku. The event's backing field is excluded from serialization, so
 * listeners are not saved with the settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY_ALLEGRO
{
    /// <summary>
    /// Settings of the Subiekt GT to Allegro registered business letter converter: where the weight
    /// comes from, local and poste restante options and the content description.
    /// </summary>
    [Serializable]
    public class SubiektGtDoAllegroPoleconaUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// This is static and writable, not const, and GetNazwaPliku reads it on every call, so
        /// changing it here moves every instance to another file.
        /// </summary>
        public static string NAZWA_PLIKU = "subiekt_gt_allegroPolecona_ustawienia.xml";

        /// <summary>
        /// Only the document weight flag and the document number in the description start on. The
        /// other flags start false, the default weight starts at 0 and the fixed description starts
        /// null.
        /// </summary>
        public SubiektGtDoAllegroPoleconaUstawienia()
        {
            WstawiajMaseZDokumentu = true;
            DodajNumerDokumentuDoOpisu = true;
        }

        /// <summary>
        /// The three weight flags are separate booleans, and setting one does not clear the others,
        /// so any combination of them can be stored.
        /// </summary>
        private bool _wstawiajMaseZDokumentu;
        public bool WstawiajMaseZDokumentu { get => _wstawiajMaseZDokumentu; set { if (Equals(_wstawiajMaseZDokumentu, value)) return; _wstawiajMaseZDokumentu = value; OnPropertyChanged(nameof(WstawiajMaseZDokumentu)); } }

        private bool _wstawiajMaseDomyslna;
        public bool WstawiajMaseDomyslna { get => _wstawiajMaseDomyslna; set { if (Equals(_wstawiajMaseDomyslna, value)) return; _wstawiajMaseDomyslna = value; OnPropertyChanged(nameof(WstawiajMaseDomyslna)); } }

        private bool _nieWstawiajMasy;
        public bool NieWstawiajMasy { get => _nieWstawiajMasy; set { if (Equals(_nieWstawiajMasy, value)) return; _nieWstawiajMasy = value; OnPropertyChanged(nameof(NieWstawiajMasy)); } }

        /// <summary>
        /// This is an int, so it cannot hold a fractional weight; this class does not fix its unit.
        /// </summary>
        private int _domyslnaWaga;
        public int DomyslnaWaga { get => _domyslnaWaga; set { if (Equals(_domyslnaWaga, value)) return; _domyslnaWaga = value; OnPropertyChanged(nameof(DomyslnaWaga)); } }

        private bool _zaznaczajMiejscowa;
        public bool ZaznaczajMiejscowa { get => _zaznaczajMiejscowa; set { if (Equals(_zaznaczajMiejscowa, value)) return; _zaznaczajMiejscowa = value; OnPropertyChanged(nameof(ZaznaczajMiejscowa)); } }

        private bool _zaznaczajPosteRestante;
        public bool ZaznaczajPosteRestante { get => _zaznaczajPosteRestante; set { if (Equals(_zaznaczajPosteRestante, value)) return; _zaznaczajPosteRestante = value; OnPropertyChanged(nameof(ZaznaczajPosteRestante)); } }

        private string _stalyOpisZawartosci;
        public string StalyOpisZawartosci { get => _stalyOpisZawartosci; set { if (Equals(_stalyOpisZawartosci, value)) return; _stalyOpisZawartosci = value; OnPropertyChanged(nameof(StalyOpisZawartosci)); } }

        private bool _dodajNumerDokumentuDoOpisu;
        public bool DodajNumerDokumentuDoOpisu { get => _dodajNumerDokumentuDoOpisu; set { if (Equals(_dodajNumerDokumentuDoOpisu, value)) return; _dodajNumerDokumentuDoOpisu = value; OnPropertyChanged(nameof(DodajNumerDokumentuDoOpisu)); } }

        private bool _dodajNumerZrodlowyDoOpisu;
        public bool DodajNumerZrodlowyDoOpisu { get => _dodajNumerZrodlowyDoOpisu; set { if (Equals(_dodajNumerZrodlowyDoOpisu, value)) return; _dodajNumerZrodlowyDoOpisu = value; OnPropertyChanged(nameof(DodajNumerZrodlowyDoOpisu)); } }

        private bool _dodajNumerKoncowyDoOpisu;
        public bool DodajNumerKoncowyDoOpisu { get => _dodajNumerKoncowyDoOpisu; set { if (Equals(_dodajNumerKoncowyDoOpisu, value)) return; _dodajNumerKoncowyDoOpisu = value; OnPropertyChanged(nameof(DodajNumerKoncowyDoOpisu)); } }

        private bool _dodajNumerOryginaluDoOpisu;
        public bool DodajNumerOryginaluDoOpisu { get => _dodajNumerOryginaluDoOpisu; set { if (Equals(_dodajNumerOryginaluDoOpisu, value)) return; _dodajNumerOryginaluDoOpisu = value; OnPropertyChanged(nameof(DodajNumerOryginaluDoOpisu)); } }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// NonSerialized on the backing field keeps subscribers, such as bound views, out of binary
        /// serialization of the settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional call means that with no subscribers nothing is raised and nothing
        /// fails.
        /// </summary>
        protected void OnPropertyChanged(string nazwaWlasciwosci)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwaWlasciwosci));
        }
    }
}
