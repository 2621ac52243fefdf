/*
 * Stores flags and texts that steer choosing a pickup point: whether to set one, which delivery
 * methods or remark text call for it, whether it comes from the shipping address or from remarks
 * matched by a pattern, and whether the recipient address comes from the contractor's main
 * address. Setters notify only on change. The handler field is left out of serialization, as in
 * the foreign-parcel settings. Unlike that class, it has no file name and does not implement
 * IUstawienieZapisywalneDoPliku.
 */
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    [Serializable]
    public class WyborPunktuPocztyNexoUstawienia : INotifyPropertyChanged
    {
        private bool nieUstawiajPunktu;
        private bool ustawPunktOdbioruDlaSposobuDostawy;
        private List<string> sposobyDostawyZPunktemOdbioru;
        private bool ustawPunktOdbioruDlaZawartosciUwag;
        private string zawartoscUwagDoUstawianiaPunktuOdbioru;
        private bool punktOdbioruZAdresuDoWysylki;
        private bool punktOdbioruZUwag;
        private string punktOdbioruZUwagRegex;
        private bool adresOdbiorcyZAdresuGlownegoKontrahenta;

        public WyborPunktuPocztyNexoUstawienia()
        {
            // Set through the property before any handler can attach, so it only sets the field;
            // the other flags stay false, making no point the starting choice.
            NieUstawiajPunktu = true;

            // Starts as an empty list so callers can add to it without a null check, though the
            // setter still accepts null.
            SposobyDostawyZPunktemOdbioru = new List<string>();
        }

        public bool NieUstawiajPunktu
        {
            get { return nieUstawiajPunktu; }
            set
            {
                if (nieUstawiajPunktu == value) return;
                nieUstawiajPunktu = value;
                NotifyPropertyChanged(nameof(NieUstawiajPunktu));
            }
        }

        /// <summary>
        /// Nothing keeps NieUstawiajPunktu exclusive with the two UstawPunktOdbioru flags, or
        /// PunktOdbioruZAdresuDoWysylki with PunktOdbioruZUwag; any combination can be stored.
        /// </summary>
        public bool UstawPunktOdbioruDlaSposobuDostawy
        {
            get { return ustawPunktOdbioruDlaSposobuDostawy; }
            set
            {
                if (ustawPunktOdbioruDlaSposobuDostawy == value) return;
                ustawPunktOdbioruDlaSposobuDostawy = value;
                NotifyPropertyChanged(nameof(UstawPunktOdbioruDlaSposobuDostawy));
            }
        }

        public List<string> SposobyDostawyZPunktemOdbioru
        {
            get { return sposobyDostawyZPunktemOdbioru; }
            set
            {
                // object.Equals on a List is reference equality: a new list with the same items
                // still notifies, while Add or Remove on the current list raises nothing.
                if (object.Equals(sposobyDostawyZPunktemOdbioru, value)) return;
                sposobyDostawyZPunktemOdbioru = value;
                NotifyPropertyChanged(nameof(SposobyDostawyZPunktemOdbioru));
            }
        }


        public bool UstawPunktOdbioruDlaZawartosciUwag
        {
            get { return ustawPunktOdbioruDlaZawartosciUwag; }
            set
            {
                if (ustawPunktOdbioruDlaZawartosciUwag == value) return;
                ustawPunktOdbioruDlaZawartosciUwag = value;
                NotifyPropertyChanged(nameof(UstawPunktOdbioruDlaZawartosciUwag));
            }
        }


        public string ZawartoscUwagDoUstawianiaPunktuOdbioru
        {
            get { return zawartoscUwagDoUstawianiaPunktuOdbioru; }
            set
            {
                if (string.Equals(zawartoscUwagDoUstawianiaPunktuOdbioru, value)) return;
                zawartoscUwagDoUstawianiaPunktuOdbioru = value;
                NotifyPropertyChanged(nameof(ZawartoscUwagDoUstawianiaPunktuOdbioru));
            }
        }


        public bool PunktOdbioruZAdresuDoWysylki
        {
            get { return punktOdbioruZAdresuDoWysylki; }
            set
            {
                if (punktOdbioruZAdresuDoWysylki == value) return;
                punktOdbioruZAdresuDoWysylki = value;
                NotifyPropertyChanged(nameof(PunktOdbioruZAdresuDoWysylki));
            }
        }


        public bool PunktOdbioruZUwag
        {
            get { return punktOdbioruZUwag; }
            set
            {
                if (punktOdbioruZUwag == value) return;
                punktOdbioruZUwag = value;
                NotifyPropertyChanged(nameof(PunktOdbioruZUwag));
            }
        }

        /// <summary>
        /// Kept as plain text; no pattern is compiled or validated here, so an invalid pattern is
        /// accepted.
        /// </summary>
        public string PunktOdbioruZUwagRegex
        {
            get { return punktOdbioruZUwagRegex; }
            set
            {
                if (string.Equals(punktOdbioruZUwagRegex, value)) return;
                punktOdbioruZUwagRegex = value;
                NotifyPropertyChanged(nameof(PunktOdbioruZUwagRegex));
            }
        }


        public bool AdresOdbiorcyZAdresuGlownegoKontrahenta
        {
            get { return adresOdbiorcyZAdresuGlownegoKontrahenta; }
            set
            {
                if (adresOdbiorcyZAdresuGlownegoKontrahenta == value) return;
                adresOdbiorcyZAdresuGlownegoKontrahenta = value;
                NotifyPropertyChanged(nameof(AdresOdbiorcyZAdresuGlownegoKontrahenta));
            }
        }



        #region NOTIFY 

        /// <summary>
        /// Excluded from serialization and null until the first subscriber, with combining and
        /// removing done through the explicit accessors below.
        /// </summary>
        [NonSerialized] PropertyChangedEventHandler propertyChangedHandler;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { propertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedHandler, value); }
            remove { propertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedHandler, value); }
        }

        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Skips the call when nobody subscribed, which includes the call made from the
            // constructor.
            if (propertyChangedHandler != null) { propertyChangedHandler(this, eventArgs); }
        }

        protected void NotifyPropertyChanged(string propertyName)
        {
            NotifyPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
