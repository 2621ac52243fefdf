/*
 * Holds a set of change-notifying settings, grouped by region, and loads and saves them as one
 * object under a fixed file name in the settings location. Odczytaj asks Serializacja for a stored
 * copy and falls back to a fresh instance with the constructor defaults. Zapisz writes the current
 * instance back under the same name. Every setter stores a value only when it differs from the
 * current one, and then raises PropertyChanged through the string overload of OnPropertyChanged.
 * Nothing is saved automatically: a caller changes properties and then calls Zapisz.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    /// <summary>
    /// The attribute marks the type for field-based serializers. The event's backing field is
    /// excluded at the PropertyChanged declaration, so subscribers are never written out along with
    /// the settings.
    /// </summary>
    [Serializable]
    public class UstawieniaDokumentSnDoBiznesowa : INotifyPropertyChanged
    {
        /// <summary>
        /// Odczytaj and Zapisz both use this name. If it changes, Odczytaj looks for a different
        /// file than the one earlier Zapisz calls wrote.
        /// </summary>
        private const string NAZWA_PLIKU = "subiekt_nexo_poczta_biznesowa_ustawienia.xml";

        /// <summary>
        /// Only two values are set here. Every other bool starts false, every string and the list
        /// start null, and both enum properties start at their zero value. Odczytaj also hands out
        /// these defaults when deserialization yields null.
        /// </summary>
        public UstawieniaDokumentSnDoBiznesowa()
        {
            // Nothing can subscribe before the constructor returns, so these two sets change the
            // fields without notifying anyone.
            WstawiajWageDomyslna = true;
            // No unit is attached to this number in the code; it is stored as given.
            DomyslnaWaga = 5000;
        }

        #region Waga

        //Waga
        private bool wstawiajMaseZDokumentu;

        /// <summary>
        /// WstawiajMaseZDokumentu, WstawiajWageDomyslna and NieWstawiajWagi are three independent
        /// flags. The class does not keep exactly one of them true, so a caller that treats them as
        /// a choice must clear the others itself.
        /// </summary>
        public bool WstawiajMaseZDokumentu
        {
            get => wstawiajMaseZDokumentu;
            set
            {
                // The early return means assigning the current value raises no event. For example,
                // setting true on a field that is already true fires nothing, and only the first
                // of two identical sets notifies.
                if (wstawiajMaseZDokumentu == value) return;
                wstawiajMaseZDokumentu = value;
                OnPropertyChanged(nameof(WstawiajMaseZDokumentu));
            }
        }

        private bool wstawiajWageDomyslna;

        public bool WstawiajWageDomyslna
        {
            get => wstawiajWageDomyslna;
            set
            {
                if (wstawiajWageDomyslna == value) return;
                wstawiajWageDomyslna = value;
                OnPropertyChanged(nameof(WstawiajWageDomyslna));
            }
        }

        private bool nieWstawiajWagi;

        public bool NieWstawiajWagi
        {
            get => nieWstawiajWagi;
            set
            {
                if (nieWstawiajWagi == value) return;
                nieWstawiajWagi = value;
                OnPropertyChanged(nameof(NieWstawiajWagi));
            }
        }

        private int domyslnaWaga;

        /// <summary>
        /// No range check is made, so zero or negative weights are stored and announced like any
        /// other value.
        /// </summary>
        public int DomyslnaWaga
        {
            get => domyslnaWaga;
            set
            {
                if (domyslnaWaga == value) return;
                domyslnaWaga = value;
                OnPropertyChanged(nameof(DomyslnaWaga));
            }
        }
        #endregion

        #region Gabaryt

        // Gabaryt
        private GabarytBiznesowaType domyslnyGabaryt;

        /// <summary>
        /// The comparison is on the enum value. Before any assignment this holds the enum's zero
        /// member.
        /// </summary>
        public GabarytBiznesowaType DomyslnyGabaryt
        {
            get => domyslnyGabaryt;
            set
            {
                if (domyslnyGabaryt == value) return;
                domyslnyGabaryt = value;
                OnPropertyChanged(nameof(DomyslnyGabaryt));
            }
        }

        private bool ustawiajGabaryt;

        public bool UstawiajGabaryt
        {
            get => ustawiajGabaryt;
            set
            {
                if (ustawiajGabaryt == value) return;
                ustawiajGabaryt = value;
                OnPropertyChanged(nameof(UstawiajGabaryt));
            }
        }
        #endregion

        #region Ostroznie

        // Ostroznie
        private bool ustawiajOstroznie;

        public bool UstawiajOstroznie
        {
            get => ustawiajOstroznie;
            set
            {
                if (ustawiajOstroznie == value) return;
                ustawiajOstroznie = value;
                OnPropertyChanged(nameof(UstawiajOstroznie));
            }
        }

        #endregion

        #region Pobranie
        // Pobranie
        private string numerKontaBankowego;

        public string NumerKontaBankowego
        {
            get => numerKontaBankowego;
            set
            {
                // The static string.Equals handles null on either side and compares ordinally.
                // Null and an empty string count as different, so changing null to "" stores the
                // value and raises an event.
                if (string.Equals(numerKontaBankowego, value)) return;
                numerKontaBankowego = value;
                OnPropertyChanged(nameof(NumerKontaBankowego));
            }
        }
        #endregion

        #region Sprawdzenie zawartosci
        private bool wstawiajSprawdzenieZawartosci;

        public bool WstawiajSprawdzenieZawartosci
        {
            get => wstawiajSprawdzenieZawartosci;
            set
            {
                if (wstawiajSprawdzenieZawartosci == value) return;
                wstawiajSprawdzenieZawartosci = value;
                OnPropertyChanged(nameof(WstawiajSprawdzenieZawartosci));
            }
        }
        #endregion

        #region Tytul przelewu
        // Tytul przelewu
        private string domyslnyTytulPrzelewu;

        /// <summary>
        /// This is free text with no length or content check; null is allowed and is the initial
        /// value.
        /// </summary>
        public string DomyslnyTytulPrzelewu
        {
            get => domyslnyTytulPrzelewu;
            set
            {
                if (string.Equals(domyslnyTytulPrzelewu, value)) return;
                domyslnyTytulPrzelewu = value;
                OnPropertyChanged(nameof(DomyslnyTytulPrzelewu));
            }
        }

        private bool wstawiajNumerDokumentuDoTytulu;

        public bool WstawiajNumerDokumentuDoTytulu
        {
            get => wstawiajNumerDokumentuDoTytulu;
            set
            {
                if (wstawiajNumerDokumentuDoTytulu == value) return;
                wstawiajNumerDokumentuDoTytulu = value;
                OnPropertyChanged(nameof(WstawiajNumerDokumentuDoTytulu));
            }
        }
        #endregion

        #region Ubezpieczenie
        //Ubezpieczenie
        private bool wstawiajUbezpieczenieZWartosci;

        public bool WstawiajUbezpieczenieZWartosci
        {
            get => wstawiajUbezpieczenieZWartosci;
            set
            {
                if (wstawiajUbezpieczenieZWartosci == value) return;
                wstawiajUbezpieczenieZWartosci = value;
                OnPropertyChanged(nameof(WstawiajUbezpieczenieZWartosci));
            }
        }

        private bool wstawiajUbezpieczenieDomyslne;

        public bool WstawiajUbezpieczenieDomyslne
        {
            get => wstawiajUbezpieczenieDomyslne;
            set
            {
                if (wstawiajUbezpieczenieDomyslne == value) return;
                wstawiajUbezpieczenieDomyslne = value;
                OnPropertyChanged(nameof(WstawiajUbezpieczenieDomyslne));
            }
        }

        private decimal domyslnaKwotaUbezpieczenia;

        /// <summary>
        /// Values stored here are decimal, while DomyslnaWartosc further down holds only whole
        /// numbers as an int.
        /// </summary>
        public decimal DomyslnaKwotaUbezpieczenia
        {
            get => domyslnaKwotaUbezpieczenia;
            set
            {
                // decimal.Equals compares numeric value, not scale. Assigning 1.00m over a stored
                // 1.0m returns early, so the old representation stays stored and no event fires.
                if (decimal.Equals(domyslnaKwotaUbezpieczenia, value)) return;
                domyslnaKwotaUbezpieczenia = value;
                OnPropertyChanged(nameof(DomyslnaKwotaUbezpieczenia));
            }
        }

        private bool zwiekszajUbezpieczenieDoPobrania;

        public bool ZwiekszajUbezpieczenieDoPobrania
        {
            get => zwiekszajUbezpieczenieDoPobrania;
            set
            {
                if (zwiekszajUbezpieczenieDoPobrania == value) return;
                zwiekszajUbezpieczenieDoPobrania = value;
                OnPropertyChanged(nameof(ZwiekszajUbezpieczenieDoPobrania));
            }
        }

        /// <summary>
        /// This is the second enum setting. It starts at its zero member, like DomyslnyGabaryt.
        /// </summary>
        private RodzajUbezpieczeniaType domyslnyRodzajUbezpieczenia;

        public RodzajUbezpieczeniaType DomyslnyRodzajUbezpieczenia
        {
            get => domyslnyRodzajUbezpieczenia;
            set
            {
                if (domyslnyRodzajUbezpieczenia == value) return;
                domyslnyRodzajUbezpieczenia = value;
                OnPropertyChanged(nameof(DomyslnyRodzajUbezpieczenia));
            }
        }
        #endregion

        #region Wartosc
        //Wartosc
        private bool wstawiajWartoscZWartosci;

        /// <summary>
        /// WstawiajWartoscZWartosci, WstawiajDomyslna and NieWstawiajWartosci mirror the weight
        /// flags. They are separate bools with no exclusivity enforced here.
        /// </summary>
        public bool WstawiajWartoscZWartosci
        {
            get => wstawiajWartoscZWartosci;
            set
            {
                if (wstawiajWartoscZWartosci == value) return;
                wstawiajWartoscZWartosci = value;
                OnPropertyChanged(nameof(WstawiajWartoscZWartosci));
            }
        }

        private bool wstawiajDomyslna;

        public bool WstawiajDomyslna
        {
            get => wstawiajDomyslna;
            set
            {
                if (wstawiajDomyslna == value) return;
                wstawiajDomyslna = value;
                OnPropertyChanged(nameof(WstawiajDomyslna));
            }
        }

        private int domyslnaWartosc;

        /// <summary>
        /// The value is an int, so fractional defaults cannot be held; there is also no range
        /// check.
        /// </summary>
        public int DomyslnaWartosc
        {
            get => domyslnaWartosc;
            set
            {
                if (domyslnaWartosc == value) return;
                domyslnaWartosc = value;
                OnPropertyChanged(nameof(DomyslnaWartosc));
            }
        }

        private bool nieWstawiajWartosci;

        public bool NieWstawiajWartosci
        {
            get => nieWstawiajWartosci;
            set
            {
                if (nieWstawiajWartosci == value) return;
                nieWstawiajWartosci = value;
                OnPropertyChanged(nameof(NieWstawiajWartosci));
            }
        }
        #endregion

        #region Opis zawartosci
        //Opis zawartosci
        private string staloyOpisZawartosci;

        /// <summary>
        /// The backing field is named staloyOpisZawartosci, so anything that works on fields sees
        /// that name rather than the property's.
        /// </summary>
        public string StalyOpisZawartosci
        {
            get => staloyOpisZawartosci;
            set
            {
                if (string.Equals(staloyOpisZawartosci, value)) return;
                staloyOpisZawartosci = value;
                OnPropertyChanged(nameof(StalyOpisZawartosci));
            }
        }

        private bool wstawiajNumerDokumentuDoOpisu;

        public bool WstawiajNumerDokumentuDoOpisu
        {
            get => wstawiajNumerDokumentuDoOpisu;
            set
            {
                if (wstawiajNumerDokumentuDoOpisu == value) return;
                wstawiajNumerDokumentuDoOpisu = value;
                OnPropertyChanged(nameof(WstawiajNumerDokumentuDoOpisu));
            }
        }

        private bool dodajNumerOryginaluDoZawartosci;

        public bool DodajNumerOryginaluDoZawartosci
        {
            get => dodajNumerOryginaluDoZawartosci;
            set
            {
                if (dodajNumerOryginaluDoZawartosci == value) return;
                dodajNumerOryginaluDoZawartosci = value;
                OnPropertyChanged(nameof(DodajNumerOryginaluDoZawartosci));
            }
        }
        #endregion
        #region Punkt odbioru
        //Punkt odbioru
        private bool nieUstawiajPunktuOdbioru;

        public bool NieUstawiajPunktuOdbioru
        {
            get => nieUstawiajPunktuOdbioru;
            set
            {
                if (nieUstawiajPunktuOdbioru == value) return;
                nieUstawiajPunktuOdbioru = value;
                OnPropertyChanged(nameof(NieUstawiajPunktuOdbioru));
            }
        }

        private bool ustawPunktOdbioruDlaSposobuDostawy;

        public bool UstawPunktOdbioruDlaSposobuDostawy
        {
            get => ustawPunktOdbioruDlaSposobuDostawy;
            set
            {
                if (ustawPunktOdbioruDlaSposobuDostawy == value) return;
                ustawPunktOdbioruDlaSposobuDostawy = value;
                OnPropertyChanged(nameof(UstawPunktOdbioruDlaSposobuDostawy));
            }
        }

        private System.Collections.Generic.List<string> sposobyDostawyZPunktemOdbioru;
        /// <summary>
        /// The list starts null; neither the constructor nor Odczytaj's fallback creates one, so
        /// readers must handle null.
        /// </summary>
        public System.Collections.Generic.List<string> SposobyDostawyZPunktemOdbioru
        {
            get => sposobyDostawyZPunktemOdbioru;
            set
            {
                // object.Equals on a List compares references. Assigning a new list with the same
                // items still raises an event, while Add or Remove on the stored list raises none
                // because the setter never runs.
                if (object.Equals(sposobyDostawyZPunktemOdbioru, value)) return;
                sposobyDostawyZPunktemOdbioru = value;
                OnPropertyChanged(nameof(SposobyDostawyZPunktemOdbioru));
            }
        }

        private bool ustawPunktOdbioruDlaZawartosciUwag;

        public bool UstawPunktOdbioruDlaZawartosciUwag
        {
            get => ustawPunktOdbioruDlaZawartosciUwag;
            set
            {
                if (ustawPunktOdbioruDlaZawartosciUwag == value) return;
                ustawPunktOdbioruDlaZawartosciUwag = value;
                OnPropertyChanged(nameof(UstawPunktOdbioruDlaZawartosciUwag));
            }
        }

        private string zawartoscUwagDoUstawianiaPunktuOdbioru;

        /// <summary>
        /// The text is stored exactly as given, with no trimming or case normalization; the ordinal
        /// comparison makes "ABC" and "abc" different values.
        /// </summary>
        public string ZawartoscUwagDoUstawianiaPunktuOdbioru
        {
            get => zawartoscUwagDoUstawianiaPunktuOdbioru;
            set
            {
                if (string.Equals(zawartoscUwagDoUstawianiaPunktuOdbioru, value)) return;
                zawartoscUwagDoUstawianiaPunktuOdbioru = value;
                OnPropertyChanged(nameof(ZawartoscUwagDoUstawianiaPunktuOdbioru));
            }
        }

        private bool punktOdbioruZAdresuDoWysylki;

        public bool PunktOdbioruZAdresuDoWysylki
        {
            get => punktOdbioruZAdresuDoWysylki;
            set
            {
                if (punktOdbioruZAdresuDoWysylki == value) return;
                punktOdbioruZAdresuDoWysylki = value;
                OnPropertyChanged(nameof(PunktOdbioruZAdresuDoWysylki));
            }
        }
        private bool adresOdbiorcyZAdresuGlownegoKontrahenta;

        public bool AdresOdbiorcyZAdresuGlownegoKontrahenta
        {
            get => adresOdbiorcyZAdresuGlownegoKontrahenta;
            set
            {
                if (adresOdbiorcyZAdresuGlownegoKontrahenta == value) return;
                adresOdbiorcyZAdresuGlownegoKontrahenta = value;
                OnPropertyChanged(nameof(AdresOdbiorcyZAdresuGlownegoKontrahenta));
            }
        }

        private bool punktOdbioruZUwag;

        public bool PunktOdbioruZUwag
        {
            get => punktOdbioruZUwag;
            set
            {
                if (punktOdbioruZUwag == value) return;
                punktOdbioruZUwag = value;
                OnPropertyChanged(nameof(PunktOdbioruZUwag));
            }
        }

        /// <summary>
        /// The pattern is kept as a plain string and is not compiled or validated here, so an
        /// invalid expression is accepted and saved.
        /// </summary>
        private string punktOdbioruZUwagRegex;

        public string PunktOdbioruZUwagRegex
        {
            get => punktOdbioruZUwagRegex;
            set
            {
                if (string.Equals(punktOdbioruZUwagRegex, value)) return;
                punktOdbioruZUwagRegex = value;
                OnPropertyChanged(nameof(PunktOdbioruZUwagRegex));
            }
        }
        #endregion

        // Metody, które zarządzają ustawieniami
        public static UstawieniaDokumentSnDoBiznesowa Odczytaj()
        {
            // Each call builds a separate instance, so two callers that both read the settings do
            // not see each other's changes until one saves and the other reads again.
            var odczytaj = Serializacja.DeSerializeObject<UstawieniaDokumentSnDoBiznesowa>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
            // A null result is replaced by a new object, so callers never receive null and get the
            // constructor defaults: a default weight of 5000 with WstawiajWageDomyslna set to
            // true.
            return odczytaj ?? new UstawieniaDokumentSnDoBiznesowa();
        }

        public void Zapisz()
        {
            // The whole current object is written in one call. This is the only place changes are
            // persisted, and it raises no property events.
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// The field: target puts the attribute on the compiler-generated delegate field behind
        /// this field-like event, which is what field-based serialization would otherwise pick up.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The protected overload takes ready-made event args so a derived class can raise
        /// notifications with its own arguments.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The delegate is read once into a local, and the null-conditional call then skips
            // invocation entirely when there are no subscribers.
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Every setter in the class goes through this overload, which wraps the nameof string in
        /// new event args.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
    }
}
