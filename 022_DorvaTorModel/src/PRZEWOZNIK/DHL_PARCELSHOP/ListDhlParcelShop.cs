/*
 * Holds one DHL ParcelShop shipment (sender, recipient, packages, pickup window, amounts and
 * service options) and raises PropertyChanged only when a property really changes. Data leaves it
 * in two ways: GetInsertQueryList and GetInsertQueryPodpaczki build SQL INSERT text for
 * DHL_PS_LIST and DHL_PS_PACZKA, while GetRekordHistorii and GetPodpaczkaHistorii map it to
 * history records. Konwertuj fills it back from a DHL_PS_LIST row, but it does not load packages;
 * those are attached with SetPaczki. ZapiszIdPodpaczek stores the history ids that the package
 * INSERT writes into ID_LIST_PACZKA, so it must run before GetInsertQueryPodpaczki for those ids
 * to reach the SQL.
 */
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.HISTORIA.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP
{
    /// <summary>
    /// ID, NumerListu and OnPropertyChanged are not declared here and come from RekordNadaniaBase;
    /// GetPodpaczkaHistorii overrides a member of that base.
    /// </summary>
    [Serializable]
    public class ListDhlParcelShop : RekordNadaniaBase, IZapytanieHistorii
    {
        /// <summary>
        /// Starts with empty sender, recipient, package list and services so a new record can be
        /// filled field by field; Konwertuj later replaces every one of these except the package
        /// list.
        /// </summary>
        public ListDhlParcelShop()
        {
            Nadawca = new NadawcaDhl24();
            Odbiorca = new KontrahentDhl24();
            Podpaczki = new List<PodpaczkaDhlParcelShop>();
            Uslugi = new UslugiDhlParcelShop();
        }

        private NadawcaDhl24 nadawca;
        public NadawcaDhl24 Nadawca
        {
            get
            {
                return nadawca;
            }
            set
            {
                // Object.Equals uses the type's own Equals, so assigning the same instance raises
                // no event; changing a property inside Nadawca raises nothing on this record
                // either.
                if (!Object.Equals(nadawca, value))
                {
                    nadawca = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nadawca)));
                }
            }
        }

        private KontrahentDhl24 odbiorca;
        public KontrahentDhl24 Odbiorca
        {
            get
            {
                return odbiorca;
            }
            set
            {
                if (!Object.Equals(odbiorca, value))
                {
                    odbiorca = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Odbiorca)));
                }
            }
        }

        private List<PodpaczkaDhlParcelShop> podpaczki;
        /// <summary>
        /// Only a new list instance is noticed; adding or removing items in the current list raises
        /// no PropertyChanged.
        /// </summary>
        public List<PodpaczkaDhlParcelShop> Podpaczki
        {
            get
            {
                return podpaczki;
            }
            set
            {
                if (!Object.Equals(podpaczki, value))
                {
                    podpaczki = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Podpaczki)));
                }
            }
        }

        /// <summary>
        /// Pickup window start kept as free text and passed through Escape into GODZ_ODB_OD;
        /// KoniecZakresuOdbioru goes the same way into GODZ_ODB_DO.
        /// </summary>
        private string poczatekZakresuOdbioru;
        public string PoczatekZakresuOdbioru
        {
            get
            {
                return poczatekZakresuOdbioru;
            }
            set
            {
                if (!String.Equals(poczatekZakresuOdbioru, value))
                {
                    poczatekZakresuOdbioru = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(PoczatekZakresuOdbioru)));
                }
            }
        }

        private string koniecZakresuOdbioru;
        public string KoniecZakresuOdbioru
        {
            get
            {
                return koniecZakresuOdbioru;
            }
            set
            {
                if (!String.Equals(koniecZakresuOdbioru, value))
                {
                    koniecZakresuOdbioru = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(KoniecZakresuOdbioru)));
                }
            }
        }

        /// <summary>
        /// Left at DateTime.MinValue until set; Konwertuj also uses MinValue when DATA_ODBIORU is
        /// NULL.
        /// </summary>
        private DateTime dataOdbioru;
        public DateTime DataOdbioru
        {
            get
            {
                return dataOdbioru;
            }
            set
            {
                if (!DateTime.Equals(dataOdbioru, value))
                {
                    dataOdbioru = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataOdbioru)));
                }
            }
        }

        private decimal kwotaUbezpieczenia;
        public decimal KwotaUbezpieczenia
        {
            get
            {
                return kwotaUbezpieczenia;
            }
            set
            {
                if (!decimal.Equals(kwotaUbezpieczenia, value))
                {
                    kwotaUbezpieczenia = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(KwotaUbezpieczenia)));
                }
            }
        }

        private decimal kwotaPobrania;
        public decimal KwotaPobrania
        {
            get
            {
                return kwotaPobrania;
            }
            set
            {
                if (!decimal.Equals(kwotaPobrania, value))
                {
                    kwotaPobrania = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(KwotaPobrania)));
                }
            }
        }

        private string zawartosc;
        public string Zawartosc
        {
            get
            {
                return zawartosc;
            }
            set
            {
                if (!String.Equals(zawartosc, value))
                {
                    zawartosc = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zawartosc)));
                }
            }
        }

        private string komentarz;
        public string Komentarz
        {
            get
            {
                return komentarz;
            }
            set
            {
                if (!String.Equals(komentarz, value))
                {
                    komentarz = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Komentarz)));
                }
            }
        }

        private string numerReferencyjny;
        public string NumerReferencyjny
        {
            get
            {
                return numerReferencyjny;
            }
            set
            {
                if (!String.Equals(numerReferencyjny, value))
                {
                    numerReferencyjny = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerReferencyjny)));
                }
            }
        }

        private string mpk;
        public string Mpk
        {
            get
            {
                return mpk;
            }
            set
            {
                if (!String.Equals(mpk, value))
                {
                    mpk = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Mpk)));
                }
            }
        }

        private RodzajUslugiDhlParcelShop rodzajUslugi;
        public RodzajUslugiDhlParcelShop RodzajUslugi
        {
            get
            {
                return rodzajUslugi;
            }
            set
            {
                // Enum values are compared directly, so no boxing Equals is needed here.
                if (rodzajUslugi != value)
                {
                    rodzajUslugi = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajUslugi)));
                }
            }
        }

        private string numerParcelShop;
        public string NumerParcelShop
        {
            get
            {
                return numerParcelShop;
            }
            set
            {
                if (!String.Equals(numerParcelShop, value))
                {
                    numerParcelShop = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerParcelShop)));
                }
            }
        }

        private UslugiDhlParcelShop uslugi;
        public UslugiDhlParcelShop Uslugi
        {
            get
            {
                return uslugi;
            }
            set
            {
                if (!Object.Equals(uslugi, value))
                {
                    uslugi = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Uslugi)));
                }
            }
        }

        /// <summary>
        /// Builds one INSERT for DHL_PS_LIST in which each AppendLine adds one value in the same
        /// order as the column list, so a column added to one side needs a matching line on the
        /// other. The id comes from the caller, text values are quoted, and a null Nadawca or
        /// Odbiorca, or a null field of either, gives ''.
        /// </summary>
        public String GetInsertQueryList(int id, CultureInfo kultura, String formatDaty)
        {
            StringBuilder s = new StringBuilder();

            
	        s.AppendLine("INSERT INTO DHL_PS_LIST (ID, NUMER_LP, REFERENCJA, KOMENTARZ, DATA_ODBIORU, GODZ_ODB_OD, GODZ_ODB_DO, POBRANIE, UBEZPIECZENIE, ZAWARTOSC, NAD_NAZWA, NAD_KOD_POCZTOWY, NAD_MIASTO, NAD_ULICA, NAD_NR_DOM, NAD_NR_LOKAL, NAD_NAZWISKO, NAD_EMAIL, NAD_TELEFON, ODB_NAZWA, ODB_KRAJ, ODB_KOD_POCZTOWY, ODB_MIASTO, ODB_ULICA, ODB_NR_DOM, ODB_NR_LOKAL, ODB_NAZWISKO, ODB_EMAIL, ODB_TELEFON, USL_PREAWIZO, RODZAJ_USL, NR_PARCELSHOP, MPK) VALUES(");
            s.AppendLine(String.Format("{0},", id));
	        s.AppendLine("'"+Escape(NumerListu)+"',");
            s.AppendLine("'" + Escape(NumerReferencyjny, 50) + "',");
            s.AppendLine("'" + Escape(Komentarz, 100) + "',");
            // The pickup date is written as text in formatDaty under kultura, which is why the
            // caller must pass a format the database accepts.
            s.AppendLine("'" + DataOdbioru.ToString(formatDaty, kultura) + "',");
            s.AppendLine("'" + Escape(PoczatekZakresuOdbioru) + "',");
            s.AppendLine("'" + Escape(KoniecZakresuOdbioru) + "',");
	        // "0.00" always gives two decimals, rounding as needed: 12.5 becomes 12.50 and 3.456
	        // becomes 3.46, with the decimal separator taken from kultura; amounts are not quoted.
	        s.AppendLine(String.Format(kultura, "{0:0.00},", KwotaPobrania));
            s.AppendLine(String.Format(kultura, "{0:0.00},", KwotaUbezpieczenia));
            s.AppendLine("'" + Escape(Zawartosc, 255) + "',");            
            s.AppendLine("'" + Escape(Nadawca?.Nazwa ?? string.Empty) + "',");
            s.AppendLine("'" + Escape(Nadawca?.KodPocztowy ?? string.Empty) + "',");
            s.AppendLine("'" + Escape(Nadawca?.Miasto ?? string.Empty) + "',");
            s.AppendLine("'" + Escape(Nadawca?.Ulica ?? string.Empty) + "',");
            s.AppendLine("'" + Escape(Nadawca?.NumerDomu ?? string.Empty) + "',");
            s.AppendLine("'" + Escape(Nadawca?.NumerLokalu ?? string.Empty) + "',");
            s.AppendLine("'" + Escape(Nadawca?.Nazwisko ?? string.Empty) + "',");
            s.AppendLine("'" + Escape(Nadawca?.Email ?? string.Empty) + "',");
            s.AppendLine("'" + Escape(Nadawca?.Telefon ?? string.Empty) + "',");
            
            s.AppendLine("'" + Escape(Odbiorca?.Nazwa ?? string.Empty) + "',");
            s.AppendLine("'" + Escape(Odbiorca?.KodKraju ?? string.Empty) + "',");
            s.AppendLine("'" + Escape(Odbiorca?.KodPocztowy ?? string.Empty) + "',");
            s.AppendLine("'" + Escape(Odbiorca?.Miasto ?? string.Empty) + "',");
            s.AppendLine("'" + Escape(Odbiorca?.Ulica ?? string.Empty) + "',");
            s.AppendLine("'" + Escape(Odbiorca?.NumerDomu ?? string.Empty) + "',");
            s.AppendLine("'" + Escape(Odbiorca?.NumerLokalu ?? string.Empty) + "',");
            s.AppendLine("'" + Escape(Odbiorca?.Nazwisko ?? string.Empty) + "',");
            s.AppendLine("'" + Escape(Odbiorca?.Email ?? string.Empty) + "',");
            s.AppendLine("'" + Escape(Odbiorca?.Telefon ?? string.Empty) + "',");
            
                        
            // Convert.ToInt32 on a bool gives 1 or 0, written quoted as '1' or '0'; a null Uslugi
            // gives '0'. Konwertuj reads it back by comparing the text with "1".
            s.AppendLine(String.Format("'{0}',", Convert.ToInt32(Uslugi?.Preawizacja ?? false)));
            // The service kind is stored as its integer value, and Konwertuj casts that integer
            // back to the enum.
            s.AppendLine(String.Format("{0},", (int)RodzajUslugi));
            
            	
	        s.AppendLine("'"+Escape(NumerParcelShop, 100)+"',");
	        s.AppendLine("'"+Escape(Mpk, 100)+"');");
            return s.ToString();
        }
        /// <summary>
        /// Returns one INSERT per package, joined into one string; an empty list gives an empty
        /// string. Podpaczki must not be null, since foreach over null throws
        /// NullReferenceException.
        /// </summary>
        public String GetInsertQueryPodpaczki(int idListu, CultureInfo kultura, String formatDaty)
        {
            StringBuilder s = new StringBuilder();
            foreach (var p in Podpaczki)
            {
                s.AppendLine("INSERT INTO DHL_PS_PACZKA(ID, LIST_ID, LICZBA_OPAKOWAN, NUMER_PP, WAGA, DLUGOSC, SZEROKOSC, WYSOKOSC, NIESTANDARD, TYP, ID_LIST_PACZKA) VALUES( ");
	            // The row ID is not taken from the object; the database generator
	            // GEN_DHL_PACZKA_ID is advanced by 1 when the statement runs.
	            s.AppendLine("gen_id(GEN_DHL_PACZKA_ID,1),");
	            s.AppendLine(String.Format("{0},", idListu));
	            s.AppendLine(String.Format("{0},", p.Liczba));
	            s.AppendLine("'"+Escape(p.Numer ?? string.Empty)+"',");
	            s.AppendLine(String.Format("{0},", p.Waga));
	            s.AppendLine(String.Format("{0},", p.Dlugosc));
	            s.AppendLine(String.Format("{0},", p.Szerokosc));
	            s.AppendLine(String.Format("{0},", p.Wysokosc));
	            // The nonstandard flag is quoted as '1' or '0', the same way as the pre-advice
	            // flag in the list insert.
	            s.AppendLine(String.Format("'{0}',", Convert.ToInt32(p.CzyNiestandard)));
	            s.AppendLine(String.Format("{0},", (int)p.Typ));
	            // IdHistorii goes into ID_LIST_PACZKA; it holds the value set by
	            // ZapiszIdPodpaczek, or whatever it held before if that call did not run first.
	            s.AppendLine(String.Format("{0} );", p.IdHistorii));

                
            }
            return s.ToString();
        }
        /// <summary>
        /// Maps the shipment to one history record. Odbiorca and sloKraje are used without null
        /// checks, so both must be set here, unlike in GetInsertQueryList. The recipient is always
        /// marked as a company, with empty first name and NIP, and the parcel shop number serves as
        /// the pickup point address.
        /// </summary>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraje)
        {
            RekordHistorii r = new RekordHistorii();
            r.ZapiszDaneZrodla(this);
            r.CzyIgnorowany = false;
            r.KwotaPobrania = KwotaPobrania;
            r.KwotaUbezpieczenia = KwotaUbezpieczenia;
            r.OpisZawartosci = Zawartosc;
            r.Uwagi = String.Empty;

            // A null or empty package list gives 0 for both count and weight; two packages of 2.5
            // and 3 give LiczbaPaczek 2 and WagaPaczek 5.5.
            r.LiczbaPaczek = Podpaczki?.Count ?? 0;
            r.WagaPaczek = Podpaczki?.Sum(x=>x.Waga) ?? 0;
            r.NazwaOdbiorcy = Odbiorca.Nazwa;
            r.NumerNIPOdbiorcy = String.Empty;
            r.ImieOdbiorcy = String.Empty;
            r.NazwiskoOdbiorcy = Odbiorca.Nazwisko;
            r.KodKrajuOdbiorcy = Odbiorca.KodKraju;
            // The country name is resolved through the given dictionary from the recipient's
            // country code.
            r.NazwakrajuOdbiorcy = sloKraje.GetNazwaKraju(Odbiorca.KodKraju);
            r.KodPocztowyOdbiorcy = Odbiorca.KodPocztowy;
            r.MiastoOdbiorcy = Odbiorca.Miasto;
            r.UlicaOdbiorcy = Odbiorca.Ulica;
            r.NumerDomuOdbiorcy = Odbiorca.NumerDomu;
            r.NumerLokaluOdbiorcy = Odbiorca.NumerLokalu;
            r.EmailOdbiorcy = Odbiorca.Email;
            r.TelefonOdbiorcy = Odbiorca.Telefon;
            r.CzyFirma = true;
            r.AdresPunktuOdbioru = NumerParcelShop;
            return r;
        }
        /// <summary>
        /// Returns 0 instead of throwing when there is no package list.
        /// </summary>
        public int GetLiczbaPodpaczek()
        {
            return Podpaczki?.Count ?? 0;
        }

        /// <summary>
        /// Assigns ids by position: package i gets identyfikatory[i]. The list must have at least
        /// Podpaczki.Count entries or the indexer throws ArgumentOutOfRangeException; extra ids are
        /// ignored, and a null or empty package list does nothing.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            if (Podpaczki?.Any() == true)
            {
                for (int i = 0; i < Podpaczki.Count; i++)
                {
                    Podpaczki[i].IdHistorii = identyfikatory[i];
                }
            }
        }
        /// <summary>
        /// Builds one history entry per package and returns an empty list, never null, when there
        /// are no packages.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            List<PodpaczkaHistorii> lph = new List<PodpaczkaHistorii>();
            if (Podpaczki!=null && Podpaczki.Any())
            {
                foreach (var p in Podpaczki)
                {
                    PodpaczkaHistorii ph = new PodpaczkaHistorii();
                    ph.IdListu = p.IdListu;
                    ph.Id = p.IdHistorii;
                    ph.Numer = p.Numer;
                    // The type is stored as the enum member's name, not its number.
                    ph.Typ = p.Typ.ToString();
                    ph.Dlugosc = p.Dlugosc;
                    ph.Szerokosc = p.Szerokosc;
                    ph.Wysokosc = p.Wysokosc;
                    ph.Waga = p.Waga;
                    ph.Niestandard = p.CzyNiestandard;
                    // Nonstandard packages get the Niestandard marker before the count, so their
                    // description has two entries and other packages have one.
                    if (p.CzyNiestandard)
                    {
                        ph.DodajOpis(DodatkowePolaPodpaczki.Niestandard.ToString());
                    }
                    // Interpolating the enum gives its member name, so three packages give the
                    // entry "LiczbaOpakowan=3".
                    ph.DodajOpis($"{DodatkowePolaPodpaczki.LiczbaOpakowan}={p.Liczba}");
                    lph.Add(ph);
                }
            }
            return lph;
        }

        /// <summary>
        /// Fills the record from a DHL_PS_LIST row using the columns written by GetInsertQueryList.
        /// Text columns go through ToString, so a NULL column becomes an empty string. Each
        /// assignment goes through a setter and may raise PropertyChanged. Packages are left as
        /// they were and must be set with SetPaczki.
        /// </summary>
        public void Konwertuj(DataRow dr, CultureInfo kultura, String formatDaty)
        {
            ID = Convert.ToInt32(dr["ID"]);
            NumerListu = dr["NUMER_LP"].ToString();
            // Fresh sender and recipient objects are created, so earlier instances held elsewhere
            // are not changed.
            this.Nadawca = new ModelSTD.PRZEWOZNIK.DHL.NadawcaDhl24();
            Nadawca.Nazwa = dr["NAD_NAZWA"].ToString();
            Nadawca.KodPocztowy = dr["NAD_KOD_POCZTOWY"].ToString();
            Nadawca.Miasto = dr["NAD_MIASTO"].ToString();
            Nadawca.Ulica = dr["NAD_ULICA"].ToString();
            Nadawca.NumerDomu = dr["NAD_NR_DOM"].ToString();
            Nadawca.NumerLokalu = dr["NAD_NR_LOKAL"].ToString();
            Nadawca.Nazwisko = dr["NAD_NAZWISKO"].ToString();
            Nadawca.Email = dr["NAD_EMAIL"].ToString();
            Nadawca.Telefon = dr["NAD_TELEFON"].ToString();

            this.Odbiorca = new ModelSTD.PRZEWOZNIK.DHL.KontrahentDhl24();
            Odbiorca.Nazwa = dr["ODB_NAZWA"].ToString();
            Odbiorca.KodKraju = dr["ODB_KRAJ"].ToString();
            Odbiorca.KodPocztowy = dr["ODB_KOD_POCZTOWY"].ToString();
            Odbiorca.Miasto = dr["ODB_MIASTO"].ToString();
            Odbiorca.Ulica = dr["ODB_ULICA"].ToString();
            Odbiorca.NumerDomu = dr["ODB_NR_DOM"].ToString();
            Odbiorca.NumerLokalu = dr["ODB_NR_LOKAL"].ToString();
            Odbiorca.Nazwisko = dr["ODB_NAZWISKO"].ToString();
            Odbiorca.Email = dr["ODB_EMAIL"].ToString();
            Odbiorca.Telefon = dr["ODB_TELEFON"].ToString();

            this.Uslugi = new UslugiDhlParcelShop();
            // Only the exact text "1" counts as true; NULL, "0" or any other text gives false.
            Uslugi.Preawizacja = dr["USL_PREAWIZO"].ToString() == "1";


            this.PoczatekZakresuOdbioru = dr["GODZ_ODB_OD"].ToString();
            this.KoniecZakresuOdbioru = dr["GODZ_ODB_DO"].ToString();
            // NULL gives DateTime.MinValue; otherwise the column's text form is parsed with
            // kultura, so kultura must match how that text is formatted.
            this.DataOdbioru = dr["DATA_ODBIORU"] != DBNull.Value ? DateTime.Parse(dr["DATA_ODBIORU"].ToString(), kultura) : DateTime.MinValue;
            this.KwotaPobrania = dr["POBRANIE"] != DBNull.Value ? Convert.ToDecimal(dr["POBRANIE"]) : 0;
            this.KwotaUbezpieczenia = dr["UBEZPIECZENIE"] != DBNull.Value ? Convert.ToDecimal(dr["UBEZPIECZENIE"]) : 0;
            this.Zawartosc = dr["ZAWARTOSC"].ToString();
            this.NumerReferencyjny = dr["REFERENCJA"].ToString();
            this.Komentarz = dr["KOMENTARZ"].ToString();
            this.Mpk = dr["MPK"].ToString();
            this.NumerParcelShop = dr["NR_PARCELSHOP"].ToString();
            // NULL gives 0, which is cast to the enum just like a stored integer.
            this.RodzajUslugi = (RodzajUslugiDhlParcelShop) (dr["RODZAJ_USL"] != DBNull.Value ? Convert.ToInt32(dr["RODZAJ_USL"]) : 0);
            
            this.Uslugi = new UslugiDhlParcelShop();
            Uslugi.Preawizacja = dr["USL_PREAWIZO"].ToString() == "1";
        }
        /// <summary>
        /// Keeps the caller's list instance, so later changes to that list show here;
        /// PropertyChanged fires only when it is a different instance.
        /// </summary>
        public void SetPaczki(List<PodpaczkaDhlParcelShop> paczkiDoListu)
        {
            this.Podpaczki = paczkiDoListu;
        }
    }
}
