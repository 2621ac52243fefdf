/*
 * Holds the settings that choose which Subiekt GT documents are fetched from warehouses for
 * picking: document types, warehouses, flags, categories, statuses and two on/off options. The
 * class is serializable and supplies its own file name through GetNazwaPliku, so it can be saved
 * to and loaded from a settings file. Every property setter checks whether the value actually
 * changed and only then raises PropertyChanged through NotifyPropertyChanged, so bound listeners
 * update only on real changes.
 */
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN
{
    /// <summary>
    /// Serializable lets formatter-based serialization store the backing fields below, apart from
    /// the event field excluded further down.
    /// </summary>
    [Serializable]
    public class UstawieniaPobieraniaDokDoMagazynuSubiektGt : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// Static and shared by all instances; GetNazwaPliku returns whatever this field holds at
        /// the moment it is called.
        /// </summary>
        public static string NAZWA_PLIKU = "subiekt_gt_ustawienia_pobierania_do_kompletacji_z_magazynu.xml";


        /// <summary>
        /// Every list starts empty rather than null, so code reading a new instance can iterate or
        /// add without null checks.
        /// </summary>
        public UstawieniaPobieraniaDokDoMagazynuSubiektGt()
        {
            PobieraneDokumenty = new List<TypDokumentuSubiektGT>();
            AktywneMagazyny = new List<string>();
            Magazyny = new List<MagazynSubiektGt>();
            AktywneFlagi = new List<string>();
            AktywneKategorie = new List<KategoriaSubiektGt>();
            AktywneStatusyDokumentu = new List<StatusDokumentuSubiektGt>();
        }
        /// <summary>
        /// Rodzai dokumentu pobieranego do kompletacji
        /// </summary>
        public List<TypDokumentuSubiektGT> PobieraneDokumenty
        {
            get { return tpDokument; }
            set
            {
                // List<T> does not override Equals, so this compares references: assigning another
                // list with the same items still raises the event, while adding to or removing
                // from the current list in place raises nothing.
                if (Equals(tpDokument, value))
                    return;

                tpDokument = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(PobieraneDokumenty)));
            }
        }

        /// <summary>
        /// Lita nazw aktywnych magazynów z których będą pobierane dokumenty do kompletacji
        /// </summary>
        public List<string> AktywneMagazyny
        {
            get { return magazyny; }
            set
            {
                if (Equals(magazyny, value))
                    return;

                magazyny = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(AktywneMagazyny)));
            }
        }

        /// <summary>
        /// Holds warehouse objects, unlike AktywneMagazyny, which holds only warehouse names as
        /// strings.
        /// </summary>
        public List<MagazynSubiektGt> Magazyny
        {
            get { return magazynyDomyslne; }
            set
            {
                if (Equals(magazynyDomyslne, value))
                    return;

                magazynyDomyslne = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Magazyny)));
            }
        }

        /// <summary>
        /// Lista nazw aktywnych flag po tym czy dany dokument ma być pobierany do kompletacji
        /// </summary>
        public List<string> AktywneFlagi
        {
            get { return flagi; }
            set
            {
                if (Equals(flagi, value))
                    return;

                flagi = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(AktywneFlagi)));
            }
        }

        /// <summary>
        /// Lista aktywnych kategorii subiekt gt pod którymi będą szukane dokumenty do pobrania
        /// </summary>
        public List<KategoriaSubiektGt> AktywneKategorie
        {
            get { return katergorie; }
            set
            {
                if (Equals(katergorie, value))
                    return;

                katergorie = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(AktywneKategorie)));
            }
        }


        public List<StatusDokumentuSubiektGt> AktywneStatusyDokumentu
        {
            get { return Statusy; }
            set
            {
                if (Equals(Statusy, value))
                    return;

                Statusy = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(AktywneStatusyDokumentu)));
            }
        }

        public bool DekompletujTowary
        {
            get { return Dekompletuj; }
            set
            {
                // The boolean setters compare values, so setting the same value again raises no
                // event.
                if (Dekompletuj == value)
                    return;

                Dekompletuj = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(DekompletujTowary)));
            }
        }

        public bool UzupelniajPolaWlasneSlownikoweWartosciami
        {
            get { return puste; }
            set
            {
                if (puste == value)
                    return;

                puste = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(UzupelniajPolaWlasneSlownikoweWartosciami)));
            }
        }

        /// <summary>
        /// Returns the shared static file name rather than per-instance data, which meets the
        /// IUstawienieZapisywalneDoPliku contract.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
        #region FIELDS        
        private List<TypDokumentuSubiektGT> tpDokument;
        private List<string> magazyny;
        private List<MagazynSubiektGt> magazynyDomyslne;
        private List<string> flagi;
        private List<KategoriaSubiektGt> katergorie;
        private List<StatusDokumentuSubiektGt> Statusy;
        private bool Dekompletuj;
        private bool puste;
        #endregion FIELDS

        #region EVENT
        /// <summary>
        /// The attribute targets the compiler-generated delegate field, so subscribed handlers are
        /// not serialized together with the settings.
        /// </summary>
        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional call makes raising the event a no-op when nothing has subscribed;
        /// being protected, it can also be called by derived classes.
        /// </summary>
        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
