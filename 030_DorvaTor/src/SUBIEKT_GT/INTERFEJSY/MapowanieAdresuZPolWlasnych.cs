/*
 * Holds a serializable, bindable settings object that pairs each part of an address with a
 * PoleWlasneSubiektGT custom-field description and a companion pattern string, all for one
 * document type. The address parts are company name, person name, country code and name, postal
 * code, town, street, house and flat number, phone and e-mail. Every setter compares the new value
 * with the stored one, returns early if they are equal, and otherwise stores it and raises
 * PropertyChanged with the property's name, so bound views refresh only on real changes. The
 * constructor fills all eleven field slots with empty instances, while the eleven pattern strings
 * start as null. Nothing in the class reads or applies the values it stores.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DorvaTor.Model;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    /// <summary>
    /// A serialized copy carries only the stored values, because the PropertyChanged backing field
    /// is excluded further down.
    /// </summary>
    [Serializable]
    public class MapowanieAdresuZPolWlasnych : INotifyPropertyChanged
    {
        /// <summary>
        /// Each field slot gets a fresh empty instance, so code can read, for example,
        /// Ulica.NazwaKolumny right after construction without a null check. No subscriber can
        /// exist yet, so these setter calls reach no handler.
        /// </summary>
        public MapowanieAdresuZPolWlasnych()
        {
            NazwaFirmy = new PoleWlasneSubiektGT();
            ImieNazwisko = new PoleWlasneSubiektGT();
            KodKraju = new PoleWlasneSubiektGT();
            NazwaKraju = new PoleWlasneSubiektGT();
            KodPocztowy = new PoleWlasneSubiektGT();
            Miejscowosc = new PoleWlasneSubiektGT();
            Ulica = new PoleWlasneSubiektGT();
            NumerDomu = new PoleWlasneSubiektGT();
            NumerLokalu = new PoleWlasneSubiektGT();
            NumerTelefonu = new PoleWlasneSubiektGT();
            AdresEmail = new PoleWlasneSubiektGT();
        }

        /// <summary>
        /// Starts at the enum's zero value; the constructor does not assign it.
        /// </summary>
        private ENUMS.TypDokumentuSubiektGT typDokumentu;
        /// <summary>
        /// The nested field descriptions carry their own TypDokumentu, and nothing in this class
        /// keeps that value in step with this one.
        /// </summary>
        public ENUMS.TypDokumentuSubiektGT TypDokumentu
        {
            get { return typDokumentu; }
            set
            {
                // Enum values compare by value, so assigning the current type again raises no
                // event.
                if (typDokumentu == value)
                    return;

                typDokumentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypDokumentu)));
            }
        }

        private PoleWlasneSubiektGT nazwaFirmy;
        public PoleWlasneSubiektGT NazwaFirmy
        {
            get { return nazwaFirmy; }
            set
            {
                // PoleWlasneSubiektGT does not override Equals, so this is a reference comparison.
                // Assigning a different instance with identical contents still raises the event,
                // while re-assigning the same instance does not.
                if (Equals(nazwaFirmy, value))
                    return;

                nazwaFirmy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaFirmy)));
            }
        }

        /// <summary>
        /// The pattern is kept as plain text; nothing here compiles or checks it, so an invalid
        /// pattern is stored as given.
        /// </summary>
        private string nazwaFirmyRegex;
        public string NazwaFirmyRegex
        {
            get { return nazwaFirmyRegex; }
            set
            {
                // The ordinal comparison works character by character: changing "abc" to "ABC"
                // raises the event, while null to null does not.
                if (string.Equals(nazwaFirmyRegex, value, StringComparison.Ordinal))
                    return;

                nazwaFirmyRegex = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaFirmyRegex)));
            }
        }

        private PoleWlasneSubiektGT imieNazwisko;
        public PoleWlasneSubiektGT ImieNazwisko
        {
            get { return imieNazwisko; }
            set
            {
                if (Equals(imieNazwisko, value))
                    return;

                imieNazwisko = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ImieNazwisko)));
            }
        }

        private string imieNazwiskoRegex;
        public string ImieNazwiskoRegex
        {
            get { return imieNazwiskoRegex; }
            set
            {
                if (string.Equals(imieNazwiskoRegex, value, StringComparison.Ordinal))
                    return;

                imieNazwiskoRegex = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ImieNazwiskoRegex)));
            }
        }

        private PoleWlasneSubiektGT kodKraju;
        public PoleWlasneSubiektGT KodKraju
        {
            get { return kodKraju; }
            set
            {
                if (Equals(kodKraju, value))
                    return;

                kodKraju = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodKraju)));
            }
        }

        private string kodKrajuRegex;
        public string KodKrajuRegex
        {
            get { return kodKrajuRegex; }
            set
            {
                if (string.Equals(kodKrajuRegex, value, StringComparison.Ordinal))
                    return;

                kodKrajuRegex = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodKrajuRegex)));
            }
        }

        private PoleWlasneSubiektGT nazwaKraju;
        public PoleWlasneSubiektGT NazwaKraju
        {
            get { return nazwaKraju; }
            set
            {
                if (Equals(nazwaKraju, value))
                    return;

                nazwaKraju = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaKraju)));
            }
        }

        private string nazwaKrajuRegex;
        public string NazwaKrajuRegex
        {
            get { return nazwaKrajuRegex; }
            set
            {
                if (string.Equals(nazwaKrajuRegex, value, StringComparison.Ordinal))
                    return;

                nazwaKrajuRegex = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaKrajuRegex)));
            }
        }

        private PoleWlasneSubiektGT kodPocztowy;

        public PoleWlasneSubiektGT KodPocztowy
        {
            get { return kodPocztowy; }
            set
            {
                // Null passes this check whenever the old value is non-null. A caller can
                // therefore clear a slot and undo the constructor's non-null guarantee, and
                // readers must then handle null.
                if (Equals(kodPocztowy, value))
                    return;

                kodPocztowy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodPocztowy)));
            }
        }

        private string kodPocztowyRegex;
        public string KodPocztowyRegex
        {
            get { return kodPocztowyRegex; }
            set
            {
                // string.Equals treats null and the empty string as different. Moving from the
                // initial null to "" therefore raises PropertyChanged, even though neither value
                // holds a pattern.
                if (string.Equals(kodPocztowyRegex, value, StringComparison.Ordinal))
                    return;

                kodPocztowyRegex = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodPocztowyRegex)));
            }
        }

        private PoleWlasneSubiektGT miejscowosc;
        public PoleWlasneSubiektGT Miejscowosc
        {
            get { return miejscowosc; }
            set
            {
                if (Equals(miejscowosc, value))
                    return;

                miejscowosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Miejscowosc)));
            }
        }

        private string miejscowoscRegex;
        public string MiejscowoscRegex
        {
            get { return miejscowoscRegex; }
            set
            {
                if (string.Equals(miejscowoscRegex, value, StringComparison.Ordinal))
                    return;

                miejscowoscRegex = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MiejscowoscRegex)));
            }
        }

        private PoleWlasneSubiektGT ulica;
        public PoleWlasneSubiektGT Ulica
        {
            get { return ulica; }
            set
            {
                if (Equals(ulica, value))
                    return;

                ulica = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ulica)));
            }
        }

        private string ulicaRegex;
        public string UlicaRegex
        {
            get { return ulicaRegex; }
            set
            {
                if (string.Equals(ulicaRegex, value, StringComparison.Ordinal))
                    return;

                ulicaRegex = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UlicaRegex)));
            }
        }

        private PoleWlasneSubiektGT numerDomu;
        public PoleWlasneSubiektGT NumerDomu
        {
            get { return numerDomu; }
            set
            {
                if (Equals(numerDomu, value))
                    return;

                numerDomu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerDomu)));
            }
        }

        private string numerDomuRegex;
        public string NumerDomuRegex
        {
            get { return numerDomuRegex; }
            set
            {
                if (string.Equals(numerDomuRegex, value, StringComparison.Ordinal))
                    return;

                numerDomuRegex = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerDomuRegex)));
            }
        }

        private PoleWlasneSubiektGT numerLokalu;
        public PoleWlasneSubiektGT NumerLokalu
        {
            get { return numerLokalu; }
            set
            {
                if (Equals(numerLokalu, value))
                    return;

                numerLokalu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerLokalu)));
            }
        }

        private string numerLokaluRegex;
        public string NumerLokaluRegex
        {
            get { return numerLokaluRegex; }
            set
            {
                if (string.Equals(numerLokaluRegex, value, StringComparison.Ordinal))
                    return;

                numerLokaluRegex = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerLokaluRegex)));
            }
        }

        private PoleWlasneSubiektGT numerTelefonu;
        public PoleWlasneSubiektGT NumerTelefonu
        {
            get { return numerTelefonu; }
            set
            {
                if (Equals(numerTelefonu, value))
                    return;

                numerTelefonu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerTelefonu)));
            }
        }

        private string numerTelefonuRegex;
        public string NumerTelefonuRegex
        {
            get { return numerTelefonuRegex; }
            set
            {
                if (string.Equals(numerTelefonuRegex, value, StringComparison.Ordinal))
                    return;

                numerTelefonuRegex = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerTelefonuRegex)));
            }
        }

        private PoleWlasneSubiektGT adresEmail;
        public PoleWlasneSubiektGT AdresEmail
        {
            get { return adresEmail; }
            set
            {
                if (Equals(adresEmail, value))
                    return;

                adresEmail = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(AdresEmail)));
            }
        }

        private string adresEmailRegex;
        public string AdresEmailRegex
        {
            get { return adresEmailRegex; }
            set
            {
                if (string.Equals(adresEmailRegex, value, StringComparison.Ordinal))
                    return;

                adresEmailRegex = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(AdresEmailRegex)));
            }
        }

        /// <summary>
        /// The event's backing delegate field is left out of serialization, so subscribers such as
        /// UI bindings are neither written out nor required to be serializable. A deserialized copy
        /// starts with no handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every setter raises its notification through this single point. Each passes nameof of
        /// its own property, so the event name follows renames.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

    }
}
