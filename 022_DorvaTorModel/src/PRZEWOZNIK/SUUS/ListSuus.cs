/*
 * Holds one SUUS shipment list: its reference, loading and unloading dates, four addresses
 * (loading, unloading, forwarder, receiver), packages and ordered services, and raises a change
 * notification from each setter. GetInsertQueryList and GetInsertQueryPodpaczki turn that state
 * into Firebird INSERT text for SUUS_LIST and SUUS_PACZKA, and Konwertuj reads a SUUS_LIST row
 * back into the same properties; packages are not read there and are supplied through SetPaczki.
 * For history, GetRekordHistorii builds the list record, ZapiszIdPodpaczek stores the history
 * identifiers by position, and GetPodpaczkaHistorii then copies them into one history entry per
 * package.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.HISTORIA.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.SUUS {
    [Serializable]
    public class ListSuus : RekordNadaniaBase, IZapytanieHistorii {
        /// <summary>
        /// Backing fields for the notifying properties below; read and write them through the
        /// properties so that bindings get a change event.
        /// </summary>
        private string numerReferencyjny;
        private DateTime dataZaladunku;
        /// <summary>
        /// Paired with dataZaladunku, and dataRozladunkuUstalona with dataRozladunku: each flag is
        /// stored next to its date and saved as '0' or '1' in the matching *_UST column.
        /// </summary>
        private bool dataZaladunkuUstalona;
        private DateTime dataRozladunku;
        private bool dataRozladunkuUstalona;
        private string opisTowarow;
        private string uwagi;
        private FormulaHandlowaSuus formulaHandlowa;
        private string grupaKosztowa;
        private string fracht;
        private string walutaFrachtu;
        private string kategoria;
        private TypZleceniaSuus typZlecenia;
        private AdresSuus adresZaladunku;
        private AdresSuus adresRozladunku;
        private AdresSuus spedytor;
        private AdresSuus odbiorca;
        /// <summary>
        /// Packages of this list. Only SetPaczki or the setter replaces the list, and the insert,
        /// count and history methods all treat a null list as empty.
        /// </summary>
        private List<PodpaczkaSuus> podpaczki;
        private UslugiSuus uslugi;

        /// <summary>
        /// Starts with both enums at Brak and every address, the package list and the services
        /// object created, so the insert and history code can read them without null checks. The
        /// dates default to today and tomorrow: a list built on a Monday loads that Monday and
        /// unloads on Tuesday.
        /// </summary>
        public ListSuus() {
            FormulaHandlowa = FormulaHandlowaSuus.Brak;
            TypZlecenia = TypZleceniaSuus.Brak;

            DataZaladunku = DateTime.Today;
            DataRozladunku = DateTime.Today.AddDays(1);
            AdresZaladunku = new AdresSuus();
            AdresRozladunku = new AdresSuus();
            Spedytor = new AdresSuus();
            Odbiorca = new AdresSuus();
            Podpaczki = new List<PodpaczkaSuus>();
            Uslugi = new UslugiSuus();
        }

        /// <summary>
        /// Each setter in this class follows the same pattern: compare with the stored value,
        /// return early if equal, otherwise store it and raise OnPropertyChanged, so assigning the
        /// same value twice raises no event. Strings use ordinal comparison, so "abc" and "ABC"
        /// count as a change.
        /// </summary>
        public string NumerReferencyjny {
            get => numerReferencyjny;
            set {
                if (string.Equals(numerReferencyjny, value, StringComparison.Ordinal)) return;

                numerReferencyjny = value;
                OnPropertyChanged(nameof(NumerReferencyjny));
            }


        }


        /// <summary>
        /// DateTime.Equals compares ticks only, so the same moment with a different DateTimeKind
        /// counts as equal and raises no event.
        /// </summary>
        public DateTime DataZaladunku {
            get => dataZaladunku;
            set {
                if (DateTime.Equals(dataZaladunku, value)) return;

                dataZaladunku = value;
                OnPropertyChanged(nameof(DataZaladunku));
            }
        }


        public bool DataZaladunkuUstalona {
            get => dataZaladunkuUstalona;
            set {
                if (dataZaladunkuUstalona == value) return;

                dataZaladunkuUstalona = value;
                OnPropertyChanged(nameof(DataZaladunkuUstalona));
            }
        }


        public DateTime DataRozladunku {
            get => dataRozladunku;
            set {
                if (DateTime.Equals(dataRozladunku, value)) return;

                dataRozladunku = value;
                OnPropertyChanged(nameof(DataRozladunku));
            }
        }


        public bool DataRozladunkuUstalona {
            get => dataRozladunkuUstalona;
            set {
                if (dataRozladunkuUstalona == value) return;

                dataRozladunkuUstalona = value;
                OnPropertyChanged(nameof(DataRozladunkuUstalona));
            }
        }


        public string OpisTowarow {
            get => opisTowarow;
            set {
                if (string.Equals(opisTowarow, value, StringComparison.Ordinal)) return;

                opisTowarow = value;
                OnPropertyChanged(nameof(OpisTowarow));
            }
        }


        public string Uwagi {
            get => uwagi;
            set {
                if (string.Equals(uwagi, value, StringComparison.Ordinal)) return;

                uwagi = value;
                OnPropertyChanged(nameof(Uwagi));
            }
        }


        public FormulaHandlowaSuus FormulaHandlowa {
            get => formulaHandlowa;
            set {
                if (formulaHandlowa == value) return;

                formulaHandlowa = value;
                OnPropertyChanged(nameof(FormulaHandlowa));
            }
        }


        public string GrupaKosztowa {
            get => grupaKosztowa;
            set {
                if (string.Equals(grupaKosztowa, value, StringComparison.Ordinal)) return;

                grupaKosztowa = value;
                OnPropertyChanged(nameof(GrupaKosztowa));
            }
        }


        public string Fracht {
            get => fracht;
            set {
                if (string.Equals(fracht, value, StringComparison.Ordinal)) return;

                fracht = value;
                OnPropertyChanged(nameof(Fracht));
            }
        }


        public string WalutaFrachtu {
            get => walutaFrachtu;
            set {
                if (string.Equals(walutaFrachtu, value, StringComparison.Ordinal)) return;

                walutaFrachtu = value;
                OnPropertyChanged(nameof(WalutaFrachtu));
            }
        }


        public string Kategoria {
            get => kategoria;
            set {
                if (string.Equals(kategoria, value, StringComparison.Ordinal)) return;

                kategoria = value;
                OnPropertyChanged(nameof(Kategoria));
            }
        }


        public TypZleceniaSuus TypZlecenia {
            get => typZlecenia;
            set {
                if (typZlecenia == value) return;

                typZlecenia = value;
                OnPropertyChanged(nameof(TypZlecenia));
            }
        }


        /// <summary>
        /// Address setters use the static object.Equals, so null on both sides is equal and
        /// otherwise AdresSuus's own Equals decides whether the new value counts as a change.
        /// </summary>
        public AdresSuus AdresZaladunku {
            get => adresZaladunku;
            set {
                if (Equals(adresZaladunku, value)) return;

                adresZaladunku = value;
                OnPropertyChanged(nameof(AdresZaladunku));
            }
        }


        /// <summary>
        /// The unloading address decides CzyUslugaKrajowa first, so replacing it also raises a
        /// change for that computed property.
        /// </summary>
        public AdresSuus AdresRozladunku {
            get => adresRozladunku;
            set {
                if (Equals(adresRozladunku, value)) return;

                adresRozladunku = value;
                OnPropertyChanged(nameof(CzyUslugaKrajowa));
                OnPropertyChanged(nameof(AdresRozladunku));
            }
        }


        public AdresSuus Spedytor {
            get => spedytor;
            set {
                if (Equals(spedytor, value)) return;

                spedytor = value;
                OnPropertyChanged(nameof(Spedytor));
            }
        }


        /// <summary>
        /// The receiver is CzyUslugaKrajowa's fallback when the unloading country code is blank, so
        /// replacing it also raises a change for that property.
        /// </summary>
        public AdresSuus Odbiorca {
            get => odbiorca;
            set {
                if (Equals(odbiorca, value)) return;

                odbiorca = value;
                OnPropertyChanged(nameof(CzyUslugaKrajowa));
                OnPropertyChanged(nameof(Odbiorca));
            }
        }


        /// <summary>
        /// List&lt;T&gt; does not override Equals, so this is a reference comparison: a new list
        /// with the same items still raises the event, while adding items to the current list
        /// raises nothing.
        /// </summary>
        public List<PodpaczkaSuus> Podpaczki {
            get => podpaczki;
            set {
                if (Equals(podpaczki, value)) return;

                podpaczki = value;
                OnPropertyChanged(nameof(Podpaczki));
            }
        }


        public UslugiSuus Uslugi {
            get => uslugi;
            set {
                if (Equals(uslugi, value)) return;

                uslugi = value;
                OnPropertyChanged(nameof(Uslugi));
            }
        }

        /// <summary>
        /// Domestic when the country code is exactly "PL", compared ordinally so "pl" does not
        /// match. The unloading address wins whenever its code has any non-blank text: unloading
        /// "DE" with receiver "PL" gives false. Only when the unloading code is null, empty or
        /// whitespace is the receiver used: unloading "" with receiver "PL" gives true. A missing
        /// address counts as an empty code.
        /// </summary>
        public bool CzyUslugaKrajowa {
            get {
                var kodKraju = AdresRozladunku?.KodKraju ?? string.Empty;

                if (!string.IsNullOrWhiteSpace(kodKraju)) return kodKraju == "PL";

                return (Odbiorca?.KodKraju ?? string.Empty) == "PL";
            }
        }

        /// <summary>
        /// Returns one INSERT statement for SUUS_LIST with every value written inline. The VALUES
        /// lines must follow the column list position by position, so a new column needs its value
        /// added at the same place. Text goes through Escape and is quoted, booleans become quoted
        /// '0' or '1', enums are unquoted integers, and dates are formatted with formatDaty in
        /// kultura. The caller supplies the row id, and Konwertuj relies on the same column names
        /// to read the row back.
        /// </summary>
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty) {
            var sb = new StringBuilder();

            sb.AppendLine(
                @"INSERT INTO SUUS_LIST (ID,   
                NUMER_LP, REFERENCJA, DATA_ZALADUNKU, DATA_ZALADUNKU_UST, DATA_ROZLADUNKU, DATA_ROZLADUNKU_UST, OPIS_TOWAROW, 
                UWAGI, FORMULA_HANDLOWA, GRUPA_KOSZTOWA, FRACHT, WALUTA_FRACHTU, KATEGORIA, TYP_ZAMOWIENIA, ODBIORCA_NAZWA, 
                ODBIORCA_NAZWISKO, ODBIORCA_MIASTO, ODBIORCA_KOD_POCZTOWY, ODBIORCA_KOD_KRAJU, ODBIORCA_ULICA, ODBIORCA_ULICA_NR, 
                ODBIORCA_TELEFON, ODBIORCA_TELEFON_GSM, ODBIORCA_EMAIL, ROZLADUNEK_NAZWA, ROZLADUNEK_NAZWISKO, ROZLADUNEK_MIASTO, 
                ROZLADUNEK_KOD_POCZTOWY, ROZLADUNEK_KOD_KRAJU, ROZLADUNEK_ULICA, ROZLADUNEK_ULICA_NR, ROZLADUNEK_TELEFON, 
                ROZLADUNEK_TELEFON_GSM, ROZLADUNEK_EMAIL, SPEDYTOR_NAZWA, SPEDYTOR_NAZWISKO, SPEDYTOR_MIASTO, SPEDYTOR_KOD_POCZTOWY, 
                SPEDYTOR_KOD_KRAJU, SPEDYTOR_ULICA, SPEDYTOR_ULICA_NR, SPEDYTOR_TELEFON, SPEDYTOR_TELEFON_GSM, SPEDYTOR_EMAIL, 
                ZALADUNEK_NAZWA, ZALADUNEK_NAZWISKO, ZALADUNEK_MIASTO, ZALADUNEK_KOD_POCZTOWY, ZALADUNEK_KOD_KRAJU, ZALADUNEK_ULICA, 
                ZALADUNEK_ULICA_NR, ZALADUNEK_TELEFON, ZALADUNEK_TELEFON_GSM, ZALADUNEK_EMAIL, POBRANIE_KWOTA, KWOTA_UBEZPIECZENIA, 
                USL_WINDA, USL_POWIAD_NADAWCY, USL_POWIAD_ODBIORCY, USL_DZ_NR_DOK, USL_DZ_ZNACZNIK, USL_DZ_TYP, USL_DZ_OPIS, 
                USL_DOST_WLAS_TYP, USL_DOST_WLAS_NR_TERM, USL_ODB_WLASNY_IMIE_NAZW, USL_ODB_WLASNY_NR_DOK_TOZ, USL_PALECIAK, 
                USL_ZAL_BOCZNY, USL_ROZ_BOCZNY, USL_ROZ_NA_GODZ, USL_GODZ_ROZLADUNKU, USL_PRZEDZIAL_DOST, USL_AWIZACJA_SMS, 
                USL_WNIESIENEI, USL_UB_KOSZT, USL_UB_RODZAJ_TOWARU, USL_UB_KLAUZULA_STRAJK, USL_UB_KLAUZULA_WOJNA, USL_UB_OSWIADCZENIE)  VALUES ( ");

            sb.AppendLine($"{id},");
            // NumerListu and ID come from the base class; Konwertuj writes both back.
            sb.AppendLine($"'{Escape(NumerListu)}',");
            sb.AppendLine($"'{Escape(NumerReferencyjny)}',");
            sb.AppendLine($"'{DataZaladunku.ToString(formatDaty, kultura)}',");
            sb.AppendLine($"'{Convert.ToInt32(DataZaladunkuUstalona)}',");
            sb.AppendLine($"'{DataRozladunku.ToString(formatDaty, kultura)}',");
            sb.AppendLine($"'{Convert.ToInt32(DataRozladunkuUstalona)}',");
            sb.AppendLine($"'{Escape(OpisTowarow)}',");
            sb.AppendLine($"'{Escape(Uwagi)}',");
            sb.AppendLine($"{(int)FormulaHandlowa},");
            sb.AppendLine($"'{Escape(GrupaKosztowa)}',");
            sb.AppendLine($"'{Escape(Fracht)}',");
            sb.AppendLine($"'{Escape(WalutaFrachtu)}',");
            sb.AppendLine($"'{Escape(Kategoria)}',");
            sb.AppendLine($"{(int)TypZlecenia},");

            // The address blocks follow the column order ODBIORCA, ROZLADUNEK, SPEDYTOR,
            // ZALADUNEK, which differs from the order of the fields in this class. A missing
            // address writes ten empty strings rather than failing.
            sb.AppendLine($"'{Escape(Odbiorca?.Nazwa ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Odbiorca?.OsobaKontaktowa ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Odbiorca?.Miasto ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Odbiorca?.KodPocztowy ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Odbiorca?.KodKraju ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Odbiorca?.Ulica ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Odbiorca?.NrDomuLokalu ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Odbiorca?.Telefon ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Odbiorca?.TelefonGsm ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Odbiorca?.Email ?? string.Empty)}',");

            sb.AppendLine($"'{Escape(AdresRozladunku?.Nazwa ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(AdresRozladunku?.OsobaKontaktowa ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(AdresRozladunku?.Miasto ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(AdresRozladunku?.KodPocztowy ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(AdresRozladunku?.KodKraju ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(AdresRozladunku?.Ulica ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(AdresRozladunku?.NrDomuLokalu ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(AdresRozladunku?.Telefon ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(AdresRozladunku?.TelefonGsm ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(AdresRozladunku?.Email ?? string.Empty)}',");

            sb.AppendLine($"'{Escape(Spedytor?.Nazwa ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Spedytor?.OsobaKontaktowa ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Spedytor?.Miasto ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Spedytor?.KodPocztowy ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Spedytor?.KodKraju ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Spedytor?.Ulica ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Spedytor?.NrDomuLokalu ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Spedytor?.Telefon ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Spedytor?.TelefonGsm ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Spedytor?.Email ?? string.Empty)}',");

            sb.AppendLine($"'{Escape(AdresZaladunku?.Nazwa ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(AdresZaladunku?.OsobaKontaktowa ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(AdresZaladunku?.Miasto ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(AdresZaladunku?.KodPocztowy ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(AdresZaladunku?.KodKraju ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(AdresZaladunku?.Ulica ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(AdresZaladunku?.NrDomuLokalu ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(AdresZaladunku?.Telefon ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(AdresZaladunku?.TelefonGsm ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(AdresZaladunku?.Email ?? string.Empty)}',");

            // The separating comma and space are part of the format string, so no comma is
            // appended here. An amount of 12.5 with a culture that uses a dot gives "12.50, ", and
            // a missing services object gives "0.00, ".
            sb.AppendLine($"{string.Format(kultura, "{0:0.00}, ", Uslugi?.KwotaPobrania ?? 0)}");
            sb.AppendLine($"{string.Format(kultura, "{0:0.00}, ", Uslugi?.KwotaUbezpieczenia ?? 0)}");
            sb.AppendLine($"'{Convert.ToInt32(Uslugi?.Winda ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt32(Uslugi?.PowiadomienieNadawcy ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt32(Uslugi?.PowiadomienieOdbiorcy ?? false)}',");
            // From here on, several lines read Uslugi members without a null check, so this method
            // expects Uslugi to be set. The constructor and Konwertuj always set it.
            sb.AppendLine($"'{Escape(Uslugi.DokumentZwrotny?.NumerDokumentu ?? string.Empty)}',");
            // A missing return-document object writes the Brak member of each enum as an integer,
            // so the column always gets a number.
            sb.AppendLine($"{(int)(Uslugi.DokumentZwrotny?.Znacznik ?? ZnacznikDokumentuZwrotnegoSuus.Brak)},");
            sb.AppendLine($"{(int)(Uslugi.DokumentZwrotny?.TypDokumentu ?? TypDokumentuZwrotnegoSuus.Brak)},");
            sb.AppendLine($"'{Escape(Uslugi.DokumentZwrotny?.Opis ?? string.Empty)}',");
            sb.AppendLine($"{(int)(Uslugi.DostawaWlasna?.Typ ?? TypDostawyWlasnejSuus.Brak)},");
            sb.AppendLine($"'{Escape(Uslugi.DostawaWlasna?.NumerTerminala ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Uslugi.OdbiorWlasny?.ImieNazwisko ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Uslugi.OdbiorWlasny?.NrDokumentuTozsamosci ?? string.Empty)}',");
            sb.AppendLine($"'{Convert.ToInt32(Uslugi?.Paleciak ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt32(Uslugi?.ZaladunekBoczny ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt32(Uslugi?.RozladunekBoczny ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt32(Uslugi?.RozladunekNaGodzine ?? false)}',");
            sb.AppendLine($"'{Escape(Uslugi?.GodzinaRozladunku)}',");
            sb.AppendLine($"{(int)Uslugi?.DostawaWPrzedziale},");
            sb.AppendLine($"'{Convert.ToInt32(Uslugi?.AwizacjaSMS ?? false)}',");
            sb.AppendLine($"'{Convert.ToInt32(Uslugi?.Wniesienie ?? false)}',");
            // KosztyDodatkowe is saved in USL_UB_KOSZT, which Konwertuj reads back into the same
            // property.
            sb.AppendLine($"{FormatujLiczba(Uslugi.KosztyDodatkowe, kultura)},");
            sb.AppendLine($"{(int)Uslugi.RodzajTowaru},");
            // These three insurance flags go through FormatujBool, and Konwertuj compares them
            // with FirebirdBool.TRUE. Every other flag in this method is written as '0' or '1' and
            // read back by comparing with "1".
            sb.AppendLine($"'{FormatujBool(Uslugi.RyzykoDodatkoweStrajkowe)}',");
            sb.AppendLine($"'{FormatujBool(Uslugi.RyzykoDodatkoweWojenne)}',");
            sb.AppendLine($"'{FormatujBool(Uslugi.Oswiadczenie)}' );");

            return sb.ToString();
        }

        /// <summary>
        /// Returns one INSERT for SUUS_PACZKA per package, joined with line breaks, or an empty
        /// string when there are no packages. The id parameter fills LIST_ID and links each package
        /// to the list row written by GetInsertQueryList with the same id. Each package's own ID
        /// comes from Firebird's gen_id, which moves GEN_SUUS_PACZKA_ID forward by one for each
        /// inserted row.
        /// </summary>
        public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty) {
            var sbPaczka = new StringBuilder();

            if (Podpaczki != null && Podpaczki.Any()) {
                foreach (var p in Podpaczki) {
                    sbPaczka.AppendLine(
                        @"INSERT INTO SUUS_PACZKA(ID, LIST_ID, SYBOL_OPAKOWANIA, LICZBA_OPAKOWAN, NUMER_PP, WAGA, DLUGOSC, SZEROKOSC, WYSOKOSC, LI_OPAK_ZWROTNYCH, CZY_PIETROWANIE)  VALUES( ");
                    sbPaczka.AppendLine("gen_id(GEN_SUUS_PACZKA_ID, 1),");
                    sbPaczka.AppendLine($"{id},");
                    sbPaczka.AppendLine($"{(int)p.SymbolOpakowania},");
                    sbPaczka.AppendLine($"{p.LiczbaOpakowan},");
                    // The number is built by string concatenation and escaped through Escape with
                    // a second argument of 30.
                    sbPaczka.AppendLine("'" + Escape(p.Numer, 30) + "',");
                    // Weight uses the same "0.00" pattern with the separator inside the format, so
                    // a package weighing 7.2 writes "7.20, ".
                    sbPaczka.AppendLine($"{string.Format(kultura, "{0:0.00}, ", p.Waga)}");
                    sbPaczka.AppendLine($"{p.Dlugosc},");
                    sbPaczka.AppendLine($"{p.Szerokosc},");
                    sbPaczka.AppendLine($"{p.Wysokosc},");
                    sbPaczka.AppendLine($"{p.LiczbaOpZwrotnych},");
                    sbPaczka.AppendLine($"'{Convert.ToInt32(p.CzyPietrowanie)}');");
                }
            }

            return sbPaczka.ToString();
        }

        /// <summary>
        /// Builds the list's history record, taking the receiver fields from AdresRozladunku rather
        /// than from Odbiorca. AdresRozladunku and slokraje must be non-null because both are used
        /// directly. Values with no source here (NIP, first name, flat number, remarks) are set to
        /// empty strings, and the record is always marked as not ignored and as a company.
        /// </summary>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow slokraje) {
            var his = new RekordHistorii();
            his.ZapiszDaneZrodla(this);
            his.CzyIgnorowany = false;
            his.KwotaPobrania = Uslugi?.KwotaPobrania ?? 0;
            his.KwotaUbezpieczenia = Uslugi?.KwotaUbezpieczenia ?? 0;
            his.OpisZawartosci = OpisTowarow;
            his.Uwagi = string.Empty;
            his.LiczbaPaczek = Podpaczki?.Count ?? 0;
            // Package count and total weight come from the same list: three packages of 2, 3.5 and
            // 4.5 give LiczbaPaczek 3 and WagaPaczek 10. A null list gives 0 for both.
            his.WagaPaczek = Podpaczki?.Sum(x => x.Waga) ?? 0;
            // The contact person of the unloading address is stored as the receiver's surname.
            his.NazwaOdbiorcy = AdresRozladunku.Nazwa;
            his.NumerNIPOdbiorcy = string.Empty;
            his.ImieOdbiorcy = string.Empty;
            his.NazwiskoOdbiorcy = AdresRozladunku.OsobaKontaktowa;
            his.KodKrajuOdbiorcy = AdresRozladunku.KodKraju;
            // The dictionary turns the unloading country code into a country name, and the code
            // itself is stored as well.
            his.NazwakrajuOdbiorcy = slokraje.GetNazwaKraju(AdresRozladunku.KodKraju);
            his.KodPocztowyOdbiorcy = AdresRozladunku.KodPocztowy;
            his.MiastoOdbiorcy = AdresRozladunku.Miasto;
            his.UlicaOdbiorcy = AdresRozladunku.Ulica;
            his.NumerDomuOdbiorcy = AdresRozladunku.NrDomuLokalu;
            his.NumerLokaluOdbiorcy = string.Empty;
            his.EmailOdbiorcy = AdresRozladunku.Email;
            his.TelefonOdbiorcy = AdresRozladunku.Telefon;
            his.CzyFirma = true;
            return his;
        }

        public int GetLiczbaPodpaczek() {
            return Podpaczki?.Count ?? 0;
        }

        /// <summary>
        /// Assigns identifiers by position: identyfikatory[i] goes to Podpaczki[i], so the caller
        /// must pass them in package order. The list must have at least as many entries as there
        /// are packages, or the indexer throws ArgumentOutOfRangeException. Extra entries are
        /// ignored. GetPodpaczkaHistorii copies these values into each history entry's Id, so this
        /// call has to happen first for the entries to carry identifiers.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory) {
            if (Podpaczki != null && Podpaczki.Any())
                for (var i = 0; i < Podpaczki.Count; i++)
                    Podpaczki[i].IdHistorii = identyfikatory[i];
        }

        /// <summary>
        /// Produces one history entry per package, in list order, and an empty list when there are
        /// none. The package symbol is stored as its enum member name.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii() {
            var result = new List<PodpaczkaHistorii>();

            if (Podpaczki != null && Podpaczki.Any()) {
                foreach (var p in Podpaczki) {
                    var dost = new PodpaczkaHistorii();
                    dost.IdListu = p.IdListu;
                    dost.Id = p.IdHistorii;
                    dost.Numer = p.Numer;
                    dost.Typ = p.SymbolOpakowania.ToString();
                    dost.Dlugosc = p.Dlugosc;
                    dost.Szerokosc = p.Szerokosc;
                    dost.Wysokosc = p.Wysokosc;
                    dost.Waga = p.Waga;

                    // Extra attributes are added as text descriptions, and the two counts only
                    // when above zero. A package that is stacked, with 3 packings and 0 return
                    // packings, gets two descriptions: the Pietrowanie name and
                    // "LiczbaOpakowan=3".
                    if (p.CzyPietrowanie) dost.DodajOpis(DodatkowePolaPodpaczki.Pietrowanie.ToString());

                    if (p.LiczbaOpakowan > 0)
                        dost.DodajOpis(
                            $"{DodatkowePolaPodpaczki.LiczbaOpakowan}={p.LiczbaOpakowan}");

                    if (p.LiczbaOpZwrotnych > 0)
                        dost.DodajOpis(
                            $"{DodatkowePolaPodpaczki.LiczbaOpakowanZwrotnych}={p.LiczbaOpZwrotnych}");

                    result.Add(dost);
                }
            }

            return result;
        }

        /// <summary>
        /// Loads a SUUS_LIST row into this object through the property setters, so each change
        /// raises its notification. Dates are parsed with kultura and become DateTime.MinValue when
        /// the column is DBNull. Missing enum columns become member 0, and missing amounts become
        /// 0. Flags are true only when the column text is exactly "1". Packages are not read from
        /// the row; SetPaczki supplies them.
        /// </summary>
        public void Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty) {
            ID = Convert.ToInt32(dr["ID"]);
            NumerListu = dr["NUMER_LP"].ToString();
            NumerReferencyjny = dr["REFERENCJA"].ToString();

            DataZaladunku = dr["DATA_ZALADUNKU"] != DBNull.Value
                ? DateTime.Parse(dr["DATA_ZALADUNKU"].ToString(), kultura)
                : DateTime.MinValue;

            // DBNull.ToString() gives an empty string, so a null flag column reads as false.
            DataZaladunkuUstalona = dr["DATA_ZALADUNKU_UST"].ToString() == "1";

            DataRozladunku = dr["DATA_ROZLADUNKU"] != DBNull.Value
                ? DateTime.Parse(dr["DATA_ROZLADUNKU"].ToString(), kultura)
                : DateTime.MinValue;

            DataRozladunkuUstalona = dr["DATA_ROZLADUNKU_UST"].ToString() == "1";

            OpisTowarow = dr["OPIS_TOWAROW"].ToString();
            Uwagi = dr["UWAGI"].ToString();

            FormulaHandlowa = (FormulaHandlowaSuus)(dr["FORMULA_HANDLOWA"] != DBNull.Value
                ? Convert.ToInt32(dr["FORMULA_HANDLOWA"])
                : 0);

            GrupaKosztowa = dr["GRUPA_KOSZTOWA"].ToString();
            Fracht = dr["FRACHT"].ToString();
            WalutaFrachtu = dr["WALUTA_FRACHTU"].ToString();
            Kategoria = dr["KATEGORIA"].ToString();
            TypZlecenia = (TypZleceniaSuus)(dr["TYP_ZAMOWIENIA"] != DBNull.Value
                ? Convert.ToInt32(dr["TYP_ZAMOWIENIA"])
                : 0);

            // Every address and the services object are replaced with new instances built from the
            // row rather than updated in place, so earlier references to the old objects no longer
            // reflect this list.
            AdresZaladunku = new AdresSuus {
                Nazwa = dr["ZALADUNEK_NAZWA"].ToString(),
                OsobaKontaktowa = dr["ZALADUNEK_NAZWISKO"].ToString(),
                Miasto = dr["ZALADUNEK_MIASTO"].ToString(),
                KodPocztowy = dr["ZALADUNEK_KOD_POCZTOWY"].ToString(),
                KodKraju = dr["ZALADUNEK_KOD_KRAJU"].ToString(),
                Ulica = dr["ZALADUNEK_ULICA"].ToString(),
                NrDomuLokalu = dr["ZALADUNEK_ULICA_NR"].ToString(),
                Telefon = dr["ZALADUNEK_TELEFON"].ToString(),
                TelefonGsm = dr["ZALADUNEK_TELEFON_GSM"].ToString(),
                Email = dr["ZALADUNEK_EMAIL"].ToString()
            };

            AdresRozladunku = new AdresSuus {
                Nazwa = dr["ROZLADUNEK_NAZWA"].ToString(),
                OsobaKontaktowa = dr["ROZLADUNEK_NAZWISKO"].ToString(),
                Miasto = dr["ROZLADUNEK_MIASTO"].ToString(),
                KodPocztowy = dr["ROZLADUNEK_KOD_POCZTOWY"].ToString(),
                KodKraju = dr["ROZLADUNEK_KOD_KRAJU"].ToString(),
                Ulica = dr["ROZLADUNEK_ULICA"].ToString(),
                NrDomuLokalu = dr["ROZLADUNEK_ULICA_NR"].ToString(),
                Telefon = dr["ROZLADUNEK_TELEFON"].ToString(),
                TelefonGsm = dr["ROZLADUNEK_TELEFON_GSM"].ToString(),
                Email = dr["ROZLADUNEK_EMAIL"].ToString()
            };

            Spedytor = new AdresSuus {
                Nazwa = dr["SPEDYTOR_NAZWA"].ToString(),
                OsobaKontaktowa = dr["SPEDYTOR_NAZWISKO"].ToString(),
                Miasto = dr["SPEDYTOR_MIASTO"].ToString(),
                KodPocztowy = dr["SPEDYTOR_KOD_POCZTOWY"].ToString(),
                KodKraju = dr["SPEDYTOR_KOD_KRAJU"].ToString(),
                Ulica = dr["SPEDYTOR_ULICA"].ToString(),
                NrDomuLokalu = dr["SPEDYTOR_ULICA_NR"].ToString(),
                Telefon = dr["SPEDYTOR_TELEFON"].ToString(),
                TelefonGsm = dr["SPEDYTOR_TELEFON_GSM"].ToString(),
                Email = dr["SPEDYTOR_EMAIL"].ToString()
            };

            Odbiorca = new AdresSuus {
                Nazwa = dr["ODBIORCA_NAZWA"].ToString(),
                OsobaKontaktowa = dr["ODBIORCA_NAZWISKO"].ToString(),
                Miasto = dr["ODBIORCA_MIASTO"].ToString(),
                KodPocztowy = dr["ODBIORCA_KOD_POCZTOWY"].ToString(),
                KodKraju = dr["ODBIORCA_KOD_KRAJU"].ToString(),
                Ulica = dr["ODBIORCA_ULICA"].ToString(),
                NrDomuLokalu = dr["ODBIORCA_ULICA_NR"].ToString(),
                Telefon = dr["ODBIORCA_TELEFON"].ToString(),
                TelefonGsm = dr["ODBIORCA_TELEFON_GSM"].ToString(),
                Email = dr["ODBIORCA_EMAIL"].ToString()
            };

            // The services object is replaced before its fields are filled, so any services from
            // before the load do not survive.
            Uslugi = new UslugiSuus();

            Uslugi.KwotaPobrania = dr["POBRANIE_KWOTA"] != DBNull.Value ? Convert.ToDecimal(dr["POBRANIE_KWOTA"]) : 0;
            Uslugi.KwotaUbezpieczenia = dr["KWOTA_UBEZPIECZENIA"] != DBNull.Value
                ? Convert.ToDecimal(dr["KWOTA_UBEZPIECZENIA"])
                : 0;
            Uslugi.Winda = dr["USL_WINDA"].ToString() == "1";
            Uslugi.PowiadomienieNadawcy = dr["USL_POWIAD_NADAWCY"].ToString() == "1";
            Uslugi.PowiadomienieOdbiorcy = dr["USL_POWIAD_ODBIORCY"].ToString() == "1";
            Uslugi.DokumentZwrotny = new DokumentZwrotnySuus {
                NumerDokumentu = dr["USL_DZ_NR_DOK"].ToString(),
                Znacznik = (ZnacznikDokumentuZwrotnegoSuus)(dr["USL_DZ_ZNACZNIK"] != DBNull.Value
                    ? Convert.ToInt32(dr["USL_DZ_ZNACZNIK"])
                    : 0),
                TypDokumentu = (TypDokumentuZwrotnegoSuus)(dr["USL_DZ_TYP"] != DBNull.Value
                    ? Convert.ToInt32(dr["USL_DZ_TYP"])
                    : 0),
                Opis = dr["USL_DZ_OPIS"].ToString()
            };

            Uslugi.DostawaWlasna = new DostawaWlasnaSuus {
                Typ = (TypDostawyWlasnejSuus)(dr["USL_DOST_WLAS_TYP"] != DBNull.Value
                    ? Convert.ToInt32(dr["USL_DOST_WLAS_TYP"])
                    : 0),
                NumerTerminala = dr["USL_DOST_WLAS_NR_TERM"].ToString()
            };

            Uslugi.OdbiorWlasny = new OdbiorWlasnySuus {
                ImieNazwisko = dr["USL_ODB_WLASNY_IMIE_NAZW"].ToString(),
                NrDokumentuTozsamosci = dr["USL_ODB_WLASNY_NR_DOK_TOZ"].ToString()
            };

            Uslugi.Paleciak = dr["USL_PALECIAK"].ToString() == "1";
            Uslugi.ZaladunekBoczny = dr["USL_ZAL_BOCZNY"].ToString() == "1";
            Uslugi.RozladunekBoczny = dr["USL_ROZ_BOCZNY"].ToString() == "1";
            Uslugi.RozladunekNaGodzine = dr["USL_ROZ_NA_GODZ"].ToString() == "1";
            Uslugi.GodzinaRozladunku = dr["USL_GODZ_ROZLADUNKU"].ToString();
            Uslugi.DostawaWPrzedziale = (PrzedzialDostawySuus)(dr["USL_PRZEDZIAL_DOST"] != DBNull.Value
                ? Convert.ToInt32(dr["USL_PRZEDZIAL_DOST"])
                : 0);
            Uslugi.AwizacjaSMS = dr["USL_AWIZACJA_SMS"].ToString() == "1";
            Uslugi.Wniesienie = dr["USL_WNIESIENEI"].ToString() == "1";
            Uslugi.KosztyDodatkowe = dr["USL_UB_KOSZT"] != DBNull.Value ? Convert.ToDecimal(dr["USL_UB_KOSZT"]) : 0;

            // This column is read with Convert.ToInt16, while the other enum columns use
            // Convert.ToInt32; both give member 0 for DBNull.
            Uslugi.RodzajTowaru =
                (RodzajTowaruSuus)(dr["USL_UB_RODZAJ_TOWARU"] == DBNull.Value
                    ? 0
                    : Convert.ToInt16(dr["USL_UB_RODZAJ_TOWARU"]));

            // These three columns match FirebirdBool.TRUE rather than "1", in line with how
            // GetInsertQueryList writes them through FormatujBool.
            Uslugi.RyzykoDodatkoweStrajkowe = dr["USL_UB_KLAUZULA_STRAJK"].ToString() == FirebirdBool.TRUE;
            Uslugi.RyzykoDodatkoweWojenne = dr["USL_UB_KLAUZULA_WOJNA"].ToString() == FirebirdBool.TRUE;
            Uslugi.Oswiadczenie = dr["USL_UB_OSWIADCZENIE"].ToString() == FirebirdBool.TRUE;
        }

        /// <summary>
        /// A null argument is ignored and the current list is kept. Otherwise the given list is
        /// stored as is, through the notifying property, so later changes the caller makes to that
        /// list show up here.
        /// </summary>
        public void SetPaczki(List<PodpaczkaSuus> paczki) {
            if (paczki != null) Podpaczki = paczki;
        }

    }

}
