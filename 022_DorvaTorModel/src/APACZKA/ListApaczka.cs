/*
 * Holds one courier shipment: its sender, recipient, pickup, services, notifications, cash on
 * delivery, sub-parcels and net price. It moves that shipment between the object model, SQL text
 * and history records. GetInsertQueryList and GetInsertQueryPodpaczki build INSERT statements for
 * APACZKA_LIST and APACZKA_PACZKA, and Konwertuj fills the object back from a row that has the
 * list columns. Each sub-parcel's IdHistorii is written to ID_LIST_PACZKA and to the history copy,
 * so ZapiszIdPodpaczek has to run before either of those is built if they are to carry the stored
 * ids. Property setters raise a change notification only when the value actually differs.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.HISTORIA.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DorvaTor.Model.APACZKA
{
    [Serializable]
    public class ListApaczka : RekordNadaniaBase, IZapytanieHistorii
    {
        private KontrahentApaczka fieldOdbiorca;
        private KontrahentApaczka fieldNadawca;
        private PowiadomieniaApaczka fieldPowiadomieniaDoListu;
        private OdbiorApaczka fieldOdbior;
        private UslugaKurieraApaczka fieldUslugaKurierska;
        private UslugiZamowieniaApaczka fieldUslugi;
        private PobranieApaczka fieldPobranie;
        private List<PodpaczkaApaczka> fieldPodpaczki;
        private string fieldOpisZawartosci;
        private string fieldNumerReferencyjny;
        private long fieldIdentyfikatorApaczka;
        private decimal fieldCenaNetto;
        private PunktyOdbioruApaczka fieldPunkty;
        /// <summary>
        /// Gives every nested part except Odbior a fresh empty object, so the insert builder and
        /// the history mapping can read members straight away. Odbior stays null until it is
        /// assigned; while it is null the insert writes the DateTime.MinValue date and empty pickup
        /// times.
        /// </summary>
        public ListApaczka()
        {
            Pobranie = new PobranieApaczka();
            PowiadomieniaDoListu = new PowiadomieniaApaczka();
            Uslugi = new UslugiZamowieniaApaczka();
            Odbiorca = new KontrahentApaczka();
            Nadawca = new KontrahentApaczka();
            UslugaKurierska = new UslugaKurieraApaczka();
            Podpaczki = new List<PodpaczkaApaczka>();
            Punkty = new PunktyOdbioruApaczka();
        }
        public KontrahentApaczka Odbiorca
        {
            get { return fieldOdbiorca; }
            // Every setter in this class follows one pattern: compare with the stored value and
            // return early, so OnPropertyChanged fires only on a real change. For reference types
            // object.Equals is used, which calls the type's own Equals if it overrides one and
            // compares references otherwise.
            set
            {
                if (object.Equals(fieldOdbiorca, value))
                    return;
                fieldOdbiorca = value;
                OnPropertyChanged(nameof(Odbiorca));
            }
        }
        public KontrahentApaczka Nadawca
        {
            get { return fieldNadawca; }
            set
            {
                if (object.Equals(fieldNadawca, value))
                    return;
                fieldNadawca = value;
                OnPropertyChanged(nameof(Nadawca));
            }
        }
        public PowiadomieniaApaczka PowiadomieniaDoListu
        {
            get { return fieldPowiadomieniaDoListu; }
            set
            {
                if (object.Equals(fieldPowiadomieniaDoListu, value))
                    return;
                fieldPowiadomieniaDoListu = value;
                OnPropertyChanged(nameof(PowiadomieniaDoListu));
            }
        }
        public OdbiorApaczka Odbior
        {
            get { return fieldOdbior; }
            set
            {
                if (object.Equals(fieldOdbior, value))
                    return;
                fieldOdbior = value;
                OnPropertyChanged(nameof(Odbior));
            }
        }
        public UslugaKurieraApaczka UslugaKurierska
        {
            get { return fieldUslugaKurierska; }
            set
            {
                if (object.Equals(fieldUslugaKurierska, value))
                    return;
                fieldUslugaKurierska = value;
                OnPropertyChanged(nameof(UslugaKurierska));
            }
        }
        public UslugiZamowieniaApaczka Uslugi
        {
            get { return fieldUslugi; }
            set
            {
                if (object.Equals(fieldUslugi, value))
                    return;
                fieldUslugi = value;
                OnPropertyChanged(nameof(Uslugi));
            }
        }
        public PobranieApaczka Pobranie
        {
            get { return fieldPobranie; }
            set
            {
                if (object.Equals(fieldPobranie, value))
                    return;
                fieldPobranie = value;
                OnPropertyChanged(nameof(Pobranie));
            }
        }
        public List<PodpaczkaApaczka> Podpaczki
        {
            get { return fieldPodpaczki; }
            set
            {
                // A List compares by reference here, so adding or removing sub-parcels inside the
                // same list raises no notification; only assigning a different list instance does.
                if (object.Equals(fieldPodpaczki, value))
                    return;
                fieldPodpaczki = value;
                OnPropertyChanged(nameof(Podpaczki));
            }
        }
        public string OpisZawartosci
        {
            get { return fieldOpisZawartosci; }
            set
            {
                // string.Equals compares ordinally and treats two nulls as equal, but null and an
                // empty string as different, so changing null to "" still raises a notification.
                if (string.Equals(fieldOpisZawartosci, value))
                    return;
                fieldOpisZawartosci = value;
                OnPropertyChanged(nameof(OpisZawartosci));
            }
        }
        public string NumerReferencyjny
        {
            get { return fieldNumerReferencyjny; }
            set
            {
                if (string.Equals(fieldNumerReferencyjny, value))
                    return;
                fieldNumerReferencyjny = value;
                OnPropertyChanged(nameof(NumerReferencyjny));
            }
        }
        public long IdentyfikatorApaczka
        {
            get { return fieldIdentyfikatorApaczka; }
            set
            {
                if (fieldIdentyfikatorApaczka == value)
                    return;
                fieldIdentyfikatorApaczka = value;
                OnPropertyChanged(nameof(IdentyfikatorApaczka));
            }
        }
        public decimal CenaNetto
        {
            get { return fieldCenaNetto; }
            set
            {
                // decimal.Equals compares numeric value only, so replacing 1.0m with 1.00m is
                // treated as no change and the stored scale stays as it was.
                if (decimal.Equals(fieldCenaNetto, value))
                    return;
                fieldCenaNetto = value;
                OnPropertyChanged(nameof(CenaNetto));
            }
        }
        public PunktyOdbioruApaczka Punkty
        {
            get { return fieldPunkty; }
            set
            {
                if (object.Equals(fieldPunkty, value))
                    return;
                fieldPunkty = value;
                OnPropertyChanged(nameof(Punkty));
            }
        }
        /// <summary>
        /// The VALUES are appended in exactly the order of the column list, so a new column needs
        /// its value at the matching position. Text values pass through the base Escape helper,
        /// with a numeric second argument where one is given, and are wrapped in single quotes.
        /// Numbers and the id are written bare. The id is used as the list key and is expected to
        /// match the id later passed to GetInsertQueryPodpaczki.
        /// </summary>
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(@"INSERT INTO APACZKA_LIST(
ID,
NUMER_LP,
METODA_EKSPORTU,
OPIS,
REFERENCJA,
USLUGA_KOD,
USLUGA_NAZWA,
NAD_NAZWA,	
NAD_OS_KONTAKT,
NAD_EMAIL,	
NAD_TELEFON,
NAD_ADR_LINIA1,	
NAD_ADR_LINIA2,	
NAD_ADR_KRAJ_KOD,
NAD_ADR_KRAJ_NAZWA,	
NAD_ADR_KRAJ_ID,
NAD_ADR_KOD_POCZT,	
NAD_ADR_MIASTO,	
NAD_ADR_STAN_KOD,	
ODB_NAZWA,
ODB_OS_KONTAKT,	
ODB_EMAIL,
ODB_TELEFON,
ODB_ADR_LINIA1,
ODB_ADR_LINIA2,
ODB_ADR_KRAJ_KOD,
ODB_ADR_KRAJ_NAZWA,
ODB_ADR_KRAJ_ID,
ODB_ADR_KOD_POCZT,
ODB_ADR_MIASTO,
ODB_ADR_STAN_KOD,
POBRANIE_KWOTA,
POBRANIE_KONTO,
ZWROT_DOK,
DOR_DO_OS_PRYW,
DOR_W_SOB,
PODPIS_OS_DOROSLEJ,
DOSTARCZ_WLASNE,
ODBIOR_DATA,
ODBIOR_GODZ_OD,
ODBIOR_GODZ_DO,
POW_NOWE_NAD_EMAIL,
POW_NOWE_NAD_SMS,
POW_NOWE_ODB_EMAIL,
POW_NOWE_ODB_SMS,
POW_WYSL_NAD_EMAIL,
POW_WYSL_NAD_SMS,
POW_WYSL_ODB_EMAIL,
POW_WYSL_ODB_SMS,
POW_WYJ_NAD_EMAIL,
POW_WYJ_NAD_SMS,
POW_WYJ_ODB_EMAIL,
POW_WYJ_ODB_SMS,
POW_DOR_NAD_EMAIL,
POW_DOR_NAD_SMS,
POW_DOR_ODB_EMAIL,
POW_DOR_ODB_SMS,
IDENTYFIKATOR,
PUNKT_NADANIA,
PUNKT_ODBIORU,
CENA_NETTO) ");
            sb.AppendLine($" VALUES (");
            sb.AppendLine($"{id},");
            sb.AppendLine($"'{base.Escape(this.NumerListu)}',");
            // The export method enum is stored as its integer value, not its name.
            sb.AppendLine($"{(int)this.MetodaEksportu},");
            sb.AppendLine($"'{base.Escape(OpisZawartosci, 300)}',");
            sb.AppendLine($"'{base.Escape(NumerReferencyjny, 100)}',");
            sb.AppendLine($"'{base.Escape(UslugaKurierska.Kod)}',");
            sb.AppendLine($"'{base.Escape(UslugaKurierska?.Nazwa ?? string.Empty, 100)}',");
            sb.AppendLine($"'{base.Escape(Nadawca?.Nazwa ?? string.Empty, 200)}',");
            sb.AppendLine($"'{base.Escape(Nadawca?.OsKontaktowa ?? string.Empty, 100)}',");
            sb.AppendLine($"'{base.Escape(Nadawca?.Email ?? string.Empty, 255)}',");
            sb.AppendLine($"'{base.Escape(Nadawca?.Telefon ?? string.Empty, 80)}',");
            sb.AppendLine($"'{base.Escape(Nadawca?.Adres1 ?? string.Empty, 100)}',");
            sb.AppendLine($"'{base.Escape(Nadawca?.Adres2 ?? string.Empty, 100)}',");
            sb.AppendLine($"'{base.Escape(Nadawca?.Kraj.Kod ?? string.Empty, 2)}',");
            sb.AppendLine($"'{base.Escape(Nadawca?.Kraj.Nazwa ?? string.Empty, 50)}',");
            sb.AppendLine($"{Nadawca.Kraj.Id},");
            sb.AppendLine($"'{base.Escape(Nadawca?.KodPocztowy, 10)}',");
            sb.AppendLine($"'{base.Escape(Nadawca?.Miejscowosc ?? string.Empty, 100)}',");
            sb.AppendLine($"'{base.Escape(Nadawca?.KodStanu ?? string.Empty, 100)}',");
            sb.AppendLine($"'{base.Escape(Odbiorca?.Nazwa ?? string.Empty, 200)}',");
            sb.AppendLine($"'{base.Escape(Odbiorca?.OsKontaktowa ?? string.Empty, 100)}',");
            sb.AppendLine($"'{base.Escape(Odbiorca?.Email ?? string.Empty, 255)}',");
            sb.AppendLine($"'{base.Escape(Odbiorca?.Telefon ?? string.Empty, 80)}',");
            sb.AppendLine($"'{base.Escape(Odbiorca?.Adres1 ?? string.Empty, 100)}',");
            sb.AppendLine($"'{base.Escape(Odbiorca?.Adres2 ?? string.Empty, 100)}',");
            sb.AppendLine($"'{base.Escape(Odbiorca?.Kraj.Kod ?? string.Empty, 2)}',");
            sb.AppendLine($"'{base.Escape(Odbiorca?.Kraj.Nazwa ?? string.Empty, 50)}',");
            sb.AppendLine($"{Odbiorca.Kraj.Id},");
            sb.AppendLine($"'{base.Escape(Odbiorca?.KodPocztowy ?? string.Empty, 10)}',");
            sb.AppendLine($"'{base.Escape(Odbiorca?.Miejscowosc ?? string.Empty, 100)}',");
            sb.AppendLine($"'{base.Escape(Odbiorca?.KodStanu ?? string.Empty, 100)}',");
            // The cash-on-delivery amount uses kultura and a fixed two-decimal pattern, so the
            // culture decides the decimal separator. For example, 49.5 becomes 49.50 under the
            // invariant culture. With no Pobranie object the value written is 0.00.
            sb.AppendLine(string.Format(kultura, "{0:0.00},", Pobranie?.Kwota ?? decimal.Zero));
            sb.AppendLine($"'{base.Escape(Pobranie?.NumerKonta ?? string.Empty, 50)}',");
            // Convert.ToInt16 turns a flag into 1 or 0, which is written as the quoted text '1' or
            // '0'. Konwertuj treats only "1" as true, so the pair round-trips, and a missing
            // Uslugi object stores '0' for every service flag.
            sb.AppendLine($"'{Convert.ToInt16(Uslugi?.ZwrotDokumentow ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt16(Uslugi?.DoreczenieDoOsPrywatnej ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt16(Uslugi?.DostawaWSobote ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt16(Uslugi?.PodpisOsobyDoroslej ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt16(Uslugi?.DostarczenieWlasne ?? false)}',");
            // The pickup date is written as text in formatDaty under kultura. When Odbior is null,
            // DateTime.MinValue is formatted the same way instead, so the column always gets a
            // date string.
            sb.AppendLine($"'{((Odbior?.Data.ToString(formatDaty, kultura) ?? DateTime.MinValue.ToString(formatDaty, kultura)))}',");
            // Pickup hours are stored as free text, with 5 passed to Escape, and Konwertuj reads
            // them back unchanged as strings.
            sb.AppendLine($"'{base.Escape(Odbior?.GodzinaOd ?? string.Empty, 5)}',");
            sb.AppendLine($"'{base.Escape(Odbior?.GodzinaDo ?? string.Empty, 5)}',");
            // Four notification groups follow: new, sent, exception and delivered. Each has four
            // flags in the order sender email, sender SMS, recipient email, recipient SMS,
            // matching the POW_* columns one to one. A missing group writes '0' for all four of
            // its flags.
            sb.AppendLine($"'{Convert.ToInt16(PowiadomieniaDoListu.ONowym?.NadawcyEmail ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt16(PowiadomieniaDoListu.ONowym?.NadawcySms ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt16(PowiadomieniaDoListu.ONowym?.OdbiorcyEmail ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt16(PowiadomieniaDoListu.ONowym?.OdbiorcySms ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt16(PowiadomieniaDoListu.OWyslaniu?.NadawcyEmail ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt16(PowiadomieniaDoListu.OWyslaniu?.NadawcySms ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt16(PowiadomieniaDoListu.OWyslaniu?.OdbiorcyEmail ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt16(PowiadomieniaDoListu.OWyslaniu?.OdbiorcySms ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt16(PowiadomieniaDoListu.OWyjatku?.NadawcyEmail ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt16(PowiadomieniaDoListu.OWyjatku?.NadawcySms ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt16(PowiadomieniaDoListu.OWyjatku?.OdbiorcyEmail ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt16(PowiadomieniaDoListu.OWyjatku?.OdbiorcySms ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt16(PowiadomieniaDoListu.ODoreczeniu?.NadawcyEmail ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt16(PowiadomieniaDoListu.ODoreczeniu?.NadawcySms ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt16(PowiadomieniaDoListu.ODoreczeniu?.OdbiorcyEmail ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt16(PowiadomieniaDoListu.ODoreczeniu?.OdbiorcySms ?? false)}',");
            sb.AppendLine($"{IdentyfikatorApaczka}, ");
            sb.AppendLine($"'{base.Escape(Punkty?.Nadania ?? string.Empty)}',");
            sb.AppendLine($"'{base.Escape(Punkty?.Odbioru ?? string.Empty)}' ,");
            // The net price is the last value, so it has no trailing comma. It uses the same
            // kultura two-decimal format as the cash-on-delivery amount.
            sb.AppendLine($"{(String.Format(kultura, "{0:0.00}", CenaNetto))} ");
            sb.AppendLine($");");
            return sb.ToString();
        }
        /// <summary>
        /// Produces one complete INSERT statement per sub-parcel, each ending in ");", joined into
        /// a single text. An empty Podpaczki list yields an empty string. The id argument becomes
        /// ID_LIST and links every parcel row to the list row with that id.
        /// </summary>
        public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var podpaczka in this.Podpaczki)
            {
                sb.AppendLine("INSERT INTO APACZKA_PACZKA(");
                sb.AppendLine("ID,");
                sb.AppendLine("ID_LIST,");
                sb.AppendLine("NUMER_PP,");
                sb.AppendLine("WAGA,");
                sb.AppendLine("DLUGOSC,");
                sb.AppendLine("SZEROKOSC,");
                sb.AppendLine("WYSOKOSC,");
                sb.AppendLine("CZY_DUZA,");
                sb.AppendLine("CZY_NIETYPOWA,");
                sb.AppendLine("TYP,");
                sb.AppendLine("WARTOSC,");
                sb.AppendLine("ID_LIST_PACZKA) ");
                sb.AppendLine(" VALUES(");
                // The key is taken inside the database from the GEN_APACZKA_PACZKA_ID generator,
                // incremented by 1 per row, so this code never picks parcel ids itself.
                sb.AppendLine("gen_id(GEN_APACZKA_PACZKA_ID,1),");
                sb.AppendLine($"{id},");
                // The sub-parcel number passes through the same Escape helper as the list's text
                // values, just built with concatenation instead of interpolation.
                sb.AppendLine($"'" + base.Escape(podpaczka.NumerPodpaczki) + "',");
                // Weight and the three dimensions share the kultura two-decimal format. For
                // example, a weight of 2.345 is written as 2.35 under the invariant culture.
                sb.AppendLine(string.Format(kultura, "{0:0.00},", podpaczka.Waga));
                sb.AppendLine(string.Format(kultura, "{0:0.00},", podpaczka.Dlugosc));
                sb.AppendLine(string.Format(kultura, "{0:0.00},", podpaczka.Szerokosc));
                sb.AppendLine(string.Format(kultura, "{0:0.00},", podpaczka.Wysokosc));
                sb.AppendLine($"'{Convert.ToInt16(podpaczka.CzyDuzaPaczka)}',");
                sb.AppendLine($"'{Convert.ToInt16(podpaczka.CzyNietypowa)}',");
                // The parcel type is stored as its integer enum value, whereas the history copy in
                // GetPodpaczkaHistorii uses its name.
                sb.AppendLine($"{(int)podpaczka.Typ},");
                sb.AppendLine(string.Format(kultura,"{0:0.00},", podpaczka.Wartosc));
                // IdHistorii holds whatever ZapiszIdPodpaczek stored for this parcel. It goes into
                // ID_LIST_PACZKA and closes the statement.
                sb.AppendLine($"{podpaczka.IdHistorii} );");
            }
            return sb.ToString();
        }
        /// <summary>
        /// Flattens the shipment into a RekordHistorii. Fields the history type has but this
        /// shipment does not track get fixed values: empty text, zero insurance, not a company, not
        /// ignored.
        /// </summary>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow slokraje)
        {
            RekordHistorii result = new RekordHistorii();
            result.ZapiszDaneZrodla(this);
            result.CzyIgnorowany = false;
            result.KwotaPobrania = this.Pobranie?.Kwota ?? 0;
            result.KwotaUbezpieczenia = 0;
            // The reference number and the description are joined with one space. For example,
            // "R-7" and "books" give "R-7 books", and a null reference gives " books".
            result.OpisZawartosci = $"{this.NumerReferencyjny} {this.OpisZawartosci}";
            result.Uwagi = string.Empty;
            result.LiczbaPaczek = this.Podpaczki?.Count ?? 0;
            // The weight total sums every sub-parcel's Waga. For example, parcels of 2.5 and 1.5
            // give 4.0, and a null list gives 0.
            result.WagaPaczek = this.Podpaczki?.Sum(x => x.Waga) ?? 0;
            result.NazwaOdbiorcy = this.Odbiorca?.Nazwa ?? string.Empty;
            result.NumerNIPOdbiorcy = string.Empty;
            result.ImieOdbiorcy = string.Empty;
            // The recipient's contact person is put in the surname field, and the first name is
            // left empty.
            result.NazwiskoOdbiorcy = this.Odbiorca?.OsKontaktowa ?? string.Empty;
            result.KodKrajuOdbiorcy = this.Odbiorca?.Kraj.Kod ?? string.Empty;
            result.NazwakrajuOdbiorcy = this.Odbiorca?.Kraj.Nazwa;
            result.KodPocztowyOdbiorcy = this.Odbiorca?.KodPocztowy ?? string.Empty;
            result.MiastoOdbiorcy = this.Odbiorca?.Miejscowosc ?? string.Empty;
            // Both address lines, with nulls turned into empty strings, are passed to
            // Laczenie.ZlaczStringi with a space separator to form the street field.
            List<string> adres = new List<string>() { (this.Odbiorca?.Adres1 ?? string.Empty), (this.Odbiorca?.Adres2 ?? string.Empty) };
            result.UlicaOdbiorcy = Laczenie.ZlaczStringi(adres, " ");
            result.NumerDomuOdbiorcy = string.Empty;
            result.NumerLokaluOdbiorcy = string.Empty;
            result.EmailOdbiorcy = this.Odbiorca?.Email ?? string.Empty;
            result.TelefonOdbiorcy = this.Odbiorca?.Telefon ?? string.Empty;
            result.CzyFirma = false;
            result.CenaNetto = this.CenaNetto;
            // The currency is always reported as PLN; no currency is stored on the shipment.
            result.CenaNettoWaluta = "PLN";
            return result;
        }
        public int GetLiczbaPodpaczek()
        {
            // A null Podpaczki list counts as zero parcels instead of throwing.
            return this.Podpaczki?.Count ?? 0;
        }
        /// <summary>
        /// Ids are matched to sub-parcels by position, so identyfikatory[i] goes to Podpaczki[i].
        /// The list must have at least as many entries as there are sub-parcels, and any extra
        /// entries are ignored. A null or empty Podpaczki list leaves everything untouched.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            if (this.Podpaczki?.Any() ?? false)
            {
                for (int i = 0; i < this.Podpaczki.Count; i++)
                {
                    this.Podpaczki[i].IdHistorii = identyfikatory[i];
                }
            }
        }
        /// <summary>
        /// Copies each sub-parcel into a PodpaczkaHistorii in list order. A null or empty Podpaczki
        /// list gives an empty list, never null.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            List<PodpaczkaHistorii> result = new List<PodpaczkaHistorii>();
            if (this.Podpaczki != null)
            {
                if (this.Podpaczki.Any())
                {
                    foreach (var podpaczka in this.Podpaczki)
                    {
                        PodpaczkaHistorii hist = new PodpaczkaHistorii();
                        hist.IdListu = podpaczka.IdListu;
                        hist.Id = podpaczka.IdHistorii;
                        hist.Numer = podpaczka.NumerPodpaczki;
                        hist.Dlugosc = podpaczka.Dlugosc;
                        hist.Szerokosc = podpaczka.Szerokosc;
                        hist.Wysokosc = podpaczka.Wysokosc;
                        hist.Waga = podpaczka.Waga;
                        hist.Typ = podpaczka.Typ.ToString();
                        hist.Niestandard = podpaczka.CzyNietypowa;
                        // The value goes into the description as a "name=value" entry, with the
                        // decimal formatted by the current culture through interpolation. The
                        // non-standard and large-parcel markers are added after it only when their
                        // flags are set.
                        hist.DodajOpis($"{DodatkowePolaPodpaczki.Wartosc}={podpaczka.Wartosc}");
                        if (podpaczka.CzyNietypowa)
                        {
                            hist.DodajOpis($"{DodatkowePolaPodpaczki.Niestandard}");
                        }
                        if (podpaczka.CzyDuzaPaczka)
                        {
                            hist.DodajOpis($"{DodatkowePolaPodpaczki.DuzaPaczka}");
                        }
                        result.Add(hist);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Reads a row that carries the APACZKA_LIST columns written by GetInsertQueryList and
        /// rebuilds every nested part as a new object. Each part is assigned through its setter, so
        /// notifications fire for the values that differ.
        /// </summary>
        public void Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty)
        {
            // ID and IDENTYFIKATOR are converted without a DBNull check, so these columns must
            // hold values; Convert on DBNull throws an InvalidCastException.
            this.ID = Convert.ToInt32(dr["ID"]);
            // DBNull.ToString returns an empty string, so NULL text columns come back as "" rather
            // than null.
            this.NumerListu = dr["NUMER_LP"].ToString();
            this.IdentyfikatorApaczka = Convert.ToInt64(dr["IDENTYFIKATOR"]);
            this.OpisZawartosci = dr["OPIS"].ToString();
            this.NumerReferencyjny = dr["REFERENCJA"].ToString();
            UslugaKurieraApaczka uslugaKurierska = new UslugaKurieraApaczka();
            uslugaKurierska.Kod = dr["USLUGA_KOD"].ToString();
            uslugaKurierska.Nazwa = dr["USLUGA_NAZWA"].ToString();
            this.UslugaKurierska = uslugaKurierska;
            KontrahentApaczka nadawca = new KontrahentApaczka();
            nadawca.Nazwa = dr["NAD_NAZWA"].ToString();
            nadawca.OsKontaktowa = dr["NAD_OS_KONTAKT"].ToString();
            nadawca.Email = dr["NAD_EMAIL"].ToString();
            nadawca.Telefon = dr["NAD_TELEFON"].ToString();
            nadawca.Adres1 = dr["NAD_ADR_LINIA1"].ToString();
            nadawca.Adres2 = dr["NAD_ADR_LINIA2"].ToString();
            nadawca.Kraj = new KrajApaczka();
            nadawca.Kraj.Kod = dr["NAD_ADR_KRAJ_KOD"].ToString();
            nadawca.Kraj.Nazwa = dr["NAD_ADR_KRAJ_NAZWA"].ToString();
            // A NULL country id becomes 0 instead of throwing; the recipient's country id is
            // handled the same way.
            nadawca.Kraj.Id = dr["NAD_ADR_KRAJ_ID"] != DBNull.Value ? Convert.ToInt32(dr["NAD_ADR_KRAJ_ID"]) : 0;
            nadawca.KodPocztowy = dr["NAD_ADR_KOD_POCZT"].ToString();
            nadawca.Miejscowosc = dr["NAD_ADR_MIASTO"].ToString();
            nadawca.KodStanu = dr["NAD_ADR_STAN_KOD"].ToString();
            this.Nadawca = nadawca;
            KontrahentApaczka odbiorca = new KontrahentApaczka();
            odbiorca.Nazwa = dr["ODB_NAZWA"].ToString();
            odbiorca.OsKontaktowa = dr["ODB_OS_KONTAKT"].ToString();
            odbiorca.Email = dr["ODB_EMAIL"].ToString();
            odbiorca.Telefon = dr["ODB_TELEFON"].ToString();
            odbiorca.Adres1 = dr["ODB_ADR_LINIA1"].ToString();
            odbiorca.Adres2 = dr["ODB_ADR_LINIA2"].ToString();
            odbiorca.Kraj = new KrajApaczka();
            odbiorca.Kraj.Kod = dr["ODB_ADR_KRAJ_KOD"].ToString();
            odbiorca.Kraj.Nazwa = dr["ODB_ADR_KRAJ_NAZWA"].ToString();
            odbiorca.Kraj.Id = dr["ODB_ADR_KRAJ_ID"] != DBNull.Value ? Convert.ToInt32(dr["ODB_ADR_KRAJ_ID"]) : 0;
            odbiorca.KodPocztowy = dr["ODB_ADR_KOD_POCZT"].ToString();
            odbiorca.Miejscowosc = dr["ODB_ADR_MIASTO"].ToString();
            odbiorca.KodStanu = dr["ODB_ADR_STAN_KOD"].ToString();
            this.Odbiorca = odbiorca;
            PobranieApaczka pobranie = new PobranieApaczka();
            // A NULL cash-on-delivery amount reads as 0.
            pobranie.Kwota = dr["POBRANIE_KWOTA"] != DBNull.Value ? Convert.ToDecimal(dr["POBRANIE_KWOTA"]) : 0;
            pobranie.NumerKonta = dr["POBRANIE_KONTO"].ToString();
            this.Pobranie = pobranie;
            UslugiZamowieniaApaczka uslugiZamowieniaApaczka = new UslugiZamowieniaApaczka();
            // Only the exact text "1" counts as true, so "0", NULL, which reads as an empty
            // string, and any other value all give false.
            uslugiZamowieniaApaczka.ZwrotDokumentow = dr["ZWROT_DOK"].ToString() == "1";
            uslugiZamowieniaApaczka.DoreczenieDoOsPrywatnej = dr["DOR_DO_OS_PRYW"].ToString() == "1";
            uslugiZamowieniaApaczka.DostawaWSobote = dr["DOR_W_SOB"].ToString() == "1";
            uslugiZamowieniaApaczka.PodpisOsobyDoroslej = dr["PODPIS_OS_DOROSLEJ"].ToString() == "1";
            uslugiZamowieniaApaczka.DostarczenieWlasne = dr["DOSTARCZ_WLASNE"].ToString() == "1";
            this.Uslugi = uslugiZamowieniaApaczka;
            OdbiorApaczka odbior = new OdbiorApaczka();
            // The pickup date is parsed from its text form with the same culture and format that
            // wrote it, so changing the culture or format between writing and reading can fail or
            // change the date.
            odbior.Data = dr["ODBIOR_DATA"] == DBNull.Value ? DateTime.MinValue : dr["ODBIOR_DATA"] is DateTime dataOdbioru ? dataOdbioru : DateTime.ParseExact(dr["ODBIOR_DATA"].ToString(), formatDaty, kultura);
            // Hours are taken as stored text, so they keep whatever form they were written in.
            odbior.GodzinaOd = dr["ODBIOR_GODZ_OD"].ToString();
            odbior.GodzinaDo = dr["ODBIOR_GODZ_DO"].ToString();
            this.Odbior = odbior;
            // A new object is created for every notification group, so all four are non-null after
            // loading even when every flag is false.
            PowiadomieniaApaczka powiadomienia = new PowiadomieniaApaczka();
            powiadomienia.ONowym = new PowiadomienieApaczka();
            powiadomienia.ONowym.NadawcyEmail = dr["POW_NOWE_NAD_EMAIL"].ToString() == "1";
            powiadomienia.ONowym.NadawcySms = dr["POW_NOWE_NAD_SMS"].ToString() == "1";
            powiadomienia.ONowym.OdbiorcyEmail = dr["POW_NOWE_ODB_EMAIL"].ToString() == "1";
            powiadomienia.ONowym.OdbiorcySms = dr["POW_NOWE_ODB_SMS"].ToString() == "1";
            powiadomienia.OWyslaniu = new PowiadomienieApaczka();
            powiadomienia.OWyslaniu.NadawcyEmail = dr["POW_WYSL_NAD_EMAIL"].ToString() == "1";
            powiadomienia.OWyslaniu.NadawcySms = dr["POW_WYSL_NAD_SMS"].ToString() == "1";
            powiadomienia.OWyslaniu.OdbiorcyEmail = dr["POW_WYSL_ODB_EMAIL"].ToString() == "1";
            powiadomienia.OWyslaniu.OdbiorcySms = dr["POW_WYSL_ODB_SMS"].ToString() == "1";
            powiadomienia.OWyjatku = new PowiadomienieApaczka();
            powiadomienia.OWyjatku.NadawcyEmail = dr["POW_WYJ_NAD_EMAIL"].ToString() == "1";
            powiadomienia.OWyjatku.NadawcySms = dr["POW_WYJ_NAD_SMS"].ToString() == "1";
            powiadomienia.OWyjatku.OdbiorcyEmail = dr["POW_WYJ_ODB_EMAIL"].ToString() == "1";
            powiadomienia.OWyjatku.OdbiorcySms = dr["POW_WYJ_ODB_SMS"].ToString() == "1";
            powiadomienia.ODoreczeniu = new PowiadomienieApaczka();
            powiadomienia.ODoreczeniu.NadawcyEmail = dr["POW_DOR_NAD_EMAIL"].ToString() == "1";
            powiadomienia.ODoreczeniu.NadawcySms = dr["POW_DOR_NAD_SMS"].ToString() == "1";
            powiadomienia.ODoreczeniu.OdbiorcyEmail = dr["POW_DOR_ODB_EMAIL"].ToString() == "1";
            powiadomienia.ODoreczeniu.OdbiorcySms = dr["POW_DOR_ODB_SMS"].ToString() == "1";
            this.PowiadomieniaDoListu = powiadomienia;
            PunktyOdbioruApaczka punkty = new PunktyOdbioruApaczka();
            punkty.Nadania = dr["PUNKT_NADANIA"].ToString();
            punkty.Odbioru = dr["PUNKT_ODBIORU"].ToString();
            this.Punkty = punkty;
            // A NULL net price reads as 0.
            this.CenaNetto = dr["CENA_NETTO"] != DBNull.Value ? Convert.ToDecimal(dr["CENA_NETTO"]) : 0;
        }
        /// <summary>
        /// Stores the caller's list itself rather than a copy, so later changes the caller makes to
        /// that list show up here. Passing the list already held raises no notification.
        /// </summary>
        public void SetPaczki(List<PodpaczkaApaczka> paczkiDoListu)
        {
            this.Podpaczki = paczkiDoListu;
        }
        /// <summary>
        /// Both parties are copied by Serializacja.KlonujSerializujac before either property is
        /// assigned. Reading them first keeps the second copy from picking up the first assignment,
        /// which would leave sender and recipient equal instead of swapped.
        /// </summary>
        public void ZamienOdbiorceZNadawca()
        {
            KontrahentApaczka nadawca = Serializacja.KlonujSerializujac<KontrahentApaczka>(this.Nadawca);
            KontrahentApaczka odbiorca = Serializacja.KlonujSerializujac<KontrahentApaczka>(this.Odbiorca);
            this.Nadawca = odbiorca;
            this.Odbiorca = nadawca;
        }
    }
}
