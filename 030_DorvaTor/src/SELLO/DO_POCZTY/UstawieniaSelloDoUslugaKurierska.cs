/*
 * Holds the user's default choices for courier parcels and stores them as one serialized object:
 * which delivery options to tick, and how weight, insurance, declared value, title and content
 * text are filled. Odczytaj loads the stored instance or falls back to a fresh one. The properties
 * are then edited, and Zapisz writes the whole object back under the same file name. Every
 * property setter writes its field only when the value actually differs, then raises
 * PropertyChanged with the property's own name, so bound views refresh once per real change.
 * Nothing here validates or cross-checks the options, since each setter touches only its own
 * field.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.SELLO.DO_POCZTY
{
    /// <summary>
    /// Marked [Serializable] and implementing INotifyPropertyChanged, so the same instance can be
    /// handed to Serializacja for storage and bound directly by a view.
    /// </summary>
    [Serializable]
    public class UstawieniaSelloDoUslugaKurierska : INotifyPropertyChanged
    {
        /// <summary>
        /// Shared file name used by both Odczytaj and Zapisz together with
        /// MiejsceZapisu.Ustawienia. Changing it points both methods at a different stored file, so
        /// settings saved under the old name are no longer read.
        /// </summary>
        private static readonly string NAZWA_PLIKU = "sello_poczta_usluga_kurierska_ustawienia.xml";

        //KURIER
        private bool zaznaczajDoreczenieDoRakWlasnych;
        private bool zaznaczajDoreczeniePo17;
        private bool zaznaczajDoreczenieW90Minut;
        private bool zaznaczajDoreczenieWGodzinachOd20Do7;
        private bool zaznaczajOstroznie;
        private bool zaznaczajPonadGabaryt;
        /// <summary>
        /// wstawmaseZSello, wstawiajMaseDomyslna and nieWstawiajMasy are three independent flags.
        /// This class never clears one when another is set, so any combination of them can be
        /// stored.
        /// </summary>
        private bool wstawmaseZSello;
        private bool wstawiajMaseDomyslna;
        /// <summary>
        /// A whole number with no range check, so zero and negative values are stored as given.
        /// </summary>
        private int domyslnaWagaPaczki;
        private bool nieWstawiajMasy;
        private string numerKontaBankowego;
        private bool sprawdzanieZawartosciPrzezOdbiorce;
        /// <summary>
        /// Backing field of StalyTekstTytulu. The field name differs from the property name, and
        /// the event string raised for it uses the property name.
        /// </summary>
        private string staTyTekstTytulu;
        private bool dodajSymbolPaczkiDoTytulu;
        private TerminKurierskaType domyslnyTermin;
        private RodzajUbezpieczeniaType domyslnyRodzajUbezpieczenia;
        private bool ubezpieczenieZsello;
        private bool ubezpieczenieZwartosciTransakcji;
        private bool wstawiajDomyslneUbezpieczenie;
        /// <summary>
        /// A decimal, so the amount is kept exactly, with no binary rounding. domyslnaWartoscPaczki
        /// below works the same way.
        /// </summary>
        private decimal domyslnaKwotaUbezpieczenia;
        private bool zwiekszajUbezpieczenieDoKwotyPobrania;
        private string stalyOpisZawartosci;
        private bool dodajSymbolPaczkiDoOpisu;
        /// <summary>
        /// Backing field of DodajNumerDokumentuKoncowegoDoOpisu. The property name, not this field
        /// name, is what PropertyChanged reports.
        /// </summary>
        private bool dodajNuemrDokumentuKoncowegoDoOpisu;
        private bool dodajNickKupujacegoDoOpisu;
        private bool dodajNumerAukcjiDoOpisu;
        private bool dodajNazweAukcjiDoOpisu;
        private bool dodajSymboleTowarowDoOpisu;
        private bool wartoscZwartosciTransakcji;
        private bool zwiekszajWartoscDoKwotyPobrania;
        private bool wartoscZDomyslnejWartosci;
        private decimal domyslnaWartoscPaczki;
        private string stalyZawartosc;
        private bool dodajSymbolPaczkiDoZawartosci;
        private bool dodajNumerDokumentuKoncowegoDoZawartosci;
        private bool dodajNickKupujacegoDoZawartosci;
        private bool dodajNumerAukcjiDoZawartosci;
        private bool dodajNazweAukcjiDoZawartosci;
        private bool dodajSymboleTowarowDoZawartosci;

        /// <summary>
        /// The attribute targets the event's backing delegate field. Subscribed handlers, such as
        /// bound views, are therefore left out when a formatter that honours [Serializable] and
        /// [NonSerialized] serializes the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Presets the default term to KRAJOWY. All other fields keep their language defaults:
        /// false, 0, null strings and the enums' zero value. Going through the property setter can
        /// raise an event here, but no handler can be attached yet, so nothing observes it.
        /// </summary>
        public UstawieniaSelloDoUslugaKurierska()
        {
            this.DomyslnyTermin = TerminKurierskaType.KRAJOWY;
        }

        /// <summary>
        /// Copies the delegate to a local before the null check. A handler removed on another
        /// thread between the check and the call therefore cannot make the invocation fail on null.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null)
                propertyChanged(this, eventArgs);
        }
        /// <summary>
        /// Each property below follows one pattern. The getter returns the field, and the setter
        /// compares the old and new values, assigns only on a difference and raises PropertyChanged
        /// with the literal property name. That string must match the property name exactly, or
        /// bound views will not refresh.
        /// </summary>
        public bool ZaznaczajDoreczenieDoRakWlasnych
        {
            get { return this.zaznaczajDoreczenieDoRakWlasnych; }
            set
            {
                // Assigning the value already held raises no event. This keeps a two-way binding
                // from re-notifying when the view writes back the same value.
                if (zaznaczajDoreczenieDoRakWlasnych != value)
                {
                    this.zaznaczajDoreczenieDoRakWlasnych = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("ZaznaczajDoreczenieDoRakWlasnych"));
                }
            }
        }

        public bool ZaznaczajDoreczeniePo17
        {
            get { return this.zaznaczajDoreczeniePo17; }
            set
            {
                if (this.zaznaczajDoreczeniePo17 != value)
                {
                    this.zaznaczajDoreczeniePo17 = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("ZaznaczajDoreczeniePo17"));
                }
            }
        }

        public bool ZaznaczajDoreczenieW90Minut
        {
            get { return this.zaznaczajDoreczenieW90Minut; }
            set
            {
                if (this.zaznaczajDoreczenieW90Minut != value)
                {
                    this.zaznaczajDoreczenieW90Minut = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("ZaznaczajDoreczenieW90Minut"));
                }
            }
        }

        public bool ZaznaczajDoreczenieWGodzinachOd20Do7
        {
            get { return this.zaznaczajDoreczenieWGodzinachOd20Do7; }
            set
            {
                if (this.zaznaczajDoreczenieWGodzinachOd20Do7 != value)
                {
                    this.zaznaczajDoreczenieWGodzinachOd20Do7 = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("ZaznaczajDoreczenieWGodzinachOd20Do7"));
                }
            }
        }

        public bool ZaznaczajOstroznie
        {
            get { return this.zaznaczajOstroznie; }
            set
            {
                if (this.zaznaczajOstroznie != value)
                {
                    this.zaznaczajOstroznie = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("ZaznaczajOstroznie"));
                }
            }
        }

        public bool ZaznaczajPonadGabaryt
        {
            get { return this.zaznaczajPonadGabaryt; }
            set
            {
                if (this.zaznaczajPonadGabaryt != value)
                {
                    this.zaznaczajPonadGabaryt = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("ZaznaczajPonadGabaryt"));
                }
            }
        }

        /// <summary>
        /// The name WstawmaseZSello is repeated verbatim in the event string. It must be updated
        /// together with the property if the property is renamed.
        /// </summary>
        public bool WstawmaseZSello
        {
            get { return this.wstawmaseZSello; }
            set
            {
                if (this.wstawmaseZSello != value)
                {
                    this.wstawmaseZSello = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("WstawmaseZSello"));
                }
            }
        }

        public bool WstawiajMaseDomyslna
        {
            get { return this.wstawiajMaseDomyslna; }
            set
            {
                if (this.wstawiajMaseDomyslna != value)
                {
                    this.wstawiajMaseDomyslna = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("WstawiajMaseDomyslna"));
                }
            }
        }

        /// <summary>
        /// Example: setting 5 while the field holds 5 does nothing, while setting 6 stores 6 and
        /// raises "DomyslnaWagaPaczki".
        /// </summary>
        public int DomyslnaWagaPaczki
        {
            get { return this.domyslnaWagaPaczki; }
            set
            {
                if (this.domyslnaWagaPaczki != value)
                {
                    this.domyslnaWagaPaczki = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("DomyslnaWagaPaczki"));
                }
            }
        }

        public bool NieWstawiajMasy
        {
            get { return this.nieWstawiajMasy; }
            set
            {
                if (this.nieWstawiajMasy != value)
                {
                    this.nieWstawiajMasy = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("NieWstawiajMasy"));
                }
            }
        }

        public string NumerKontaBankowego
        {
            get { return this.numerKontaBankowego; }
            set
            {
                // The static string.Equals is null-safe and ordinal. Null to null raises nothing,
                // while null to "" and "abc" to "ABC" both count as changes.
                if (!string.Equals(this.numerKontaBankowego, value))
                {
                    this.numerKontaBankowego = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("NumerKontaBankowego"));
                }
            }
        }

        public bool SprawdzanieZawartosciPrzezOdbiorce
        {
            get { return this.sprawdzanieZawartosciPrzezOdbiorce; }
            set
            {
                if (this.sprawdzanieZawartosciPrzezOdbiorce != value)
                {
                    this.sprawdzanieZawartosciPrzezOdbiorce = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("SprawdzanieZawartosciPrzezOdbiorce"));
                }
            }
        }

        /// <summary>
        /// Reads and writes the field staTyTekstTytulu, while the raised name is StalyTekstTytulu,
        /// matching the property.
        /// </summary>
        public string StalyTekstTytulu
        {
            get { return this.staTyTekstTytulu; }
            set
            {
                if (!string.Equals(this.staTyTekstTytulu, value))
                {
                    this.staTyTekstTytulu = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("StalyTekstTytulu"));
                }
            }
        }

        public bool DodajSymbolPaczkiDoTytulu
        {
            get { return this.dodajSymbolPaczkiDoTytulu; }
            set
            {
                if (this.dodajSymbolPaczkiDoTytulu != value)
                {
                    this.dodajSymbolPaczkiDoTytulu = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("DodajSymbolPaczkiDoTytulu"));
                }
            }
        }

        /// <summary>
        /// The view model offers only EKSPRES24 and KRAJOWY as choices, but this property accepts
        /// any TerminKurierskaType value.
        /// </summary>
        public TerminKurierskaType DomyslnyTermin
        {
            get { return this.domyslnyTermin; }
            set
            {
                if (this.domyslnyTermin != value)
                {
                    this.domyslnyTermin = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("DomyslnyTermin"));
                }
            }
        }

        /// <summary>
        /// Starts at the enum's zero value, because the constructor does not set it.
        /// </summary>
        public RodzajUbezpieczeniaType DomyslnyRodzajUbezpieczenia
        {
            get { return this.domyslnyRodzajUbezpieczenia; }
            set
            {
                if (this.domyslnyRodzajUbezpieczenia != value)
                {
                    this.domyslnyRodzajUbezpieczenia = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("DomyslnyRodzajUbezpieczenia"));
                }
            }
        }

        /// <summary>
        /// UbezpieczenieZSello, UbezpieczenieZWartosciTransakcji and WstawiajDomyslneUbezpieczenie
        /// are independent flags. Setting one does not clear the others.
        /// </summary>
        public bool UbezpieczenieZSello
        {
            get { return this.ubezpieczenieZsello; }
            set
            {
                if (this.ubezpieczenieZsello != value)
                {
                    this.ubezpieczenieZsello = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("UbezpieczenieZSello"));
                }
            }
        }

        public bool UbezpieczenieZWartosciTransakcji
        {
            get { return this.ubezpieczenieZwartosciTransakcji; }
            set
            {
                if (this.ubezpieczenieZwartosciTransakcji != value)
                {
                    this.ubezpieczenieZwartosciTransakcji = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("UbezpieczenieZWartosciTransakcji"));
                }
            }
        }

        public bool WstawiajDomyslneUbezpieczenie
        {
            get { return this.wstawiajDomyslneUbezpieczenie; }
            set
            {
                if (this.wstawiajDomyslneUbezpieczenie != value)
                {
                    this.wstawiajDomyslneUbezpieczenie = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("WstawiajDomyslneUbezpieczenie"));
                }
            }
        }

        public decimal DomyslnaKwotaUbezpieczenia
        {
            get { return this.domyslnaKwotaUbezpieczenia; }
            set
            {
                // Decimal != compares numeric value, not scale. Replacing 100.0m with 100.00m
                // raises no event and keeps the old representation.
                if (this.domyslnaKwotaUbezpieczenia != value)
                {
                    this.domyslnaKwotaUbezpieczenia = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("DomyslnaKwotaUbezpieczenia"));
                }
            }
        }

        public bool ZwiekszajUbezpieczenieDoKwotyPobrania
        {
            get { return this.zwiekszajUbezpieczenieDoKwotyPobrania; }
            set
            {
                if (this.zwiekszajUbezpieczenieDoKwotyPobrania != value)
                {
                    this.zwiekszajUbezpieczenieDoKwotyPobrania = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("ZwiekszajUbezpieczenieDoKwotyPobrania"));
                }
            }
        }

        public string StalyOpisZawartosci
        {
            get { return this.stalyOpisZawartosci; }
            set
            {
                if (!string.Equals(this.stalyOpisZawartosci, value))
                {
                    this.stalyOpisZawartosci = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("StalyOpisZawartosci"));
                }
            }
        }

        public bool DodajSymbolPaczkiDoOpisu
        {
            get { return this.dodajSymbolPaczkiDoOpisu; }
            set
            {
                if (this.dodajSymbolPaczkiDoOpisu != value)
                {
                    this.dodajSymbolPaczkiDoOpisu = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("DodajSymbolPaczkiDoOpisu"));
                }
            }
        }

        /// <summary>
        /// Backed by the field dodajNuemrDokumentuKoncowegoDoOpisu, while the raised name is the
        /// property's.
        /// </summary>
        public bool DodajNumerDokumentuKoncowegoDoOpisu
        {
            get { return this.dodajNuemrDokumentuKoncowegoDoOpisu; }
            set
            {
                if (this.dodajNuemrDokumentuKoncowegoDoOpisu != value)
                {
                    this.dodajNuemrDokumentuKoncowegoDoOpisu = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("DodajNumerDokumentuKoncowegoDoOpisu"));
                }
            }
        }

        public bool DodajNickKupujacegoDoOpisu
        {
            get { return this.dodajNickKupujacegoDoOpisu; }
            set
            {
                if (this.dodajNickKupujacegoDoOpisu != value)
                {
                    this.dodajNickKupujacegoDoOpisu = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("DodajNickKupujacegoDoOpisu"));
                }
            }
        }

        public bool DodajNumerAukcjiDoOpisu
        {
            get { return this.dodajNumerAukcjiDoOpisu; }
            set
            {
                if (this.dodajNumerAukcjiDoOpisu != value)
                {
                    this.dodajNumerAukcjiDoOpisu = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("DodajNumerAukcjiDoOpisu"));
                }
            }
        }

        public bool DodajNazweAukcjiDoOpisu
        {
            get { return this.dodajNazweAukcjiDoOpisu; }
            set
            {
                if (this.dodajNazweAukcjiDoOpisu != value)
                {
                    this.dodajNazweAukcjiDoOpisu = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("DodajNazweAukcjiDoOpisu"));
                }
            }
        }

        public bool DodajSymboleTowarowDoOpisu
        {
            get { return this.dodajSymboleTowarowDoOpisu; }
            set
            {
                if (this.dodajSymboleTowarowDoOpisu != value)
                {
                    this.dodajSymboleTowarowDoOpisu = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("DodajSymboleTowarowDoOpisu"));
                }
            }
        }

        /// <summary>
        /// WartoscZWartosciTransakcji and WartoscZDomyslnejWartosci are separate flags with no
        /// exclusivity kept here, so both can be true at once.
        /// </summary>
        public bool WartoscZWartosciTransakcji
        {
            get { return this.wartoscZwartosciTransakcji; }
            set
            {
                if (this.wartoscZwartosciTransakcji != value)
                {
                    this.wartoscZwartosciTransakcji = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("WartoscZWartosciTransakcji"));
                }
            }
        }

        public bool ZwiekszajWartoscDoKwotyPobrania
        {
            get { return this.zwiekszajWartoscDoKwotyPobrania; }
            set
            {
                if (this.zwiekszajWartoscDoKwotyPobrania != value)
                {
                    this.zwiekszajWartoscDoKwotyPobrania = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("ZwiekszajWartoscDoKwotyPobrania"));
                }
            }
        }

        public bool WartoscZDomyslnejWartosci
        {
            get { return this.wartoscZDomyslnejWartosci; }
            set
            {
                if (this.wartoscZDomyslnejWartosci != value)
                {
                    this.wartoscZDomyslnejWartosci = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("WartoscZDomyslnejWartosci"));
                }
            }
        }

        /// <summary>
        /// Uses the same value-based decimal comparison as DomyslnaKwotaUbezpieczenia. There is no
        /// range check, so zero or negative amounts are stored.
        /// </summary>
        public decimal DomyslnaWartoscPaczki
        {
            get { return this.domyslnaWartoscPaczki; }
            set
            {
                if (this.domyslnaWartoscPaczki != value)
                {
                    this.domyslnaWartoscPaczki = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("DomyslnaWartoscPaczki"));
                }
            }
        }

        /// <summary>
        /// Uses the same null-safe ordinal string comparison as NumerKontaBankowego.
        /// </summary>
        public string StalyZawartosc
        {
            get { return this.stalyZawartosc; }
            set
            {
                if (!string.Equals(this.stalyZawartosc, value))
                {
                    this.stalyZawartosc = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("StalyZawartosc"));
                }
            }
        }

        public bool DodajSymbolPaczkiDoZawartosci
        {
            get { return this.dodajSymbolPaczkiDoZawartosci; }
            set
            {
                if (this.dodajSymbolPaczkiDoZawartosci != value)
                {
                    this.dodajSymbolPaczkiDoZawartosci = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("DodajSymbolPaczkiDoZawartosci"));
                }
            }
        }

        public bool DodajNumerDokumentuKoncowegoDoZawartosci
        {
            get { return this.dodajNumerDokumentuKoncowegoDoZawartosci; }
            set
            {
                if (this.dodajNumerDokumentuKoncowegoDoZawartosci != value)
                {
                    this.dodajNumerDokumentuKoncowegoDoZawartosci = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("DodajNumerDokumentuKoncowegoDoZawartosci"));
                }
            }
        }

        public bool DodajNickKupujacegoDoZawartosci
        {
            get { return this.dodajNickKupujacegoDoZawartosci; }
            set
            {
                if (this.dodajNickKupujacegoDoZawartosci != value)
                {
                    this.dodajNickKupujacegoDoZawartosci = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("DodajNickKupujacegoDoZawartosci"));
                }
            }
        }

        public bool DodajNumerAukcjiDoZawartosci
        {
            get { return this.dodajNumerAukcjiDoZawartosci; }
            set
            {
                if (this.dodajNumerAukcjiDoZawartosci != value)
                {
                    this.dodajNumerAukcjiDoZawartosci = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("DodajNumerAukcjiDoZawartosci"));
                }
            }
        }

        public bool DodajNazweAukcjiDoZawartosci
        {
            get { return this.dodajNazweAukcjiDoZawartosci; }
            set
            {
                if (this.dodajNazweAukcjiDoZawartosci != value)
                {
                    this.dodajNazweAukcjiDoZawartosci = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("DodajNazweAukcjiDoZawartosci"));
                }
            }
        }

        public bool DodajSymboleTowarowDoZawartosci
        {
            get { return this.dodajSymboleTowarowDoZawartosci; }
            set
            {
                if (this.dodajSymboleTowarowDoZawartosci != value)
                {
                    this.dodajSymboleTowarowDoZawartosci = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("DodajSymboleTowarowDoZawartosci"));
                }
            }
        }

        /// <summary>
        /// Static factory that asks Serializacja for the object stored under NAZWA_PLIKU in the
        /// settings location. When that yields null, it returns a freshly constructed instance
        /// instead. Unless the call throws, callers get a non-null object carrying at least the
        /// constructor defaults.
        /// </summary>
        public static UstawieniaSelloDoUslugaKurierska Odczytaj()
        {
            UstawieniaSelloDoUslugaKurierska ustawienia = Serializacja.DeSerializeObject<UstawieniaSelloDoUslugaKurierska>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
            // The fallback instance is not written anywhere here. Nothing is stored until Zapisz
            // is called.
            if (ustawienia == null)
            {
                ustawienia = new UstawieniaSelloDoUslugaKurierska();
            }

            return ustawienia;
        }

        /// <summary>
        /// Writes the current state of the whole object, replacing what was stored under the same
        /// file name and location.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }
    }
}
