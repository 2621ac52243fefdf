/*
 * Represents one Raben consignment for display and listing: it inherits the common shipping data
 * from DaneNadania and adds Raben fields such as references, shipment and product kind, four
 * partners, six planned or computed date-time bounds, services, a unit count and a description.
 * Every setter stores the value and forwards a prebuilt argument from ArgumentyZmian through
 * NotifyPropertyChanged to the inherited OnPropertyChanged, but only when the value actually
 * changed. The constructor fills the partner and service objects, which the Get methods at the end
 * read without null checks to supply the count, cash-on-delivery amount, delivery address and
 * description.
 */
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.RABEN
{
    public class WyswietlanyListRaben : DaneNadania, IWspolneDaneRaben, IPozycjaZestawienia
    {
        /// <summary>
        /// Routes every setter below through one private path; the actual raising is done by the
        /// inherited OnPropertyChanged.
        /// </summary>
        private void NotifyPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            OnPropertyChanged(eventArgs);
        }

        private string _identyfikatorKomunikatu;
        private string _numerFaktury;
        private string _referencjaPrzesylki;
        private string _incoterms;
        private string _numerWZ;
        private string _numerZamowieniaOdbiorcy;
        private RodzajPrzesylkiRaben _rodzajPrzesylki;
        private TypProduktuRaben _typProduktu;
        private string _instrukcjaTransportu;
        private string _instrukcjePodjecia;
        private string _rodzajZabezpieczen;
        private string _identyfikatorPlatnika;
        private PartnerRaben _nadawca;
        private PartnerRaben _adresZaladunku;
        private PartnerRaben _odbiorca;
        private PartnerRaben _adresRozladunku;
        private DateTime _planowanePodjecieStart;
        private DateTime _planowanePodjecieKoniec;
        private DateTime _planowaneDoreczenieStart;
        private DateTime _planowaneDoreczenieKoniec;
        private DateTime _obliczonaDataDoreczeniaStart;
        private DateTime _obliczonaDataDoreczeniaKoniec;
        private UslugiRaben _uslugi;
        private int _liczbaJednostek;
        private string _opis;

        /// <summary>
        /// Creating all four PartnerRaben objects and the UslugiRaben object here gives
        /// GetKwotaPobrania and GetAdresOdbiorcy objects to call into on a fresh instance; these
        /// assignments go through the setters, so they also raise change events.
        /// </summary>
        public WyswietlanyListRaben()
        {
            Nadawca = new PartnerRaben();
            Odbiorca = new PartnerRaben();
            AdresZaladunku = new PartnerRaben();
            AdresRozladunku = new PartnerRaben();
            Uslugi = new UslugiRaben();
        }

        public string IdentyfikatorKomunikatu
        {
            get => _identyfikatorKomunikatu;
            set
            {
                // Ordinal comparison with the static string.Equals: null over null raises nothing,
                // while a change in letter case alone, "WZ/1" to "wz/1", counts as a change.
                if (string.Equals(_identyfikatorKomunikatu, value, StringComparison.Ordinal)) return;
                _identyfikatorKomunikatu = value;
                NotifyPropertyChanged(ArgumentyZmian.IdentyfikatorKomunikatu);
            }
        }

        public string NumerFaktury
        {
            get => _numerFaktury;
            set
            {
                if (string.Equals(_numerFaktury, value, StringComparison.Ordinal)) return;
                _numerFaktury = value;
                NotifyPropertyChanged(ArgumentyZmian.NumerFaktury);
            }
        }

        public string ReferencjaPrzesylkii
        {
            get => _referencjaPrzesylki;
            set
            {
                if (string.Equals(_referencjaPrzesylki, value, StringComparison.Ordinal)) return;
                _referencjaPrzesylki = value;
                NotifyPropertyChanged(ArgumentyZmian.ReferencjaPrzesylkii);
            }
        }

        public string Incoterms
        {
            get => _incoterms;
            set
            {
                if (string.Equals(_incoterms, value, StringComparison.Ordinal)) return;
                _incoterms = value;
                NotifyPropertyChanged(ArgumentyZmian.Incoterms);
            }
        }

        public string NumerWZ
        {
            get => _numerWZ;
            set
            {
                if (string.Equals(_numerWZ, value, StringComparison.Ordinal)) return;
                _numerWZ = value;
                NotifyPropertyChanged(ArgumentyZmian.NumerWZ);
            }
        }

        public string NumerZamowieniaOdbiorcy
        {
            get => _numerZamowieniaOdbiorcy;
            set
            {
                if (string.Equals(_numerZamowieniaOdbiorcy, value, StringComparison.Ordinal)) return;
                _numerZamowieniaOdbiorcy = value;
                NotifyPropertyChanged(ArgumentyZmian.NumerZamowieniaOdbiorcy);
            }
        }

        public RodzajPrzesylkiRaben RodzajPrzesylki
        {
            get => _rodzajPrzesylki;
            set
            {
                // Enum values are compared with ==, so assigning the same member again raises
                // nothing; a cast integer outside the defined members is stored and notified like
                // any other value.
                if (_rodzajPrzesylki == value) return;
                _rodzajPrzesylki = value;
                NotifyPropertyChanged(ArgumentyZmian.RodzajPrzesylki);
            }
        }

        public TypProduktuRaben TypProduktu
        {
            get => _typProduktu;
            set
            {
                if (_typProduktu == value) return;
                _typProduktu = value;
                NotifyPropertyChanged(ArgumentyZmian.TypProduktu);
            }
        }

        public string InstrukcjaTransportu
        {
            get => _instrukcjaTransportu;
            set
            {
                if (string.Equals(_instrukcjaTransportu, value, StringComparison.Ordinal)) return;
                _instrukcjaTransportu = value;
                NotifyPropertyChanged(ArgumentyZmian.InstrukcjaTransportu);
            }
        }

        public string InstrukcjePodjecia
        {
            get => _instrukcjePodjecia;
            set
            {
                if (string.Equals(_instrukcjePodjecia, value, StringComparison.Ordinal)) return;
                _instrukcjePodjecia = value;
                NotifyPropertyChanged(ArgumentyZmian.InstrukcjePodjecia);
            }
        }

        public string RodzajZabezpieczen
        {
            get => _rodzajZabezpieczen;
            set
            {
                if (string.Equals(_rodzajZabezpieczen, value, StringComparison.Ordinal)) return;
                _rodzajZabezpieczen = value;
                NotifyPropertyChanged(ArgumentyZmian.RodzajZabezpieczen);
            }
        }

        public string IdentyfikatorPlatnika
        {
            get => _identyfikatorPlatnika;
            set
            {
                if (string.Equals(_identyfikatorPlatnika, value, StringComparison.Ordinal)) return;
                _identyfikatorPlatnika = value;
                NotifyPropertyChanged(ArgumentyZmian.IdentyfikatorPlatnika);
            }
        }

        public PartnerRaben Nadawca
        {
            get => _nadawca;
            set
            {
                // The static object.Equals is true for the same reference or two nulls and
                // otherwise calls PartnerRaben's Equals, so a replacement that compares equal to
                // the current partner is not stored and raises no event; edits made inside the
                // current partner object do not pass through this setter.
                if (Equals(_nadawca, value)) return;
                _nadawca = value;
                NotifyPropertyChanged(ArgumentyZmian.Nadawca);
            }
        }

        public PartnerRaben AdresZaladunku
        {
            get => _adresZaladunku;
            set
            {
                if (Equals(_adresZaladunku, value)) return;
                _adresZaladunku = value;
                NotifyPropertyChanged(ArgumentyZmian.AdresZaladunku);
            }
        }

        public PartnerRaben Odbiorca
        {
            get => _odbiorca;
            set
            {
                if (Equals(_odbiorca, value)) return;
                _odbiorca = value;
                NotifyPropertyChanged(ArgumentyZmian.Odbiorca);
            }
        }

        public PartnerRaben AdresRozladunku
        {
            get => _adresRozladunku;
            set
            {
                if (Equals(_adresRozladunku, value)) return;
                _adresRozladunku = value;
                NotifyPropertyChanged(ArgumentyZmian.AdresRozladunku);
            }
        }

        public DateTime PlanowanePodjecieStart
        {
            get => _planowanePodjecieStart;
            set
            {
                // DateTime values are boxed for object.Equals, which compares ticks only, so two
                // values with the same ticks but a different Kind count as equal and raise
                // nothing; default(DateTime) is the starting value of all six date fields.
                if (Equals(_planowanePodjecieStart, value)) return;
                _planowanePodjecieStart = value;
                NotifyPropertyChanged(ArgumentyZmian.PlanowanePodjecieStart);
            }
        }

        public DateTime PlanowanePodjecieKoniec
        {
            get => _planowanePodjecieKoniec;
            set
            {
                if (Equals(_planowanePodjecieKoniec, value)) return;
                _planowanePodjecieKoniec = value;
                NotifyPropertyChanged(ArgumentyZmian.PlanowanePodjecieKoniec);
            }
        }

        public DateTime PlanowaneDoreczenieStart
        {
            get => _planowaneDoreczenieStart;
            set
            {
                if (Equals(_planowaneDoreczenieStart, value)) return;
                _planowaneDoreczenieStart = value;
                NotifyPropertyChanged(ArgumentyZmian.PlanowaneDoreczenieStart);
            }
        }

        public DateTime PlanowaneDoreczenieKoniec
        {
            get => _planowaneDoreczenieKoniec;
            set
            {
                if (Equals(_planowaneDoreczenieKoniec, value)) return;
                _planowaneDoreczenieKoniec = value;
                NotifyPropertyChanged(ArgumentyZmian.PlanowaneDoreczenieKoniec);
            }
        }

        public DateTime ObliczonaDataDoreczeniaStart
        {
            get => _obliczonaDataDoreczeniaStart;
            set
            {
                if (Equals(_obliczonaDataDoreczeniaStart, value)) return;
                _obliczonaDataDoreczeniaStart = value;
                NotifyPropertyChanged(ArgumentyZmian.ObliczonaDataDoreczeniaStart);
            }
        }

        public DateTime ObliczonaDataDoreczeniaKoniec
        {
            get => _obliczonaDataDoreczeniaKoniec;
            set
            {
                if (Equals(_obliczonaDataDoreczeniaKoniec, value)) return;
                _obliczonaDataDoreczeniaKoniec = value;
                NotifyPropertyChanged(ArgumentyZmian.ObliczonaDataDoreczeniaKoniec);
            }
        }

        public UslugiRaben Uslugi
        {
            get => _uslugi;
            set
            {
                // Same equality rule as the partners; GetKwotaPobrania needs Uslugi to be
                // non-null, which the constructor provides.
                if (Equals(_uslugi, value)) return;
                _uslugi = value;
                NotifyPropertyChanged(ArgumentyZmian.Uslugi);
            }
        }

        public int LiczbaJednostek
        {
            get => _liczbaJednostek;
            set
            {
                // Integers compare with ==; zero is the starting value, so assigning zero to a new
                // instance raises nothing.
                if (_liczbaJednostek == value) return;
                _liczbaJednostek = value;
                NotifyPropertyChanged(ArgumentyZmian.LiczbaJednostek);
            }
        }

        public string Opis
        {
            get => _opis;
            set
            {
                if (string.Equals(_opis, value, StringComparison.Ordinal)) return;
                _opis = value;
                NotifyPropertyChanged(ArgumentyZmian.Opis);
            }
        }

        public int GetLiczbaPodpaczek()
        {
            // Reports the stored unit count rather than counting any collection, so it is only as
            // accurate as the value last assigned to LiczbaJednostek.
            return LiczbaJednostek;
        }

        public decimal GetKwotaPobrania()
        {
            // Reads the cash-on-delivery amount straight from the services object set up in the
            // constructor.
            return Uslugi.KwotaPobrania;
        }

        public string GetAdresOdbiorcy()
        {
            // Falls back to the recipient: when CzyPusty reports the unloading address as empty,
            // for example on a new instance where only Odbiorca was filled in, the recipient's
            // GetAdres text is returned; once the unloading address holds data it takes
            // precedence.
            return AdresRozladunku.CzyPusty() 
                ? Odbiorca.GetAdres()
                : AdresRozladunku.GetAdres();
        }

        public string GetOpis()
        {
            // Returns the Opis property as stored, null until something is assigned.
            return Opis;
        }
    }
}
