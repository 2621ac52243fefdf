/*
 * Holds one carrier shipment record: sender, recipient, a single parcel and services, and each
 * property raises a change notification only when its value really changes. GetInsertQueryList
 * turns the record into SQLite INSERT text for OMNISELL_LIST, and Konwertuj rebuilds it from a
 * DataRow that uses the same column names, so both methods must change together. The HISTORIA
 * methods turn the record into a history entry with exactly one parcel. GetPodpaczkaHistorii reads
 * the parcel id that ZapiszIdPodpaczek stored, so it only carries that id after ZapiszIdPodpaczek
 * has run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.HISTORIA.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.PRZEWOZNIK.OMNISELL
{
    /// <summary>
    /// Inherits shared record data from RekordNadaniaBase, such as ID, NumerListu, Escape and
    /// OnPropertyChanged, and implements IZapytanieHistorii through the HISTORIA methods below.
    /// </summary>
    [Serializable]
    public class ListOmnisell : RekordNadaniaBase, IZapytanieHistorii
    {
        /// <summary>
        /// Creates all four sub-objects up front, because GetInsertQueryList, GetRekordHistorii and
        /// GetPodpaczkaHistorii read Paczka and Odbiorca members directly and need them to be
        /// non-null.
        /// </summary>
        public ListOmnisell()
        {
            Paczka = new PodpaczkaOmnisell();
            Nadawca = new NadawcaOmnisell();
            Odbiorca = new OdbiorcaOmnisell();
            Uslugi = new UslugiOmnisell();
        }

        private string _identyfikatorOmnisell;

        public string IdentyfikatorOmnisell
        {
            get { return _identyfikatorOmnisell; }
            set
            {
                // An ordinal comparison means a change in letter case counts as a change. Setting
                // the same text, or null over null, returns early and raises no event.
                if (string.Equals(_identyfikatorOmnisell, value, StringComparison.Ordinal)) return;
                _identyfikatorOmnisell = value;
                OnPropertyChanged(nameof(IdentyfikatorOmnisell));
            }
        }

        private StanListuOmnisell _stan;

        public StanListuOmnisell Stan
        {
            get { return _stan; }
            set
            {
                // Enum values compare by their number, so assigning the current state again raises
                // no notification.
                if (_stan == value) return;
                _stan = value;
                OnPropertyChanged(nameof(Stan));
            }
        }

        private DostawcaOmnisell _dostawca;

        public DostawcaOmnisell Dostawca
        {
            get { return _dostawca; }
            set
            {
                if (_dostawca == value) return;
                _dostawca = value;
                OnPropertyChanged(nameof(Dostawca));
            }
        }

        private string _identyfikator;

        public string Identyfikator
        {
            get { return _identyfikator; }
            set
            {
                if (string.Equals(_identyfikator, value, StringComparison.Ordinal)) return;
                _identyfikator = value;
                OnPropertyChanged(nameof(Identyfikator));
            }
        }

        private string _identyfikator2;

        public string Identyfikator2
        {
            get { return _identyfikator2; }
            set
            {
                if (string.Equals(_identyfikator2, value, StringComparison.Ordinal)) return;
                _identyfikator2 = value;
                OnPropertyChanged(nameof(Identyfikator2));
            }
        }

        private string _rodzajPrzesylki;

        public string RodzajPrzesylki
        {
            get { return _rodzajPrzesylki; }
            set
            {
                if (string.Equals(_rodzajPrzesylki, value, StringComparison.Ordinal)) return;
                _rodzajPrzesylki = value;
                OnPropertyChanged(nameof(RodzajPrzesylki));
            }
        }

        private string _numerReferencyjny;

        public string NumerReferencyjny
        {
            get { return _numerReferencyjny; }
            set
            {
                if (string.Equals(_numerReferencyjny, value, StringComparison.Ordinal)) return;
                _numerReferencyjny = value;
                OnPropertyChanged(nameof(NumerReferencyjny));
            }
        }

        private PodpaczkaOmnisell _paczka;

        public PodpaczkaOmnisell Paczka
        {
            get { return _paczka; }
            set
            {
                // The static object.Equals compares references unless PodpaczkaOmnisell overrides
                // Equals. Assigning the same instance raises nothing, but assigning a different
                // instance does, even when its contents match.
                if (Equals(_paczka, value)) return;
                _paczka = value;
                OnPropertyChanged(nameof(Paczka));
            }
        }

        private NadawcaOmnisell _nadawca;

        public NadawcaOmnisell Nadawca

        {
            get { return _nadawca; }
            set
            {
                if (Equals(_nadawca, value)) return;
                _nadawca = value;
                OnPropertyChanged(nameof(Nadawca));
            }
        }

        private OdbiorcaOmnisell _odbiorca;

        public OdbiorcaOmnisell Odbiorca
        {
            get { return _odbiorca; }
            set
            {
                if (Equals(_odbiorca, value)) return;
                _odbiorca = value;
                OnPropertyChanged(nameof(Odbiorca));
            }
        }

        private UslugiOmnisell _uslugi;

        public UslugiOmnisell Uslugi
        {
            get { return _uslugi; }
            set
            {
                if (Equals(_uslugi, value)) return;
                _uslugi = value;
                OnPropertyChanged(nameof(Uslugi));
            }
        }

        #region SQLITE

        /// <summary>
        /// Builds a single INSERT statement by adding the values in the same order as the column
        /// list. Text values go through Escape and are wrapped in single quotes, while numbers and
        /// enums are written bare.
        /// </summary>
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
        {
            var sb = new StringBuilder();

            // The column order here must match the order of the AppendLine calls below. Each value
            // line ends with a comma except the last, which closes the list.
            sb.AppendLine("INSERT INTO OMNISELL_LIST (ID, DOSTAWCA, IDENTYFIKATOR, IDENTYFIKATOR2, NUMER_REF, NAD_CZY_FIRMA, NAD_NAZWA_FIRMY, NAD_NAZWISKO, NAD_IMIE, NAD_KRAJ, NAD_KOD_POCZT, NAD_MIASTO, NAD_ULICA, NAD_NR_DOM, NAD_NR_LOKAL, NAD_REGION, NAD_EMAIL, NAD_TELEFON, NAD_KONTAKT, ODB_CZY_FIRMA, ODB_NAZWA_FIRMY, ODB_NAZWISKO, ODB_IMIE, ODB_KOD_PUNKTU, ODB_KRAJ, ODB_KOD_POCZT, ODB_MIASTO, ODB_ULICA, ODB_NR_DOM, ODB_NR_LOKAL, ODB_REGION, ODB_EMAIL, ODB_TELEFON, ODB_KONTAKT, PAC_TYP, PAC_WAGA, PAC_DLUGOSC, PAC_SZEROKOSC, PAC_WYSOKOSC, PAC_PONADGABARYT, PAC_NOTATKI, NUMER_LISTU, ID_OMNISELL, STAN, RODZAJ_PRZESYLKI) VALUES (");
            sb.AppendLine($"{id},");
            sb.AppendLine($"{(int)Dostawca},");
            sb.AppendLine($"'{Escape(Identyfikator)}',");
            sb.AppendLine($"'{Escape(Identyfikator2)}',");
            sb.AppendLine($"'{Escape(NumerReferencyjny)}',");
            // Convert.ToInt32 on a bool gives 1 or 0, written quoted as '1' or '0'. If Nadawca is
            // null, the value is false and becomes '0'. Konwertuj reads the flag back by comparing
            // the text with "1".
            sb.AppendLine($"'{Convert.ToInt32(Nadawca?.CzyFirma ?? false)}',");
            // Each sender text field falls back to an empty string, so a missing sender or a null
            // field is stored as '' and read back as "" by Konwertuj.
            sb.AppendLine($"'{Escape(Nadawca?.NazwaFirmy ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Nadawca?.Nazwisko ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Nadawca?.Imie ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Nadawca?.KodKraju ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Nadawca?.KodPocztowy ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Nadawca?.Miejscowosc ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Nadawca?.Ulica ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Nadawca?.NumerDomu ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Nadawca?.NumerLokalu ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Nadawca?.Region ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Nadawca?.Email ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Nadawca?.Telefon ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Nadawca?.OsobaKontaktowa ?? string.Empty)}',");
            sb.AppendLine($"'{Convert.ToInt32(Odbiorca?.CzyFirma ?? false)}',");
            sb.AppendLine($"'{Escape(Odbiorca?.NazwaFirmy ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Odbiorca?.Nazwisko ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Odbiorca?.Imie ?? string.Empty)}',");
            // Unlike its neighbours, this line reads Odbiorca directly, so Odbiorca must be
            // non-null here. A null pickup-point number is stored as ''.
            sb.AppendLine($"'{Escape(Odbiorca.NumerPunktuOdbioru ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Odbiorca?.KodKraju ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Odbiorca?.KodPocztowy ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Odbiorca?.Miejscowosc ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Odbiorca?.Ulica ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Odbiorca?.NumerDomu ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Odbiorca?.NumerLokalu ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Odbiorca?.Region ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Odbiorca?.Email ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Odbiorca?.Telefon ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Odbiorca?.OsobaKontaktowa ?? string.Empty)}',");
            // The parcel type is stored as its enum number, and Konwertuj casts it back to
            // TypPaczkiOmnisell.
            sb.AppendLine($"{(int)Paczka.Typ},");
            // The number is formatted in kultura with two decimals and left unquoted, so kultura
            // must use a decimal separator that SQL reads as one number. For example, weight 2.5
            // under invariant culture becomes 2.50.
            sb.AppendLine($"{Paczka.Waga.ToString("0.00", kultura)},");
            sb.AppendLine($"{Paczka.Dlugosc.ToString("0.00", kultura)},");
            sb.AppendLine($"{Paczka.Szerokosc.ToString("0.00", kultura)},");
            sb.AppendLine($"{Paczka.Wysokosc.ToString("0.00", kultura)},");
            // The oversize flag follows the same quoted '1'/'0' pattern as the company flags.
            // Paczka is read without a null check, so it must be set.
            sb.AppendLine($"'{Convert.ToInt32(Paczka.Nadgabaryt)}',");
            sb.AppendLine($"'{Escape(Paczka?.Notatka ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(NumerListu)}',");
            sb.AppendLine($"'{Escape(IdentyfikatorOmnisell)}',");
            // Stan is stored as its number, and Konwertuj restores it with a cast to
            // StanListuOmnisell.
            sb.AppendLine($"{(int)Stan},");
            // The last value closes both the value list and the statement with ");".
            sb.AppendLine($"'{Escape(RodzajPrzesylki)}');");
            return sb.ToString();
        }

        /// <summary>
        /// GetInsertQueryList already writes the single parcel into the PAC_ columns of the list
        /// row. This method returns an empty string, so there is no second statement to run.
        /// </summary>
        public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty)
        {
            return string.Empty;
        }

        #endregion SQLITE

        #region HISTORIA

        /// <summary>
        /// Fills a RekordHistorii from the record. Shared fields come from ZapiszDaneZrodla, and
        /// recipient and parcel details are then copied over them. Cash on delivery and insurance
        /// are always zero, and one parcel with Paczka's weight is reported.
        /// </summary>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraje)
        {
            var rekord = new RekordHistorii();
            rekord.ZapiszDaneZrodla(this);
            rekord.KwotaPobrania = 0;
            rekord.KwotaUbezpieczenia = 0;
            // The three identifiers are joined with ";" into the content description.
            rekord.OpisZawartosci = Laczenie.ZlaczStringi(new List<string> { Identyfikator, Identyfikator2, NumerReferencyjny }, ";");
            rekord.Uwagi = Paczka.Notatka;
            rekord.LiczbaPaczek = 1;
            rekord.WagaPaczek = Paczka.Waga;
            rekord.CzyFirma = Odbiorca.CzyFirma;
            // A company recipient is shown by firm name. Otherwise the name is surname, a space,
            // then first name, so surname X and first name Y give "X Y".
            rekord.NazwaOdbiorcy = Odbiorca.CzyFirma ? Odbiorca.NazwaFirmy : Odbiorca.Nazwisko + " " + Odbiorca.Imie;
            rekord.NumerNIPOdbiorcy = string.Empty;
            rekord.ImieOdbiorcy = string.Empty;
            // The contact person goes into the surname field, while the first-name and tax-number
            // fields stay empty.
            rekord.NazwiskoOdbiorcy = Odbiorca.OsobaKontaktowa;
            rekord.KodKrajuOdbiorcy = Odbiorca.KodKraju;
            // The country name comes from sloKraje using the recipient's country code, so sloKraje
            // must be non-null.
            rekord.NazwakrajuOdbiorcy = sloKraje.GetNazwaKraju(Odbiorca.KodKraju);
            rekord.KodPocztowyOdbiorcy = Odbiorca.KodPocztowy;
            rekord.MiastoOdbiorcy = Odbiorca.Miejscowosc;
            rekord.UlicaOdbiorcy = Odbiorca.Ulica;
            rekord.NumerDomuOdbiorcy = Odbiorca.NumerDomu;
            rekord.NumerLokaluOdbiorcy = Odbiorca.NumerLokalu;
            rekord.EmailOdbiorcy = Odbiorca.Email;
            rekord.TelefonOdbiorcy = Odbiorca.Telefon;
            return rekord;
        }

        /// <summary>
        /// A shipment here always holds exactly one parcel, matching the single Paczka property.
        /// </summary>
        public int GetLiczbaPodpaczek()
        {
            return 1;
        }

        /// <summary>
        /// Only the first id is kept, because there is one parcel. An empty list makes the indexer
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            Paczka.IdHistorii = identyfikatory[0];
        }

        /// <summary>
        /// Returns a one-item list describing Paczka. Its Id is the value that ZapiszIdPodpaczek
        /// stored in Paczka.IdHistorii.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            var result = new List<PodpaczkaHistorii>();
            var p = new PodpaczkaHistorii();
            p.Id = Paczka.IdHistorii;
            p.Numer = NumerListu;
            // The carrier-side identifier is used as the operator id, and the parcel type is
            // stored by its enum name rather than its number.
            p.idOperatora = IdentyfikatorOmnisell;
            p.Typ = Paczka.Typ.ToString();
            p.Waga = Paczka.Waga;
            p.Dlugosc = Paczka.Dlugosc;
            p.Szerokosc = Paczka.Szerokosc;
            p.Wysokosc = Paczka.Wysokosc;
            // Oversize is recorded only as a flag name, with no value attached.
            if (Paczka.Nadgabaryt) p.DodajOpis(DodatkowePolaPodpaczki.Gabaryt.ToString());
            // A note that is null, empty or only whitespace is left out. Otherwise it is added as
            // Uwagi=note text.
            if (!string.IsNullOrWhiteSpace(Paczka.Notatka)) p.DodajOpis(DodatkowePolaPodpaczki.Uwagi.ToString() + "=" + Paczka.Notatka);
            result.Add(p);
            return result;
        }

        #endregion HISTORIA

        #region KONWERTER

        /// <summary>
        /// Rebuilds the record from a row produced by the statement in GetInsertQueryList. Nadawca,
        /// Odbiorca and Paczka are replaced with new instances, so their setters fire change
        /// notifications. Paczka.IdHistorii is not read from the row, so it keeps whatever a new
        /// PodpaczkaOmnisell starts with.
        /// </summary>
        public void Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty)
        {
            // Convert.ToInt32 throws when the column holds DBNull, so ID, DOSTAWCA, PAC_TYP and
            // STAN must always be filled.
            ID = Convert.ToInt32(dr["ID"]);
            Dostawca = (DostawcaOmnisell)Convert.ToInt32(dr["DOSTAWCA"]);
            Identyfikator = dr["IDENTYFIKATOR"].ToString();
            Identyfikator2 = dr["IDENTYFIKATOR2"].ToString();
            NumerReferencyjny = dr["NUMER_REF"].ToString();
            RodzajPrzesylki = dr["RODZAJ_PRZESYLKI"].ToString();
            Nadawca = new NadawcaOmnisell();
            // The flag is true only for the exact text "1", so '0', an empty value or any other
            // text reads as false.
            Nadawca.CzyFirma = dr["NAD_CZY_FIRMA"].ToString() == "1";
            Nadawca.NazwaFirmy = dr["NAD_NAZWA_FIRMY"].ToString();
            Nadawca.Nazwisko = dr["NAD_NAZWISKO"].ToString();
            Nadawca.Imie = dr["NAD_IMIE"].ToString();
            Nadawca.KodKraju = dr["NAD_KRAJ"].ToString();
            Nadawca.KodPocztowy = dr["NAD_KOD_POCZT"].ToString();
            Nadawca.Miejscowosc = dr["NAD_MIASTO"].ToString();
            Nadawca.Ulica = dr["NAD_ULICA"].ToString();
            Nadawca.NumerDomu = dr["NAD_NR_DOM"].ToString();
            Nadawca.NumerLokalu = dr["NAD_NR_LOKAL"].ToString();
            Nadawca.Region = dr["NAD_REGION"].ToString();
            Nadawca.Email = dr["NAD_EMAIL"].ToString();
            Nadawca.Telefon = dr["NAD_TELEFON"].ToString();
            Nadawca.OsobaKontaktowa = dr["NAD_KONTAKT"].ToString();
            Odbiorca = new OdbiorcaOmnisell();
            Odbiorca.CzyFirma = dr["ODB_CZY_FIRMA"].ToString() == "1";
            Odbiorca.NazwaFirmy = dr["ODB_NAZWA_FIRMY"].ToString();
            Odbiorca.Nazwisko = dr["ODB_NAZWISKO"].ToString();
            Odbiorca.Imie = dr["ODB_IMIE"].ToString();
            Odbiorca.NumerPunktuOdbioru = dr["ODB_KOD_PUNKTU"].ToString();
            Odbiorca.KodKraju = dr["ODB_KRAJ"].ToString();
            Odbiorca.KodPocztowy = dr["ODB_KOD_POCZT"].ToString();
            Odbiorca.Miejscowosc = dr["ODB_MIASTO"].ToString();
            Odbiorca.Ulica = dr["ODB_ULICA"].ToString();
            Odbiorca.NumerDomu = dr["ODB_NR_DOM"].ToString();
            Odbiorca.NumerLokalu = dr["ODB_NR_LOKAL"].ToString();
            Odbiorca.Region = dr["ODB_REGION"].ToString();
            Odbiorca.Email = dr["ODB_EMAIL"].ToString();
            Odbiorca.Telefon = dr["ODB_TELEFON"].ToString();
            Odbiorca.OsobaKontaktowa = dr["ODB_KONTAKT"].ToString();
            Paczka = new PodpaczkaOmnisell();
            Paczka.Typ = (TypPaczkiOmnisell)Convert.ToInt32(dr["PAC_TYP"]);
            // Convert.ToDecimal is called here without kultura. If the column comes back as text,
            // the current thread culture parses it, not the culture used when writing.
            Paczka.Waga = Convert.ToDecimal(dr["PAC_WAGA"]);
            Paczka.Dlugosc = Convert.ToDecimal(dr["PAC_DLUGOSC"]);
            Paczka.Szerokosc = Convert.ToDecimal(dr["PAC_SZEROKOSC"]);
            Paczka.Wysokosc = Convert.ToDecimal(dr["PAC_WYSOKOSC"]);
            Paczka.Nadgabaryt = dr["PAC_PONADGABARYT"].ToString() == "1";
            Paczka.Notatka = dr["PAC_NOTATKI"].ToString();
            NumerListu = dr["NUMER_LISTU"].ToString();
            IdentyfikatorOmnisell = dr["ID_OMNISELL"].ToString();
            // Stan is restored last. Any number is accepted by the cast, even one that matches no
            // named StanListuOmnisell value.
            Stan = (StanListuOmnisell)Convert.ToInt32(dr["STAN"]);
        }

        #endregion KONWERTER
    }
}
