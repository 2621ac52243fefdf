/*
 * Stores a set of shipment options: a fixed content description, flags for what to append to a
 * description, two weight flags with a default weight, and a default format. The object is
 * serializable and reports the file name it should be saved under through GetNazwaPliku. Each
 * property setter stores a value only when it differs from the current one, then calls
 * ZmianaWlasnosci with the matching PWlasnosci entry to raise PropertyChanged, so a bound view
 * gets exactly one notification per real change.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SELLO.DO_POCZTY
{
    /// <summary>
    /// The class is marked for formatters that honor [Serializable]; the event's backing field is
    /// excluded further down, so subscribers are never written out with the settings.
    /// </summary>
    [Serializable]
    public class SelloDoNierejestrowanaKrajowaUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// This field is public static and not readonly, so assigning it changes the name that
        /// GetNazwaPliku returns for every instance at once.
        /// </summary>
        public static string NAZWA_PLIKU = "sello_poczta_nierejestrowanaKrajowa_ustawienia.xml";
        private string stalyOpisZawartosci;
        private bool dodajSymbolPaczkiDoOpisu;
        private bool dodajNumerParagonuDoOpisu;
        private bool dodajNickKupujacegoDoOpisu;
        private bool dodajNumerAukcjiDoOpisu;
        private bool dodajNazweAukcjiDoOpisu;
        private bool dodajSymboleTowarow;
        private bool wstawiajWageZSello;
        private bool ustawiajWageDomyslna;
        /// <summary>
        /// The DomyslnaWaga setter has no range check, so zero, negative or any other int value is
        /// stored as given.
        /// </summary>
        private int domyslnaWaga;
        private FormatType domyslnyFormat;

        /// <summary>
        /// These defaults differ from the zero values: the package-symbol flag and the
        /// weight-from-Sello flag start true, and the format starts at S, while every other field
        /// stays false, 0 or null. The assignments go through the setters, but no handler can be
        /// attached during construction, so no notification reaches anyone.
        /// </summary>
        public SelloDoNierejestrowanaKrajowaUstawienia()
        {
            DodajSymbolPaczkiDoOpisu = true;
            WstawiajWageZSello = true;
            DomyslnyFormat = FormatType.S;
        }

        public string StalyOpisZawartosci
        {
            get { return stalyOpisZawartosci; }
            set
            {
                // The static string.Equals compares ordinally and accepts null on either side, so
                // setting null over null, or the same text again, raises nothing.
                if (!string.Equals(stalyOpisZawartosci,value))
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
                // Every setter compares before assigning, so a two-way binding that writes a value
                // back does not get a notification for the value it just set.
                if (dodajSymbolPaczkiDoOpisu != value)
                {
                    dodajSymbolPaczkiDoOpisu = value;
                    ZmianaWlasnosci(PWlasnosci.DodajSymbolPaczkiDoOpisu);
                }
            }
        }

        public bool DodajNumerParagonuDoOpisu
        {
            get { return dodajNumerParagonuDoOpisu; }
            set
            {
                if (dodajNumerParagonuDoOpisu != value)
                {
                    dodajNumerParagonuDoOpisu = value;
                    ZmianaWlasnosci(PWlasnosci.DodajNumerParagonuDoOpisu);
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

        public bool WstawiajWageZSello
        {
            get { return wstawiajWageZSello; }
            set
            {
                // WstawiajWageZSello and UstawiajWageDomyslna are independent flags; nothing in
                // this class stops both from being true, and the constructor already sets this one
                // to true.
                if (wstawiajWageZSello != value)
                {
                    wstawiajWageZSello = value;
                    ZmianaWlasnosci(PWlasnosci.WstawiajWageZSello);
                }

            }
        }

        public bool UstawiajWageDomyslna
        {
            get { return ustawiajWageDomyslna; }
            set
            {
                if (ustawiajWageDomyslna != value)
                {
                    ustawiajWageDomyslna = value;
                    ZmianaWlasnosci(PWlasnosci.UstawiajWageDomyslna);
                }

            }
        }

        public int DomyslnaWaga
        {
            get { return domyslnaWaga; }
            set
            {
                if (domyslnaWaga != value)
                {
                    domyslnaWaga = value;
                    ZmianaWlasnosci(PWlasnosci.DomyslnaWaga);
                }
            }
        }

        public FormatType DomyslnyFormat
        {
            get { return domyslnyFormat; }
            set
            {
                // This is a plain enum comparison, so an int cast to FormatType is stored even if
                // it matches no named member.
                if (domyslnyFormat != value)
                {
                    domyslnyFormat = value;
                    ZmianaWlasnosci(PWlasnosci.DomyslnyFormat);
                }
            }
        }

        /// <summary>
        /// GetNazwaPliku implements the interface's file-name lookup by returning the shared static
        /// name, not a per-instance value.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// The field: target puts NonSerialized on the delegate field the compiler generates for
        /// the event, so after deserialization the event is null until listeners subscribe again.
        /// </summary>
        [field:NonSerialized] public event PropertyChangedEventHandler PropertyChanged;

        protected void ZmianaWlasnosci(PropertyChangedEventArgs eventArgs)
        {
            // The delegate is copied to a local before the null test, so a handler removed between
            // the test and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }
}
