/*
 * Holds the defaults for courier service documents and keeps them in an XML file. Odczytaj loads a
 * saved instance, or a new one with default values when nothing comes back; the view edits the
 * properties, and Zapisz writes the whole object back under the same file name. Every property
 * follows one pattern: a private field, a getter, and a setter that returns early when the value
 * is unchanged and otherwise stores it and raises PropertyChanged with the property's name. Fields
 * the constructor does not set start at their type defaults: false, 0, null or the enum's zero
 * value.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

namespace DorvaTor.WFMAG.DO_POCZTY
{
    /// <summary>
    /// Allows formatter-based serialization of the fields. The event's backing field is excluded
    /// below, so listeners are not carried with the data.
    /// </summary>
    [Serializable()]
    public class UstawieniaDokumentDoUslugaKurierska : INotifyPropertyChanged
    {

        public UstawieniaDokumentDoUslugaKurierska()
        {
            // Assigned through the property, but no handler can be attached yet during
            // construction, so the notification reaches no one. A fresh instance from Odczytaj
            // starts with KRAJOWY, while every other setting keeps its type default.
            DomyslnyTermin = TerminKurierskaType.KRAJOWY;
        }

        /// <summary>
        /// Odczytaj and Zapisz both combine this constant with MiejsceZapisu.Ustawienia. Changing
        /// it moves where settings are read and written, and settings saved under the old name are
        /// no longer read.
        /// </summary>
        private const string NAZWA_PLIKU = "wfmag_poczta_usl_kurierska_ustawienia.xml";

        private bool wstawiajMaseZDokumentu;
        /// <summary>
        /// The three mass options (from the document, the default in DomyslnaWaga, or none) are
        /// separate flags. Each setter changes only its own field, so this class does not keep them
        /// mutually exclusive and any combination can be stored.
        /// </summary>
        public bool WstawiajMaseZDokumentu
        {
            get { return wstawiajMaseZDokumentu; }
            set
            {
                if (this.wstawiajMaseZDokumentu == value)
                    return;

                this.wstawiajMaseZDokumentu = value;
                OnPropertyChanged(nameof(WstawiajMaseZDokumentu));
            }
        }

        private bool wstawiajMaseDomyslna;
        public bool WstawiajMaseDomyslna
        {
            get { return wstawiajMaseDomyslna; }
            set
            {
                if (this.wstawiajMaseDomyslna == value)
                    return;

                this.wstawiajMaseDomyslna = value;
                OnPropertyChanged(nameof(WstawiajMaseDomyslna));
            }
        }

        private int domyslnaWaga;
        /// <summary>
        /// A plain int with no range check: zero, negative and large values are all stored as
        /// given.
        /// </summary>
        public int DomyslnaWaga
        {
            get { return domyslnaWaga; }
            set
            {
                if (this.domyslnaWaga == value)
                    return;

                this.domyslnaWaga = value;
                OnPropertyChanged(nameof(DomyslnaWaga));
            }
        }

        private bool nieWstawiajMasy;
        public bool NieWstawiajMasy
        {
            get { return nieWstawiajMasy; }
            set
            {
                if (this.nieWstawiajMasy == value)
                    return;

                this.nieWstawiajMasy = value;
                OnPropertyChanged(nameof(NieWstawiajMasy));
            }
        }

        private string numerKontaBankowego;
        public string NumerKontaBankowego
        {
            get { return numerKontaBankowego; }
            set
            {
                // The static String.Equals compares ordinally and accepts nulls. Setting null over
                // null returns early, but setting an empty string over null counts as a change and
                // raises the notification.
                if (String.Equals(this.numerKontaBankowego, value))
                    return;

                this.numerKontaBankowego = value;
                OnPropertyChanged(nameof(NumerKontaBankowego));
            }
        }


        private bool wstawiajSprawdzenieZawartosci;
        public bool WstawiajSprawdzenieZawartosci
        {
            get { return wstawiajSprawdzenieZawartosci; }
            set
            {
                if (this.wstawiajSprawdzenieZawartosci == value)
                    return;

                this.wstawiajSprawdzenieZawartosci = value;
                OnPropertyChanged(nameof(WstawiajSprawdzenieZawartosci));
            }
        }

        private string domyslnyTytulPrzelewu;
        public string DomyslnyTytulPrzelewu
        {
            get { return domyslnyTytulPrzelewu; }
            set
            {
                if (String.Equals(this.domyslnyTytulPrzelewu, value))
                    return;

                this.domyslnyTytulPrzelewu = value;
                OnPropertyChanged(nameof(DomyslnyTytulPrzelewu));
            }
        }

        private bool wstawiajNumerDokumentuDoTytulu;
        /// <summary>
        /// This flag is independent of the other two document-number flags further down, so any of
        /// the three can be on at once.
        /// </summary>
        public bool WstawiajNumerDokumentuDoTytulu
        {
            get { return wstawiajNumerDokumentuDoTytulu; }
            set
            {
                if (this.wstawiajNumerDokumentuDoTytulu == value)
                    return;

                this.wstawiajNumerDokumentuDoTytulu = value;
                OnPropertyChanged(nameof(WstawiajNumerDokumentuDoTytulu));
            }
        }

        private bool wstawiajUbezpieczenieZWartosci;
        /// <summary>
        /// The insurance options follow the mass layout: WstawiajUbezpieczenieZWartosci and
        /// WstawiajUbezpieczenieDomyslne with its amount in DomyslnaKwotaUbezpieczenia. Again,
        /// nothing here enforces that only one of them is set.
        /// </summary>
        public bool WstawiajUbezpieczenieZWartosci
        {
            get { return wstawiajUbezpieczenieZWartosci; }
            set
            {
                if (this.wstawiajUbezpieczenieZWartosci == value)
                    return;

                this.wstawiajUbezpieczenieZWartosci = value;
                OnPropertyChanged(nameof(WstawiajUbezpieczenieZWartosci));
            }
        }


        private bool wstawiajUbezpieczenieDomyslne;
        public bool WstawiajUbezpieczenieDomyslne
        {
            get { return wstawiajUbezpieczenieDomyslne; }
            set
            {
                if (this.wstawiajUbezpieczenieDomyslne == value)
                    return;

                this.wstawiajUbezpieczenieDomyslne = value;
                OnPropertyChanged(nameof(WstawiajUbezpieczenieDomyslne));
            }
        }

        private decimal domyslnaKwotaUbezpieczenia;
        public decimal DomyslnaKwotaUbezpieczenia
        {
            get { return domyslnaKwotaUbezpieczenia; }
            set
            {
                // Decimal equality ignores scale. With 10m stored, setting 10.00m compares equal,
                // returns early and keeps the stored 10m with its original scale.
                if (this.domyslnaKwotaUbezpieczenia == value)
                    return;

                this.domyslnaKwotaUbezpieczenia = value;
                OnPropertyChanged(nameof(DomyslnaKwotaUbezpieczenia));
            }
        }

        private bool zwiekszajUbezpieczenieDoPobrania;
        public bool ZwiekszajUbezpieczenieDoPobrania
        {
            get { return zwiekszajUbezpieczenieDoPobrania; }
            set
            {
                if (this.zwiekszajUbezpieczenieDoPobrania == value)
                    return;

                this.zwiekszajUbezpieczenieDoPobrania = value;
                OnPropertyChanged(nameof(ZwiekszajUbezpieczenieDoPobrania));
            }
        }

        /// <summary>
        /// The constructor does not set this, so a new instance holds the enum's zero-valued
        /// member.
        /// </summary>
        private RodzajUbezpieczeniaType domyslnyRodzajUbezpieczenia;
        public RodzajUbezpieczeniaType DomyslnyRodzajUbezpieczenia
        {
            get { return domyslnyRodzajUbezpieczenia; }
            set
            {
                if (this.domyslnyRodzajUbezpieczenia == value)
                    return;

                this.domyslnyRodzajUbezpieczenia = value;
                OnPropertyChanged(nameof(DomyslnyRodzajUbezpieczenia));
            }
        }

        private bool wstawiajWartoscZWartosci;
        /// <summary>
        /// The value options mirror the mass ones: WstawiajWartoscZWartosci, WstawiajDomyslna with
        /// DomyslnaWartosc, and NieWstawiajWartosci, each stored independently.
        /// </summary>
        public bool WstawiajWartoscZWartosci
        {
            get { return wstawiajWartoscZWartosci; }
            set
            {
                if (this.wstawiajWartoscZWartosci == value)
                    return;

                this.wstawiajWartoscZWartosci = value;
                OnPropertyChanged(nameof(WstawiajWartoscZWartosci));
            }
        }

        private bool wstawiajDomyslna;
        public bool WstawiajDomyslna
        {
            get { return wstawiajDomyslna; }
            set
            {
                if (this.wstawiajDomyslna == value)
                    return;

                this.wstawiajDomyslna = value;
                OnPropertyChanged(nameof(WstawiajDomyslna));
            }
        }

        private int domyslnaWartosc;
        /// <summary>
        /// An int, unlike the decimal insurance amount, so this default holds whole numbers only.
        /// </summary>
        public int DomyslnaWartosc
        {
            get { return domyslnaWartosc; }
            set
            {
                if (this.domyslnaWartosc == value)
                    return;

                this.domyslnaWartosc = value;
                OnPropertyChanged(nameof(DomyslnaWartosc));
            }
        }

        private bool nieWstawiajWartosci;
        public bool NieWstawiajWartosci
        {
            get { return nieWstawiajWartosci; }
            set
            {
                if (this.nieWstawiajWartosci == value)
                    return;

                this.nieWstawiajWartosci = value;
                OnPropertyChanged(nameof(NieWstawiajWartosci));
            }
        }

        private bool zaznaczajDoreczenieDoRakWlasnych;
        /// <summary>
        /// The delivery flags from here on are independent booleans; setting one changes no other.
        /// </summary>
        public bool ZaznaczajDoreczenieDoRakWlasnych
        {
            get { return zaznaczajDoreczenieDoRakWlasnych; }
            set
            {
                if (this.zaznaczajDoreczenieDoRakWlasnych == value)
                    return;

                this.zaznaczajDoreczenieDoRakWlasnych = value;
                OnPropertyChanged(nameof(ZaznaczajDoreczenieDoRakWlasnych));
            }
        }

        private bool zaznaczajDoreczeniePo17;
        public bool ZaznaczajDoreczeniePo17
        {
            get { return zaznaczajDoreczeniePo17; }
            set
            {
                if (this.zaznaczajDoreczeniePo17 == value)
                    return;

                this.zaznaczajDoreczeniePo17 = value;
                OnPropertyChanged(nameof(ZaznaczajDoreczeniePo17));
            }
        }

        private bool zaznaczajDoreczenieW90Minut;
        public bool ZaznaczajDoreczenieW90Minut
        {
            get { return zaznaczajDoreczenieW90Minut; }
            set
            {
                if (this.zaznaczajDoreczenieW90Minut == value)
                    return;

                this.zaznaczajDoreczenieW90Minut = value;
                OnPropertyChanged(nameof(ZaznaczajDoreczenieW90Minut));
            }
        }

        private bool zaznaczajDoreczeczenieWGodzOd20Do7;
        public bool ZaznaczajDoreczeczenieWGodzOd20Do7
        {
            get { return zaznaczajDoreczeczenieWGodzOd20Do7; }
            set
            {
                if (this.zaznaczajDoreczeczenieWGodzOd20Do7 == value)
                    return;

                this.zaznaczajDoreczeczenieWGodzOd20Do7 = value;
                OnPropertyChanged(nameof(ZaznaczajDoreczeczenieWGodzOd20Do7));
            }
        }

        private bool ustawiajOstroznie;
        public bool UstawiajOstroznie
        {
            get { return ustawiajOstroznie; }
            set
            {
                if (this.ustawiajOstroznie == value)
                    return;

                this.ustawiajOstroznie = value;
                OnPropertyChanged(nameof(UstawiajOstroznie));
            }
        }

        private bool zaznaczajPonadgabary;
        public bool ZaznaczajPonadgabary
        {
            get { return zaznaczajPonadgabary; }
            set
            {
                if (this.zaznaczajPonadgabary == value)
                    return;

                this.zaznaczajPonadgabary = value;
                OnPropertyChanged(nameof(ZaznaczajPonadgabary));
            }
        }

        private string stalyOpisZawartosci;
        /// <summary>
        /// This and the other string setters below use the same ordinal, null-aware comparison as
        /// NumerKontaBankowego.
        /// </summary>
        public string StalyOpisZawartosci
        {
            get { return stalyOpisZawartosci; }
            set
            {
                if (String.Equals(this.stalyOpisZawartosci, value))
                    return;

                this.stalyOpisZawartosci = value;
                OnPropertyChanged(nameof(StalyOpisZawartosci));
            }
        }


        private bool wstawiajNumerDokumentuDoOpisu;
        public bool WstawiajNumerDokumentuDoOpisu
        {
            get { return wstawiajNumerDokumentuDoOpisu; }
            set
            {
                if (this.wstawiajNumerDokumentuDoOpisu == value)
                    return;

                this.wstawiajNumerDokumentuDoOpisu = value;
                OnPropertyChanged(nameof(WstawiajNumerDokumentuDoOpisu));
            }
        }

        private string stalaZawartosc;
        public string StalaZawartosc
        {
            get { return stalaZawartosc; }
            set
            {
                if (String.Equals(this.stalaZawartosc, value))
                    return;

                this.stalaZawartosc = value;
                OnPropertyChanged(nameof(StalaZawartosc));
            }
        }

        private bool wstawiajNumerDokumentuDoZawartosci;
        /// <summary>
        /// Separate from WstawiajNumerDokumentuDoOpisu, so the number can be flagged for the
        /// description, the content, both or neither.
        /// </summary>
        public bool WstawiajNumerDokumentuDoZawartosci
        {
            get { return wstawiajNumerDokumentuDoZawartosci; }
            set
            {
                if (this.wstawiajNumerDokumentuDoZawartosci == value)
                    return;

                this.wstawiajNumerDokumentuDoZawartosci = value;
                OnPropertyChanged(nameof(WstawiajNumerDokumentuDoZawartosci));
            }
        }

        private TerminKurierskaType domyslnyTermin;
        /// <summary>
        /// Setting this after loading notifies any attached listeners, unlike the assignment made
        /// in the constructor.
        /// </summary>
        public TerminKurierskaType DomyslnyTermin
        {
            get { return domyslnyTermin; }
            set
            {
                if (this.domyslnyTermin == value)
                    return;

                this.domyslnyTermin = value;
                OnPropertyChanged(nameof(DomyslnyTermin));
            }
        }


        /// <summary>
        /// Any exception from Serializacja passes straight to the caller. Only a null result is
        /// replaced, by a new instance carrying the constructor's defaults, so the returned object
        /// is never null.
        /// </summary>
        public static UstawieniaDokumentDoUslugaKurierska Odczytaj()
        {
            var wynik = Serializacja.DeSerializeObject<UstawieniaDokumentDoUslugaKurierska>(NAZWA_PLIKU, DorvaTor.ModelSTD.COMMON.ENUMS.MiejsceZapisu.Ustawienia);
            if (wynik == null)
            {
                wynik = new UstawieniaDokumentDoUslugaKurierska();
            }
            return wynik;
        }

        /// <summary>
        /// Writes the whole current object, unchanged settings included, to the file named by
        /// NAZWA_PLIKU. There is no change check and no error handling here.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, DorvaTor.ModelSTD.COMMON.ENUMS.MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// Keeps the handler list out of serialization of this [Serializable] type, so subscribers
        /// such as a bound view are not written along with the settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy guards against the event being emptied by another thread between the
            // null check and the call.
            PropertyChangedEventHandler eh = this.PropertyChanged;
            if (eh != null)
            {
                eh(this, eventArgs);
            }
        }

    }
}
