/*
 * Represents a shipment that is edited through bindings, saved to Firebird and summarised into
 * history. Setters report a change only when the new value differs. For storage, WartosciListu and
 * WartosciPaczki produce (column, SQL type, value) tuples, and both the INSERT text and the
 * parameter list are built from them, so column names and the :L_ and :P{n}_ parameter names stay
 * in step. Konwertuj reads the list row back by the same column names. History gets one record and
 * one entry per parcel entry, whose ids ZapiszIdPodpaczek writes back by position.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.HISTORIA.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using FirebirdSql.Data.FirebirdClient;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER
{
    /// <summary>
    /// Przesyłka Polkurier do nadania: dane wspólne z historią oraz paczki.
    /// Nowy list ma puste adresy, pobranie, podjęcie i listę paczek (nie null).
    /// </summary>
    [Serializable]
    public class ListPolkurier : RekordNadaniaBase, IZapytanieHistorii, IZapytanieHistoriiZParametrami, IWspolneDanePolkurier
    {
        private KodNazwa _typPrzesylki;
        private KodNazwa _przewoznik;
        private KodNazwa _usluga;
        private string _opis;
        private AdresPolkurier _nadawca;
        private AdresPolkurier _odbiorca;
        private bool _czyNadanieWlasne;
        private PodjeciePolkurier _podjecie;
        private PobraniePolkurier _pobranie;
        private decimal _ubezpieczenie;
        private bool _dokumentyZwrotne;
        private bool _podjazdKurieraZEtykieta;
        private bool _dostawaWeekendowa;
        private string _numerZamowienia;
        private decimal _cenaBrutto;
        private List<PaczkaPolkurier> _paczki;

        /// <summary>
        /// The nested objects and the parcel list start non-null, so a new list can be edited and
        /// saved at once. A null assigned later is still tolerated by the ?. and ?? fallbacks in
        /// the storage and history methods.
        /// </summary>
        public ListPolkurier()
        {
            Nadawca = new AdresPolkurier();
            Odbiorca = new AdresPolkurier();
            Podjecie = new PodjeciePolkurier();
            Pobranie = new PobraniePolkurier();
            Paczki = new List<PaczkaPolkurier>();
        }

        public KodNazwa TypPrzesylki
        {
            get => _typPrzesylki;
            set
            {
                // Static object.Equals returns early when both values are null. Otherwise the
                // value's own Equals decides, so an equal but separate KodNazwa counts as
                // unchanged only if KodNazwa overrides Equals.
                if (Equals(_typPrzesylki, value)) return;
                _typPrzesylki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypPrzesylki)));
            }
        }

        public KodNazwa Przewoznik
        {
            get => _przewoznik;
            set
            {
                if (Equals(_przewoznik, value)) return;
                _przewoznik = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Przewoznik)));
            }
        }

        public KodNazwa Usluga
        {
            get => _usluga;
            set
            {
                if (Equals(_usluga, value)) return;
                _usluga = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Usluga)));
            }
        }

        public string Opis
        {
            get => _opis;
            set
            {
                if (string.Equals(_opis, value, StringComparison.Ordinal)) return;
                _opis = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Opis)));
            }
        }

        public AdresPolkurier Nadawca
        {
            get => _nadawca;
            set
            {
                if (Equals(_nadawca, value)) return;
                _nadawca = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nadawca)));
            }
        }

        public AdresPolkurier Odbiorca
        {
            get => _odbiorca;
            set
            {
                if (Equals(_odbiorca, value)) return;
                _odbiorca = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Odbiorca)));
            }
        }

        public bool CzyNadanieWlasne
        {
            get => _czyNadanieWlasne;
            set
            {
                if (_czyNadanieWlasne == value) return;
                _czyNadanieWlasne = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyNadanieWlasne)));
            }
        }

        public PodjeciePolkurier Podjecie
        {
            get => _podjecie;
            set
            {
                if (Equals(_podjecie, value)) return;
                _podjecie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Podjecie)));
            }
        }

        public PobraniePolkurier Pobranie
        {
            get => _pobranie;
            set
            {
                if (Equals(_pobranie, value)) return;
                _pobranie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Pobranie)));
            }
        }

        public decimal Ubezpieczenie
        {
            get => _ubezpieczenie;
            set
            {
                if (_ubezpieczenie == value) return;
                _ubezpieczenie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ubezpieczenie)));
            }
        }

        public bool DokumentyZwrotne
        {
            get => _dokumentyZwrotne;
            set
            {
                if (_dokumentyZwrotne == value) return;
                _dokumentyZwrotne = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DokumentyZwrotne)));
            }
        }

        public bool PodjazdKurieraZEtykieta
        {
            get => _podjazdKurieraZEtykieta;
            set
            {
                if (_podjazdKurieraZEtykieta == value) return;
                _podjazdKurieraZEtykieta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PodjazdKurieraZEtykieta)));
            }
        }

        public bool DostawaWeekendowa
        {
            get => _dostawaWeekendowa;
            set
            {
                if (_dostawaWeekendowa == value) return;
                _dostawaWeekendowa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DostawaWeekendowa)));
            }
        }

        public string NumerZamowienia
        {
            get => _numerZamowienia;
            set
            {
                if (string.Equals(_numerZamowienia, value, StringComparison.Ordinal)) return;
                _numerZamowienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerZamowienia)));
            }
        }

        public decimal CenaBrutto
        {
            get => _cenaBrutto;
            set
            {
                if (_cenaBrutto == value) return;
                _cenaBrutto = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CenaBrutto)));
            }
        }

        public List<PaczkaPolkurier> Paczki
        {
            get => _paczki;
            set
            {
                // List equality is by reference. Assigning the same list returns early, and Add or
                // Remove on the current list raise no PropertyChanged for Paczki.
                if (Equals(_paczki, value)) return;
                _paczki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Paczki)));
            }
        }

        /// <summary>
        /// Jedna podpaczka historii na każdą pozycję paczek; typ zapisany opisem typu paczki,
        /// liczba jednakowych paczek w opisie dodatkowym, gdy jest większa niż 1.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            var historia = new List<PodpaczkaHistorii>();
            // A null or empty Paczki yields an empty list, never null.
            if (Paczki == null || !Paczki.Any())
                return historia;

            foreach (var paczka in Paczki)
            {
                var podpaczka = new PodpaczkaHistorii();
                // Id holds whatever ZapiszIdPodpaczek last stored, so calling this before the ids
                // are written carries the parcels' earlier Id values.
                podpaczka.Id = paczka.Id;
                podpaczka.IdListu = paczka.IdListu;
                podpaczka.Typ = paczka.Typ.GetOpisAlboWartosc();
                podpaczka.Waga = paczka.Waga;
                podpaczka.Dlugosc = paczka.Dlugosc;
                podpaczka.Szerokosc = paczka.Szerokosc;
                podpaczka.Wysokosc = paczka.Wysokosc;
                // Example: an entry with Liczba 3 gives one history entry plus a description made
                // of DodatkowePolaPodpaczki.LiczbaOpakowan, "=" and 3. Liczba 1 or 0 adds nothing.
                if (paczka.Liczba > 1)
                    podpaczka.DodajOpis($"{DodatkowePolaPodpaczki.LiczbaOpakowan}={paczka.Liczba}");
                historia.Add(podpaczka);
            }
            return historia;
        }

        /// <summary>
        /// One INSERT for POLKURIER_LIST, the columns the history reader (ListPolkurierKonwerter)
        /// maps back onto the list. The values are the block's parameters :L_column (GetParametryZapytania).
        /// </summary>
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
        {
            // Only the column names are used here; the values reach the database through
            // GetParametryZapytania, which reads the same WartosciListu output. A column added in
            // WartosciListu therefore appears on both sides. Example output: INSERT INTO
            // POLKURIER_LIST (ID, TYP_KOD, …) then VALUES (:L_ID, :L_TYP_KOD, …);.
            var kolumny = WartosciListu(id).Select(x => x.Item1).ToList();
            return "INSERT INTO POLKURIER_LIST (" + string.Join(", ", kolumny) + ")" + Environment.NewLine +
                   " VALUES (" + string.Join(", ", kolumny.Select(x => ":L_" + x)) + ");" + Environment.NewLine;
        }

        /// <summary>
        /// One INSERT per parcel into POLKURIER_PACZKA, each row keyed by GEN_POLKURIER_PACZKA_ID; the
        /// values are the block's parameters :P{n}_column and the list's :L_ID.
        /// </summary>
        public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty)
        {
            var sb = new StringBuilder();
            var paczki = Paczki ?? new List<PaczkaPolkurier>();
            // The loop index becomes the parameter prefix. With two parcels the first row uses
            // :P0_WAGA and the second :P1_WAGA, so parcels must not be added, removed or reordered
            // between building this text and building the parameters.
            for (var i = 0; i < paczki.Count; i++)
            {
                var kolumny = WartosciPaczki(paczki[i]).Select(x => x.Item1).ToList();
                // ID comes from the Firebird generator inside the statement, and ID_LIST reuses
                // the list's :L_ID. These rows therefore need the L_ID parameter from
                // GetParametryZapytania in the same block as the list INSERT.
                sb.AppendLine("INSERT INTO POLKURIER_PACZKA (ID, ID_LIST, " + string.Join(", ", kolumny) + ") VALUES (" +
                              "GEN_ID(GEN_POLKURIER_PACZKA_ID, 1), :L_ID, " + string.Join(", ", kolumny.Select(x => ":P" + i + "_" + x)) + ");");
            }
            return sb.ToString();
        }

        /// <summary>
        /// The values of both inserts: text as given (null as empty), amounts to two decimals, a
        /// pickup without a date as NULL (read back as MinValue).
        /// </summary>
        public List<KeyValuePair<FbParameter, string>> GetParametryZapytania(int id)
        {
            // Each tuple becomes an FbParameter named without the colon, such as L_OPIS or
            // P0_WAGA, paired with the tuple's SQL type text. The list values come first, then
            // each parcel in index order, matching the two INSERT builders.
            var parametry = WartosciListu(id).Select(x => Parametr("L_" + x.Item1, x.Item2, x.Item3)).ToList();
            var paczki = Paczki ?? new List<PaczkaPolkurier>();
            for (var i = 0; i < paczki.Count; i++)
            {
                parametry.AddRange(WartosciPaczki(paczki[i]).Select(x => Parametr("P" + i + "_" + x.Item1, x.Item2, x.Item3)));
            }
            return parametry;
        }

        private List<Tuple<string, string, object>> WartosciListu(int id)
        {
            // Item1 is the column, Item2 is the SQL type text and Item3 is the boxed value. The id
            // argument becomes the ID column value.
            var wartosci = new List<Tuple<string, string, object>>
            {
                Tuple.Create("ID", "BIGINT", (object)id),
                Tekst("TYP_KOD", TypPrzesylki?.Kod), Tekst("TYP_NAZWA", TypPrzesylki?.Nazwa),
                Tekst("PRZEWOZNIK_KOD", Przewoznik?.Kod), Tekst("PRZEWOZNIK_NAZWA", Przewoznik?.Nazwa),
                Tekst("USLUGA_KOD", Usluga?.Kod), Tekst("USLUGA_NAZWA", Usluga?.Nazwa),
                Tekst("OPIS", Opis)
            };
            // Sender and recipient share one column set that is told apart by prefix, for example
            // NAD_MIASTO and ODB_MIASTO. AdresZWiersza reads the columns back with the same
            // prefixes.
            wartosci.AddRange(WartosciAdresu("NAD_", Nadawca));
            wartosci.AddRange(WartosciAdresu("ODB_", Odbiorca));
            // A missing Pobranie is stored as amount 0 with both enum codes 0, so it loads back as
            // a PobraniePolkurier with zero values rather than null. Flags go through FormatujBool
            // into text columns, and Konwertuj treats only the text "1" as true.
            wartosci.AddRange(new[]
            {
                Kwota("POBRANIE", Pobranie?.Kwota ?? 0), Tuple.Create("POBRANIE_TYP", "SMALLINT", (object)(short)(Pobranie?.Typ ?? 0)),
                Tekst("POBRANIE_KONTO", Pobranie?.NumerKonta), Tuple.Create("POBRANIE_ZWROT", "SMALLINT", (object)(short)(Pobranie?.TypZwrotu ?? 0)),
                Kwota("UBEZPIECZENIE", Ubezpieczenie),
                Tekst("ROD", FormatujBool(DokumentyZwrotne)), Tekst("COURIER_LABEL", FormatujBool(PodjazdKurieraZEtykieta)),
                Tekst("WEEKEND", FormatujBool(DostawaWeekendowa)), Tekst("NADANIE_WLASNE", FormatujBool(CzyNadanieWlasne)),
                Tuple.Create("PODJECIE_DATA", "TIMESTAMP", Podjecie == null || Podjecie.Data == DateTime.MinValue ? (object)DBNull.Value : Podjecie.Data),
                Tekst("PODJECIE_GODZ_OD", Podjecie?.GodzinaOd), Tekst("PODJECIE_GODZ_DO", Podjecie?.GodzinaDo),
                Kwota("CENA_NETTO", CenaNetto), Kwota("CENA_BRUTTO", CenaBrutto),
                Tekst("URL_TRACKING", UrlTrackingu), Tekst("NR_ZAMOWIENIA", NumerZamowienia)
            });
            return wartosci;
        }

        private static IEnumerable<Tuple<string, string, object>> WartosciAdresu(string prefiks, AdresPolkurier adres)
        {
            // A null address is written as eleven empty strings, so it loads back as an
            // AdresPolkurier with empty fields, not as null.
            adres = adres ?? new AdresPolkurier();
            return new[]
            {
                Tekst(prefiks + "FIRMA", adres.NazwaFirmy), Tekst(prefiks + "OSOBA", adres.Osoba), Tekst(prefiks + "TELEFON", adres.Telefon),
                Tekst(prefiks + "EMAIL", adres.Email), Tekst(prefiks + "KRAJ", adres.KodKraju), Tekst(prefiks + "KOD_POCZTOWY", adres.KodPocztowy),
                Tekst(prefiks + "MIASTO", adres.Miasto), Tekst(prefiks + "ULICA", adres.Ulica), Tekst(prefiks + "DOM", adres.NumerDomu),
                Tekst(prefiks + "LOKAL", adres.NumerLokalu), Tekst(prefiks + "PUNKT", adres.KodPunktu)
            };
        }

        private static List<Tuple<string, string, object>> WartosciPaczki(PaczkaPolkurier paczka)
        {
            // The parcel must be non-null. The weight is rounded like every amount, the dimensions
            // and count are stored as given, and Typ is stored as its enum number.
            return new List<Tuple<string, string, object>>
            {
                Kwota("WAGA", paczka.Waga), Tuple.Create("DLUGOSC", "INTEGER", (object)paczka.Dlugosc),
                Tuple.Create("SZEROKOSC", "INTEGER", (object)paczka.Szerokosc), Tuple.Create("WYSOKOSC", "INTEGER", (object)paczka.Wysokosc),
                Tuple.Create("LICZBA", "SMALLINT", (object)paczka.Liczba), Tuple.Create("TYP", "SMALLINT", (object)(int)paczka.Typ)
            };
        }

        private static Tuple<string, string, object> Tekst(string kolumna, string wartosc)
        {
            // A null string becomes empty, so these columns never hold NULL, and Konwertuj returns
            // empty strings for them. The text is not trimmed or shortened here.
            return Tuple.Create(kolumna, "VARCHAR(255)", (object)(wartosc ?? string.Empty));
        }

        private static Tuple<string, string, object> Kwota(string kolumna, decimal wartosc)
        {
            // Rounds to two places, with halves going away from zero, before storing. For example,
            // 12.345 becomes 12.35 and -0.005 becomes -0.01, so the stored amount can differ from
            // the value held in memory.
            return Tuple.Create(kolumna, "DECIMAL(18,4)", (object)Math.Round(wartosc, 2, MidpointRounding.AwayFromZero));
        }

        private static KeyValuePair<FbParameter, string> Parametr(string nazwa, string typ, object wartosc)
        {
            // The string in the pair is the SQL type text taken from the tuple, not the value.
            return new KeyValuePair<FbParameter, string>(new FbParameter(nazwa, wartosc), typ);
        }

        /// <summary>
        /// The recipient goes into history as a company when a company name is given, else under
        /// the person's name. The chosen carrier is kept as the carrier's delivery method.
        /// </summary>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow slownikKrajow)
        {
            var rh = new RekordHistorii();
            rh.ZapiszDaneZrodla(this);
            rh.CzyIgnorowany = false;
            // A null Przewoznik gives an empty code and name.
            rh.KodSposobuDostawyPrzewoznika = Przewoznik?.Kod ?? string.Empty;
            rh.NazwaSposobuDostawyPrzewoznika = Przewoznik?.Nazwa ?? string.Empty;
            rh.UrlTrackingu = UrlTrackingu;
            rh.CenaNetto = CenaNetto;
            rh.CenaNettoWaluta = CenaNettoWaluta;
            rh.KwotaPobrania = Pobranie?.Kwota ?? 0;
            rh.KwotaUbezpieczenia = Ubezpieczenie;
            rh.OpisZawartosci = Opis;
            rh.Uwagi = string.Empty;
            // Every parcel entry counts at least once. Entries with Liczba 3 and weight 2.5, and
            // Liczba 0 and weight 1, give LiczbaPaczek 3 + 1 = 4 and WagaPaczek 2.5 × 3 + 1 × 1 =
            // 8.5. A null Paczki gives 0 for both.
            rh.LiczbaPaczek = Paczki?.Sum(x => Math.Max(x.Liczba, 1)) ?? 0;
            rh.WagaPaczek = Paczki?.Sum(x => x.Waga * Math.Max(x.Liczba, 1)) ?? 0;

            var odbiorca = Odbiorca ?? new AdresPolkurier();
            // A company name that is only whitespace counts as no company. With a company, the
            // person's name goes into NazwiskoOdbiorcy; ImieOdbiorcy and NumerNIPOdbiorcy are left
            // empty in both cases.
            rh.CzyFirma = !string.IsNullOrWhiteSpace(odbiorca.NazwaFirmy);
            rh.NazwaOdbiorcy = rh.CzyFirma ? odbiorca.NazwaFirmy : odbiorca.Osoba;
            rh.NumerNIPOdbiorcy = string.Empty;
            rh.ImieOdbiorcy = string.Empty;
            rh.NazwiskoOdbiorcy = rh.CzyFirma ? odbiorca.Osoba : string.Empty;
            rh.KodKrajuOdbiorcy = odbiorca.KodKraju;
            // slownikKrajow is called directly, so the caller must pass a dictionary.
            rh.NazwakrajuOdbiorcy = slownikKrajow.GetNazwaKraju(odbiorca.KodKraju);
            rh.KodPocztowyOdbiorcy = odbiorca.KodPocztowy;
            rh.MiastoOdbiorcy = odbiorca.Miasto;
            rh.UlicaOdbiorcy = odbiorca.Ulica;
            rh.NumerDomuOdbiorcy = odbiorca.NumerDomu;
            rh.NumerLokaluOdbiorcy = odbiorca.NumerLokalu;
            rh.EmailOdbiorcy = odbiorca.Email;
            rh.TelefonOdbiorcy = odbiorca.Telefon;
            return rh;
        }

        public int GetLiczbaPodpaczek()
        {
            // Counts entries, not physical packages. An entry with Liczba 3 counts once here but
            // three times in the history record's LiczbaPaczek.
            return Paczki?.Count ?? 0;
        }

        /// <summary>
        /// History ids go onto the parcels by position; GetPodpaczkaHistorii reads them from Id.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            if (Paczki?.Any() == true)
            {
                // identyfikatory must hold at least Paczki.Count ids in parcel order. Fewer ids
                // throw ArgumentOutOfRangeException, and extra ids are ignored. With no parcels
                // nothing is read. In an unchecked context the cast keeps only the low 32 bits of
                // each long.
                for (var i = 0; i < Paczki.Count; i++)
                {
                    Paczki[i].Id = (int)identyfikatory[i];
                }
            }
        }

        /// <summary>
        /// Loads the list from a POLKURIER_LIST row written by GetInsertQueryList. Parcels are kept
        /// in their own table and are not read here.
        /// </summary>
        public void Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty)
        {
            // Every assignment goes through a property setter, so loading raises PropertyChanged
            // for each value that differs from the current one. Text columns use ToString, which
            // turns a database NULL into an empty string.
            ID = Convert.ToInt32(dr["ID"]);
            // A KodNazwa is always created, even when both columns are empty, so after loading
            // TypPrzesylki, Przewoznik and Usluga are never null.
            TypPrzesylki = new KodNazwa(dr["TYP_KOD"].ToString(), dr["TYP_NAZWA"].ToString());
            Przewoznik = new KodNazwa(dr["PRZEWOZNIK_KOD"].ToString(), dr["PRZEWOZNIK_NAZWA"].ToString());
            Usluga = new KodNazwa(dr["USLUGA_KOD"].ToString(), dr["USLUGA_NAZWA"].ToString());
            Opis = dr["OPIS"].ToString();
            Nadawca = AdresZWiersza(dr, "NAD_");
            Odbiorca = AdresZWiersza(dr, "ODB_");
            Pobranie = new PobraniePolkurier
            {
                Kwota = dr["POBRANIE"] != DBNull.Value ? Convert.ToDecimal(dr["POBRANIE"]) : 0,
                Typ = (TypPobraniaPolkurier)(dr["POBRANIE_TYP"] != DBNull.Value ? Convert.ToInt32(dr["POBRANIE_TYP"]) : 0),
                NumerKonta = dr["POBRANIE_KONTO"].ToString(),
                TypZwrotu = (TypZwrotuPobraniaPolkurier)(dr["POBRANIE_ZWROT"] != DBNull.Value ? Convert.ToInt32(dr["POBRANIE_ZWROT"]) : 0)
            };
            // NULL amounts load as 0. Stored amounts already carry the two-place rounding applied
            // by Kwota.
            Ubezpieczenie = dr["UBEZPIECZENIE"] != DBNull.Value ? Convert.ToDecimal(dr["UBEZPIECZENIE"]) : 0;
            // Only the exact text "1" means true. Any other stored value, including NULL, loads as
            // false.
            DokumentyZwrotne = dr["ROD"].ToString() == "1";
            PodjazdKurieraZEtykieta = dr["COURIER_LABEL"].ToString() == "1";
            DostawaWeekendowa = dr["WEEKEND"].ToString() == "1";
            CzyNadanieWlasne = dr["NADANIE_WLASNE"].ToString() == "1";
            // A stored pickup date is converted to text and parsed with kultura. DateTime.MinValue
            // here is the same value that WartosciListu writes out as NULL.
            Podjecie = new PodjeciePolkurier
            {
                Data = dr["PODJECIE_DATA"] != DBNull.Value ? DateTime.Parse(dr["PODJECIE_DATA"].ToString(), kultura) : DateTime.MinValue,
                GodzinaOd = dr["PODJECIE_GODZ_OD"].ToString(),
                GodzinaDo = dr["PODJECIE_GODZ_DO"].ToString()
            };
            CenaNetto = dr["CENA_NETTO"] != DBNull.Value ? Convert.ToDecimal(dr["CENA_NETTO"]) : 0;
            CenaBrutto = dr["CENA_BRUTTO"] != DBNull.Value ? Convert.ToDecimal(dr["CENA_BRUTTO"]) : 0;
            UrlTrackingu = dr["URL_TRACKING"].ToString();
            NumerZamowienia = dr["NR_ZAMOWIENIA"].ToString();
        }

        private static AdresPolkurier AdresZWiersza(DataRow dr, string prefiks)
        {
            // Column names are built from the prefix exactly as in WartosciAdresu, so a renamed
            // column must be changed in both places.
            return new AdresPolkurier
            {
                NazwaFirmy = dr[prefiks + "FIRMA"].ToString(),
                Osoba = dr[prefiks + "OSOBA"].ToString(),
                Telefon = dr[prefiks + "TELEFON"].ToString(),
                Email = dr[prefiks + "EMAIL"].ToString(),
                KodKraju = dr[prefiks + "KRAJ"].ToString(),
                KodPocztowy = dr[prefiks + "KOD_POCZTOWY"].ToString(),
                Miasto = dr[prefiks + "MIASTO"].ToString(),
                Ulica = dr[prefiks + "ULICA"].ToString(),
                NumerDomu = dr[prefiks + "DOM"].ToString(),
                NumerLokalu = dr[prefiks + "LOKAL"].ToString(),
                KodPunktu = dr[prefiks + "PUNKT"].ToString()
            };
        }
    }
}
