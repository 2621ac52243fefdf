/*
 * Stores the defaults and on/off switches that govern shipment data built from Sello records for
 * FedEx: package type and dimensions, weight and insurance sources, content-description parts,
 * extra services and notification choices. Every property uses the same guarded setter, which
 * updates its backing field and raises PropertyChanged only when the value really changes, passing
 * a ready-made event-argument object from ArgumentyZmianUstawien. Odczytaj loads a saved instance
 * from a fixed file in the settings location, or builds a new one with the constructor defaults.
 * Zapisz writes the current state back to that same file.
 */
using System;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.SELLO.DO_FEDEX
{
    /// <summary>
    /// Marks the type for runtime serialization; the event's backing field is excluded further
    /// down, so subscribed handlers are not written out with the settings.
    /// </summary>
    [Serializable]
    public class UstawieniaSelloDoFedEx : INotifyPropertyChanged
    {
        /// <summary>
        /// Only five settings get non-default starting values here; every other bool starts false,
        /// numbers start at zero, strings at null and enums at their zero value. These assignments
        /// go through the property setters, but no handler can be attached yet, so the null check
        /// in OnPropertyChanged means nothing is raised.
        /// </summary>
        public UstawieniaSelloDoFedEx()
        {
            DomyslnyRodzajPaczki = RodzajPaczki.Paczka;
            WstawiajNickDoOpisuZawartosci = true;
            WstawiajNumerAukcjiDoOpisuZawartosci = true;

            WstawiajSymbolPaczkiDoNumeruZewnetrznego = true;
            WstawiajWageZSello = true;

            
        }


        /// <summary>
        /// Template for every property below: compare the incoming value with the backing field,
        /// return at once if equal, otherwise store it and raise PropertyChanged. For example,
        /// assigning true twice raises the event once, and the second call changes nothing.
        /// </summary>
        public bool WstawiajNickDoNumeruZewnetrznego
        {
            set
            {
                // The early return keeps listeners from being notified when nothing changed.
                // Without it, a bound control that writes back the value it just received would
                // raise a further change event for an unchanged value.
                if (wstawiajNickDoNumeruZewnetrznego == value) return;
                wstawiajNickDoNumeruZewnetrznego = value;

                // Listeners receive the shared argument object defined in ArgumentyZmianUstawien
                // for this setting. Any new property added with this pattern needs its own
                // matching member there, or the code will not compile.
                OnPropertyChanged(ArgumentyZmianUstawien.WstawiajNickDoNumeruZewnetrznego);

            }
            get { return wstawiajNickDoNumeruZewnetrznego; }
        }  bool wstawiajNickDoNumeruZewnetrznego;


        

        public bool WstawiajSymbolPaczkiDoNumeruZewnetrznego
        {
            set
            {
                if (wstawiajSymbolPaczkiDoNumeruZewnetrznego == value) return;
                wstawiajSymbolPaczkiDoNumeruZewnetrznego = value;

                OnPropertyChanged(ArgumentyZmianUstawien.WstawiajSymbolPaczkiDoNumeruZewnetrznego);

            }
            get { return wstawiajSymbolPaczkiDoNumeruZewnetrznego; }
        } bool wstawiajSymbolPaczkiDoNumeruZewnetrznego;


    
        public bool WstawiajNumerParagonuDoNumeruZewnetrznego
        {
            set
            {
                if (wstawiajNumerParagonuDoNumeruZewnetrznego == value) return;
                wstawiajNumerParagonuDoNumeruZewnetrznego = value;

                OnPropertyChanged(ArgumentyZmianUstawien.WstawiajNumerParagonuDoNumeruZewnetrznego);

            }
            get { return wstawiajNumerParagonuDoNumeruZewnetrznego; }
        } bool wstawiajNumerParagonuDoNumeruZewnetrznego;


        
    
        public bool WstawiajNumerAukcjiDoNumeruZewnetrznego
        {
            set
            {
                if (wstawiajNumerAukcjiDoNumeruZewnetrznego == value) return;
                wstawiajNumerAukcjiDoNumeruZewnetrznego = value;

                OnPropertyChanged(ArgumentyZmianUstawien.WstawiajNumerAukcjiDoNumeruZewnetrznego);

            }
            get { return wstawiajNumerAukcjiDoNumeruZewnetrznego; }
        } bool wstawiajNumerAukcjiDoNumeruZewnetrznego;

        

        /// <summary>
        /// ZaznaczajKsztalt
        /// </summary>
        public bool ZaznaczajKsztalt
        {
            set
            {
                if (zaznaczajKsztalt == value) return;
                zaznaczajKsztalt = value;

                OnPropertyChanged(ArgumentyZmianUstawien.ZaznaczajKsztalt);

            }
            get { return zaznaczajKsztalt; }
        } bool zaznaczajKsztalt;



        /// <summary>
        /// The three default dimensions are plain ints with no range check, so zero or negative
        /// values are stored and announced like any other.
        /// </summary>
        public int DomyslnaDlugosc
        {
            set
            {
                if (domyslnaDlugosc == value) return;
                domyslnaDlugosc = value;

                OnPropertyChanged(ArgumentyZmianUstawien.DomyslnaDlugosc);

            }
            get { return domyslnaDlugosc; }
        }  int domyslnaDlugosc;

        public int DomyslnaWysokosc
        {
            set
            {
                if (domyslnaWysokosc == value) return;
                domyslnaWysokosc = value;

                OnPropertyChanged(ArgumentyZmianUstawien.DomyslnaWysokosc);

            }
            get { return domyslnaWysokosc; }
        } int domyslnaWysokosc;


        public int DomyslnaSzerokosc
        {
            set
            {
                if (domyslnaSzerokosc == value) return;
                domyslnaSzerokosc = value;

                OnPropertyChanged(ArgumentyZmianUstawien.DomyslnaSzerokosc);

            }
            get { return domyslnaSzerokosc; }
        } int domyslnaSzerokosc;


       

        /// <summary>
        /// The backing field starts at the enum's zero value; the constructor then moves it to
        /// RodzajPaczki.Paczka, unless that is already the zero member, in which case the setter
        /// returns early.
        /// </summary>
        public RodzajPaczki DomyslnyRodzajPaczki
        {
            set
            {
                if (domyslnyRodzajPaczki == value) return;
                domyslnyRodzajPaczki = value;

                OnPropertyChanged(ArgumentyZmianUstawien.DomyslnyRodzajPaczki);

            }
            get { return domyslnyRodzajPaczki; }
        }RodzajPaczki domyslnyRodzajPaczki;
    
        

        /// <summary>
        /// The constructor turns this weight-source flag on. Nothing here ties it to
        /// WstawiajWageDomyslna, so both flags may be true or both false at the same time.
        /// </summary>
        public bool WstawiajWageZSello
        {
            set
            {
                if (wstawiajWageZSello == value) return;
                wstawiajWageZSello = value;

                OnPropertyChanged(ArgumentyZmianUstawien.WstawiajWageZSello);

            }
            get { return wstawiajWageZSello; }
        } bool wstawiajWageZSello;


        /// <summary>
        /// Independent of WstawiajWageZSello; switching this on does not switch the other off.
        /// </summary>
        public bool WstawiajWageDomyslna
        {
            set
            {
                if (wstawiajWageDomyslna == value) return;
                wstawiajWageDomyslna = value;

                OnPropertyChanged(ArgumentyZmianUstawien.WstawiajWageDomyslna);

            }
            get { return wstawiajWageDomyslna; }
        }  bool wstawiajWageDomyslna;

        /// <summary>
        /// Decimal weight with no validation; zero and negative values are accepted and stored.
        /// </summary>
        public decimal DomyslnaWaga
        {
            set
            {
                if (domyslnaWaga == value) return;
                domyslnaWaga = value;

                OnPropertyChanged(ArgumentyZmianUstawien.DomyslnaWaga);

            }
            get { return domyslnaWaga; }
        } decimal domyslnaWaga;


       
        /// <summary>
        /// Only a switch; this class performs no sub-package calculation itself. The weight used
        /// per package is held separately in WyliczajPodpaczkiZWagiWagaPojedynczej.
        /// </summary>
        public bool WyliczajPodpaczkiZWagi
        {
            set
            {
                if (wyliczajPodpaczkiZWagi == value) return;
                wyliczajPodpaczkiZWagi = value;

                OnPropertyChanged(ArgumentyZmianUstawien.WyliczajPodpaczkiZWagi);

            }
            get { return wyliczajPodpaczkiZWagi; }
        }  bool wyliczajPodpaczkiZWagi;
       
        

        /// <summary>
        /// Zero is the starting value and is never rejected, so callers that divide by this weight
        /// must guard against it themselves.
        /// </summary>
        public decimal WyliczajPodpaczkiZWagiWagaPojedynczej
        {
            set
            {
                if (wyliczajPodpaczkiZWagiWagaPojedynczej == value) return;
                wyliczajPodpaczkiZWagiWagaPojedynczej = value;

                OnPropertyChanged(ArgumentyZmianUstawien.WyliczajPodpaczkiZWagiWagaPojedynczej);

            }
            get { return wyliczajPodpaczkiZWagiWagaPojedynczej; }
        }decimal wyliczajPodpaczkiZWagiWagaPojedynczej;



       


        /// <summary>
        /// The three insurance-source flags that follow are separate bools with no mutual
        /// exclusion; any combination of them can be saved.
        /// </summary>
        public bool UstawiajUbezpieczenieZSello
        {
            set
            {
                if (ustawiajUbezpieczenieZSello == value) return;
                ustawiajUbezpieczenieZSello = value;

                OnPropertyChanged(ArgumentyZmianUstawien.UstawiajUbezpieczenieZSello);

            }
            get { return ustawiajUbezpieczenieZSello; }
        } bool ustawiajUbezpieczenieZSello;

        public bool UstawiajUbezpieczenieZWartosci
        {
            set
            {
                if (ustawiajUbezpieczenieZWartosci == value) return;
                ustawiajUbezpieczenieZWartosci = value;

                OnPropertyChanged(ArgumentyZmianUstawien.UstawiajUbezpieczenieZWartosci);

            }
            get { return ustawiajUbezpieczenieZWartosci; }
        } bool ustawiajUbezpieczenieZWartosci;


        public bool UstawiajUbezpieczenieDomyslne
        {
            set
            {
                if (ustawiajUbezpieczenieDomyslne == value) return;
                ustawiajUbezpieczenieDomyslne = value;

                OnPropertyChanged(ArgumentyZmianUstawien.UstawiajUbezpieczenieDomyslne);

            }
            get { return ustawiajUbezpieczenieDomyslne; }
        } bool ustawiajUbezpieczenieDomyslne;


        /// <summary>
        /// Decimal amount with no range check; it keeps its zero default unless set.
        /// </summary>
        public decimal DomyslnaKwotaUbezpieczenia
        {
            set
            {
                if (domyslnaKwotaUbezpieczenia == value) return;
                domyslnaKwotaUbezpieczenia = value;

                OnPropertyChanged(ArgumentyZmianUstawien.DomyslnaKwotaUbezpieczenia);

            }
            get { return domyslnaKwotaUbezpieczenia; }
        } decimal domyslnaKwotaUbezpieczenia;


        /// <summary>
        /// Stored like the other switches; nothing in this class compares the insurance amount with
        /// any cash-on-delivery amount.
        /// </summary>
        public bool ZwiekszajUbezpieczenieDoKwotyPobrania
        {
            set
            {
                if (zwiekszajUbezpieczenieDoKwotyPobrania == value) return;
                zwiekszajUbezpieczenieDoKwotyPobrania = value;

                OnPropertyChanged(ArgumentyZmianUstawien.ZwiekszajUbezpieczenieDoKwotyPobrania);

            }
            get { return zwiekszajUbezpieczenieDoKwotyPobrania; }
        } bool zwiekszajUbezpieczenieDoKwotyPobrania;


        /// <summary>
        /// For strings, == compares contents, so setting the same text again raises nothing.
        /// Changing null to an empty string counts as a change and does raise the event.
        /// </summary>
        public string NumerRachunkuBankowego
        {
            set
            {
                if (numerRachunkuBankowego == value) return;
                numerRachunkuBankowego = value;

                OnPropertyChanged(ArgumentyZmianUstawien.NumerRachunkuBankowego);

            }
            get { return numerRachunkuBankowego; }
        }  string numerRachunkuBankowego;   

       
    
        /// <summary>
        /// Starts as null, since the constructor gives it no default text.
        /// </summary>
        public string DomyslnyOpisZawartosci
        {
            set
            {
                if (domyslnyOpisZawartosci == value) return;
                domyslnyOpisZawartosci = value;

                OnPropertyChanged(ArgumentyZmianUstawien.DomyslnyOpisZawartosci);

            }
            get { return domyslnyOpisZawartosci; }
        } string domyslnyOpisZawartosci;


        /// <summary>
        /// The four content-description switches below are independent; the constructor turns on
        /// only the nick and auction-number ones.
        /// </summary>
        public bool WstawiajSymbolPaczkiDoOpisuZawartosci
        {
            set
            {
                if (wstawiajSymbolPaczkiDoOpisuZawartosci == value) return;
                wstawiajSymbolPaczkiDoOpisuZawartosci = value;

                OnPropertyChanged(ArgumentyZmianUstawien.WstawiajSymbolPaczkiDoOpisuZawartosci);

            }
            get { return wstawiajSymbolPaczkiDoOpisuZawartosci; }
        }  bool wstawiajSymbolPaczkiDoOpisuZawartosci;


        public bool WstawiajNumerParagonuDoOpisuZawartosci
        {
            set
            {
                if (wstawiajNumerParagonuDoOpisuZawartosci == value) return;
                wstawiajNumerParagonuDoOpisuZawartosci = value;

                OnPropertyChanged(ArgumentyZmianUstawien.WstawiajNumerParagonuDoOpisuZawartosci);

            }
            get { return wstawiajNumerParagonuDoOpisuZawartosci; }
        }  bool wstawiajNumerParagonuDoOpisuZawartosci;



        public bool WstawiajNickDoOpisuZawartosci
        {
            set
            {
                if (wstawiajNickDoOpisuZawartosci == value) return;
                wstawiajNickDoOpisuZawartosci = value;

                OnPropertyChanged(ArgumentyZmianUstawien.WstawiajNickDoOpisuZawartosci);

            }
            get { return wstawiajNickDoOpisuZawartosci; }
        } bool wstawiajNickDoOpisuZawartosci;


        public bool WstawiajNumerAukcjiDoOpisuZawartosci
        {
            set
            {
                if (wstawiajNumerAukcjiDoOpisuZawartosci == value) return;
                wstawiajNumerAukcjiDoOpisuZawartosci = value;

                OnPropertyChanged(ArgumentyZmianUstawien.WstawiajNumerAukcjiDoOpisuZawartosci);

            }
            get { return wstawiajNumerAukcjiDoOpisuZawartosci; }
        } bool wstawiajNumerAukcjiDoOpisuZawartosci;


        public bool WstawiajTytulAukcjiDoOpisuZawartosci
        {
            set
            {
                if (wstawiajTytulAukcjiDoOpisuZawartosci == value) return;
                wstawiajTytulAukcjiDoOpisuZawartosci = value;

                OnPropertyChanged(ArgumentyZmianUstawien.WstawiajTytulAukcjiDoOpisuZawartosci);

            }
            get { return wstawiajTytulAukcjiDoOpisuZawartosci; }
        }  bool wstawiajTytulAukcjiDoOpisuZawartosci;

       



        /// <summary>
        /// Free-text value that starts as null and follows the same string comparison rule as
        /// NumerRachunkuBankowego.
        /// </summary>
        public string StaleUwagi
        {
            set
            {
                if (staleUwagi == value) return;
                staleUwagi = value;

                OnPropertyChanged(ArgumentyZmianUstawien.StaleUwagi);

            }
            get { return staleUwagi; }
        }  string staleUwagi;

       



        /// <summary>
        /// The delivery-option switches that follow all start false and are independent of one
        /// another.
        /// </summary>
        public bool ZaznaczajDoreczenieDoRakWlasnych
        {
            set
            {
                if (zaznaczajDoreczenieDoRakWlasnych == value) return;
                zaznaczajDoreczenieDoRakWlasnych = value;

                OnPropertyChanged(ArgumentyZmianUstawien.ZaznaczajDoreczenieDoRakWlasnych);

            }
            get { return zaznaczajDoreczenieDoRakWlasnych; }
        } bool zaznaczajDoreczenieDoRakWlasnych;


        public bool ZaznaczajDoreczenieDoSieciHandlowych
        {
            set
            {
                if (zaznaczajDoreczenieDoSieciHandlowych == value) return;
                zaznaczajDoreczenieDoSieciHandlowych = value;

                OnPropertyChanged(ArgumentyZmianUstawien.ZaznaczajDoreczenieDoSieciHandlowych);

            }
            get { return zaznaczajDoreczenieDoSieciHandlowych; }
        }bool zaznaczajDoreczenieDoSieciHandlowych;


        public bool ZaznaczajDoreczenieNaAdresPrywatny
        {
            set
            {
                if (zaznaczajDoreczenieNaAdresPrywatny == value) return;
                zaznaczajDoreczenieNaAdresPrywatny = value;

                OnPropertyChanged(ArgumentyZmianUstawien.ZaznaczajDoreczenieNaAdresPrywatny);

            }
            get { return zaznaczajDoreczenieNaAdresPrywatny; }
        } bool zaznaczajDoreczenieNaAdresPrywatny;


        public bool ZaznaczajPotwierdzenieDorNaEmail
        {
            set
            {
                if (zaznaczajPotwierdzenieDorNaEmail == value) return;
                zaznaczajPotwierdzenieDorNaEmail = value;

                OnPropertyChanged(ArgumentyZmianUstawien.ZaznaczajPotwierdzenieDorNaEmail);

            }
            get { return zaznaczajPotwierdzenieDorNaEmail; }
        }  bool zaznaczajPotwierdzenieDorNaEmail;

     

        public bool ZaznaczajPotwierdzenieNadNaEmail
        {
            set
            {
                if (zaznaczajPotwierdzenieNadNaEmail == value) return;
                zaznaczajPotwierdzenieNadNaEmail = value;

                OnPropertyChanged(ArgumentyZmianUstawien.ZaznaczajPotwierdzenieNadNaEmail);

            }
            get { return zaznaczajPotwierdzenieNadNaEmail; }
        } bool zaznaczajPotwierdzenieNadNaEmail;

      



        public bool ZaznaczajZwrotDokumentow
        {
            set
            {
                if (zaznaczajZwrotDokumentow == value) return;
                zaznaczajZwrotDokumentow = value;

                OnPropertyChanged(ArgumentyZmianUstawien.ZaznaczajZwrotDokumentow);

            }
            get { return zaznaczajZwrotDokumentow; }
        }  bool zaznaczajZwrotDokumentow;


        public bool ZaznaczajZwrotPalet
        {
            set
            {
                if (zaznaczajZwrotPalet == value) return;
                zaznaczajZwrotPalet = value;

                OnPropertyChanged(ArgumentyZmianUstawien.ZaznaczajZwrotPalet);

            }
            get { return zaznaczajZwrotPalet; }
        } bool zaznaczajZwrotPalet;



        public bool ZaznaczajTelefon
        {
            set
            {
                if (zaznaczajTelefon == value) return;
                zaznaczajTelefon = value;

                OnPropertyChanged(ArgumentyZmianUstawien.ZaznaczajTelefon);

            }
            get { return zaznaczajTelefon; }
        } bool zaznaczajTelefon;


        /// <summary>
        /// The SMS alert switch and the chosen SMS notification kind are stored separately, so a
        /// kind can stay saved while the alert is switched off.
        /// </summary>
        public bool ZaznaczajAlertSms
        {
            set
            {
                if (zaznaczajAlertSms == value) return;
                zaznaczajAlertSms = value;

                OnPropertyChanged(ArgumentyZmianUstawien.ZaznaczajAlertSms);

            }
            get { return zaznaczajAlertSms; }
        } bool zaznaczajAlertSms;


        /// <summary>
        /// Starts at the zero value of RodzajPowiadomieniaFedEx, because the constructor does not
        /// set it.
        /// </summary>
        public RodzajPowiadomieniaFedEx WybranyRodzajPowiadomieniaSms
        {
            set
            {
                if (wybranyRodzajPowiadomieniaSms == value) return;
                wybranyRodzajPowiadomieniaSms = value;

                OnPropertyChanged(ArgumentyZmianUstawien.WybranyRodzajPowiadomieniaSms);

            }
            get { return wybranyRodzajPowiadomieniaSms; }
        } RodzajPowiadomieniaFedEx wybranyRodzajPowiadomieniaSms;

      

        /// <summary>
        /// Paired with WybranyRodzajPowiadomieniaEmail in the same way that the SMS switch is
        /// paired with its kind.
        /// </summary>
        public bool ZaznaczajAlertEmail
        {
            set
            {
                if (zaznaczajAlertEmail == value) return;
                zaznaczajAlertEmail = value;

                OnPropertyChanged(ArgumentyZmianUstawien.ZaznaczajAlertEmail);

            }
            get { return zaznaczajAlertEmail; }
        }  bool zaznaczajAlertEmail;


        public RodzajPowiadomieniaFedEx WybranyRodzajPowiadomieniaEmail
        {
            set
            {
                if (wybranyRodzajPowiadomieniaEmail == value) return;
                wybranyRodzajPowiadomieniaEmail = value;

                OnPropertyChanged(ArgumentyZmianUstawien.WybranyRodzajPowiadomieniaEmail);

            }
            get { return wybranyRodzajPowiadomieniaEmail; }
        }  RodzajPowiadomieniaFedEx wybranyRodzajPowiadomieniaEmail;



        #region Zapis i odczyt

        /// <summary>
        /// Odczytaj and Zapisz both use this file name with MiejsceZapisu.Ustawienia, so they read
        /// and write the same stored file.
        /// </summary>
        const string NAZWA_PLIKU = "sello_fedex_ustawienia.xml";


        /// <summary>
        /// Static factory for loading settings. Whenever deserialization yields null, a new
        /// instance with the constructor defaults is returned, so callers never get null from this
        /// method.
        /// </summary>
        public static UstawieniaSelloDoFedEx Odczytaj()
        {

            // The loaded instance starts with no PropertyChanged subscribers, because the event
            // field is not serialized; callers must subscribe again after loading.
            var ust = Serializacja.DeSerializeObject<UstawieniaSelloDoFedEx>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia);

            // The fallback object is not saved here, so nothing reaches the file until Zapisz is
            // called.
            return ust ?? new UstawieniaSelloDoFedEx();
        }

        /// <summary>
        /// Writes the whole current state under the same name and location that Odczytaj reads.
        /// Event subscribers are left out of the written data.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }
        #endregion

        #region Property Changed



        /// <summary>
        /// The field: target applies the attribute to the compiler-generated delegate field behind
        /// the event. That keeps handlers, and the objects they point to, out of the serialized
        /// data.
        /// </summary>
        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Propertychanged
        /// </summary>
        /// <param name="eventArgs">argument zdarzenia</param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate into a local first means that if the last handler unsubscribes
            // on another thread between the check and the call, the call cannot hit a null
            // reference.
            PropertyChangedEventHandler handler = this.PropertyChanged;

            // With no subscribers, for example during construction or straight after loading,
            // changes are only stored and no event is raised.
            if (handler != null)
            {
                // The settings object itself is passed as the sender, so a listener can read the
                // new value straight from it.
                handler(this, eventArgs);
            }
        }
        #endregion

    }
}
