/*
 * Holds a serializable set of options for carrying statuses over: search conditions, the statuses
 * to carry, and two write targets (the subtitle and custom fields), each with an on flag, an add
 * flag and a data selection. Every setter returns early on an unchanged value and otherwise raises
 * PropertyChanged with a PropertyChangedEventArgs taken from ArgumentyZmianPrzenoszeniaStatusow.
 * The event's subscribers are left out of serialization. ToString joins the nested objects' text
 * with markers for the enabled targets.
 */
using DorvaTor.ModelSTD.STATUSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.MODEL.STATUSY
{
    [Serializable]
    public class UstawieniaPrzenoszeniaStatusowSubiektGt : INotifyPropertyChanged
    {
        /// <summary>
        /// Fills every reference property, so a new instance exposes no null objects or list. Of
        /// the flags, only ZapisDoPolDodawanie starts true; the others keep false.
        /// </summary>
        public UstawieniaPrzenoszeniaStatusowSubiektGt()
        {
            WarunkiWyszukiwania = new WarunkiWyszukiwaniaStatusu();
            PrzenoszoneStatusy = new WarunkiWyboruStatusu();
            ZapisDoPodtytuluDane = new ZapisywaneDaneStatusu();
            ZapisDoPolDodawanie = true;
            ZapisDoPolPola = new List<PoleWlasneSubiektGT>();
            ZapisDoPolDane = new ZapisywaneDaneStatusu();
        }

        private WarunkiWyszukiwaniaStatusu warunkiWyszukiwania;
        public WarunkiWyszukiwaniaStatusu WarunkiWyszukiwania
        {
            get { return warunkiWyszukiwania; }
            set
            {
                // object.Equals accepts null on either side. Assigning the same instance, or one
                // that Equals treats as equal, returns without notifying.
                if (object.Equals(warunkiWyszukiwania, value)) return;
                warunkiWyszukiwania = value;
                OnPropertyChanged(ArgumentyZmianPrzenoszeniaStatusow.WarunkiWyszukiwania);
            }
        }

        private WarunkiWyboruStatusu przenoszoneStatusy;
        public WarunkiWyboruStatusu PrzenoszoneStatusy
        {
            get { return przenoszoneStatusy; }
            set
            {
                if (object.Equals(przenoszoneStatusy, value)) return;
                przenoszoneStatusy = value;
                OnPropertyChanged(ArgumentyZmianPrzenoszeniaStatusow.PrzenoszoneStatusy);
            }
        }


        private bool zapisDoPodtytulu;
        public bool ZapisDoPodtytulu
        {
            get { return zapisDoPodtytulu; }
            set
            {
                // Booleans compare by value, so setting the current value raises no event.
                if (zapisDoPodtytulu == value) return;
                zapisDoPodtytulu = value;
                OnPropertyChanged(ArgumentyZmianPrzenoszeniaStatusow.ZapisDoPodtytulu);
            }
        }

        private bool zapisDoPodtytuluDodawanie;
        public bool ZapisDoPodtytuluDodawanie
        {
            get { return zapisDoPodtytuluDodawanie; }
            set
            {
                if (zapisDoPodtytuluDodawanie == value) return;
                zapisDoPodtytuluDodawanie = value;
                OnPropertyChanged(ArgumentyZmianPrzenoszeniaStatusow.ZapisDoPodtytuluDodawanie);
            }
        }


        private ZapisywaneDaneStatusu zapisDoPodtytuluDane;
        public ZapisywaneDaneStatusu ZapisDoPodtytuluDane
        {
            get { return zapisDoPodtytuluDane; }
            set
            {
                if (object.Equals(zapisDoPodtytuluDane, value)) return;
                zapisDoPodtytuluDane = value;
                OnPropertyChanged(ArgumentyZmianPrzenoszeniaStatusow.ZapisDoPodtytuluDane);
            }
        }


        private bool zapisDoPol;
        public bool ZapisDoPol
        {
            get { return zapisDoPol; }
            set
            {
                if (zapisDoPol == value) return;
                zapisDoPol = value;
                OnPropertyChanged(ArgumentyZmianPrzenoszeniaStatusow.ZapisDoPol);
            }
        }

        private bool zapisDoPolDodawanie;
        public bool ZapisDoPolDodawanie
        {
            get { return zapisDoPolDodawanie; }
            set
            {
                if (zapisDoPolDodawanie == value) return;
                zapisDoPolDodawanie = value;
                OnPropertyChanged(ArgumentyZmianPrzenoszeniaStatusow.ZapisDoPolDodawanie);
            }
        }

        private ZapisywaneDaneStatusu zapisDoPolDane;
        public ZapisywaneDaneStatusu ZapisDoPolDane
        {
            get { return zapisDoPolDane; }
            set
            {
                if (object.Equals(zapisDoPolDane, value)) return;
                zapisDoPolDane = value;
                OnPropertyChanged(ArgumentyZmianPrzenoszeniaStatusow.ZapisDoPolDane);
            }
        }

        /// <summary>
        /// The list's contents can change in place without any notification.
        /// </summary>
        private List<PoleWlasneSubiektGT> zapisDoPolPola;
        public List<PoleWlasneSubiektGT> ZapisDoPolPola
        {
            get { return zapisDoPolPola; }
            set
            {
                // List<T> compares by reference here, so only assigning a different list instance
                // notifies; Add or Remove on the current list does not.
                if (object.Equals(zapisDoPolPola, value)) return;
                zapisDoPolPola = value;
                OnPropertyChanged(ArgumentyZmianPrzenoszeniaStatusow.ZapisDoPolPola);
            }
        }




        public override string ToString()
        {
            // Concatenating null with a string or object gives an empty string for the null part,
            // so the result is at least "" and never null.
            string s = null;
            s = s + WarunkiWyszukiwania;
            s = s + PrzenoszoneStatusy;
            // Markers are appended with no separator. With both flags on, the result is the search
            // text, then the status text, then both marker sentences back to back.
            if (this.ZapisDoPodtytulu)
                s = s + "Zapis do podtytułu.";

            if (this.ZapisDoPol)
                s = s + "Zapis do pól włąsnych";


            return s;
        }






        /// <summary>
        /// Keeps the delegate's backing field out of serialization, so handlers such as bound UI
        /// objects are not written. A deserialized copy starts with no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Does nothing when no handler is attached.
            if (PropertyChanged != null) PropertyChanged(this, eventArgs);
        }
    }
}
