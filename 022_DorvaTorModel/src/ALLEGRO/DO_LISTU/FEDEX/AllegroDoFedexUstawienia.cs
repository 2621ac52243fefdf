/*
 * Holds the choices for turning an Allegro transaction into a FedEx shipment, which AllegroDoFedex
 * reads section by section. The constructor creates every nested settings object, so readers get
 * non-null sections; the rest are booleans, two notification enums and a bank account string. Each
 * property setter compares the new value with the stored one and raises PropertyChanged only on a
 * real change. The class is marked serializable and reports its XML file name through
 * GetNazwaPliku.
 */
using DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.ComponentModel;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.FEDEX
{
    /// <summary>
    /// The event's backing field is excluded from serialization, so subscribers are not saved with
    /// the settings.
    /// </summary>
    [Serializable]
    public class AllegroDoFedexUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// Public, static and writable: assigning it changes the file name that every instance
        /// reports.
        /// </summary>
        public static string NAZWA_PLIKU = "allegro_fedex_ustawienia.xml";

        /// <summary>
        /// Creates all eight nested sections, so the services that AllegroDoFedex calls never get a
        /// null section from a freshly built object. The booleans start false, the notification
        /// types start at their enum default, and the bank account stays null.
        /// </summary>
        public AllegroDoFedexUstawienia()
        {
            Opis = new OpisUstawienia();
            Uwagi = new OpisUstawienia();
            NumerZewnetrzny = new OpisUstawienia();
            Mpk = new OpisUstawienia();
            Ubezpieczenie = new UbezpieczenieUstawienia();
            LiczbaPaczek = new LiczbaPaczekUstawienia();
            Waga = new WagaUstawienia();
            Wymiary = new WymiaryUstawienia();
            // Setting the parcel type here goes through the setter, but no subscriber can exist
            // yet, so no one is notified.
            DomyslnyRodzajPaczki = RodzajPaczki.Paczka;
        }

        private OpisUstawienia opis;
        /// <summary>
        /// Supplies the parcel content description. The static Equals treats the same reference, or
        /// equal values under an overridden Equals, as no change, and then raises no event.
        /// </summary>
        public OpisUstawienia Opis
        {
            get { return opis; }
            set
            {
                if (Equals(opis, value))
                {
                    return;
                }
                opis = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Opis)));
            }
        }

        private OpisUstawienia uwagi;
        /// <summary>
        /// Supplies the shipment remarks.
        /// </summary>
        public OpisUstawienia Uwagi
        {
            get { return uwagi; }
            set
            {
                if (Equals(uwagi, value))
                {
                    return;
                }
                uwagi = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Uwagi)));
            }
        }


        private OpisUstawienia numerZewnetrzny;
        /// <summary>
        /// Feeds the shipment's external number only; each parcel's own external number stays
        /// empty.
        /// </summary>
        public OpisUstawienia NumerZewnetrzny
        {
            get { return numerZewnetrzny; }
            set
            {
                if (Equals(numerZewnetrzny, value))
                {
                    return;
                }
                numerZewnetrzny = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerZewnetrzny)));
            }
        }


        private OpisUstawienia mpk;
        /// <summary>
        /// Feeds the shipment's Mpk field.
        /// </summary>
        public OpisUstawienia Mpk
        {
            get { return mpk; }
            set
            {
                if (Equals(mpk, value))
                {
                    return;
                }
                mpk = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Mpk)));
            }
        }


        private UbezpieczenieUstawienia ubezpieczenie;
        /// <summary>
        /// Supplies the insurance amount written to the services.
        /// </summary>
        public UbezpieczenieUstawienia Ubezpieczenie
        {
            get { return ubezpieczenie; }
            set
            {
                if (Equals(ubezpieczenie, value))
                {
                    return;
                }
                ubezpieczenie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ubezpieczenie)));
            }
        }

        private string numerRachunkuBankowego;
        /// <summary>
        /// Receives cash-on-delivery payments. The comparison is ordinal, so a change only in
        /// letter case still counts as new and raises the event.
        /// </summary>
        public string NumerRachunkuBankowego
        {
            get { return numerRachunkuBankowego; }
            set
            {
                if (String.Equals(numerRachunkuBankowego, value, StringComparison.Ordinal))
                {
                    return;
                }
                numerRachunkuBankowego = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerRachunkuBankowego)));
            }
        }

        private LiczbaPaczekUstawienia liczbaPaczek;
        /// <summary>
        /// Decides how many identical parcels are created.
        /// </summary>
        public LiczbaPaczekUstawienia LiczbaPaczek
        {
            get { return liczbaPaczek; }
            set
            {
                if (Equals(liczbaPaczek, value))
                {
                    return;
                }
                liczbaPaczek = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(LiczbaPaczek)));
            }
        }

        private WymiaryUstawienia wymiary;
        /// <summary>
        /// One dimensions source shared by all parcels of a shipment.
        /// </summary>
        public WymiaryUstawienia Wymiary
        {
            get { return wymiary; }
            set
            {
                if (Equals(wymiary, value))
                {
                    return;
                }
                wymiary = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wymiary)));
            }
        }

        private WagaUstawienia waga;
        /// <summary>
        /// Gives the weight set on every parcel.
        /// </summary>
        public WagaUstawienia Waga
        {
            get { return waga; }
            set
            {
                if (Equals(waga, value))
                {
                    return;
                }
                waga = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Waga)));
            }
        }

        private bool zaznaczajKsztalt;
        /// <summary>
        /// Copied to CzyKsztalt on every parcel.
        /// </summary>
        public bool ZaznaczajKsztalt
        {
            get { return zaznaczajKsztalt; }
            set
            {
                if (zaznaczajKsztalt == value)
                {
                    return;
                }
                zaznaczajKsztalt = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajKsztalt)));
            }
        }

        private RodzajPaczki domyslnyRodzajPaczki;
        /// <summary>
        /// Parcel type given to every parcel; the constructor sets it to Paczka.
        /// </summary>
        public RodzajPaczki DomyslnyRodzajPaczki
        {
            get { return domyslnyRodzajPaczki; }
            set
            {
                if (domyslnyRodzajPaczki == value)
                {
                    return;
                }
                domyslnyRodzajPaczki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyRodzajPaczki)));
            }
        }

        private bool zaznaczajDoreczenieDoRakWlasnych;

        /// <summary>
        /// Copied straight into the services, like the other delivery and confirmation flags below.
        /// </summary>
        public bool ZaznaczajDoreczenieDoRakWlasnych
        {
            get { return zaznaczajDoreczenieDoRakWlasnych; }
            set
            {
                if (zaznaczajDoreczenieDoRakWlasnych == value)
                {
                    return;
                }
                zaznaczajDoreczenieDoRakWlasnych = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajDoreczenieDoRakWlasnych)));
            }
        }

        private bool zaznaczajDoreczenieDoSieciHandlowych;

        /// <summary>
        /// Copied to DoreczenieDoSieciHandlowej in the services.
        /// </summary>
        public bool ZaznaczajDoreczenieDoSieciHandlowych
        {
            get { return zaznaczajDoreczenieDoSieciHandlowych; }
            set
            {
                if (zaznaczajDoreczenieDoSieciHandlowych == value)
                {
                    return;
                }
                zaznaczajDoreczenieDoSieciHandlowych = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajDoreczenieDoSieciHandlowych)));
            }
        }

        private bool zaznaczajDoreczenieNaAdresPrywatny;

        /// <summary>
        /// Copied to DoreczenieNaAdresPrywatny in the services.
        /// </summary>
        public bool ZaznaczajDoreczenieNaAdresPrywatny
        {
            get { return zaznaczajDoreczenieNaAdresPrywatny; }
            set
            {
                if (zaznaczajDoreczenieNaAdresPrywatny == value)
                {
                    return;
                }
                zaznaczajDoreczenieNaAdresPrywatny = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajDoreczenieNaAdresPrywatny)));
            }
        }

        private bool zaznaczajPotwierdzenieDorNaEmail;

        /// <summary>
        /// Copied to PotwierdzenieDorNaEmail in the services.
        /// </summary>
        public bool ZaznaczajPotwierdzenieDorNaEmail
        {
            get { return zaznaczajPotwierdzenieDorNaEmail; }
            set
            {
                if (zaznaczajPotwierdzenieDorNaEmail == value)
                {
                    return;
                }
                zaznaczajPotwierdzenieDorNaEmail = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajPotwierdzenieDorNaEmail)));
            }
        }

        private bool zaznaczajPotwierdzenieNadNaEmail;

        /// <summary>
        /// Copied to PotwierdzenieNadNaEmail in the services.
        /// </summary>
        public bool ZaznaczajPotwierdzenieNadNaEmail
        {
            get { return zaznaczajPotwierdzenieNadNaEmail; }
            set
            {
                if (zaznaczajPotwierdzenieNadNaEmail == value)
                {
                    return;
                }
                zaznaczajPotwierdzenieNadNaEmail = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajPotwierdzenieNadNaEmail)));
            }
        }

        private bool zaznaczajZwrotDokumentow;

        /// <summary>
        /// Copied to ZwrotDokumentow in the services.
        /// </summary>
        public bool ZaznaczajZwrotDokumentow
        {
            get { return zaznaczajZwrotDokumentow; }
            set
            {
                if (zaznaczajZwrotDokumentow == value)
                {
                    return;
                }
                zaznaczajZwrotDokumentow = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajZwrotDokumentow)));
            }
        }

        private bool zaznaczajZwrotPalet;

        /// <summary>
        /// Copied to ZwrotPalet in the services; pallet counts themselves are always zero.
        /// </summary>
        public bool ZaznaczajZwrotPalet
        {
            get { return zaznaczajZwrotPalet; }
            set
            {
                if (zaznaczajZwrotPalet == value)
                {
                    return;
                }
                zaznaczajZwrotPalet = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajZwrotPalet)));
            }
        }

        private bool zaznaczajTelefon;

        /// <summary>
        /// Copied to the Telefon service flag.
        /// </summary>
        public bool ZaznaczajTelefon
        {
            get { return zaznaczajTelefon; }
            set
            {
                if (zaznaczajTelefon == value)
                {
                    return;
                }
                zaznaczajTelefon = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajTelefon)));
            }
        }

        private bool zaznaczajAlertSms;

        /// <summary>
        /// Gates WybranyRodzajPowiadomieniaSms: while false, the chosen type is kept but not used.
        /// </summary>
        public bool ZaznaczajAlertSms
        {
            get { return zaznaczajAlertSms; }
            set
            {
                if (zaznaczajAlertSms == value)
                {
                    return;
                }
                zaznaczajAlertSms = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajAlertSms)));
            }
        }

        private RodzajPowiadomieniaFedEx wybranyRodzajPowiadomieniaSms;

        /// <summary>
        /// Used only while ZaznaczajAlertSms is true.
        /// </summary>
        public RodzajPowiadomieniaFedEx WybranyRodzajPowiadomieniaSms
        {
            get { return wybranyRodzajPowiadomieniaSms; }
            set
            {
                if (wybranyRodzajPowiadomieniaSms == value)
                {
                    return;
                }
                wybranyRodzajPowiadomieniaSms = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybranyRodzajPowiadomieniaSms)));
            }
        }

        private bool zaznaczajAlertEmail;

        /// <summary>
        /// Gates WybranyRodzajPowiadomieniaEmail in the same way the SMS flag gates its type.
        /// </summary>
        public bool ZaznaczajAlertEmail
        {
            get { return zaznaczajAlertEmail; }
            set
            {
                if (zaznaczajAlertEmail == value)
                {
                    return;
                }
                zaznaczajAlertEmail = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajAlertEmail)));
            }
        }

        private RodzajPowiadomieniaFedEx wybranyRodzajPowiadomieniaEmail;

        /// <summary>
        /// Used only while ZaznaczajAlertEmail is true.
        /// </summary>
        public RodzajPowiadomieniaFedEx WybranyRodzajPowiadomieniaEmail
        {
            get { return wybranyRodzajPowiadomieniaEmail; }
            set
            {
                if (wybranyRodzajPowiadomieniaEmail == value)
                {
                    return;
                }
                wybranyRodzajPowiadomieniaEmail = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybranyRodzajPowiadomieniaEmail)));
            }
        }

        /// <summary>
        /// Returns the current value of the static NAZWA_PLIKU, so a changed value shows here too.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional call means nothing happens when no one has subscribed.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
