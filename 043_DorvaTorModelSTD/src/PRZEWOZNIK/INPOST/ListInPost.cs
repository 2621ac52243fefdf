/*
 * Models one InPost shipment with its sender, recipient, packages, cash-on-delivery, insurance and
 * extra services, and moves it between memory, SQL text and a history record. Setters raise change
 * notifications only when the value really changes. Paczki also notifies LiczbaPaczek, because
 * that count is derived from it. GetInsertQueryList and GetInsertQueryPodpaczki produce INSERT
 * statement text for the shipment row and its package rows, while Konwertuj rebuilds the object
 * from a DataRow of that shipment table. ZapiszIdPodpaczek must run before GetInsertQueryPodpaczki
 * and GetPodpaczkaHistorii when package history ids are wanted, since both read the IdHistorii
 * values it assigns by position.
 */
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.ENUMS;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.INPOST
{
    /// <summary>
    /// Marked Serializable so a shipment and its parts can be binary-serialized; Lokacja keeps its
    /// PropertyChanged field out of that graph.
    /// </summary>
    [Serializable]
    public class ListInPost : RekordNadaniaBase, IGetHistory, IZapytanieHistorii
    {
        private SerwisInPost _serwisKurierski;
        private string _numerZewnetrzny;
        private string _mpk;
        private Lokacja _nadawca;
        private Lokacja _odbiorca;
        private List<PodpaczkaInPost> _paczki;
        private UslugiDodatkoweInPost _uslugi;
        private FormatEtykietyInPost _formatEtykiety;
        private decimal _kwotaUbezpieczenia;
        private string _opisZawartosci;
        private PobranieInPost _pobranie;

        public SerwisInPost SerwisKurierski
        {
            get => _serwisKurierski;
            set
            {
                // Static Equals checks reference identity and nulls before calling the type's own
                // Equals, so assigning the same instance again raises no PropertyChanged.
                if (Equals(_serwisKurierski, value))
                    return;

                _serwisKurierski = value;
                OnPropertyChanged(EventArgsCache.SerwisKurierski);
            }
        }
        public string NumerZewnetrzny
        {
            get => _numerZewnetrzny;
            set
            {
                // string.Equals is ordinal and null-safe, so identical text or null over null is a
                // no-op, while a change only in letter case still raises the event.
                if (string.Equals(_numerZewnetrzny, value))
                    return;

                _numerZewnetrzny = value;
                OnPropertyChanged(EventArgsCache.NumerZewnetrzny);
            }
        }
        public string Mpk
        {
            get => _mpk;
            set
            {
                if (string.Equals(_mpk, value))
                    return;

                _mpk = value;
                OnPropertyChanged(EventArgsCache.Mpk);
            }
        }
        public Lokacja Nadawca
        {
            get => _nadawca;
            set
            {
                if (Equals(_nadawca, value))
                    return;

                _nadawca = value;
                OnPropertyChanged(EventArgsCache.Nadawca);
            }
        }
        public Lokacja Odbiorca
        {
            get => _odbiorca;
            set
            {
                if (Equals(_odbiorca, value))
                    return;

                _odbiorca = value;
                OnPropertyChanged(EventArgsCache.Odbiorca);
            }
        }

        public List<PodpaczkaInPost> Paczki
        {
            get => _paczki;
            set
            {
                // Replacing the list is the only way Paczki and LiczbaPaczek notify; adding or
                // removing items in the existing List changes LiczbaPaczek silently, because
                // List<T> raises no events.
                if (Equals(_paczki, value))
                    return;

                _paczki = value;
                // LiczbaPaczek is computed from Paczki and has no setter, so it is notified here
                // alongside Paczki.
                OnPropertyChanged(EventArgsCache.LiczbaPaczek);
                OnPropertyChanged(EventArgsCache.Paczki);
            }
        }
        public UslugiDodatkoweInPost Uslugi
        {
            get => _uslugi;
            set
            {
                if (Equals(_uslugi, value))
                    return;

                _uslugi = value;
                OnPropertyChanged(EventArgsCache.Uslugi);
            }
        }
        public FormatEtykietyInPost FormatEtykiety
        {
            get => _formatEtykiety;
            set
            {
                if (_formatEtykiety == value)
                    return;

                _formatEtykiety = value;
                OnPropertyChanged(EventArgsCache.FormatEtykiety);
            }
        }
        public decimal KwotaUbezpieczenia
        {
            get => _kwotaUbezpieczenia;
            set
            {
                if (decimal.Equals(_kwotaUbezpieczenia, value))
                    return;

                _kwotaUbezpieczenia = value;
                OnPropertyChanged(EventArgsCache.KwotaUbezpieczenia);
            }
        }
        public string OpisZawartosci
        {
            get => _opisZawartosci;
            set
            {
                if (string.Equals(_opisZawartosci, value))
                    return;

                _opisZawartosci = value;
                OnPropertyChanged(EventArgsCache.OpisZawartosci);
            }
        }
        public PobranieInPost Pobranie
        {
            get => _pobranie;
            set
            {
                if (Equals(_pobranie, value))
                    return;

                _pobranie = value;
                OnPropertyChanged(EventArgsCache.Pobranie);
            }
        }
        /// <summary>
        /// Falls back to 0 when Paczki has been set to null, for example through SetPaczki(null).
        /// </summary>
        public int LiczbaPaczek => Paczki?.Count ?? 0;

        /// <summary>
        /// Gives the address, package, cash-on-delivery and service parts fresh instances, so
        /// SetOdbiorca and GetRekordHistorii can dereference Odbiorca and Paczki right after
        /// construction. SerwisKurierski stays null, which GetInsertQueryList writes as ID 0 and an
        /// empty name.
        /// </summary>
        public ListInPost()
        {
            Nadawca = new Lokacja();
            Odbiorca = new Lokacja();
            Paczki = new List<PodpaczkaInPost>();
            Pobranie = new PobranieInPost();
            FormatEtykiety = FormatEtykietyInPost.PDF;
            Uslugi = new UslugiDodatkoweInPost();
        }
        public void SetPaczki(List<PodpaczkaInPost> paczki)
        {
            Paczki = paczki;
        }
        /// <summary>
        /// Copies the recipient field by field into the existing Odbiorca instead of replacing the
        /// reference. Handlers already attached to Odbiorca's PropertyChanged therefore keep
        /// receiving one event per field that actually changes. A null rekordOdbiorcy throws
        /// NullReferenceException.
        /// </summary>
        internal void SetOdbiorca(Lokacja rekordOdbiorcy)
        {
            Odbiorca.CzyFirma = rekordOdbiorcy.CzyFirma;
            Odbiorca.Email = rekordOdbiorcy.Email;
            Odbiorca.KodKraju = rekordOdbiorcy.KodKraju;
            Odbiorca.KodPocztowy = rekordOdbiorcy.KodPocztowy;
            Odbiorca.Miasto = rekordOdbiorcy.Miasto;
            Odbiorca.Nazwa = rekordOdbiorcy.Nazwa;
            Odbiorca.Nazwisko = rekordOdbiorcy.Nazwisko;
            Odbiorca.NumerDomu = rekordOdbiorcy.NumerDomu;
            Odbiorca.NumerLokalu = rekordOdbiorcy.NumerLokalu;
            Odbiorca.Telefon = rekordOdbiorcy.Telefon;
            Odbiorca.NazwaUlicy = rekordOdbiorcy.NazwaUlicy;
        }
        /// <summary>
        /// Builds a single INSERT for INPOST_LIST by appending one value per line in the exact
        /// order of the column list: 33 columns and 33 values, so a new column needs its value
        /// inserted at the same position. Text passes through Escape and is wrapped in single
        /// quotes, while the id, amounts, label format and service id are unquoted. Missing
        /// sub-objects become empty strings, 0 or false instead of throwing.
        /// </summary>
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(
                @"INSERT INTO INPOST_LIST(ID, NUMER_LP, 
                ODBIORCA_NAZWA, ODBIORCA_CZY_FIRMA, ODBIORCA_NAZWISKO, ODBIORCA_MIASTO, ODBIORCA_KOD_POCZTOWY, ODBIORCA_KOD_KRAJU, ODBIORCA_ULICA, 
                ODBIORCA_TELEFON, ODBIORCA_EMAIL, POBRANIE_KWOTA, POBRANIE_NR_KONTA, KWOTA_UBEZPIECZENIA, OPIS_ZAWARTOSCI, MPK, NADAWCA_NAZWISKO,
                NADAWCA_NAZWA, NADAWCA_EMAIL, NADAWCA_TELEFON, NADAWCA_KOD_POCZTOWY, NADAWCA_MIASTO, NADAWCA_ULICA, NADAWCA_KOD_KRAJU, 
                NADAWCA_CZY_FIRMA, FORMAT_ETYKIETY, NUMER_ZEWNETRZNY, SERWIS_ID, SERWIS_NAZWA, USLUGA_DOR_W_SOBOTE, USLUGA_SERWIS_EMAIL, 
                USLUGA_SERWIS_SMS, USLUGA_ZWROT_DOKUMENTOW)  VALUES(");
            stringBuilder.AppendLine($"{id},");
            stringBuilder.AppendLine($"'{Escape(NumerListu)}',");
            stringBuilder.AppendLine($"'{Escape(Odbiorca?.Nazwa ?? string.Empty, 200)}',");
            // Booleans become 1 or 0 through Convert.ToInt16 and are stored quoted, so a company
            // recipient gives '1'. Konwertuj reads them back with int.Parse or a comparison
            // against "1".
            stringBuilder.AppendLine($"'{Convert.ToInt16(Odbiorca?.CzyFirma ?? false)}',");
            stringBuilder.AppendLine($"'{Escape(Odbiorca?.Nazwisko ?? string.Empty, 200)}',");
            stringBuilder.AppendLine($"'{Escape(Odbiorca?.Miasto ?? string.Empty, 150)}',");
            stringBuilder.AppendLine($"'{Escape(Odbiorca?.KodPocztowy ?? string.Empty, 20)}',");
            stringBuilder.AppendLine($"'{Escape(Odbiorca?.KodKraju ?? string.Empty, 2)}',");
            stringBuilder.AppendLine($"'{Escape(Odbiorca?.NazwaUlicy ?? string.Empty, 200)}',");
            stringBuilder.AppendLine($"'{Escape(Odbiorca?.Telefon ?? string.Empty, 80)}',");
            stringBuilder.AppendLine($"'{Escape(Odbiorca?.Email ?? string.Empty, 200)}',");
            // Amounts use the pattern 0.00 in the supplied culture, so 12.5 is written as 12.50
            // with that culture's decimal separator; a null Pobranie writes 0.00.
            stringBuilder.AppendLine(string.Format(kultura, "{0:0.00},", Pobranie?.Kwota ?? 0));
            // With Pobranie null the whole ?. chain yields null and "0" is used; otherwise the
            // decimal NumerKonta is turned into text with ToString.
            stringBuilder.AppendLine($"'{Escape(Pobranie?.NumerKonta.ToString() ?? "0", 40)}',");
            stringBuilder.AppendLine(string.Format(kultura, "{0:0.00},", KwotaUbezpieczenia));
            stringBuilder.AppendLine($"'{Escape(OpisZawartosci, 300)}',");
            stringBuilder.AppendLine($"'{Escape(Mpk, 100)}',");
            stringBuilder.AppendLine($"'{Escape(Nadawca?.Nazwisko ?? string.Empty, 100)}',");
            stringBuilder.AppendLine($"'{Escape(Nadawca?.Nazwa ?? string.Empty,200)}',");
            stringBuilder.AppendLine($"'{Escape(Nadawca?.Email ?? string.Empty,200)}',");
            stringBuilder.AppendLine($"'{Escape(Nadawca?.Telefon ?? string.Empty, 80)}',");
            stringBuilder.AppendLine($"'{Escape(Nadawca?.KodPocztowy ?? string.Empty, 10)}',");
            stringBuilder.AppendLine($"'{Escape(Nadawca?.Miasto ?? string.Empty, 100)}',");
            stringBuilder.AppendLine($"'{Escape(Nadawca?.NazwaUlicy ?? string.Empty, 200)}',");
            stringBuilder.AppendLine($"'{Escape(Nadawca?.KodKraju ?? string.Empty, 2)}',");
            stringBuilder.AppendLine($"'{Convert.ToInt16(Nadawca?.CzyFirma ?? false)}',");
            // The label format is stored as its numeric enum value, which Konwertuj casts back
            // from FORMAT_ETYKIETY.
            stringBuilder.AppendLine($"{(short)FormatEtykiety},");
            stringBuilder.AppendLine($"'{Escape(NumerZewnetrzny, 100)}',");
            stringBuilder.AppendLine($"{SerwisKurierski?.ID ?? 0},");
            stringBuilder.AppendLine($"'{Escape(SerwisKurierski?.Nazwa ?? string.Empty, 30)}',");
            stringBuilder.AppendLine($"'{Convert.ToInt16(Uslugi?.DoreczenieNaSobote ?? false)}',");
            stringBuilder.AppendLine($"'{Convert.ToInt16(Uslugi?.SerwisEmail ?? false)}',");
            stringBuilder.AppendLine($"'{Convert.ToInt16(Uslugi?.SerwisSms ?? false)}',");
            // The last value closes both the VALUES list and the statement with a semicolon.
            stringBuilder.AppendLine($"'{Convert.ToInt16(Uslugi?.ZwrotDokumentow ?? false)}');");

            return stringBuilder.ToString();
        }
        /// <summary>
        /// Returns one INSERT per package, concatenated, with each statement using idListu as
        /// LIST_ID; two packages therefore give two statements. An empty Paczki gives an empty
        /// string, and a null Paczki throws in the foreach.
        /// </summary>
        public string GetInsertQueryPodpaczki(int idListu, CultureInfo kultura, string formatDaty)
        {
            var stringBuilder = new StringBuilder();

            foreach (var paczka in Paczki)
            {

                stringBuilder.AppendLine(
                @"INSERT INTO INPOST_PACZKA(ID, LIST_ID, NUMER_PP, WAGA, DLUGOSC, TYP, 
                    SZEROKOSC, WYSOKOSC, WYSOKOSC1, CZY_NIESTANDARD, ID_LIST_PACZKA)  VALUES(");
                // The row ID is drawn from the database generator GEN_INPOST_PACZKA_ID inside the
                // statement, so no id is computed here.
                stringBuilder.AppendLine($"gen_id(GEN_INPOST_PACZKA_ID,1),");
                stringBuilder.AppendLine($"{idListu},");
                stringBuilder.AppendLine($"'{Escape(paczka.Numer)}',");
                stringBuilder.AppendLine(string.Format(kultura, "{0:0.00},", paczka.Waga));
                stringBuilder.AppendLine(string.Format(kultura, "{0:0.00},", paczka.Dlugosc));
                // Rodzaj is written as its numeric enum value.
                stringBuilder.AppendLine($"{(short)paczka.Rodzaj},");
                stringBuilder.AppendLine(string.Format(kultura, "{0:0.00},", paczka.Szerokosc));
                stringBuilder.AppendLine(string.Format(kultura, "{0:0.00},", paczka.Wysokosc));
                stringBuilder.AppendLine(string.Format(kultura, "{0:0.00},", paczka.Wysokosc));
                stringBuilder.AppendLine($"'{Convert.ToInt16(paczka.CzyNiestandardowa)}',");
                // ID_LIST_PACZKA takes IdHistorii, so ZapiszIdPodpaczek must be called first for
                // these values to be set.
                stringBuilder.AppendLine($"{paczka.IdHistorii} );");

            }
            return stringBuilder.ToString();
        }
        
        /// <summary>
        /// Fills a history record from this shipment's recipient, amounts and packages. Paczki and
        /// Odbiorca must be non-null, because they are dereferenced without checks. sloKraje
        /// supplies the country name for the recipient's country code.
        /// </summary>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraje)
        {
            var historia = new RekordHistorii();
            historia.ZapiszDaneZrodla(this);

            historia.CzyIgnorowany = false;
            historia.KwotaPobrania=Pobranie?.Kwota ?? 0;
            historia.KwotaUbezpieczenia=KwotaUbezpieczenia;
            historia.OpisZawartosci=OpisZawartosci;
            historia.Uwagi = string.Empty;
            historia.LiczbaPaczek = Paczki.Count;
            // Total weight is the sum over all packages, so packages of 2.5 and 1.5 give 4.0; an
            // empty list gives 0.
            historia.WagaPaczek=Paczki.Sum(x => x.Waga);
            historia.NazwaOdbiorcy = Odbiorca.Nazwa;
            // The shipment carries no tax number or first name, so these history fields are
            // cleared to empty strings.
            historia.NumerNIPOdbiorcy = string.Empty;
            historia.ImieOdbiorcy= string.Empty;
            historia.NazwiskoOdbiorcy = Odbiorca.Nazwisko;
            historia.KodKrajuOdbiorcy = Odbiorca.KodKraju;
            historia.NazwakrajuOdbiorcy = sloKraje.GetNazwaKraju(Odbiorca.KodKraju);
            historia.KodPocztowyOdbiorcy = Odbiorca.KodPocztowy;
            historia.MiastoOdbiorcy = Odbiorca.Miasto;
            historia.UlicaOdbiorcy = Odbiorca.NazwaUlicy;
            historia.NumerDomuOdbiorcy=Odbiorca.NumerDomu;
            historia.NumerLokaluOdbiorcy = Odbiorca.NumerLokalu;
            historia.EmailOdbiorcy = Odbiorca.Email;
            historia.TelefonOdbiorcy = Odbiorca.Telefon;
            historia.CzyFirma = Odbiorca.CzyFirma;

            return historia;
        }

        /// <summary>
        /// Same count as LiczbaPaczek, returning 0 rather than throwing when Paczki is null.
        /// </summary>
        public int GetLiczbaPodpaczek()
        {
            return Paczki?.Count ?? 0;
        }

        /// <summary>
        /// Assigns history ids by position, so identyfikatory[i] goes to Paczki[i]. The list must
        /// hold at least as many ids as there are packages, otherwise the indexer throws
        /// ArgumentOutOfRangeException. Surplus ids are ignored, and a null or empty Paczki leaves
        /// everything unchanged.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            if (Paczki?.Any() ?? false)
            {
                for (var i = 0; i < Paczki.Count; i++)
                {
                    Paczki[i].IdHistorii = identyfikatory[i];
                }
            }
        }

        /// <summary>
        /// Maps each package to a PodpaczkaHistorii in list order and always returns a list, which
        /// is empty when Paczki is null or empty. Typ gets the enum member name of Rodzaj rather
        /// than the number used in the INSERT text.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            var podpaczki = new List<PodpaczkaHistorii>();
            if (Paczki?.Any() ?? false)
            {
                foreach (var paczka in Paczki)
                {
                    var podpaczka = new PodpaczkaHistorii();
                    podpaczka.Id = paczka.IdHistorii;
                    podpaczka.IdListu = paczka.IdListu;
                    podpaczka.Numer = paczka.Numer;
                    podpaczka.Typ = paczka.Rodzaj.ToString();
                    podpaczka.Waga = paczka.Waga;
                    podpaczka.Dlugosc = paczka.Dlugosc;
                    podpaczka.Szerokosc = paczka.Szerokosc;
                    podpaczka.Wysokosc = paczka.Wysokosc;
                    podpaczka.Niestandard = paczka.CzyNiestandardowa;

                    // Nonstandard packages also get the text Niestandard, the name of the
                    // DodatkowePolaPodpaczki member, added through DodajOpis.
                    if (paczka.CzyNiestandardowa)
                    {
                        podpaczka.DodajOpis(HISTORIA.ENUMS.DodatkowePolaPodpaczki.Niestandard.ToString());
                    }

                    podpaczki.Add(podpaczka);
                }
            }
            return podpaczki;
        }

        /// <summary>
        /// Rebuilds the shipment from a row of the shipment table, reading columns through the
        /// KlInPost keys. Nadawca, Odbiorca, Pobranie, SerwisKurierski and Uslugi are replaced with
        /// new instances, so handlers attached to the previous sub-objects stop seeing changes.
        /// Paczki is reset to an empty list, because the row carries no package data. int.Parse and
        /// decimal.Parse throw FormatException on empty text, such as a DBNull value.
        /// </summary>
        public void Konwertuj(DataRow wierszBazy, CultureInfo kultura, string dateTimeString)
        {
            // Any integer casts to the enum without validation, so an unknown stored number
            // becomes an unnamed FormatEtykietyInPost value.
            FormatEtykiety = (FormatEtykietyInPost)int.Parse(wierszBazy[KlInPost.FORMAT_ETYKIETY].ToString());
            ID = int.Parse(wierszBazy[KlInPost.ID].ToString());
            KwotaUbezpieczenia = decimal.Parse(wierszBazy[KlInPost.KWOTA_UBEZPIECZENIA].ToString());
            Mpk = wierszBazy[KlInPost.MPK].ToString();

            Nadawca = new Lokacja();
            // A stored '1' parses to 1, and Convert.ToBoolean turns any nonzero number into true.
            Nadawca.CzyFirma = Convert.ToBoolean(int.Parse(wierszBazy[KlInPost.NADAWCA_CZY_FIRMA].ToString()));
            Nadawca.Email = wierszBazy[KlInPost.NADAWCA_EMAIL].ToString();
            Nadawca.KodKraju = wierszBazy[KlInPost.NADAWCA_KOD_KRAJ].ToString();
            Nadawca.KodPocztowy = wierszBazy[KlInPost.NADAWCA_KOD_POCZTOWY].ToString();
            Nadawca.Miasto = wierszBazy[KlInPost.NADAWCA_MIASTO].ToString();
            Nadawca.Nazwa = wierszBazy[KlInPost.NADAWCA_NAZWA].ToString();
            Nadawca.NazwaUlicy = wierszBazy[KlInPost.NADAWCA_ULICA].ToString();
            Nadawca.Nazwisko = wierszBazy[KlInPost.NADAWCA_NAZWISKO].ToString();
            // The table has no house or flat number columns, so these are cleared, and GetAdres
            // then returns just the street.
            Nadawca.NumerDomu = string.Empty;
            Nadawca.NumerLokalu = string.Empty;
            Nadawca.Telefon = wierszBazy[KlInPost.NADAWCA_TELEFON].ToString();
           NumerListu = wierszBazy[KlInPost.NUMER_LP].ToString();
            NumerZewnetrzny = wierszBazy[KlInPost.NUMER_ZEWNETRZNY].ToString();

            Odbiorca = new Lokacja();
            Odbiorca.CzyFirma = Convert.ToBoolean(int.Parse(wierszBazy[KlInPost.ODBIORCA_CZY_FIRMA].ToString()));
            Odbiorca.Email = wierszBazy[KlInPost.ODBIORCA_EMAIL].ToString();
            Odbiorca.KodKraju = wierszBazy[KlInPost.ODBIORCA_KOD_KRAJU].ToString();
            Odbiorca.KodPocztowy = wierszBazy[KlInPost.ODBIORCA_KOD_POCZTOWY].ToString();
            Odbiorca.Miasto = wierszBazy[KlInPost.ODBIORCA_MIASTO].ToString();
            Odbiorca.Nazwa = wierszBazy[KlInPost.ODBIORCA_NAZWA].ToString();
            Odbiorca.NazwaUlicy = wierszBazy[KlInPost.ODBIORCA_ULICA].ToString();
            Odbiorca.Nazwisko = wierszBazy[KlInPost.ODBIORCA_NAZWISKO].ToString();
            Odbiorca.NumerDomu = string.Empty;
            Odbiorca.NumerLokalu = string.Empty;
            Odbiorca.Telefon = wierszBazy[KlInPost.ODBIORCA_TELEFON].ToString();

            OpisZawartosci = wierszBazy[KlInPost.OPIS_ZAWARTOSCI].ToString();
            Paczki = new List<PodpaczkaInPost>();
            Pobranie = new PobranieInPost();
            var pobranieKwota = wierszBazy[KlInPost.POBRANIE_KWOTA].ToString();
            Pobranie.Kwota = decimal.Parse(pobranieKwota);
            var nrKonta = wierszBazy[KlInPost.POBRANIE_NR_KONTA].ToString();

            // An empty or whitespace account number is skipped, leaving whatever NumerKonta the
            // new PobranieInPost starts with.
            if (!string.IsNullOrWhiteSpace(nrKonta))
            {
                Pobranie.NumerKonta = decimal.Parse(nrKonta);
            }
            SerwisKurierski = new SerwisInPost();
            SerwisKurierski.ID = int.Parse(wierszBazy[KlInPost.SERWIS_ID].ToString());
            SerwisKurierski.Nazwa = wierszBazy[KlInPost.SERWIS_NAZWA].ToString();
            Uslugi = new UslugiDodatkoweInPost();
            // Service flags compare the text with "1", so "0", empty or any other value gives
            // false without throwing, unlike the CzyFirma parsing above.
            Uslugi.DoreczenieNaSobote = wierszBazy[KlInPost.USLUGA_DOR_W_SOBOTE].ToString()=="1";
            Uslugi.SerwisEmail = wierszBazy[KlInPost.USLUGA_SERWIS_EMAIL].ToString() == "1";
            Uslugi.SerwisSms = wierszBazy[KlInPost.USLUGA_SERWIS_SMS].ToString() == "1";
            Uslugi.ZwrotDokumentow= wierszBazy[KlInPost.USLUGA_ZWROT_DOKUMENTOW].ToString() == "1";
        }
    }
}
