/*
 * Stores a separate set of shipment options: three mass-handling flags with a default package
 * weight, a default category, a poste restante flag, a fixed content description and flags for
 * what to append to a description. The class follows the same pattern as the other settings class.
 * It is serializable and saved under its own file name, and each setter raises PropertyChanged
 * through ZmianaWlasnosci only when the value actually changes. The two classes share no base
 * type, so a change made in one does not carry over to the other.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SELLO.DO_POCZTY_ALLEGRO
{
    /// <summary>
    /// The class is marked for formatters that honor [Serializable]; the event field below is
    /// excluded, so listeners are not stored with the settings.
    /// </summary>
    [Serializable]
    public class SelloDoAllegroPoleconyUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// This file name is separate from the other settings class, so both sets can be stored
        /// side by side. The field is public static and reassignable.
        /// </summary>
        public static string NAZWA_PLIKU = "sello_poczta_allegro_polecony_ustawienia.xml";
        /// <summary>
        /// These explicit initializers match the CLR zero values, so unlike the other settings
        /// class every flag starts false, the weight starts at 0 and the description at null.
        /// </summary>
        private bool wstawMaseZSello = false;
        private bool wstawiajMaseDomyslna = false;
        private int domyslnaWagaPaczki = 0;
        private bool nieWstawiajMasy = false;
        /// <summary>
        /// default(KategoriaType) is the enum's zero value, whichever member that maps to.
        /// </summary>
        private KategoriaType domyslnaKategoria = default(KategoriaType);
        private bool zaznaczajPosteRestante = false;
        private string stalyOpisZawartosci = null;
        private bool dodajSymbolPaczkiDoOpisu = false;
        private bool dodajNumerKoncowyDoOpisu = false;
        private bool dodajNickKupujacegoDoOpisu = false;
        private bool dodajNumerAukcjiDoOpisu = false;
        private bool dodajNazweAukcjiDoOpisu = false;
        private bool dodajSymboleTowarow = false;

        /// <summary>
        /// The parameterless constructor is empty, so the defaults come only from the field
        /// initializers above.
        /// </summary>
        public SelloDoAllegroPoleconyUstawienia()
        {
        }

        /// <summary>
        /// The property is spelled WstawmaseZSello, differing in case from its field, and its
        /// notification uses PWlasnosci.WstawmaseZSello, so any rename must change both together.
        /// </summary>
        public bool WstawmaseZSello
        {
            get { return wstawMaseZSello; }
            set
            {
                if (wstawMaseZSello != value)
                {
                    wstawMaseZSello = value;
                    ZmianaWlasnosci(PWlasnosci.WstawmaseZSello);
                }
            }
        }

        public bool WstawiajMaseDomyslna
        {
            get { return wstawiajMaseDomyslna; }
            set
            {
                if (wstawiajMaseDomyslna != value)
                {
                    wstawiajMaseDomyslna = value;
                    ZmianaWlasnosci(PWlasnosci.WstawiajMaseDomyslna);
                }
            }
        }

        /// <summary>
        /// The DomyslnaWagaPaczki setter has no range check, so any int, including zero or a
        /// negative number, is stored as given.
        /// </summary>
        public int DomyslnaWagaPaczki
        {
            get { return domyslnaWagaPaczki; }
            set
            {
                if (domyslnaWagaPaczki != value)
                {
                    domyslnaWagaPaczki = value;
                    ZmianaWlasnosci(PWlasnosci.DomyslnaWagaPaczki);
                }
            }
        }

        /// <summary>
        /// WstawmaseZSello, WstawiajMaseDomyslna and NieWstawiajMasy are three independent flags;
        /// nothing here keeps only one of them true.
        /// </summary>
        public bool NieWstawiajMasy
        {
            get { return nieWstawiajMasy; }
            set
            {
                if (nieWstawiajMasy != value)
                {
                    nieWstawiajMasy = value;
                    ZmianaWlasnosci(PWlasnosci.NieWstawiajMasy);
                }
            }
        }

        public KategoriaType DomyslnaKategoria
        {
            get { return domyslnaKategoria; }
            set
            {
                // This is a plain enum comparison, so a value cast from int is stored even if it
                // names no member.
                if (domyslnaKategoria != value)
                {
                    domyslnaKategoria = value;
                    ZmianaWlasnosci(PWlasnosci.DomyslnaKategoria);
                }
            }
        }

        public bool ZaznaczajPosteRestante
        {
            get { return zaznaczajPosteRestante; }
            set
            {
                if (zaznaczajPosteRestante != value)
                {
                    zaznaczajPosteRestante = value;
                    ZmianaWlasnosci(PWlasnosci.ZaznaczajPosteRestante);
                }
            }
        }

        public string StalyOpisZawartosci
        {
            get { return stalyOpisZawartosci; }
            set
            {
                // The static string.Equals is null-safe and ordinal: null replacing null raises
                // nothing, but null replacing an empty string counts as a change.
                if (!string.Equals(stalyOpisZawartosci, value))
                {
                    stalyOpisZawartosci = value;
                    ZmianaWlasnosci(PWlasnosci.StalyOpisZawartosci);
                }
            }
        }

        public bool DodajSymbolPaczkiDoOpisu
        {
            get { return dodajSymbolPaczkiDoOpisu; }
            set
            {
                if (dodajSymbolPaczkiDoOpisu != value)
                {
                    dodajSymbolPaczkiDoOpisu = value;
                    ZmianaWlasnosci(PWlasnosci.DodajSymbolPaczkiDoOpisu);
                }
            }
        }

        public bool DodajNumerKoncowyDoOpisu
        {
            get { return dodajNumerKoncowyDoOpisu; }
            set
            {
                if (dodajNumerKoncowyDoOpisu != value)
                {
                    dodajNumerKoncowyDoOpisu = value;
                    ZmianaWlasnosci(PWlasnosci.DodajNumerKoncowyDoOpisu);
                }
            }
        }

        public bool DodajNickKupujacegoDoOpisu
        {
            get { return dodajNickKupujacegoDoOpisu; }
            set
            {
                if (dodajNickKupujacegoDoOpisu != value)
                {
                    dodajNickKupujacegoDoOpisu = value;
                    ZmianaWlasnosci(PWlasnosci.DodajNickKupujacegoDoOpisu);
                }
            }
        }

        public bool DodajNumerAukcjiDoOpisu
        {
            get { return dodajNumerAukcjiDoOpisu; }
            set
            {
                if (dodajNumerAukcjiDoOpisu != value)
                {
                    dodajNumerAukcjiDoOpisu = value;
                    ZmianaWlasnosci(PWlasnosci.DodajNumerAukcjiDoOpisu);
                }
            }
        }

        public bool DodajNazweAukcjiDoOpisu
        {
            get { return dodajNazweAukcjiDoOpisu; }
            set
            {
                if (dodajNazweAukcjiDoOpisu != value)
                {
                    dodajNazweAukcjiDoOpisu = value;
                    ZmianaWlasnosci(PWlasnosci.DodajNazweAukcjiDoOpisu);
                }
            }
        }

        public bool DodajSymboleTowarow
        {
            get { return dodajSymboleTowarow; }
            set
            {
                if (dodajSymboleTowarow != value)
                {
                    dodajSymboleTowarow = value;
                    ZmianaWlasnosci(PWlasnosci.DodajSymboleTowarow);
                }
            }
        }

        /// <summary>
        /// GetNazwaPliku returns the shared static name, so every instance reports the same file.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// NonSerialized on the generated delegate field keeps subscribers out of the saved data;
        /// after loading, the event starts with no handlers.
        /// </summary>
        [field:NonSerialized] public event PropertyChangedEventHandler PropertyChanged;

        protected void ZmianaWlasnosci(PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }
}
