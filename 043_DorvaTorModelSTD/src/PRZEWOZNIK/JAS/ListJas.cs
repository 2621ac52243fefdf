/*
 * Holds one shipping record with its loading place, recipient, unloading place, services,
 * cash-on-delivery data, packages and return documents, and raises a change notification from each
 * property setter only when the stored value really changes. GetInsertQueryList turns the record
 * into SQL text: one JAS_LIST row plus one JAS_DOK row per return document.
 * GetInsertQueryPodpaczki writes one JAS_PACZKA row per package, using the IdHistorii values that
 * ZapiszIdPodpaczek must store first. Konwertuj reads a JAS_LIST row back with the same culture
 * and date format, so dates and 0/1 flags round-trip. GetRekordHistorii and GetPodpaczkaHistorii
 * copy the record and its packages into history objects, and the package list can be rebuilt from
 * Opakowanie items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.HISTORIA.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS.ENUMS;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.JAS
{
    /// <summary>
    /// Marked serializable, so every backing field below, including both lists and the three
    /// KontrahentJas references, travels with an instance when it is serialized.
    /// </summary>
    [Serializable]
    public class ListJas : RekordNadaniaBase, IZapytanieHistorii, IPrzyjmujacyOpakowanie
    {
        private int _idOperatora;
        /// <summary>
        /// The package list; the constructor sets it to an empty list, and the SQL, history and
        /// package-building methods all read it.
        /// </summary>
        private List<PaczkaJas> _paczki;
        private KontrahentJas _miejsceZaladunku;
        private KontrahentJas _odbiorca;
        private KontrahentJas _miejsceRozladunku;
        private UslugiJas _uslugi;
        private PlatnikJasEnum _frachtOplaca;
        private DateTime _dataNadania;
        private string _godzinaNadania;
        private DateTime _dataDoreczenia;
        private string _godzinaDoreczenia;
        private string _rodzajTowarow;
        private PobranieJas _pobranie;
        private decimal _deklarowanaWartosc;
        private string _uwagi;
        /// <summary>
        /// Return documents; GetInsertQueryList emits one JAS_DOK insert per item.
        /// </summary>
        private List<DokumentJas> _dokumentyZwrotne;
        
        /// <summary>
        /// Both lists are assigned through their setters, so each raises a change notification as
        /// it goes from null to a new empty list. Uslugi, Pobranie and the three parties stay null
        /// until set or loaded by Konwertuj.
        /// </summary>
        public ListJas()
        {
            Paczki = new List<PaczkaJas>();
            DokumentyZwrotne = new List<DokumentJas>();
        }

        /// <summary>
        /// Each setter in this class follows one pattern: return early when the new value equals
        /// the old one, otherwise store it and call OnPropertyChanged with the matching
        /// ArgumentyZmianJas key.
        /// </summary>
        public int IdOperatora
        {
            get => _idOperatora;
            set
            {
                if (_idOperatora == value) return;
                _idOperatora = value;
                OnPropertyChanged(ArgumentyZmianJas.IdOperatora);
            }
        }

        public List<PaczkaJas> Paczki
        {
            get => _paczki;
            set
            {
                // List<T> does not override Equals, so this compares references. Assigning a
                // different list with identical contents still raises the event, while Add, Clear
                // or Remove on the current list raise nothing.
                if (Equals(_paczki, value)) return;
                _paczki = value;
                OnPropertyChanged(ArgumentyZmianJas.Paczki);
            }
        }

        public KontrahentJas MiejsceZaladunku
        {
            get => _miejsceZaladunku;
            set
            {
                if (Equals(_miejsceZaladunku, value)) return;
                _miejsceZaladunku = value;
                OnPropertyChanged(ArgumentyZmianJas.MiejsceZaladunku);
            }
        }

        public KontrahentJas Odbiorca
        {
            get => _odbiorca;
            set
            {
                if (Equals(_odbiorca, value)) return;
                _odbiorca = value;
                OnPropertyChanged(ArgumentyZmianJas.Odbiorca);
            }
        }

        public KontrahentJas MiejsceRozladunku
        {
            get => _miejsceRozladunku;
            set
            {
                if (Equals(_miejsceRozladunku, value)) return;
                _miejsceRozladunku = value;
                OnPropertyChanged(ArgumentyZmianJas.MiejsceRozladunku);
            }
        }

        /// <summary>
        /// No instance is created by the constructor; GetInsertQueryList reads its members
        /// directly, so it must be set before that call. Konwertuj always creates a fresh one.
        /// </summary>
        public UslugiJas Uslugi
        {
            get => _uslugi;
            set
            {
                if (Equals(_uslugi, value)) return;
                _uslugi = value;
                OnPropertyChanged(ArgumentyZmianJas.Uslugi);
            }
        }

        public PlatnikJasEnum FrachtOplaca
        {
            get => _frachtOplaca;
            set
            {
                if (_frachtOplaca == value) return;
                _frachtOplaca = value;
                OnPropertyChanged(ArgumentyZmianJas.FrachtOplaca);
            }
        }

        public DateTime DataNadania
        {
            get => _dataNadania;
            set
            {
                // DateTime.Equals compares ticks only, so two values that differ just in Kind
                // count as equal and raise no event.
                if (DateTime.Equals(_dataNadania, value)) return;
                _dataNadania = value;
                OnPropertyChanged(ArgumentyZmianJas.DataNadania);
            }
        }

        public string GodzinaNadania
        {
            get => _godzinaNadania;
            set
            {
                // Ordinal comparison is case-sensitive and treats null and an empty string as
                // different, so changing "abc" to "ABC" or null to "" does raise the event.
                if (string.Equals(_godzinaNadania, value, StringComparison.Ordinal)) return;
                _godzinaNadania = value;
                OnPropertyChanged(ArgumentyZmianJas.GodzinaNadania);
            }
        }

        public DateTime DataDoreczenia
        {
            get => _dataDoreczenia;
            set
            {
                if (DateTime.Equals(_dataDoreczenia, value)) return;
                _dataDoreczenia = value;
                OnPropertyChanged(ArgumentyZmianJas.DataDoreczenia);
            }
        }

        public string GodzinaDoreczenia
        {
            get => _godzinaDoreczenia;
            set
            {
                if (string.Equals(_godzinaDoreczenia, value, StringComparison.Ordinal)) return;
                _godzinaDoreczenia = value;
                OnPropertyChanged(ArgumentyZmianJas.GodzinaDoreczenia);
            }
        }

        public string RodzajTowarow
        {
            get => _rodzajTowarow;
            set
            {
                if (string.Equals(_rodzajTowarow, value, StringComparison.Ordinal)) return;
                _rodzajTowarow = value;
                OnPropertyChanged(ArgumentyZmianJas.RodzajTowarow);
            }
        }

        public PobranieJas Pobranie
        {
            get => _pobranie;
            set
            {
                if (Equals(_pobranie, value)) return;
                _pobranie = value;
                OnPropertyChanged(ArgumentyZmianJas.Pobranie);
            }
        }

        public decimal DeklarowanaWartosc
        {
            get => _deklarowanaWartosc;
            set
            {
                // decimal.Equals compares numeric value, not scale: setting 1.00 when 1.0 is
                // stored counts as equal, so the stored value keeps scale 1.
                if (decimal.Equals(_deklarowanaWartosc, value)) return;
                _deklarowanaWartosc = value;
                OnPropertyChanged(ArgumentyZmianJas.DeklarowanaWartosc);
            }
        }

        public string Uwagi
        {
            get => _uwagi;
            set
            {
                if (string.Equals(_uwagi, value, StringComparison.Ordinal)) return;
                _uwagi = value;
                OnPropertyChanged(ArgumentyZmianJas.Uwagi);
            }
        }

        public List<DokumentJas> DokumentyZwrotne
        {
            get => _dokumentyZwrotne;
            set
            {
                if (Equals(_dokumentyZwrotne, value)) return;
                _dokumentyZwrotne = value;
                OnPropertyChanged(ArgumentyZmianJas.DokumentyZwrotne);
            }
        }

        /// <summary>
        /// Builds one SQL text in which the values must stay in the same order as the column list.
        /// The caller supplies the row id, and formatDaty with kultura controls how dates and
        /// decimals are written. Text values go through Escape and are wrapped in single quotes,
        /// while numbers and enum codes are written bare.
        /// </summary>
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
        {
            StringBuilder sb = new StringBuilder();
            // ReSharper disable once UseStringInterpolation
            sb.AppendLine("INSERT INTO JAS_LIST" +
                          "(ID, ID_OPERATORA, NUMER_LISTU " +
                          ", OPLACA, DATA_NADANIA, GODZ_NADANIA" +
                          ", DATA_DORECZENIA, GODZ_DORECZENIA, RODZAJ_TOWARU" +
                          ", POBR_KWOTA, POBR_BANK, POBR_KONTO" +
                          ", WARTOSC, UWAGI" +
                          ", ZALADUNEK_ID, ZALADUNEK_NAZWA, ZALADUNEK_NIP" +
                          ", ZALADUNEK_KOD_POCZT, ZALADUNEK_MIASTO, ZALADUNEK_ULICA" +
                          ", ZALADUNEK_NR_DOM, ZALADUNEK_NR_LOKAL, ZALADUNEK_KONTAKT" +
                          ", ZALADUNEK_EMAIL, ZALADUNEK_TELEFON" +
                          ", ODB_ID, ODB_NAZWA, ODB_NIP" +
                          ", ODB_KOD_POCZT, ODB_MIASTO, ODB_ULICA" +
                          ", ODB_NR_DOM, ODB_NR_LOKAL, ODB_KONTAKT" +
                          ", ODB_EMAIL, ODB_TELEFON" +
                          ", ROZLADUNEK_ID, ROZLADUNEK_NAZWA, ROZLADUNEK_NIP" +
                          ", ROZLADUNEK_KOD_POCZT, ROZLADUNEK_MIASTO, ROZLADUNEK_ULICA" +
                          ", ROZLADUNEK_NR_DOM, ROZLADUNEK_NR_LOKAL, ROZLADUNEK_KONTAKT" +
                          ", ROZLADUNEK_EMAIL, ROZLADUNEK_TELEFON" +
                          ", AWIZACJA_DOST, POW_EMAIL, POW_SMS" +
                          ", LI_PALET_ZWROT, ZWORT_POTW_LISTU, ZWROT_DOK)" +
                          "VALUES( ");
            // The caller-supplied id is used for both the JAS_LIST ID column and the ID_LIST
            // column of every JAS_DOK row appended below, which is what ties the documents to this
            // record.
            sb.AppendLine($"{id},"); //ID
            sb.AppendLine($"{IdOperatora},"); //ID_OPERATORA
            sb.AppendLine("'" + Escape(NumerListu) + "',"); //NUMER_LISTU
            // The enum is written as its integer code; Konwertuj casts that integer back to
            // PlatnikJasEnum.
            sb.AppendLine($"{((int)FrachtOplaca)},"); //OPLACA
            // The date is written with formatDaty and kultura, and Konwertuj parses it with
            // DateTime.Parse using the same kultura, so both must match for the value to read
            // back.
            sb.AppendLine("'" + DataNadania.ToString(formatDaty, kultura) + "',");
            sb.AppendLine("'" + Escape(GodzinaNadania ?? "") + "',");
            sb.AppendLine("'" + DataDoreczenia.ToString(formatDaty, kultura) + "',");
            sb.AppendLine("'" + Escape(GodzinaDoreczenia ?? "") + "',");

            sb.AppendLine("'" + Escape(RodzajTowarow) + "',");
            // The trailing comma is inside the format string, so no separate separator follows.
            // Example with invariant culture: an amount of 12.5 becomes "12.50,"; with no
            // cash-on-delivery object the value is 0 and becomes "0.00,".
            sb.AppendLine($"{String.Format(kultura,"{0:0.00},",Pobranie?.Kwota??0)}"); //POBRANIE
            sb.AppendLine("'" + Escape(Pobranie?.NazwaBanku??"") + "',"); //BANK
            sb.AppendLine("'" + Escape(Pobranie?.NumerKonta??"") + "',"); //KONTO

            //WARTOSC
            sb.AppendLine($"{String.Format(kultura, "{0:0.00},", DeklarowanaWartosc)}");
            // Unlike the party fields, Uwagi and RodzajTowarow have no ?? "" fallback, so a null
            // value is passed to Escape as it is.
            sb.AppendLine("'" + Escape(Uwagi) + "',"); //UWAGI

            //ZALADUNEK
            sb.AppendLine($"{MiejsceZaladunku?.IdOperatora ?? 0},");
            // For each of the three parties a null reference writes 0 for the id and empty quoted
            // strings for all ten text columns, so the column count stays the same.
            sb.AppendLine("'" + Escape(MiejsceZaladunku?.Nazwa??"") + "',");
            sb.AppendLine("'" + Escape(MiejsceZaladunku?.NIP ?? "") + "',");
            sb.AppendLine("'" + Escape(MiejsceZaladunku?.KodPocztowy ?? "") + "',");
            sb.AppendLine("'" + Escape(MiejsceZaladunku?.Miasto ?? "") + "',");
            sb.AppendLine("'" + Escape(MiejsceZaladunku?.Ulica ?? "") + "',");
            sb.AppendLine("'" + Escape(MiejsceZaladunku?.NumerDomu ?? "") + "',");
            sb.AppendLine("'" + Escape(MiejsceZaladunku?.NumerLokalu ?? "") + "',");
            sb.AppendLine("'" + Escape(MiejsceZaladunku?.Kontakt ?? "") + "',");
            sb.AppendLine("'" + Escape(MiejsceZaladunku?.Email ?? "") + "',");
            sb.AppendLine("'" + Escape(MiejsceZaladunku?.Telefon ?? "") + "',");

            //ODB
            sb.AppendLine($"{Odbiorca?.IdOperatora ?? 0},");
            // Recipient block, filled from Odbiorca in the same order of eleven values as the
            // loading block.
            sb.AppendLine("'" + Escape(Odbiorca?.Nazwa ?? "") + "',");
            sb.AppendLine("'" + Escape(Odbiorca?.NIP ?? "") + "',");
            sb.AppendLine("'" + Escape(Odbiorca?.KodPocztowy ?? "") + "',");
            sb.AppendLine("'" + Escape(Odbiorca?.Miasto ?? "") + "',");
            sb.AppendLine("'" + Escape(Odbiorca?.Ulica ?? "") + "',");
            sb.AppendLine("'" + Escape(Odbiorca?.NumerDomu ?? "") + "',");
            sb.AppendLine("'" + Escape(Odbiorca?.NumerLokalu ?? "") + "',");
            sb.AppendLine("'" + Escape(Odbiorca?.Kontakt ?? "") + "',");
            sb.AppendLine("'" + Escape(Odbiorca?.Email ?? "") + "',");
            sb.AppendLine("'" + Escape(Odbiorca?.Telefon ?? "") + "',");
            //ROZLADUNEK
            sb.AppendLine($"{MiejsceRozladunku?.IdOperatora ?? 0},");
            // Unloading block, filled from MiejsceRozladunku; GetRekordHistorii also takes its
            // recipient data from this party.
            sb.AppendLine("'" + Escape(MiejsceRozladunku?.Nazwa ?? "") + "',");
            sb.AppendLine("'" + Escape(MiejsceRozladunku?.NIP ?? "") + "',");
            sb.AppendLine("'" + Escape(MiejsceRozladunku?.KodPocztowy ?? "") + "',");
            sb.AppendLine("'" + Escape(MiejsceRozladunku?.Miasto ?? "") + "',");
            sb.AppendLine("'" + Escape(MiejsceRozladunku?.Ulica ?? "") + "',");
            sb.AppendLine("'" + Escape(MiejsceRozladunku?.NumerDomu ?? "") + "',");
            sb.AppendLine("'" + Escape(MiejsceRozladunku?.NumerLokalu ?? "") + "',");
            sb.AppendLine("'" + Escape(MiejsceRozladunku?.Kontakt ?? "") + "',");
            sb.AppendLine("'" + Escape(MiejsceRozladunku?.Email ?? "") + "',");
            sb.AppendLine("'" + Escape(MiejsceRozladunku?.Telefon ?? "") + "',");
            //USLUGI
            sb.AppendLine($"'{Convert.ToInt16(Uslugi.AwizacjaDostawy)}',"); //AWIZACJIA
            sb.AppendLine($"'{Convert.ToInt16(Uslugi.PowiadomieniaEmail)}',"); //POWIADOMIENIA EMAIL
            sb.AppendLine($"'{Convert.ToInt16(Uslugi.PowiadomienieSms)}',"); //POWIADOMIENIA SMS
            // The pallet count is written bare as an integer.
            sb.AppendLine($"{Uslugi.LiczbaPaletDoZwrotu},"); //PALETA DO ZWROTU
            sb.AppendLine($"'{Convert.ToInt16(Uslugi.ZwrotPotwierdzonegoListu)}',"); //POTWIERDZANIE LISTU PRZEWOZOWEGO
            // The last value has no trailing comma because the closing parenthesis follows on the
            // next line.
            sb.AppendLine($"'{Convert.ToInt16(Uslugi.ZwrotDokumentow)}'"); //ZWROT DOKOMENTACJI

            // Closes the JAS_LIST insert; any document inserts follow as separate statements in
            // the same text.
            sb.AppendLine(");");

            //DOKUMENTY
            foreach (var dok in DokumentyZwrotne)
            {
                // Runs once per return document; an empty list adds nothing, so the text then
                // holds only the JAS_LIST insert.
                sb.AppendLine("INSERT INTO JAS_DOK" +
                              "(ID, ID_LIST, ID_OPERATORA, TYP, NUMER) " +
                              "VALUES(");
                // The document ID is written as SQL null, and ID_LIST repeats the list id given to
                // this method.
                sb.AppendLine("null," +
                              $"{id},");
                sb.AppendLine($"{dok.IdOperatora}," +
                              $"'{Escape(dok.Typ)}',");
                sb.AppendLine($"'{Escape(dok.Numer)}');");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Emits one JAS_PACZKA insert per package, in list order, linked to the record by id. The
        /// kultura controls decimal formatting; formatDaty is not used here. With no packages the
        /// result is an empty string.
        /// </summary>
        public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var podp in Paczki)
            {
                sb.AppendLine("INSERT INTO JAS_PACZKA" +
                              "(ID, ID_LIST, ID_LIST_PACZKA, ID_OPERATORA" +
                              ", PACK_NAZWA, PACK_ID, WAGA" +
                              ", DLUGOSC, SZEROKOSC, WYSOKOSC" +
                              ", LI_OPAK, UWAGI" +
                              ", CZY_ADR, ADR_ID, ADR_UN" +
                              ", ADR_KLASA, ADR_LI" +
                              ", CZY_TEMP, TEMP_ID) " +
                              "VALUES(");

                // The package row ID is written as SQL null.
                sb.AppendLine("null,");
                sb.AppendLine($"{id},");
                // ID_LIST_PACZKA takes the package's IdHistorii, which ZapiszIdPodpaczek fills;
                // calling this before that step writes whatever IdHistorii held.
                sb.AppendLine($"{podp.IdHistorii},");
                // Values follow the column order. Weight and ADR quantity carry their own trailing
                // comma from the format string, e.g. a weight of 3 becomes "3.00," with invariant
                // culture. The two flags become quoted '0' or '1', and the package type falls back
                // to empty strings when Typ is null.
                sb.AppendLine($"{podp.IdOperatora}," +
                              $"'{Escape(podp.Typ?.Nazwa ?? "")}'," +
                              $"'{Escape(podp.Typ?.Id ?? "")}'," +
                              $"{String.Format(kultura, "{0:0.00},", podp.Waga)}" +
                              $"{podp.Dlugosc}," +
                              $"{podp.Szerokosc}," +
                              $"{podp.Wysokosc}," +
                              $"{podp.LiczbaOpakowan},"
                              + $"'{Escape(podp.Uwagi)}',"
                              + $"'{Convert.ToInt16(podp.CzyAdr)}'," +
                              $"{podp.AdrId}," +
                              $"'{Escape(podp.AdrUn)}'," +
                              $"'{Escape(podp.AdrKlasa)}'," +
                              $"{String.Format(kultura, "{0:0.00},", podp.AdrIlosc)}" +
                              $"'{Convert.ToInt16(podp.CzyTemperatura)}'," +
                              $"{podp.TemperaturaId} );"
                );
            }

            return sb.ToString();
        }

        /// <summary>
        /// Copies the record into a RekordHistorii. The sloKraju argument is not read, and the
        /// country fields are left empty.
        /// </summary>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraju)
        {
            RekordHistorii rekordHistorii = new RekordHistorii();
            rekordHistorii.ZapiszDaneZrodla(this);
            rekordHistorii.CzyIgnorowany = false;
            // Cash-on-delivery amount falls back to 0 when Pobranie is null; the insured amount is
            // always set to 0 here.
            rekordHistorii.KwotaPobrania = Pobranie?.Kwota ?? 0;
            rekordHistorii.KwotaUbezpieczenia = 0;
            rekordHistorii.OpisZawartosci = String.Empty;
            rekordHistorii.Uwagi = Uwagi;
            rekordHistorii.LiczbaPaczek = Paczki?.Count ?? 0;
            // Package count and total weight are both 0 when Paczki is null; for packages weighing
            // 2 and 3.5 the total is 5.5.
            rekordHistorii.WagaPaczek = Paczki?.Sum(x => x.Waga) ?? 0;

            // Recipient fields are read from MiejsceRozladunku, not from Odbiorca, and without
            // null checks, so MiejsceRozladunku must be set before this call.
            rekordHistorii.NazwaOdbiorcy = MiejsceRozladunku.Nazwa;
            rekordHistorii.NumerNIPOdbiorcy = MiejsceRozladunku.NIP;
            rekordHistorii.ImieOdbiorcy = String.Empty;
            // The contact text goes into the surname field, and the first name stays empty.
            rekordHistorii.NazwiskoOdbiorcy = MiejsceRozladunku.Kontakt;
            rekordHistorii.KodKrajuOdbiorcy = String.Empty;
            rekordHistorii.NazwakrajuOdbiorcy = String.Empty;
            rekordHistorii.KodPocztowyOdbiorcy = MiejsceRozladunku.KodPocztowy;
            rekordHistorii.MiastoOdbiorcy = MiejsceRozladunku.Miasto;
            rekordHistorii.UlicaOdbiorcy = MiejsceRozladunku.Ulica;
            rekordHistorii.NumerDomuOdbiorcy = MiejsceRozladunku.NumerDomu;
            rekordHistorii.NumerLokaluOdbiorcy = MiejsceRozladunku.NumerLokalu;
            rekordHistorii.EmailOdbiorcy = MiejsceRozladunku.Email;
            rekordHistorii.TelefonOdbiorcy = MiejsceRozladunku.Telefon;
            rekordHistorii.CzyFirma = false;

            return rekordHistorii;
        }

        /// <summary>
        /// Returns 0 when the list is null, matching the guard used in GetRekordHistorii.
        /// </summary>
        public int GetLiczbaPodpaczek()
        {
            return Paczki?.Count ?? 0;
        }

        /// <summary>
        /// Assigns identyfikatory by position: package i gets identyfikatory[i]. The list must have
        /// at least Paczki.Count items, or the indexer throws ArgumentOutOfRangeException; extra
        /// ids are ignored.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            // Unlike GetLiczbaPodpaczek, this reads Paczki.Count without a null check.
            for (var i = 0; i < Paczki.Count; i++)
            {
                Paczki[i].IdHistorii = identyfikatory[i];
            } 
        }

        /// <summary>
        /// Converts each package into a PodpaczkaHistorii in list order, and returns an empty list
        /// when Paczki is null or empty.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            List<PodpaczkaHistorii> historiaPodpaczek = new List<PodpaczkaHistorii>();
            if (Paczki != null && Paczki.Any())
            {
                foreach (var paczka in Paczki)
                {
                    var podHisto = new PodpaczkaHistorii();
                    podHisto.IdListu = paczka.IdListu;
                    // The type label joins id and name, e.g. "A1" and "Box" give "A1 - Box". Typ
                    // is dereferenced here, so each package needs a non-null Typ.
                    podHisto.Typ = paczka.Typ.Id + " - " + paczka.Typ.Nazwa;
                    podHisto.Id = paczka.IdHistorii;
                    podHisto.Numer = String.Empty;
                    podHisto.idOperatora = paczka.IdOperatora.ToString();
                    podHisto.Dlugosc = paczka.Dlugosc;
                    podHisto.Szerokosc = paczka.Szerokosc;
                    podHisto.Wysokosc = paczka.Wysokosc;
                    podHisto.Waga = paczka.Waga;

                    // Optional details are added as key=value descriptions, and only when they
                    // carry data: a package count above zero, non-blank notes, the ADR flag or the
                    // temperature flag.
                    if (paczka.LiczbaOpakowan > 0)
                        podHisto.DodajOpis($"{DodatkowePolaPodpaczki.LiczbaOpakowan}={paczka.LiczbaOpakowan}");

                    if (!String.IsNullOrWhiteSpace(paczka.Uwagi))
                        podHisto.DodajOpis($"{DodatkowePolaPodpaczki.Uwagi}={paczka.Uwagi}");

                    // The ADR entry joins id, UN number and class with spaces, e.g. "ADR=5 1203 3"
                    // for id 5, UN 1203 and class 3.
                    if (paczka.CzyAdr)
                        podHisto.DodajOpis($"{DodatkowePolaPodpaczki.ADR}={paczka.AdrId } {paczka.AdrUn} {paczka.AdrKlasa}");

                    if (paczka.CzyTemperatura)
                        podHisto.DodajOpis($"{DodatkowePolaPodpaczki.Temp}={paczka.TemperaturaId}");

                    historiaPodpaczek.Add(podHisto);
                }
            }
            return historiaPodpaczek;
        }

        /// <summary>
        /// Loads the waybill from a JAS_LIST row written by GetInsertQueryList. Packages and return
        /// documents live in their own tables and are not read here.
        /// </summary>
        public void Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty)
        {
            // Every assignment goes through a property setter, so loading raises change
            // notifications for each value that differs from the current one.
            ID = Convert.ToInt32(dr["ID"]);
            IdOperatora = Convert.ToInt32(dr["ID_OPERATORA"]);
            NumerListu = dr["NUMER_LISTU"].ToString();
            FrachtOplaca = (PlatnikJasEnum) Convert.ToInt32(dr["OPLACA"]);
            // A database null date becomes DateTime.MinValue; otherwise the text is parsed with
            // kultura, the same culture GetInsertQueryList used to write it.
            DataNadania = dr["DATA_NADANIA"] != DBNull.Value ? DateTime.Parse(dr["DATA_NADANIA"].ToString(), kultura) : DateTime.MinValue;
            // DBNull.ToString() returns an empty string, so null text columns load as "" rather
            // than null.
            GodzinaNadania = dr["GODZ_NADANIA"].ToString();
            DataDoreczenia = dr["DATA_DORECZENIA"] != DBNull.Value ? DateTime.Parse(dr["DATA_DORECZENIA"].ToString(), kultura) : DateTime.MinValue;
            GodzinaDoreczenia = dr["GODZ_DORECZENIA"].ToString();
            RodzajTowarow = dr["RODZAJ_TOWARU"].ToString();
            // A new PobranieJas is always created, so after loading Pobranie is never null even
            // when the amount is 0.
            Pobranie = new PobranieJas();
            Pobranie.Kwota = dr["POBR_KWOTA"] != DBNull.Value ? Convert.ToDecimal(dr["POBR_KWOTA"]) : 0;
            Pobranie.NazwaBanku = dr["POBR_BANK"].ToString();
            Pobranie.NumerKonta = dr["POBR_KONTO"].ToString();
            DeklarowanaWartosc = dr["WARTOSC"] != DBNull.Value ? Convert.ToDecimal(dr["WARTOSC"]) : 0;
            Uwagi = dr["UWAGI"].ToString();
            MiejsceZaladunku = KontrahentZWiersza(dr, "ZALADUNEK_");
            Odbiorca = KontrahentZWiersza(dr, "ODB_");
            MiejsceRozladunku = KontrahentZWiersza(dr, "ROZLADUNEK_");
            Uslugi = new UslugiJas();
            // A flag is true only when the column text is exactly "1", the form written by
            // Convert.ToInt16 in GetInsertQueryList; null or any other value gives false.
            Uslugi.AwizacjaDostawy = dr["AWIZACJA_DOST"].ToString() == "1";
            Uslugi.PowiadomieniaEmail = dr["POW_EMAIL"].ToString() == "1";
            Uslugi.PowiadomienieSms = dr["POW_SMS"].ToString() == "1";
            Uslugi.LiczbaPaletDoZwrotu = dr["LI_PALET_ZWROT"] != DBNull.Value ? Convert.ToInt32(dr["LI_PALET_ZWROT"]) : 0;
            Uslugi.ZwrotPotwierdzonegoListu = dr["ZWORT_POTW_LISTU"].ToString() == "1";
            Uslugi.ZwrotDokumentow = dr["ZWROT_DOK"].ToString() == "1";
        }

        /// <summary>
        /// Builds a party from eleven columns that share a prefix, the same names
        /// GetInsertQueryList writes. For example, prefix "ODB_" reads ODB_ID, ODB_NAZWA through
        /// ODB_TELEFON.
        /// </summary>
        private static KontrahentJas KontrahentZWiersza(DataRow dr, string prefiks)
        {
            KontrahentJas kontrahent = new KontrahentJas();
            // A null id column becomes 0, the same value GetInsertQueryList writes for a missing
            // party, so a missing party loads as an object with id 0 and empty texts, not as null.
            kontrahent.IdOperatora = dr[prefiks + "ID"] != DBNull.Value ? Convert.ToInt32(dr[prefiks + "ID"]) : 0;
            kontrahent.Nazwa = dr[prefiks + "NAZWA"].ToString();
            kontrahent.NIP = dr[prefiks + "NIP"].ToString();
            kontrahent.KodPocztowy = dr[prefiks + "KOD_POCZT"].ToString();
            kontrahent.Miasto = dr[prefiks + "MIASTO"].ToString();
            kontrahent.Ulica = dr[prefiks + "ULICA"].ToString();
            kontrahent.NumerDomu = dr[prefiks + "NR_DOM"].ToString();
            kontrahent.NumerLokalu = dr[prefiks + "NR_LOKAL"].ToString();
            kontrahent.Kontakt = dr[prefiks + "KONTAKT"].ToString();
            kontrahent.Email = dr[prefiks + "EMAIL"].ToString();
            kontrahent.Telefon = dr[prefiks + "TELEFON"].ToString();
            return kontrahent;
        }

        /// <summary>
        /// Replaces every current package with one converted from each Opakowanie, in the order
        /// given. Clear and Add change the existing list in place, so the Paczki setter raises no
        /// change notification.
        /// </summary>
        public void NadpiszPaczkiOpakowaniami(List<Opakowanie> opakowania, MapowanieRodzajuOpakowaniaService mapowania)
        {
            //Usun wszystkie wygenerowane paczki
            Paczki.Clear();
            // A null opakowania list throws here, after the existing packages have already been
            // cleared.
            foreach (var opakowanie in opakowania)
            {
                //Dodaj paczke sekwencyjnie
                DodajPaczkeZOpakowania(opakowanie, mapowania);
            }
        }

        /// <summary>
        /// Null items are skipped silently, so NadpiszPaczkiOpakowaniami can produce fewer packages
        /// than it received.
        /// </summary>
        public void DodajPaczkeZOpakowania(Opakowanie opakowanie, MapowanieRodzajuOpakowaniaService mapowania)
        {
            if (opakowanie == null) return;
            // The conversion and the package type chosen through the mapping service are done by
            // PaczkaJasKonwerter; the result is appended to the end of the list.
            var nowaPaczka = PaczkaJasKonwerter.ZOpakowania(opakowanie, mapowania);
            Paczki.Add(nowaPaczka);
        }
    }
}
