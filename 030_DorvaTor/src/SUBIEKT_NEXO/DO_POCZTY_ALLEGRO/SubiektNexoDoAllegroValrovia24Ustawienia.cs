/*
 * Holds a set of user-editable options as plain properties, each backed by a private field, and
 * reports every effective change through INotifyPropertyChanged so that a bound view can refresh.
 * Every setter follows one pattern: it compares the incoming value with the stored one and returns
 * early when they are equal. Otherwise it stores the value and passes a PropertyChangedEventArgs
 * taken from ArgumentyZmian to OnPropertyChanged. The constructor seeds three values, and all
 * other fields start at their type defaults. GetNazwaPliku supplies a fixed file name for the
 * IUstawienieZapisywalneDoPliku contract, and the event's delegate field is kept out of runtime
 * serialization.
 */
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY_ALLEGRO
{
    /// <summary>
    /// The [Serializable] mark works on fields, so the event's delegate field is excluded further
    /// down to keep subscribed handlers out of a serialized copy.
    /// </summary>
    [Serializable]
    public class SubiektNexoDoAllegroValrovia24Ustawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        #region 02. USTAWIENIA POLA MASA
        /// <summary>
        /// One constant name is shared by every instance, and GetNazwaPliku returns it unchanged,
        /// so renaming it points saving and loading at a different file.
        /// </summary>
        public const string NAZWA_PLIKU = "subiekt_nexo_allegroValrovia24_ustawienia.xml";
        /// <summary>
        /// WstawiajMaseZDokumentu, WstawiajMaseDomyslna and NieWstawiajMasy are independent flags.
        /// No setter clears the others, so all three can be true at once unless the caller keeps
        /// them exclusive.
        /// </summary>
        private bool wstawiajMaseZDokumentu;

        public bool WstawiajMaseZDokumentu
        {
            get => wstawiajMaseZDokumentu;
            set
            {
                // Because of the early return on an equal value, setting true twice raises
                // PropertyChanged only for the first assignment, and listeners never see a
                // notification that changed nothing.
                if (wstawiajMaseZDokumentu == value)
                    return;

                wstawiajMaseZDokumentu = value;
                OnPropertyChanged(ArgumentyZmian.WstawiajMaseZDokumentu);
            }
        }

        private bool wstawiajMaseDomyslna;

        public bool WstawiajMaseDomyslna
        {
            get => wstawiajMaseDomyslna;
            set
            {
                if (wstawiajMaseDomyslna == value)
                    return;

                wstawiajMaseDomyslna = value;
                OnPropertyChanged(ArgumentyZmian.WstawiajMaseDomyslna);
            }
        }

        private int domyslnaWaga;

        /// <summary>
        /// There is no range check, so zero or a negative number is stored and announced like any
        /// other value.
        /// </summary>
        public int DomyslnaWaga
        {
            get => domyslnaWaga;
            set
            {
                if (domyslnaWaga == value)
                    return;

                domyslnaWaga = value;
                OnPropertyChanged(ArgumentyZmian.DomyslnaWaga);
            }
        }

        private bool nieWstawiajMasy;

        public bool NieWstawiajMasy
        {
            get => nieWstawiajMasy;
            set
            {
                if (nieWstawiajMasy == value)
                    return;

                nieWstawiajMasy = value;
                OnPropertyChanged(ArgumentyZmian.NieWstawiajMasy);
            }
        }

        #endregion

        #region 03. USTAWIENIA POLA POBRANIE

        private string numerKontaBankowego;

        public string NumerKontaBankowego
        {
            get => numerKontaBankowego;
            set
            {
                // Static string.Equals is ordinal and null-aware. Null against null counts as
                // equal and returns early, but replacing null with an empty string is a change and
                // raises the event.
                if (string.Equals(numerKontaBankowego, value))
                    return;

                numerKontaBankowego = value;
                OnPropertyChanged(ArgumentyZmian.NumerKontaBankowego);
            }
        }



        #endregion

        #region 04. USTAWIENIA POLA SPRAWDZENIE ZAWARTOŚCI

        private bool wstawiajSprawdzenieZawartosci;

        public bool WstawiajSprawdzenieZawartosci
        {
            get => wstawiajSprawdzenieZawartosci;
            set
            {
                if (wstawiajSprawdzenieZawartosci == value)
                    return;

                wstawiajSprawdzenieZawartosci = value;
                OnPropertyChanged(ArgumentyZmian.WstawiajSprawdzenieZawartosci);
            }
        }

        #endregion

        #region 05. USTAWIENIA POLA TYTUŁ PRZELEWU

        private string domyslnyTytulPrzelewu;

        public string DomyslnyTytulPrzelewu
        {
            get => domyslnyTytulPrzelewu;
            set
            {
                // The same ordinal comparison applies here, so changing only letter case, for
                // example abc to ABC, still stores the new text and notifies.
                if (string.Equals(domyslnyTytulPrzelewu, value))
                    return;

                domyslnyTytulPrzelewu = value;
                OnPropertyChanged(ArgumentyZmian.DomyslnyTytulPrzelewu);
            }
        }

        /// <summary>
        /// This is a stored flag only, and this class does not combine it with
        /// DomyslnyTytulPrzelewu.
        /// </summary>
        private bool wstawiajNumerDokumentuDoTytulu;

        public bool WstawiajNumerDokumentuDoTytulu
        {
            get => wstawiajNumerDokumentuDoTytulu;
            set
            {
                if (wstawiajNumerDokumentuDoTytulu == value)
                    return;

                wstawiajNumerDokumentuDoTytulu = value;
                OnPropertyChanged(ArgumentyZmian.WstawiajNumerDokumentuDoTytulu);
            }
        }

        #endregion

        #region 06. USTAWIENIA POLA UBEZPIECZENIE W ZŁ
        /// <summary>
        /// As with the mass flags, WstawiajUbezpieczenieZWartosci and WstawiajUbezpieczenieDomyslne
        /// are not kept exclusive here, and either can be set regardless of the other.
        /// </summary>
        private bool wstawiajUbezpieczenieZWartosci;

        public bool WstawiajUbezpieczenieZWartosci
        {
            get => wstawiajUbezpieczenieZWartosci;
            set
            {
                if (wstawiajUbezpieczenieZWartosci == value)
                    return;

                wstawiajUbezpieczenieZWartosci = value;
                OnPropertyChanged(ArgumentyZmian.WstawiajUbezpieczenieZWartosci);
            }
        }

        private bool wstawiajUbezpieczenieDomyslne;

        public bool WstawiajUbezpieczenieDomyslne
        {
            get => wstawiajUbezpieczenieDomyslne;
            set
            {
                if (wstawiajUbezpieczenieDomyslne == value)
                    return;

                wstawiajUbezpieczenieDomyslne = value;
                OnPropertyChanged(ArgumentyZmian.WstawiajUbezpieczenieDomyslne);
            }
        }

        private decimal domyslnaKwotaUbezpieczenia;

        public decimal DomyslnaKwotaUbezpieczenia
        {
            get => domyslnaKwotaUbezpieczenia;
            set
            {
                // decimal.Equals compares numeric value, not scale. With 10.0 stored, assigning
                // 10.00 returns early, so the field keeps 10.0 and no event fires.
                if (decimal.Equals(domyslnaKwotaUbezpieczenia, value))
                    return;

                domyslnaKwotaUbezpieczenia = value;
                OnPropertyChanged(ArgumentyZmian.DomyslnaKwotaUbezpieczenia);
            }
        }

        /// <summary>
        /// This is a plain flag, and no logic in this class ties it to DomyslnaKwotaUbezpieczenia
        /// or the other insurance settings.
        /// </summary>
        private bool zwiekszajUbezpieczenieDoPobrania;

        public bool ZwiekszajUbezpieczenieDoPobrania
        {
            get => zwiekszajUbezpieczenieDoPobrania;
            set
            {
                if (zwiekszajUbezpieczenieDoPobrania == value)
                    return;

                zwiekszajUbezpieczenieDoPobrania = value;
                OnPropertyChanged(ArgumentyZmian.ZwiekszajUbezpieczenieDoPobrania);
            }
        }

        #endregion

        #region 07. USTAWIENIA POLA USŁUGA UBEZPIECZENIA

        /// <summary>
        /// Until it is set, this holds the enum's zero value, because the constructor does not
        /// assign it.
        /// </summary>
        private RodzajUbezpieczeniaType domyslnyRodzajUbezpieczenia;

        public RodzajUbezpieczeniaType DomyslnyRodzajUbezpieczenia
        {
            get => domyslnyRodzajUbezpieczenia;
            set
            {
                if (domyslnyRodzajUbezpieczenia == value)
                    return;

                domyslnyRodzajUbezpieczenia = value;
                OnPropertyChanged(ArgumentyZmian.DomyslnyRodzajUbezpieczenia);
            }
        }

        #endregion

        #region 09. USTAWIENIA POLA WARTOŚĆ

        /// <summary>
        /// WstawiajWartoscZWartosci, WstawiajDomyslna and NieWstawiajWartosci mirror the mass
        /// group: they are three separate flags, and nothing in this class enforces that only one
        /// is set.
        /// </summary>
        private bool wstawiajWartoscZWartosci;

        public bool WstawiajWartoscZWartosci
        {
            get => wstawiajWartoscZWartosci;
            set
            {
                if (wstawiajWartoscZWartosci == value)
                    return;

                wstawiajWartoscZWartosci = value;
                OnPropertyChanged(ArgumentyZmian.WstawiajWartoscZWartosci);
            }
        }

        private bool wstawiajDomyslna;

        public bool WstawiajDomyslna
        {
            get => wstawiajDomyslna;
            set
            {
                if (wstawiajDomyslna == value)
                    return;

                wstawiajDomyslna = value;
                OnPropertyChanged(ArgumentyZmian.WstawiajDomyslna);
            }
        }

        /// <summary>
        /// This is an integer, unlike the decimal DomyslnaKwotaUbezpieczenia, so fractional amounts
        /// cannot be held here, and no range check applies.
        /// </summary>
        private int domyslnaWartosc;

        public int DomyslnaWartosc
        {
            get => domyslnaWartosc;
            set
            {
                if (domyslnaWartosc == value)
                    return;

                domyslnaWartosc = value;
                OnPropertyChanged(ArgumentyZmian.DomyslnaWartosc);
            }
        }

        private bool nieWstawiajWartosci;

        public bool NieWstawiajWartosci
        {
            get => nieWstawiajWartosci;
            set
            {
                if (nieWstawiajWartosci == value)
                    return;

                nieWstawiajWartosci = value;
                OnPropertyChanged(ArgumentyZmian.NieWstawiajWartosci);
            }
        }

        #endregion

        #region 10. USTAWIENIA POLA USŁUGI PRZESYŁKI NIESTANDARDOWE

        /// <summary>
        /// Each flag in this group is stored and announced on its own, and none of them depends on
        /// or resets another.
        /// </summary>
        private bool zaznaczajDoreczenieDoRakWlasnych;

        public bool ZaznaczajDoreczenieDoRakWlasnych
        {
            get => zaznaczajDoreczenieDoRakWlasnych;
            set
            {
                if (zaznaczajDoreczenieDoRakWlasnych == value)
                    return;

                zaznaczajDoreczenieDoRakWlasnych = value;
                OnPropertyChanged(ArgumentyZmian.ZaznaczajDoreczenieDoRakWlasnych);
            }
        }

        private bool zaznaczajDoreczeniePo17;

        public bool ZaznaczajDoreczeniePo17
        {
            get => zaznaczajDoreczeniePo17;
            set
            {
                if (zaznaczajDoreczeniePo17 == value)
                    return;

                zaznaczajDoreczeniePo17 = value;
                OnPropertyChanged(ArgumentyZmian.ZaznaczajDoreczeniePo17);
            }
        }

        private bool zaznaczajDoreczenieW90Minut;

        public bool ZaznaczajDoreczenieW90Minut
        {
            get => zaznaczajDoreczenieW90Minut;
            set
            {
                if (zaznaczajDoreczenieW90Minut == value)
                    return;

                zaznaczajDoreczenieW90Minut = value;
                OnPropertyChanged(ArgumentyZmian.ZaznaczajDoreczenieW90Minut);
            }
        }

        private bool zaznaczajDoreczeczenieWGodzOd20Do7;

        public bool ZaznaczajDoreczeczenieWGodzOd20Do7
        {
            get => zaznaczajDoreczeczenieWGodzOd20Do7;
            set
            {
                if (zaznaczajDoreczeczenieWGodzOd20Do7 == value)
                    return;

                zaznaczajDoreczeczenieWGodzOd20Do7 = value;
                OnPropertyChanged(ArgumentyZmian.ZaznaczajDoreczeczenieWGodzOd20Do7);
            }
        }

        private bool ustawiajOstroznie;

        public bool UstawiajOstroznie
        {
            get => ustawiajOstroznie;
            set
            {
                if (ustawiajOstroznie == value)
                    return;

                ustawiajOstroznie = value;
                OnPropertyChanged(ArgumentyZmian.UstawiajOstroznie);
            }
        }

        #endregion

        #region 11. USTAWIENIA POLA USŁUGI PRZESYŁKI GABARYTOWE

        private bool zaznaczajPonadgabary;

        public bool ZaznaczajPonadgabary
        {
            get => zaznaczajPonadgabary;
            set
            {
                if (zaznaczajPonadgabary == value)
                    return;

                zaznaczajPonadgabary = value;
                OnPropertyChanged(ArgumentyZmian.ZaznaczajPonadgabary);
            }
        }
        #endregion

        #region 12. USTAWIENIA POLA USŁUGI Z OPISEM ZAWARTOŚCI

        /// <summary>
        /// Under string.Equals, null and empty are distinct, so clearing the text from null to an
        /// empty string raises a notification.
        /// </summary>
        private string stalyOpisZawartosci;

        public string StalyOpisZawartosci
        {
            get => stalyOpisZawartosci;
            set
            {
                if (string.Equals(stalyOpisZawartosci, value))
                    return;

                stalyOpisZawartosci = value;
                OnPropertyChanged(ArgumentyZmian.StalyOpisZawartosci);
            }
        }

        /// <summary>
        /// WstawiajNumerDokumentuDoOpisu and WstawiajNumerOryginaluDoOpisu are separate switches
        /// that may both be on. This class does not order them or join them with
        /// StalyOpisZawartosci.
        /// </summary>
        private bool wstawiajNumerDokumentuDoOpisu;

        public bool WstawiajNumerDokumentuDoOpisu
        {
            get => wstawiajNumerDokumentuDoOpisu;
            set
            {
                if (wstawiajNumerDokumentuDoOpisu == value)
                    return;

                wstawiajNumerDokumentuDoOpisu = value;
                OnPropertyChanged(ArgumentyZmian.WstawiajNumerDokumentuDoOpisu);
            }
        }

        private bool wstawiajNumerOryginaluDoOpisu;

        public bool WstawiajNumerOryginaluDoOpisu
        {
            get => wstawiajNumerOryginaluDoOpisu;
            set
            {
                if (wstawiajNumerOryginaluDoOpisu == value)
                    return;

                wstawiajNumerOryginaluDoOpisu = value;
                OnPropertyChanged(ArgumentyZmian.WstawiajNumerOryginaluDoOpisu);
            }
        }

        #endregion

        #region 13. USTAWIENIA POLA USŁUGI Z ZAWARTOŚCI

        /// <summary>
        /// This follows the same pattern as StalyOpisZawartosci: comparison is ordinal and
        /// null-aware, and a null starting value stays null until assigned.
        /// </summary>
        private string stalaZawartosc;

        public string StalaZawartosc
        {
            get => stalaZawartosc;
            set
            {
                if (string.Equals(stalaZawartosc, value))
                    return;

                stalaZawartosc = value;
                OnPropertyChanged(ArgumentyZmian.StalaZawartosc);
            }
        }

        /// <summary>
        /// WstawiajNumerDokumentuDoZawartosci and DodajNumerOryginaluDoZawartosci are independent
        /// of each other and of StalaZawartosc inside this class.
        /// </summary>
        private bool wstawiajNumerDokumentuDoZawartosci;

        public bool WstawiajNumerDokumentuDoZawartosci
        {
            get => wstawiajNumerDokumentuDoZawartosci;
            set
            {
                if (wstawiajNumerDokumentuDoZawartosci == value)
                    return;

                wstawiajNumerDokumentuDoZawartosci = value;
                OnPropertyChanged(ArgumentyZmian.WstawiajNumerDokumentuDoZawartosci);
            }
        }

        private bool dodajNumerOryginaluDoZawartosci;

        public bool DodajNumerOryginaluDoZawartosci
        {
            get => dodajNumerOryginaluDoZawartosci;
            set
            {
                if (dodajNumerOryginaluDoZawartosci == value)
                    return;

                dodajNumerOryginaluDoZawartosci = value;
                OnPropertyChanged(ArgumentyZmian.DodajNumerOryginaluDoZawartosci);
            }
        }

        #endregion

        #region 14. USTAWIENIA POLA USŁUGI TERMIN DORĘCZENIA

        /// <summary>
        /// Assignments go through the property setters, so any value that differs from the field's
        /// default raises PropertyChanged. Nothing has subscribed yet, and the null-conditional
        /// call in OnPropertyChanged makes that raise do nothing.
        /// </summary>
        public SubiektNexoDoAllegroValrovia24Ustawienia()
        {
            // This gives DomyslnyTermin KRAJOWY in place of the enum's zero value.
            DomyslnyTermin = TerminKurierskaType.KRAJOWY;
            // A fresh empty list means a new instance never exposes null here, although a later
            // call to the setter can still assign null.
            SposobyDostawyZPunktemOdbioru = new List<string>();
            // This is the only flag the constructor turns on. UstawPunktOdbioruDlaSposobuDostawy
            // and PunktOdbioruZAdresuDoWysylki start false.
            NieUstawiajPunktuOdbioru = true;
        }

        private TerminKurierskaType domyslnyTermin;

        public TerminKurierskaType DomyslnyTermin
        {
            get => domyslnyTermin;
            set
            {
                if (domyslnyTermin == value)
                    return;

                domyslnyTermin = value;
                OnPropertyChanged(ArgumentyZmian.DomyslnyTermin);
            }
        }

        #endregion

        #region 15. USTAWIENIA POLA PUNKT ODBIORU

        private bool nieUstawiajPunktuOdbioru;

        public bool NieUstawiajPunktuOdbioru
        {
            get => nieUstawiajPunktuOdbioru;
            set
            {
                if (nieUstawiajPunktuOdbioru == value)
                    return;

                nieUstawiajPunktuOdbioru = value;
                OnPropertyChanged(ArgumentyZmian.NieUstawiajPunktuOdbioru);
            }
        }

        /// <summary>
        /// This is stored alongside NieUstawiajPunktuOdbioru without mutual exclusion. Turning it
        /// on leaves NieUstawiajPunktuOdbioru true unless that is set false separately.
        /// </summary>
        private bool ustawPunktOdbioruDlaSposobuDostawy;

        public bool UstawPunktOdbioruDlaSposobuDostawy
        {
            get => ustawPunktOdbioruDlaSposobuDostawy;
            set
            {
                if (ustawPunktOdbioruDlaSposobuDostawy == value)
                    return;

                ustawPunktOdbioruDlaSposobuDostawy = value;
                OnPropertyChanged(ArgumentyZmian.UstawPunktOdbioruDlaSposobuDostawy);
            }
        }

        private List<string> sposobyDostawyZPunktemOdbioru;

        public List<string> SposobyDostawyZPunktemOdbioru
        {
            get => sposobyDostawyZPunktemOdbioru;
            set
            {
                // Static object.Equals on a List<string> compares references. Assigning a
                // different list with the same items still notifies, while Add or Remove on the
                // current list changes its contents without any notification.
                if (Equals(sposobyDostawyZPunktemOdbioru, value))
                    return;

                sposobyDostawyZPunktemOdbioru = value;
                OnPropertyChanged(ArgumentyZmian.SposobyDostawyZPunktemOdbioru);
            }
        }

        private bool punktOdbioruZAdresuDoWysylki;

        public bool PunktOdbioruZAdresuDoWysylki
        {
            get => punktOdbioruZAdresuDoWysylki;
            set
            {
                if (punktOdbioruZAdresuDoWysylki == value)
                    return;

                punktOdbioruZAdresuDoWysylki = value;
                OnPropertyChanged(ArgumentyZmian.PunktOdbioruZAdresuDoWysylki);
            }
        }

        #endregion

        #region 16. USTAWIENIA POLA ODBIORCA

        /// <summary>
        /// This is the only setting in its region; it is stored and announced like the other flags
        /// and has no effect inside this class.
        /// </summary>
        private bool adresOdbiorcyZAdresuGlownegoKontrahenta;

        public bool AdresOdbiorcyZAdresuGlownegoKontrahenta
        {
            get => adresOdbiorcyZAdresuGlownegoKontrahenta;
            set
            {
                if (adresOdbiorcyZAdresuGlownegoKontrahenta == value)
                    return;

                adresOdbiorcyZAdresuGlownegoKontrahenta = value;
                OnPropertyChanged(ArgumentyZmian.AdresOdbiorcyZAdresuGlownegoKontrahenta);
            }
        }


        #endregion

        #region IUstawienieZapisywalneDoPliku

        /// <summary>
        /// The file name ignores instance state, so every instance reports the same name whatever
        /// its settings hold.
        /// </summary>
        public string GetNazwaPliku()
            => NAZWA_PLIKU;

        #endregion

        #region INotifyPropertyChanged

        /// <summary>
        /// The field target applies NonSerialized to the event's delegate field. Runtime
        /// serialization therefore skips the handlers, subscribers need not be serializable, and a
        /// restored instance starts with no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The ?. operator reads the delegate once, so the call does nothing when there are no
        /// subscribers and cannot fail if the last handler unsubscribes between the check and the
        /// call. It is protected, so a subclass can raise notifications for its own properties.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            => this.PropertyChanged?.Invoke(this, eventArgs);

        #endregion
    }
}
