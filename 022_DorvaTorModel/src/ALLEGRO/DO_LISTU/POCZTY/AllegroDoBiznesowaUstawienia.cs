/*
 * Holds the options for building Polish Post business-parcel shipments from Allegro transactions.
 * The options are saved to the file named by NAZWA_PLIKU and shared with subclasses that change
 * only that name. Every setter stores a value and raises PropertyChanged only when the value
 * differs, comparing value types with !=, strings ordinally and nested settings with
 * object.Equals. The converter reads the flags to decide whether size and weight are sent, and
 * reads the nested description, weight and insurance sections to compute values for each
 * transaction.
 */
using DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.POCZTY
{
    [Serializable]
    public class AllegroDoBiznesowaUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// A const is bound at compile time, and subclasses hide it with static fields of the same
        /// name. Which file name a caller sees depends on the type it names.
        /// </summary>
        public const string NAZWA_PLIKU = "allegro_do_poczta_biznesowa.xml";

        bool ustawiajGabaryt;
        /// <summary>
        /// When false, gabaryt is left unassigned on the shipment and DomyslnyGabaryt has no
        /// effect.
        /// </summary>
        public bool UstawiajGabaryt
        {
            get { return this.ustawiajGabaryt; }
            set
            {
                if (this.ustawiajGabaryt != value)
                {
                    this.ustawiajGabaryt = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawiajGabaryt)));
                }
            }
        }

        GabarytBiznesowaType domyslnyGabaryt;
        /// <summary>
        /// Defaults to the enum's zero value, because the constructor leaves it unset.
        /// </summary>
        public GabarytBiznesowaType DomyslnyGabaryt
        {
            get { return this.domyslnyGabaryt; }
            set
            {
                if (this.domyslnyGabaryt != value)
                {
                    this.domyslnyGabaryt = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyGabaryt)));
                }
            }
        }

        WagaUstawienia waga;
        public WagaUstawienia Waga
        {
            get { return this.waga; }
            set
            {
                if (!Equals(this.waga, value))
                {
                    this.waga = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Waga)));
                }
            }
        }

        bool ustawiajWage;
        /// <summary>
        /// Governs both masa and masaSpecified. When false, the Waga section is not consulted at
        /// all.
        /// </summary>
        public bool UstawiajWage
        {
            get { return this.ustawiajWage; }
            set
            {
                if (this.ustawiajWage != value)
                {
                    this.ustawiajWage = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawiajWage)));
                }
            }
        }

        string numerKontaBankowego;
        /// <summary>
        /// May contain spaces, which are removed when a cash-on-delivery transfer is built. A null
        /// or whitespace value yields an empty account number.
        /// </summary>
        public string NumerKontaBankowego
        {
            get { return this.numerKontaBankowego; }
            set
            {
                if (!string.Equals(this.numerKontaBankowego, value))
                {
                    this.numerKontaBankowego = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerKontaBankowego)));
                }
            }
        }

        bool sprawdzanieZawartosciPrzezOdbiorce;
        public bool SprawdzanieZawartosciPrzezOdbiorce
        {
            get { return this.sprawdzanieZawartosciPrzezOdbiorce; }
            set
            {
                if (this.sprawdzanieZawartosciPrzezOdbiorce != value)
                {
                    this.sprawdzanieZawartosciPrzezOdbiorce = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(SprawdzanieZawartosciPrzezOdbiorce)));
                }
            }
        }

        OpisUstawienia tytulPrzelewu;
        /// <summary>
        /// Formats the transfer title for cash on delivery. It is read only when the COD amount,
        /// scaled by 100 and truncated, is positive.
        /// </summary>
        public OpisUstawienia TytulPrzelewu
        {
            get { return this.tytulPrzelewu; }
            set
            {
                if (!Equals(this.tytulPrzelewu, value))
                {
                    this.tytulPrzelewu = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(TytulPrzelewu)));
                }
            }
        }

        UbezpieczenieUstawienia ubezpieczenie;
        public UbezpieczenieUstawienia Ubezpieczenie
        {
            get { return this.ubezpieczenie; }
            set
            {
                if (!Equals(this.ubezpieczenie, value))
                {
                    this.ubezpieczenie = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ubezpieczenie)));
                }
            }
        }

        RodzajUbezpieczeniaType rodzajUbezpieczenia;
        /// <summary>
        /// Sent only together with a positive insurance amount computed from the Ubezpieczenie
        /// section.
        /// </summary>
        public RodzajUbezpieczeniaType RodzajUbezpieczenia
        {
            get { return this.rodzajUbezpieczenia; }
            set
            {
                if (this.rodzajUbezpieczenia != value)
                {
                    this.rodzajUbezpieczenia = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajUbezpieczenia)));
                }
            }
        }

        OpisUstawienia opisZawartosci;
        public OpisUstawienia OpisZawartosci
        {
            get { return this.opisZawartosci; }
            set
            {
                if (!Equals(this.opisZawartosci, value))
                {
                    this.opisZawartosci = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(OpisZawartosci)));
                }
            }
        }

        bool zaznaczOstroznie;
        public bool ZaznaczOstroznie
        {
            get { return this.zaznaczOstroznie; }
            set
            {
                if (this.zaznaczOstroznie != value)
                {
                    this.zaznaczOstroznie = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczOstroznie)));
                }
            }
        }

        LiczbaPaczekUstawienia liczbaPaczek;
        public LiczbaPaczekUstawienia LiczbaPaczek
        {
            get { return this.liczbaPaczek; }
            set
            {
                if (!Equals(this.liczbaPaczek, value))
                {
                    this.liczbaPaczek = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(LiczbaPaczek)));
                }
            }
        }

        /// <summary>
        /// Each nested section starts non-null, and weight and size are sent by default. The
        /// remaining flags stay false, the bank account stays null and the insurance kind stays at
        /// its enum's zero value.
        /// </summary>
        public AllegroDoBiznesowaUstawienia()
        {
            TytulPrzelewu = new OpisUstawienia();
            Waga = new WagaUstawienia();
            UstawiajWage = true;
            UstawiajGabaryt = true;
            Ubezpieczenie = new UbezpieczenieUstawienia();
            OpisZawartosci = new OpisUstawienia();
            LiczbaPaczek = new LiczbaPaczekUstawienia();
        }

        /// <summary>
        /// Non-virtual, and subclasses hide it with new. A call through a reference typed as this
        /// class returns this class's file name, even for a subclass instance.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// Keeps the event's subscribers out of the serialized form.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            this.PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
