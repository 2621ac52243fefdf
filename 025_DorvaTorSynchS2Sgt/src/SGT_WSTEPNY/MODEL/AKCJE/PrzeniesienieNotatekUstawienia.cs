/*
 * Holds the settings of one note-transfer synchronization action in a form that can be bound to
 * and serialized. Every property has a private backing field. Its setter returns early when the
 * value is unchanged; otherwise it stores the value and raises PropertyChanged through
 * WywolajZmianeWlasciwosci with the property's name. Strings are compared ordinally, booleans and
 * the int by value, and the list and the custom field through object.Equals. The constructor turns
 * on WszystkieNotatki and supplies an empty replacement list; every other member starts at its
 * type's default.
 */
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE
{
    /// <summary>
    /// Binary serialization stores every field except the event's delegate, so the
    /// MapowanieWartosci and PoleWlasneSubiektGT objects held here must be serializable as well.
    /// </summary>
    [System.Serializable]
    public class PrzeniesienieNotatekUstawienia : IUstawienieSynchronizacji, INotifyPropertyChanged
    {
        /// <summary>
        /// The value is neither generated nor validated here; null or any string is stored exactly
        /// as given.
        /// </summary>
        public string Guid
        {
            get { return _guid; }
            set
            {
                // The comparison is ordinal and case-sensitive: changing "A" to "a" raises the
                // event, while null to null does not.
                if (string.Equals(_guid, value, System.StringComparison.Ordinal)) return;
                _guid = value;
                WywolajZmianeWlasciwosci(new PropertyChangedEventArgs(nameof(Guid)));
            }
        }
        string _guid;

        /// <summary>
        /// This is true right after construction, unlike the other booleans.
        /// </summary>
        public bool WszystkieNotatki
        {
            get { return _wszystkieNotatki; }
            set
            {
                if (_wszystkieNotatki == value) return;
                _wszystkieNotatki = value;
                WywolajZmianeWlasciwosci(new PropertyChangedEventArgs(nameof(WszystkieNotatki)));
            }
        }
        bool _wszystkieNotatki;

        public bool TylkoSpelniajaceWarunek
        {
            get { return _tylkoSpelniajaceWarunek; }
            set
            {
                if (_tylkoSpelniajaceWarunek == value) return;
                _tylkoSpelniajaceWarunek = value;
                WywolajZmianeWlasciwosci(new PropertyChangedEventArgs(nameof(TylkoSpelniajaceWarunek)));
            }
        }
        bool _tylkoSpelniajaceWarunek;

        /// <summary>
        /// The pattern is stored as plain text; nothing here checks that it is valid.
        /// </summary>
        public string TylkoSpelniajaceWarunekRegex
        {
            get { return _tylkoSpelniajaceWarunekRegex; }
            set
            {
                if (string.Equals(_tylkoSpelniajaceWarunekRegex, value, System.StringComparison.Ordinal)) return;
                _tylkoSpelniajaceWarunekRegex = value;
                WywolajZmianeWlasciwosci(new PropertyChangedEventArgs(nameof(TylkoSpelniajaceWarunekRegex)));
            }
        }
        string _tylkoSpelniajaceWarunekRegex;

        public bool WykluczSpelniajaceWarunek
        {
            get { return _wykluczSpelniajaceWarunek; }
            set
            {
                if (_wykluczSpelniajaceWarunek == value) return;
                _wykluczSpelniajaceWarunek = value;
                WywolajZmianeWlasciwosci(new PropertyChangedEventArgs(nameof(WykluczSpelniajaceWarunek)));
            }
        }
        bool _wykluczSpelniajaceWarunek;

        public string WykluczSpelniajaceWarunekRegex
        {
            get { return _wykluczSpelniajaceWarunekRegex; }
            set
            {
                if (string.Equals(_wykluczSpelniajaceWarunekRegex, value, System.StringComparison.Ordinal)) return;
                _wykluczSpelniajaceWarunekRegex = value;
                WywolajZmianeWlasciwosci(new PropertyChangedEventArgs(nameof(WykluczSpelniajaceWarunekRegex)));
            }
        }
        string _wykluczSpelniajaceWarunekRegex;

        public bool ZamieniajTekst
        {
            get { return _zamieniajTekst; }
            set
            {
                if (_zamieniajTekst == value) return;
                _zamieniajTekst = value;
                WywolajZmianeWlasciwosci(new PropertyChangedEventArgs(nameof(ZamieniajTekst)));
            }
        }
        bool _zamieniajTekst;


        public List<MapowanieWartosci> ZamieniajTekstWartosci
        {
            get { return _zamieniajTekstWartosci; }
            set
            {
                // List<T> does not override Equals, so this compares references: assigning the
                // same instance again, even after changing its items, raises nothing, and editing
                // items in place never notifies.
                if (object.Equals(_zamieniajTekstWartosci, value)) return;
                _zamieniajTekstWartosci = value;
                WywolajZmianeWlasciwosci(new PropertyChangedEventArgs(nameof(ZamieniajTekstWartosci)));
            }
        }
        List<MapowanieWartosci> _zamieniajTekstWartosci;


        public bool DodajEnterNaPoczatku
        {
            get { return _dodajEnterNaPoczatku; }
            set
            {
                if (_dodajEnterNaPoczatku == value) return;
                _dodajEnterNaPoczatku = value;
                WywolajZmianeWlasciwosci(new PropertyChangedEventArgs(nameof(DodajEnterNaPoczatku)));
            }
        }
        bool _dodajEnterNaPoczatku;

        public bool DodajEnterNaKoncu
        {
            get { return _dodajEnterNaKoncu; }
            set
            {
                if (_dodajEnterNaKoncu == value) return;
                _dodajEnterNaKoncu = value;
                WywolajZmianeWlasciwosci(new PropertyChangedEventArgs(nameof(DodajEnterNaKoncu)));
            }
        }
        bool _dodajEnterNaKoncu;

        public bool DodajZnakiNaKoncu
        {
            get { return _dodajZnakiNaKoncu; }
            set
            {
                if (_dodajZnakiNaKoncu == value) return;
                _dodajZnakiNaKoncu = value;
                WywolajZmianeWlasciwosci(new PropertyChangedEventArgs(nameof(DodajZnakiNaKoncu)));
            }
        }
        bool _dodajZnakiNaKoncu;

        /// <summary>
        /// This is stored independently of DodajZnakiNaKoncu; setting one does not change the
        /// other.
        /// </summary>
        public string DodajZnakiNaKoncuZnaki
        {
            get { return _dodajZnakiNaKoncuZnaki; }
            set
            {
                if (string.Equals(_dodajZnakiNaKoncuZnaki, value, System.StringComparison.Ordinal)) return;
                _dodajZnakiNaKoncuZnaki = value;
                WywolajZmianeWlasciwosci(new PropertyChangedEventArgs(nameof(DodajZnakiNaKoncuZnaki)));
            }
        }
        string _dodajZnakiNaKoncuZnaki;

        public bool UcinajTekst
        {
            get { return _ucinajTekst; }
            set
            {
                if (_ucinajTekst == value) return;
                _ucinajTekst = value;
                WywolajZmianeWlasciwosci(new PropertyChangedEventArgs(nameof(UcinajTekst)));
            }
        }
        bool _ucinajTekst;

        /// <summary>
        /// There is no range check, so zero or negative values are stored as given.
        /// </summary>
        public int UcinajTekstLiczbaZnakow
        {
            get { return _ucinajTekstLiczbaZnakow; }
            set
            {
                if (_ucinajTekstLiczbaZnakow == value) return;
                _ucinajTekstLiczbaZnakow = value;
                WywolajZmianeWlasciwosci(new PropertyChangedEventArgs(nameof(UcinajTekstLiczbaZnakow)));
            }
        }
        int _ucinajTekstLiczbaZnakow;


        public bool ZapiszWUwagach
        {
            get { return _zapiszWUwagach; }
            set
            {
                if (_zapiszWUwagach == value) return;
                _zapiszWUwagach = value;
                WywolajZmianeWlasciwosci(new PropertyChangedEventArgs(nameof(ZapiszWUwagach)));
            }
        }
        bool _zapiszWUwagach;

        /// <summary>
        /// This flag and PoleTekstoweDoZapisuUwag are set independently; nothing here requires a
        /// field when the flag is on.
        /// </summary>
        public bool ZapiszDoPolaTekstowego
        {
            get { return _zapiszDoPolaTekstowego; }
            set
            {
                if (_zapiszDoPolaTekstowego == value) return;
                _zapiszDoPolaTekstowego = value;
                WywolajZmianeWlasciwosci(new PropertyChangedEventArgs(nameof(ZapiszDoPolaTekstowego)));
            }
        }
        bool _zapiszDoPolaTekstowego;

        public PoleWlasneSubiektGT PoleTekstoweDoZapisuUwag
        {
            get { return _poleTekstoweDoZapisuUwag; }
            set
            {
                // object.Equals handles null on either side; whether two different instances count
                // as equal depends on the Equals of PoleWlasneSubiektGT.
                if (object.Equals(_poleTekstoweDoZapisuUwag, value)) return;
                _poleTekstoweDoZapisuUwag = value;
                WywolajZmianeWlasciwosci(new PropertyChangedEventArgs(nameof(PoleTekstoweDoZapisuUwag)));
            }
        }
        PoleWlasneSubiektGT _poleTekstoweDoZapisuUwag;

        /// <summary>
        /// The setters run before anyone can subscribe, so these assignments raise no event;
        /// ZamieniajTekstWartosci starts empty rather than null.
        /// </summary>
        public PrzeniesienieNotatekUstawienia()
        {
            WszystkieNotatki = true;
            ZamieniajTekstWartosci = new List<MapowanieWartosci>();
        }
        /// <summary>
        /// The field target puts NonSerialized on the event's delegate field, keeping subscribers
        /// such as UI bindings out of serialized data; after deserialization the event has no
        /// subscribers.
        /// </summary>
        [field: System.NonSerializedAttribute]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null-conditional call makes raising a no-op when nothing is subscribed; it is
        /// protected so derived classes can raise it for their own properties.
        /// </summary>
        protected void WywolajZmianeWlasciwosci(PropertyChangedEventArgs eventArgs) => PropertyChanged?.Invoke(this, eventArgs);

    }
}
