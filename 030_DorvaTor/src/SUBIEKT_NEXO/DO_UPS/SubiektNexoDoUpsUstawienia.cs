/*
 * Holds the defaults used when preparing shipments from documents. It covers currency, country
 * code, the cash-on-delivery return form, description and reference text options, package count,
 * weight, dimensions, declared value, service and packaging codes, and notification e-mails. Each
 * property setter compares the incoming value with the stored one and raises PropertyChanged only
 * on a real change, so bound views get one event per actual edit. Zapisz persists the whole
 * instance through Serializacja under the file name in NAZWA_PLIKU. Odczytaj loads that file and
 * falls back to a freshly constructed instance carrying the constructor defaults.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.UPS.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_UPS
{
    /// <summary>
    /// Lets formatters that honour this attribute serialize the instance's fields; the
    /// NonSerialized mark on the event below keeps subscribers out of that state.
    /// </summary>
    [System.Serializable]
    public class SubiektNexoDoUpsUstawienia: INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by Zapisz and Odczytaj so both touch the same file; renaming it makes Odczytaj
        /// miss previously saved settings and return constructor defaults instead.
        /// </summary>
        private const string NAZWA_PLIKU = "subiekt_nexo_ups_ustawienia.xml";

        /// <summary>
        /// Properties not assigned here keep CLR defaults: DomyslnyKodKraju, StalyOpis and both
        /// e-mail strings stay null, every other bool is false, and the dimensions, weight and
        /// value are 0. Assigning through the properties raises PropertyChanged, but nothing can
        /// have subscribed yet during construction, so those events reach no handler.
        /// </summary>
        public SubiektNexoDoUpsUstawienia()
        {
            // Starts as an empty string rather than null, so a consumer reading it without a null
            // check gets "" until a currency is chosen.
            DomyslnaWaluta = "";
            DodajNumerDokumentuDoOpisu = true;
            WagaZDokumentu = true;
            DodajNumerDokumentuDoRef1 = true;
            // Service and packaging codes are kept as strings, so the leading zero in "02"
            // survives; an int field would store it as 2.
            DomyslnyKodUslugi = "11";
            DomyslnyKodOpakowania = "02";
            
            // Cash is set explicitly so the chosen default does not depend on which enum member
            // happens to have the value 0.
            DomyslnaFormaZwrotuPobrania = FormaZwrotuPobraniaUps.Cash;

            // Only NumerDokumentu is set explicitly on the content description, matching
            // DodajNumerDokumentuDoOpisu being true above; the two reference settings below get no
            // explicit values.
            OpisZawartosci = new OpisNexoUstawienia()
            {
                NumerDokumentu = true
            };

            // Each nested settings object is a separate instance, so editing Referencja1 cannot
            // alter Referencja2 or OpisZawartosci through a shared reference.
            Referencja1 = new OpisNexoUstawienia();
            Referencja2 = new OpisNexoUstawienia();
            // Created here so code using a freshly constructed object can dereference LiczbaPaczek
            // without a null check.
            LiczbaPaczek = new LiczbaPaczekNexoUstawienia();
        }
        
        //----------------------------------
        
        private string domyslnaWaluta;

        public string DomyslnaWaluta
        {
            get => domyslnaWaluta;
            set
            {
                // The static string.Equals is ordinal, case-sensitive and null-tolerant. Null
                // against null counts as equal, but null against "" does not, so clearing the
                // field to "" still raises an event.
                if (string.Equals(domyslnaWaluta, value))
                    return;
            
                domyslnaWaluta = value;
                // The event fires after the field is assigned, so handlers that read the property
                // back already see the new value.
                OnPropertyChanged();
            }
        }

        //----------------------------------
        
        private string domyslnyKodKraju;

        /// <summary>
        /// The constructor does not set this, so it stays null until a caller or a loaded file
        /// supplies a value.
        /// </summary>
        public string DomyslnyKodKraju
        {
            get => domyslnyKodKraju;
            set
            {
                if (string.Equals(domyslnyKodKraju, value))
                    return;
            
                domyslnyKodKraju = value;
                OnPropertyChanged();
            }
        }

        //----------------------------------
        
        private FormaZwrotuPobraniaUps domyslnaFormaZwrotuPobrania;

        public FormaZwrotuPobraniaUps DomyslnaFormaZwrotuPobrania
        {
            get => domyslnaFormaZwrotuPobrania;
            set
            {
                // Enum values are compared by their underlying number, so two members sharing the
                // same number would count as no change.
                if (domyslnaFormaZwrotuPobrania == value)
                    return;
            
                domyslnaFormaZwrotuPobrania = value;
                OnPropertyChanged();
            }
        }

        //----------------------------------
        
        private bool zaznaczajZwrotDokumentow;

        public bool ZaznaczajZwrotDokumentow
        {
            get => zaznaczajZwrotDokumentow;
            set
            {
                if (zaznaczajZwrotDokumentow == value)
                    return;
            
                zaznaczajZwrotDokumentow = value;
                OnPropertyChanged();
            }
        }

        //----------------------------------
        
        private bool zaznaczajDostWSobote;

        public bool ZaznaczajDostWSobote
        {
            get => zaznaczajDostWSobote;
            set
            {
                if (zaznaczajDostWSobote == value)
                    return;
            
                zaznaczajDostWSobote = value;
                OnPropertyChanged();
            }
        }

        //----------------------------------
        
        private string stalyOpis;

        /// <summary>
        /// Left null by the constructor, unlike DomyslnaWaluta, so consumers must tolerate a
        /// missing fixed description.
        /// </summary>
        public string StalyOpis
        {
            get => stalyOpis;
            set
            {
                if (string.Equals(stalyOpis, value))
                    return;
            
                stalyOpis = value;
                OnPropertyChanged();
            }
        }

        //----------------------------------
        
        private bool dodajNumerDokumentuDoOpisu;

        public bool DodajNumerDokumentuDoOpisu
        {
            get => dodajNumerDokumentuDoOpisu;
            set
            {
                if (dodajNumerDokumentuDoOpisu == value)
                    return;
            
                dodajNumerDokumentuDoOpisu = value;
                OnPropertyChanged();
            }
        }

        //----------------------------------
        
        private bool dodajNumerOryginaluDoOpisu;

        public bool DodajNumerOryginaluDoOpisu
        {
            get => dodajNumerOryginaluDoOpisu;
            set
            {
                if (dodajNumerOryginaluDoOpisu == value)
                    return;
            
                dodajNumerOryginaluDoOpisu = value;
                OnPropertyChanged();
            }
        }

        //----------------------------------
        
        private OpisNexoUstawienia opisZawartosci;

        public OpisNexoUstawienia OpisZawartosci
        {
            get => opisZawartosci;
            set
            {
                // Static object.Equals uses reference equality unless OpisNexoUstawienia overrides
                // Equals. Assigning the same instance raises nothing, and changing fields inside
                // the nested object never raises this class's PropertyChanged.
                if (Equals(opisZawartosci, value))
                    return;
            
                opisZawartosci = value;
                OnPropertyChanged();
            }
        }

        //----------------------------------
        
        private bool dodajNumerDokumentuDoRef1;

        public bool DodajNumerDokumentuDoRef1
        {
            get => dodajNumerDokumentuDoRef1;
            set
            {
                if (dodajNumerDokumentuDoRef1 == value)
                    return;
            
                dodajNumerDokumentuDoRef1 = value;
                OnPropertyChanged();
            }
        }

        //----------------------------------
        
        private bool dodajNumerOryginaluDoRef1;

        public bool DodajNumerOryginaluDoRef1
        {
            get => dodajNumerOryginaluDoRef1;
            set
            {
                if (dodajNumerOryginaluDoRef1 == value)
                    return;
            
                dodajNumerOryginaluDoRef1 = value;
                OnPropertyChanged();
            }
        }
        
        //----------------------------------
        
        private OpisNexoUstawienia referencja1;

        /// <summary>
        /// Has the same replacement-only notification as OpisZawartosci: only swapping in a
        /// different instance is reported.
        /// </summary>
        public OpisNexoUstawienia Referencja1
        {
            get => referencja1;
            set
            {
                if (Equals(referencja1, value))
                    return;
            
                referencja1 = value;
                OnPropertyChanged();
            }
        }
        
        //----------------------------------
        
        private bool dodajNumerDokumentuDoRef2;

        public bool DodajNumerDokumentuDoRef2
        {
            get => dodajNumerDokumentuDoRef2;
            set
            {
                if (dodajNumerDokumentuDoRef2 == value)
                    return;
            
                dodajNumerDokumentuDoRef2 = value;
                OnPropertyChanged();
            }
        }

        //----------------------------------
        
        private bool dodajNumerOryginaluDoRef2;

        public bool DodajNumerOryginaluDoRef2
        {
            get => dodajNumerOryginaluDoRef2;
            set
            {
                if (dodajNumerOryginaluDoRef2 == value)
                    return;
            
                dodajNumerOryginaluDoRef2 = value;
                OnPropertyChanged();
            }
        }

        //----------------------------------
        
        private OpisNexoUstawienia referencja2;

        public OpisNexoUstawienia Referencja2
        {
            get => referencja2;
            set
            {
                if (Equals(referencja2, value))
                    return;
            
                referencja2 = value;
                OnPropertyChanged();
            }
        }

        //----------------------------------
        
        private LiczbaPaczekNexoUstawienia liczbaPaczek;

        public LiczbaPaczekNexoUstawienia LiczbaPaczek
        {
            get => liczbaPaczek;
            set
            {
                // Editing the contents of the current LiczbaPaczek object goes unnoticed here;
                // only assigning another instance triggers OnPropertyChanged.
                if (Equals(liczbaPaczek, value))
                    return;
            
                liczbaPaczek = value;
                OnPropertyChanged();
            }
        }
        
        //----------------------------------
        
        private bool wagaZDokumentu;

        /// <summary>
        /// This is true by default while WstawiajDomyslnaWage starts false, so a fresh instance
        /// takes weight from the document and does not insert DomyslnaWaga.
        /// </summary>
        public bool WagaZDokumentu
        {
            get => wagaZDokumentu;
            set
            {
                if (wagaZDokumentu == value)
                    return;
            
                wagaZDokumentu = value;
                OnPropertyChanged();
            }
        }

        //----------------------------------
        
        private bool wstawiajDomyslnaWage;

        public bool WstawiajDomyslnaWage
        {
            get => wstawiajDomyslnaWage;
            set
            {
                if (wstawiajDomyslnaWage == value)
                    return;
            
                wstawiajDomyslnaWage = value;
                OnPropertyChanged();
            }
        }
        
        //----------------------------------
        
        private decimal domyslnaWaga;

        /// <summary>
        /// Decimal keeps fractional weights exactly, for example 0.5 stays 0.5 with no binary
        /// rounding. It defaults to 0 because the constructor leaves it unset.
        /// </summary>
        public decimal DomyslnaWaga
        {
            get => domyslnaWaga;
            set
            {
                if (domyslnaWaga == value)
                    return;
            
                domyslnaWaga = value;
                OnPropertyChanged();
            }
        }

        //----------------------------------
        
        private string domyslnyKodOpakowania;

        public string DomyslnyKodOpakowania
        {
            get => domyslnyKodOpakowania;
            set
            {
                if (string.Equals(domyslnyKodOpakowania, value))
                    return;
            
                domyslnyKodOpakowania = value;
                OnPropertyChanged();
            }
        }

        //----------------------------------
        
        private int domyslnaDlugosc;

        /// <summary>
        /// Dimensions are whole numbers only. All three default to 0, and nothing here rejects
        /// negative values.
        /// </summary>
        public int DomyslnaDlugosc
        {
            get => domyslnaDlugosc;
            set
            {
                if (domyslnaDlugosc == value)
                    return;
            
                domyslnaDlugosc = value;
                OnPropertyChanged();
            }
        }

        //----------------------------------
        
        private int domyslnaSzerokosc;

        public int DomyslnaSzerokosc
        {
            get => domyslnaSzerokosc;
            set
            {
                if (domyslnaSzerokosc == value)
                    return;
            
                domyslnaSzerokosc = value;
                OnPropertyChanged();
            }
        }

        //----------------------------------
        
        private int domyslnaWysokosc;

        public int DomyslnaWysokosc
        {
            get => domyslnaWysokosc;
            set
            {
                if (domyslnaWysokosc == value)
                    return;
            
                domyslnaWysokosc = value;
                OnPropertyChanged();
            }
        }

        //----------------------------------
        
        private bool deklarowanaWartoscZWartosciDokumentu;

        /// <summary>
        /// With a fresh instance this flag and WstawiajDomyslnaWartosc are both false and
        /// DomyslnaWartoscPaczki is 0.
        /// </summary>
        public bool DeklarowanaWartoscZWartosciDokumentu
        {
            get => deklarowanaWartoscZWartosciDokumentu;
            set
            {
                if (deklarowanaWartoscZWartosciDokumentu == value)
                    return;
            
                deklarowanaWartoscZWartosciDokumentu = value;
                OnPropertyChanged();
            }
        }

        //----------------------------------
        
        private bool wstawiajDomyslnaWartosc;

        public bool WstawiajDomyslnaWartosc
        {
            get => wstawiajDomyslnaWartosc;
            set
            {
                if (wstawiajDomyslnaWartosc == value)
                    return;
            
                wstawiajDomyslnaWartosc = value;
                OnPropertyChanged();
            }
        }
        
        //----------------------------------
        
        private decimal domyslnaWartoscPaczki;

        /// <summary>
        /// Like DomyslnaWaga, stored as decimal, so amounts such as 199.99 round-trip without
        /// floating-point drift.
        /// </summary>
        public decimal DomyslnaWartoscPaczki
        {
            get => domyslnaWartoscPaczki;
            set
            {
                if (domyslnaWartoscPaczki == value)
                    return;
            
                domyslnaWartoscPaczki = value;
                OnPropertyChanged();
            }
        }
        
        //----------------------------------
        
        private bool wylaczajWalidacjeAdresu;

        /// <summary>
        /// False by default because the constructor does not set it.
        /// </summary>
        public bool WylaczajWalidacjeAdresu
        {
            get => wylaczajWalidacjeAdresu;
            set
            {
                if (wylaczajWalidacjeAdresu == value)
                    return;
            
                wylaczajWalidacjeAdresu = value;
                OnPropertyChanged();
            }
        }

        //----------------------------------
        
        private string domyslnyKodUslugi;

        /// <summary>
        /// The constructor seeds this with "11". The setter accepts any string, including null and
        /// "", with no format check.
        /// </summary>
        public string DomyslnyKodUslugi
        {
            get => domyslnyKodUslugi;
            set
            {
                if (string.Equals(domyslnyKodUslugi, value))
                    return;
            
                domyslnyKodUslugi = value;
                OnPropertyChanged();
            }
        }

        //----------------------------------

        private bool dodajNazweWNazwisku;

        public bool DodajNazweWNazwisku
        {
            get => dodajNazweWNazwisku;
            set
            {
                if (dodajNazweWNazwisku == value)
                    return;
            
                dodajNazweWNazwisku = value;
                OnPropertyChanged();
            }
        }

        //----------------------------------
        
        private bool powiadomienieQVExceptionZaznacz;

        /// <summary>
        /// The four notification flags all start false, and the two e-mail strings below start
        /// null.
        /// </summary>
        public bool PowiadomienieQVExceptionZaznacz
        {
            get => powiadomienieQVExceptionZaznacz;
            set
            {
                if (powiadomienieQVExceptionZaznacz == value)
                    return;
            
                powiadomienieQVExceptionZaznacz = value;
                OnPropertyChanged();
            }
        }

        //----------------------------------
        
        private bool powiadomienieQVDeliveryZaznacz;

        public bool PowiadomienieQVDeliveryZaznacz
        {
            get => powiadomienieQVDeliveryZaznacz;
            set
            {
                if (powiadomienieQVDeliveryZaznacz == value)
                    return;
            
                powiadomienieQVDeliveryZaznacz = value;
                OnPropertyChanged();
            }
        }

        //----------------------------------
        
        private bool powiadomienieQVExceptionWstawEmailOdbiorcy;

        public bool PowiadomienieQVExceptionWstawEmailOdbiorcy
        {
            get => powiadomienieQVExceptionWstawEmailOdbiorcy;
            set
            {
                if (powiadomienieQVExceptionWstawEmailOdbiorcy == value)
                    return;

                powiadomienieQVExceptionWstawEmailOdbiorcy = value;
                OnPropertyChanged();
            }
        }

        //----------------------------------
        
        private bool powiadomienieQVDeliveryWstawEmailOdbiorcy;

        public bool PowiadomienieQVDeliveryWstawEmailOdbiorcy
        {
            get => powiadomienieQVDeliveryWstawEmailOdbiorcy;
            set
            {
                if (powiadomienieQVDeliveryWstawEmailOdbiorcy == value)
                    return;
            
                powiadomienieQVDeliveryWstawEmailOdbiorcy = value;
                OnPropertyChanged();
            }
        }

        //----------------------------------
        
        private string powiadomienieQVExceptionEmailZUstawien;

        /// <summary>
        /// Change detection uses the same ordinal, case-sensitive comparison, so retyping an
        /// address with different letter case raises a change.
        /// </summary>
        public string PowiadomienieQVExceptionEmailZUstawien
        {
            get => powiadomienieQVExceptionEmailZUstawien;
            set
            {
                if (string.Equals(powiadomienieQVExceptionEmailZUstawien, value))
                    return;
            
                powiadomienieQVExceptionEmailZUstawien = value;
                OnPropertyChanged();
            }
        }

        //----------------------------------
        
        private string powiadomienieQVDeliveryEmailZUstawien;

        public string PowiadomienieQVDeliveryEmailZUstawien
        {
            get => powiadomienieQVDeliveryEmailZUstawien;
            set
            {
                if (string.Equals(powiadomienieQVDeliveryEmailZUstawien, value))
                    return;
            
                powiadomienieQVDeliveryEmailZUstawien = value;
                OnPropertyChanged();
            }
        }

        //----------------------------------
        
        public void Zapisz()
        {
            // Writes this whole object, including the nested description, reference and
            // package-count settings. The NonSerialized event field is left out under formatters
            // that honour that attribute.
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        public static SubiektNexoDoUpsUstawienia Odczytaj()
        {
            // The null-coalescing fallback means this method never returns null. Whenever
            // deserialization yields null, the caller gets constructor defaults, which are not
            // written back to disk until Zapisz is called. Exceptions from Serializacja are not
            // caught here.
            return Serializacja.DeSerializeObject<SubiektNexoDoUpsUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new SubiektNexoDoUpsUstawienia();
        }
        
        
        
        /// <summary>
        /// The field: target places the attribute on the compiler-generated delegate field behind
        /// the event, since the event declaration itself cannot carry NonSerialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Protected, so derived classes can raise the event with prebuilt arguments. The
        /// null-conditional call skips invocation when no handler is attached.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// CallerMemberName fills in the calling member's name, so a parameterless call inside
        /// DomyslnaWaga's setter reports "DomyslnaWaga". Renaming a property therefore updates the
        /// reported name automatically.
        /// </summary>
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
    }
}
