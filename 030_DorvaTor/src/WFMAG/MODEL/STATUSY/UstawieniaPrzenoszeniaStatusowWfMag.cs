/*
 * Holds the settings for carrying parcel statuses into a WF-Mag document. These are the search and
 * selection conditions for statuses, the document kind they apply to, and whether and how a status
 * is written into a POLE slot. The constructor fills both condition objects and the written-data
 * object with fresh instances and turns appending on, so a new instance has no null members and
 * its kind starts at Zamowienie. All setters raise PropertyChanged only on a real change, and
 * ToString joins the parts into one summary.
 */
namespace DorvaTor.WFMAG.MODEL.STATUSY
{
    using System;
    using System.ComponentModel;
    using DorvaTor.ModelSTD.STATUSY;
    using DorvaTor.WFMAG.ENUMS;

    /// <summary>
    /// Settings for carrying parcel statuses into an additional field of WF-Mag documents (the WF-Mag
    /// counterpart of the Subiekt GT status settings).
    /// </summary>
    [Serializable]
    public class UstawieniaPrzenoszeniaStatusowWfMag : INotifyPropertyChanged
    {
        private WarunkiWyszukiwaniaStatusu _warunkiWyszukiwania;
        private WarunkiWyboruStatusu _przenoszoneStatusy;
        private RodzajDokumentuWfMag _rodzajDokumentu;
        private bool _zapisDoPol;
        private bool _zapisDoPolDodawanie;
        private ZapisywaneDaneStatusu _zapisDoPolDane;
        private PoleDodatkoweWfMag _zapisDoPolPole;

        public UstawieniaPrzenoszeniaStatusowWfMag()
        {
            // The setters are used so the same change check runs. No handler can be attached yet,
            // so no event reaches anyone. Binary deserialization does not run this constructor, so
            // stored values stand in place of these defaults.
            WarunkiWyszukiwania = new WarunkiWyszukiwaniaStatusu();
            PrzenoszoneStatusy = new WarunkiWyboruStatusu();
            // Appending starts on while ZapisDoPol itself is left at false.
            ZapisDoPolDodawanie = true;
            ZapisDoPolDane = new ZapisywaneDaneStatusu();
            RodzajDokumentu = RodzajDokumentuWfMag.Zamowienie;
        }

        public WarunkiWyszukiwaniaStatusu WarunkiWyszukiwania
        {
            get { return _warunkiWyszukiwania; }
            set
            {
                // For these class-typed members, Equals uses whatever equality the member type
                // defines, so assigning a different object raises the event unless that type
                // reports the two as equal.
                if (Equals(_warunkiWyszukiwania, value)) return;
                _warunkiWyszukiwania = value;
                OnPropertyChanged(nameof(WarunkiWyszukiwania));
            }
        }

        public WarunkiWyboruStatusu PrzenoszoneStatusy
        {
            get { return _przenoszoneStatusy; }
            set
            {
                if (Equals(_przenoszoneStatusy, value)) return;
                _przenoszoneStatusy = value;
                OnPropertyChanged(nameof(PrzenoszoneStatusy));
            }
        }

        /// <summary>
        /// The kind of WF-Mag document whose statuses are carried over.
        /// </summary>
        public RodzajDokumentuWfMag RodzajDokumentu
        {
            get { return _rodzajDokumentu; }
            set
            {
                if (Equals(_rodzajDokumentu, value)) return;
                _rodzajDokumentu = value;
                OnPropertyChanged(nameof(RodzajDokumentu));
            }
        }

        public bool ZapisDoPol
        {
            get { return _zapisDoPol; }
            set
            {
                if (Equals(_zapisDoPol, value)) return;
                _zapisDoPol = value;
                OnPropertyChanged(nameof(ZapisDoPol));
            }
        }

        /// <summary>
        /// The value is added to the field's text instead of replacing it.
        /// </summary>
        public bool ZapisDoPolDodawanie
        {
            get { return _zapisDoPolDodawanie; }
            set
            {
                if (Equals(_zapisDoPolDodawanie, value)) return;
                _zapisDoPolDodawanie = value;
                OnPropertyChanged(nameof(ZapisDoPolDodawanie));
            }
        }

        public ZapisywaneDaneStatusu ZapisDoPolDane
        {
            get { return _zapisDoPolDane; }
            set
            {
                if (Equals(_zapisDoPolDane, value)) return;
                _zapisDoPolDane = value;
                OnPropertyChanged(nameof(ZapisDoPolDane));
            }
        }

        public PoleDodatkoweWfMag ZapisDoPolPole
        {
            get { return _zapisDoPolPole; }
            set
            {
                if (Equals(_zapisDoPolPole, value)) return;
                _zapisDoPolPole = value;
                OnPropertyChanged(nameof(ZapisDoPolPole));
            }
        }

        public override string ToString()
        {
            string s = null;
            // Concatenation treats a null string and a null part as empty, so the result is never
            // null. With ZapisDoPol off and both parts printing nothing, the result is the empty
            // string.
            s = s + WarunkiWyszukiwania;
            s = s + PrzenoszoneStatusy;
            // The parts are joined with no separator, and the slot prints by its enum name; with
            // Pole2 the tail reads "Zapis do pola dodatkowego Pole2.".
            if (this.ZapisDoPol)
                s = s + "Zapis do pola dodatkowego " + ZapisDoPolPole + ".";
            return s;
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
