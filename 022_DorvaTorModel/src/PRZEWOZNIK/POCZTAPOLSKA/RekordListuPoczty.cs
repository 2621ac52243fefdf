/*
 * Holds one postal shipment record with its recipient address, service options, cash-on-delivery
 * and insurance amounts, and a list of sub-packages, and moves that data between three forms.
 * Every property setter stores the new value and raises OnPropertyChanged only when the value
 * actually differs. GetInsertQueryList and GetInsertQueryPodpaczki turn the record into SQL INSERT
 * text for POCZTA_LIST and POCZTA_PODPACZKA, and Konwertuj reads a POCZTA_LIST row back using the
 * same column names. GetRekordHistorii, GetPodpaczkaHistorii, GetLiczbaPodpaczek and
 * ZapiszIdPodpaczek feed the history side. All four treat the record itself as package number one,
 * followed by each entry of Podpaczki in list order.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.HISTORIA.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using System.Globalization;
using Newtonsoft.Json;


namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    /// <summary>
    /// A shipment record built on RekordNadaniaBase, which supplies NumerListu, ID, Status,
    /// MetodaEksportu and the source fields copied in PrzepiszDaneZrodlowe. IZapytanieHistorii is
    /// the contract for the history methods near the end of the class. Integer amounts stay as
    /// integers here and are only scaled when history records are built.
    /// </summary>
    public class RekordListuPoczty : RekordNadaniaBase, IZapytanieHistorii
    {
        /// <summary>
        /// Podpaczki starts as an empty list, so a new record has zero sub-packages and counts as
        /// one package. A setter can still assign null later, which is why every reader of
        /// Podpaczki guards for null.
        /// </summary>
        public RekordListuPoczty()
        {
            Podpaczki = new  List<PodpaczkaPoczty>();
        }
        /// <summary>
        /// Each setter follows the same pattern: strings compare ordinally, so "abc" and "ABC"
        /// differ, and null differs from an empty string. Value types compare with ==. An
        /// assignment of an equal value returns early and raises no change notification. NumerGuid
        /// is written to the GUID column and becomes idOperatora of the parent history entry.
        /// </summary>
        public  string NumerGuid
        {
            get => _numerGuid;
            set
            {
                if (string.Equals(_numerGuid, value, StringComparison.Ordinal)) return;
                _numerGuid = value;
                OnPropertyChanged(nameof(NumerGuid));
            }
        }
        /// <summary>
        /// Uses object.Equals, so two nulls count as equal and anything else depends on
        /// AdresPoczty's own Equals. Editing fields inside the same AdresPoczty instance raises no
        /// notification for Adres.
        /// </summary>
        public  AdresPoczty Adres
        {
            get => _adres;
            set
            {
                if (Equals(_adres, value)) return;
                _adres = value;
                OnPropertyChanged(nameof(Adres));
            }
        }
        /// <summary>
        /// Written to ADRES_PUNKTU_ODBIORU with a 300 limit passed to Escape, and copied unchanged
        /// into the history record even when Adres is null.
        /// </summary>
        public  string AdresPunktuOdbioru
        {
            get => _adresPunktuOdbioru;
            set
            {
                if (string.Equals(_adresPunktuOdbioru, value, StringComparison.Ordinal)) return;
                _adresPunktuOdbioru = value;
                OnPropertyChanged(nameof(AdresPunktuOdbioru));
            }
        }
        public  string TerminRodzaj
        {
            get => _terminRodzaj;
            set
            {
                if (string.Equals(_terminRodzaj, value, StringComparison.Ordinal)) return;
                _terminRodzaj = value;
                OnPropertyChanged(nameof(TerminRodzaj));
            }
        }
        /// <summary>
        /// Like every bool property, this is written to its column as a quoted '0' or '1' and read
        /// back as true only when the column text is exactly "1".
        /// </summary>
        public  bool PosteRestante
        {
            get => _posteRestante;
            set
            {
                if (_posteRestante == value) return;
                _posteRestante = value;
                OnPropertyChanged(nameof(PosteRestante));
            }
        }
        public  bool Ostroznie
        {
            get => _ostroznie;
            set
            {
                if (_ostroznie == value) return;
                _ostroznie = value;
                OnPropertyChanged(nameof(Ostroznie));
            }
        }
        public  bool KopertaFirmowa
        {
            get => _kopertaFirmowa;
            set
            {
                if (_kopertaFirmowa == value) return;
                _kopertaFirmowa = value;
                OnPropertyChanged(nameof(KopertaFirmowa));
            }
        }
        /// <summary>
        /// When true, the parent history entry gets a Gabaryt marker added to its description.
        /// </summary>
        public  bool PonadGabaryt
        {
            get => _ponadGabaryt;
            set
            {
                if (_ponadGabaryt == value) return;
                _ponadGabaryt = value;
                OnPropertyChanged(nameof(PonadGabaryt));
            }
        }
        /// <summary>
        /// An integer that GetPodpaczkaHistorii and GetRekordHistorii divide by 1000. For example,
        /// 2500 becomes a weight of 2.5. The INSERT writes the raw integer.
        /// </summary>
        public  int Masa
        {
            get => _masa;
            set
            {
                if (_masa == value) return;
                _masa = value;
                OnPropertyChanged(nameof(Masa));
            }
        }
        /// <summary>
        /// Stored as an integer and divided by 100 only in GetRekordHistorii, so 12345 becomes
        /// 123.45 there. The INSERT writes the raw integer to POBRANIE.
        /// </summary>
        public  int KwotaPobrania
        {
            get => _kwotaPobrania;
            set
            {
                if (_kwotaPobrania == value) return;
                _kwotaPobrania = value;
                OnPropertyChanged(nameof(KwotaPobrania));
            }
        }
        /// <summary>
        /// The property keeps any spaces as given. Only the INSERT text strips them.
        /// </summary>
        public  string NumerKonta
        {
            get => _numerKonta;
            set
            {
                if (string.Equals(_numerKonta, value, StringComparison.Ordinal)) return;
                _numerKonta = value;
                OnPropertyChanged(nameof(NumerKonta));
            }
        }
        public  string TytulPobrania
        {
            get => _tytulPobrania;
            set
            {
                if (string.Equals(_tytulPobrania, value, StringComparison.Ordinal)) return;
                _tytulPobrania = value;
                OnPropertyChanged(nameof(TytulPobrania));
            }
        }
        /// <summary>
        /// An integer that GetRekordHistorii divides by 100. GetPodpaczkaHistorii writes it
        /// undivided into the parent description, and only when it is greater than zero.
        /// </summary>
        public  int KwotaUbezpieczenia
        {
            get => _kwotaUbezpieczenia;
            set
            {
                if (_kwotaUbezpieczenia == value) return;
                _kwotaUbezpieczenia = value;
                OnPropertyChanged(nameof(KwotaUbezpieczenia));
            }
        }
        /// <summary>
        /// Written undivided as "Wartosc=&lt;value&gt;" into the parent history description when
        /// greater than zero. Zero and negative values add nothing.
        /// </summary>
        public  int Wartosc
        {
            get => _wartosc;
            set
            {
                if (_wartosc == value) return;
                _wartosc = value;
                OnPropertyChanged(nameof(Wartosc));
            }
        }
        public  string UiszczaOplate
        {
            get => _uiszczaOplate;
            set
            {
                if (string.Equals(_uiszczaOplate, value, StringComparison.Ordinal)) return;
                _uiszczaOplate = value;
                OnPropertyChanged(nameof(UiszczaOplate));
            }
        }
        public  string Zawartosc
        {
            get => _zawartosc;
            set
            {
                if (string.Equals(_zawartosc, value, StringComparison.Ordinal)) return;
                _zawartosc = value;
                OnPropertyChanged(nameof(Zawartosc));
            }
        }
        /// <summary>
        /// Becomes Typ of the parent history entry. Sub-packages use their Rodzaj for the same
        /// field.
        /// </summary>
        public  string Gabaryt
        {
            get => _gabaryt;
            set
            {
                if (string.Equals(_gabaryt, value, StringComparison.Ordinal)) return;
                _gabaryt = value;
                OnPropertyChanged(nameof(Gabaryt));
            }
        }
        /// <summary>
        /// Stored as its integer value in FORMAT. A NULL column reads back as 0.
        /// </summary>
        public  FormatType Format
        {
            get => _format;
            set
            {
                if (_format == value) return;
                _format = value;
                OnPropertyChanged(nameof(Format));
            }
        }
        public  string Kategoria
        {
            get => _kategoria;
            set
            {
                if (string.Equals(_kategoria, value, StringComparison.Ordinal)) return;
                _kategoria = value;
                OnPropertyChanged(nameof(Kategoria));
            }
        }
        public  bool EgzemplarzBiblioteczny
        {
            get => _egzemplarzBiblioteczny;
            set
            {
                if (_egzemplarzBiblioteczny == value) return;
                _egzemplarzBiblioteczny = value;
                OnPropertyChanged(nameof(EgzemplarzBiblioteczny));
            }
        }
        public  bool DlaOciemnialych
        {
            get => _dlaOciemnialych;
            set
            {
                if (_dlaOciemnialych == value) return;
                _dlaOciemnialych = value;
                OnPropertyChanged(nameof(DlaOciemnialych));
            }
        }
        public  string RodzajUbezpieczenia
        {
            get => _rodzajUbezpieczenia;
            set
            {
                if (string.Equals(_rodzajUbezpieczenia, value, StringComparison.Ordinal)) return;
                _rodzajUbezpieczenia = value;
                OnPropertyChanged(nameof(RodzajUbezpieczenia));
            }
        }
        public  bool SprawdzenieZawartosci
        {
            get => _sprawdzenieZawartosci;
            set
            {
                if (_sprawdzenieZawartosci == value) return;
                _sprawdzenieZawartosci = value;
                OnPropertyChanged(nameof(SprawdzenieZawartosci));
            }
        }
        public  string SposobZwrotuPobrania
        {
            get => _sposobZwrotuPobrania;
            set
            {
                if (string.Equals(_sposobZwrotuPobrania, value, StringComparison.Ordinal)) return;
                _sposobZwrotuPobrania = value;
                OnPropertyChanged(nameof(SposobZwrotuPobrania));
            }
        }
        public  bool Miejscowa
        {
            get => _miejscowa;
            set
            {
                if (_miejscowa == value) return;
                _miejscowa = value;
                OnPropertyChanged(nameof(Miejscowa));
            }
        }
        public  string Opis
        {
            get => _opis;
            set
            {
                if (string.Equals(_opis, value, StringComparison.Ordinal)) return;
                _opis = value;
                OnPropertyChanged(nameof(Opis));
            }
        }
        public  bool DoreczenieWSobote
        {
            get => _doreczenieWSobote;
            set
            {
                if (_doreczenieWSobote == value) return;
                _doreczenieWSobote = value;
                OnPropertyChanged(nameof(DoreczenieWSobote));
            }
        }
        public  bool DoreczenieWNiedzieleLubSwieto
        {
            get => _doreczenieWNiedzieleLubSwieto;
            set
            {
                if (_doreczenieWNiedzieleLubSwieto == value) return;
                _doreczenieWNiedzieleLubSwieto = value;
                OnPropertyChanged(nameof(DoreczenieWNiedzieleLubSwieto));
            }
        }
        public  bool DoreczenieWGodzinachOd20Do7
        {
            get => _doreczenieWGodzinachOd20Do7;
            set
            {
                if (_doreczenieWGodzinachOd20Do7 == value) return;
                _doreczenieWGodzinachOd20Do7 = value;
                OnPropertyChanged(nameof(DoreczenieWGodzinachOd20Do7));
            }
        }
        public  bool DoreczenieW90Minut
        {
            get => _doreczenieW90Minut;
            set
            {
                if (_doreczenieW90Minut == value) return;
                _doreczenieW90Minut = value;
                OnPropertyChanged(nameof(DoreczenieW90Minut));
            }
        }
        public  bool DoreczeniePo17
        {
            get => _doreczeniePo17;
            set
            {
                if (_doreczeniePo17 == value) return;
                _doreczeniePo17 = value;
                OnPropertyChanged(nameof(DoreczeniePo17));
            }
        }
        public  bool DoreczenieDoRakWlasnych
        {
            get => _doreczenieDoRakWlasnych;
            set
            {
                if (_doreczenieDoRakWlasnych == value) return;
                _doreczenieDoRakWlasnych = value;
                OnPropertyChanged(nameof(DoreczenieDoRakWlasnych));
            }
        }
        public  bool OplaconeUbezpieczenie
        {
            get => _oplaconeUbezpieczenie;
            set
            {
                if (_oplaconeUbezpieczenie == value) return;
                _oplaconeUbezpieczenie = value;
                OnPropertyChanged(nameof(OplaconeUbezpieczenie));
            }
        }
        public  bool CzyUbezpieczenie
        {
            get => _czyUbezpieczenie;
            set
            {
                if (_czyUbezpieczenie == value) return;
                _czyUbezpieczenie = value;
                OnPropertyChanged(nameof(CzyUbezpieczenie));
            }
        }
        /// <summary>
        /// A NULL ID_PUNKTU_ODBIORU column reads back as 0, and int.Parse throws on non-numeric
        /// text.
        /// </summary>
        public  int IdPunktuOdbioru
        {
            get => _idPunktuOdbioru;
            set
            {
                if (_idPunktuOdbioru == value) return;
                _idPunktuOdbioru = value;
                OnPropertyChanged(nameof(IdPunktuOdbioru));
            }
        }
        /// <summary>
        /// The property name differs from its backing field, so it is raised as RodzajZawartosci. A
        /// NULL column reads back as value 1, not 0.
        /// </summary>
        public  PaczkaMiniZawartosc RodzajZawartosci
        {
            get => _paczkaMiniZawartosc;
            set
            {
                if (_paczkaMiniZawartosc == value) return;
                _paczkaMiniZawartosc = value;
                OnPropertyChanged(nameof(RodzajZawartosci));
            }
        }
        public  string ZalaczonaFv
        {
            get => _zalaczonaFv;
            set
            {
                if (string.Equals(_zalaczonaFv, value, StringComparison.Ordinal)) return;
                _zalaczonaFv = value;
                OnPropertyChanged(nameof(ZalaczonaFv));
            }
        }
        public  string ZalaczonaWz
        {
            get => _zalaczonaWz;
            set
            {
                if (string.Equals(_zalaczonaWz, value, StringComparison.Ordinal)) return;
                _zalaczonaWz = value;
                OnPropertyChanged(nameof(ZalaczonaWz));
            }
        }
        public  string ZalaczonyInnyDokument
        {
            get => _zalaczonyInnyDokument;
            set
            {
                if (string.Equals(_zalaczonyInnyDokument, value, StringComparison.Ordinal)) return;
                _zalaczonyInnyDokument = value;
                OnPropertyChanged(nameof(ZalaczonyInnyDokument));
            }
        }
        public  string ZwracanaFv
        {
            get => _zwracanaFv;
            set
            {
                if (string.Equals(_zwracanaFv, value, StringComparison.Ordinal)) return;
                _zwracanaFv = value;
                OnPropertyChanged(nameof(ZwracanaFv));
            }
        }
        public  string ZwracanaWz
        {
            get => _zwracanaWz;
            set
            {
                if (string.Equals(_zwracanaWz, value, StringComparison.Ordinal)) return;
                _zwracanaWz = value;
                OnPropertyChanged(nameof(ZwracanaWz));
            }
        }
        public  string ZwracanyInnyDokument
        {
            get => _zwracanyInnyDokument;
            set
            {
                if (string.Equals(_zwracanyInnyDokument, value, StringComparison.Ordinal)) return;
                _zwracanyInnyDokument = value;
                OnPropertyChanged(nameof(ZwracanyInnyDokument));
            }
        }
        /// <summary>
        /// Dlugosc, Szerokosc and Wysokosc are written as bare integers and read back as 0 when the
        /// column is NULL. They are converted to decimal, unscaled, for the parent history entry.
        /// </summary>
        public  int Dlugosc
        {
            get => _dlugosc;
            set
            {
                if (_dlugosc == value) return;
                _dlugosc = value;
                OnPropertyChanged(nameof(Dlugosc));
            }
        }
        public  int Szerokosc
        {
            get => _szerokosc;
            set
            {
                if (_szerokosc == value) return;
                _szerokosc = value;
                OnPropertyChanged(nameof(Szerokosc));
            }
        }
        public  int Wysokosc
        {
            get => _wysokosc;
            set
            {
                if (_wysokosc == value) return;
                _wysokosc = value;
                OnPropertyChanged(nameof(Wysokosc));
            }
        }
        public  bool Niestandard
        {
            get => _niestandard;
            set
            {
                if (_niestandard == value) return;
                _niestandard = value;
                OnPropertyChanged(nameof(Niestandard));
            }
        }
        public  string RodzajPalety
        {
            get => _rodzajPalety;
            set
            {
                if (string.Equals(_rodzajPalety, value, StringComparison.Ordinal)) return;
                _rodzajPalety = value;
                OnPropertyChanged(nameof(RodzajPalety));
            }
        }
        /// <summary>
        /// DateTime.Equals compares ticks only, so the same instant with a different DateTimeKind
        /// counts as equal and raises no notification.
        /// </summary>
        public  DateTime DataZaladunku
        {
            get => _dataZaladunku;
            set
            {
                if (DateTime.Equals(_dataZaladunku, value)) return;
                _dataZaladunku = value;
                OnPropertyChanged(nameof(DataZaladunku));
            }
        }
        /// <summary>
        /// A NULL DATA_DOSTAWY column loads as DateTime.MinValue, and the INSERT writes whatever
        /// value is held, formatted with the caller's format and culture.
        /// </summary>
        public  DateTime DataDostawy
        {
            get => _dataDostawy;
            set
            {
                if (DateTime.Equals(_dataDostawy, value)) return;
                _dataDostawy = value;
                OnPropertyChanged(nameof(DataDostawy));
            }
        }
        public  int LiczbaZwracanychPalet
        {
            get => _liczbaZwracanychPalet;
            set
            {
                if (_liczbaZwracanychPalet == value) return;
                _liczbaZwracanychPalet = value;
                OnPropertyChanged(nameof(LiczbaZwracanychPalet));
            }
        }
        public  string KontaktDoPowiadomieniaODoreczeniu
        {
            get => _kontaktDoPowiadomieniaODoreczeniu;
            set
            {
                if (string.Equals(_kontaktDoPowiadomieniaODoreczeniu, value, StringComparison.Ordinal)) return;
                _kontaktDoPowiadomieniaODoreczeniu = value;
                OnPropertyChanged(nameof(KontaktDoPowiadomieniaODoreczeniu));
            }
        }
        public  string RodzajPowiadomieniaOdbiorcy
        {
            get => _rodzajPowiadomieniaOdbiorcy;
            set
            {
                if (string.Equals(_rodzajPowiadomieniaOdbiorcy, value, StringComparison.Ordinal)) return;
                _rodzajPowiadomieniaOdbiorcy = value;
                OnPropertyChanged(nameof(RodzajPowiadomieniaOdbiorcy));
            }
        }
        /// <summary>
        /// Written as a bare integer. A NULL RODZAJ_EPO column reads back as 0.
        /// </summary>
        public  RodzajeEpoPoczty RodzajEpo
        {
            get => _rodzajeEpoPoczty;
            set
            {
                if (_rodzajeEpoPoczty == value) return;
                _rodzajeEpoPoczty = value;
                OnPropertyChanged(nameof(RodzajEpo));
            }
        }
        /// <summary>
        /// List&lt;T&gt; does not override Equals, so the check here is reference equality. Adding
        /// to or removing from the current list raises no notification; only assigning a different
        /// list instance does. The order of this list decides which identifiers ZapiszIdPodpaczek
        /// hands to each sub-package.
        /// </summary>
        public  List<PodpaczkaPoczty> Podpaczki
        {
            get => _podpaczki;
            set
            {
                if (Equals(_podpaczki, value)) return;
                _podpaczki = value;
                OnPropertyChanged(nameof(Podpaczki));
            }
        }
        public  bool UtrudniaManipulacje
        {
            get => _utrudniaManipulacje;
            set
            {
                if (_utrudniaManipulacje == value) return;
                _utrudniaManipulacje = value;
                OnPropertyChanged(nameof(UtrudniaManipulacje));
            }
        }
        public  bool Ekspres
        {
            get => _ekspres;
            set
            {
                if (_ekspres == value) return;
                _ekspres = value;
                OnPropertyChanged(nameof(Ekspres));
            }
        }
        /// <summary>
        /// A NULL ZWROT_PO_LI_DNI column reads back as 0.
        /// </summary>
        public  int ZwrotPoLiczbieDni
        {
            get => _zwrotPoLiczbieDni;
            set
            {
                if (_zwrotPoLiczbieDni == value) return;
                _zwrotPoLiczbieDni = value;
                OnPropertyChanged(nameof(ZwrotPoLiczbieDni));
            }
        }
        public  bool ZwrotTraktujValrelioPorzucona
        {
            get => _zwrotTraktujValrelioPorzucona;
            set
            {
                if (_zwrotTraktujValrelioPorzucona == value) return;
                _zwrotTraktujValrelioPorzucona = value;
                OnPropertyChanged(nameof(ZwrotTraktujValrelioPorzucona));
            }
        }
        /// <summary>
        /// Raised under the property name rather than the field name. A NULL ZWROT_SPOSOB column
        /// reads back as value 1.
        /// </summary>
        public  SposobZwrotuType ZwrotSposobZwrotu
        {
            get => _sposobZwrotuType;
            set
            {
                if (_sposobZwrotuType == value) return;
                _sposobZwrotuType = value;
                OnPropertyChanged(nameof(ZwrotSposobZwrotu));
            }
        }
        public  string NumerReferencyjny
        {
            get => _numerReferencyjny;
            set
            {
                if (string.Equals(_numerReferencyjny, value, StringComparison.Ordinal)) return;
                _numerReferencyjny = value;
                OnPropertyChanged(nameof(NumerReferencyjny));
            }
        }
        /// <summary>
        /// May be null when built in code. GetInsertQueryList then writes its channel as Nieznany
        /// and passes null ids to Escape. Konwertuj always creates a fresh instance, so a loaded
        /// record never has it null.
        /// </summary>
        public  RelatedToAllegroType RelatedToAllegro
        {
            get => _relatedToAllegroType;
            set
            {
                if (Equals(_relatedToAllegroType, value)) return;
                _relatedToAllegroType = value;
                OnPropertyChanged(nameof(RelatedToAllegro));
            }
        }
        /// <summary>
        /// Builds one INSERT for POCZTA_LIST as plain text. The row ID is the caller's id argument,
        /// not this.ID. Strings go through Escape inside single quotes, numbers are written bare,
        /// and bools become quoted digits. Dates use formatDaty with kultura. Nothing is executed
        /// here; the caller runs the text.
        /// </summary>
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
        {
            StringBuilder sb = new StringBuilder();
            // The column list must stay in the same order and count as the values appended below.
            // Inserting, removing or moving a column without the matching value shifts every later
            // value into the wrong column.
            sb.AppendLine(
                "INSERT INTO POCZTA_LIST(ID, ADRES_NAZWA, ADRES_NAZWA2, ADRES_ULICA, ADRES_NUMERDOMU,\r\n                ADRES_NUMERLOKALU, ADRES_MIEJSCOWOSC, ADRES_KODPOCZTOWY, ADRES_KRAJ, ADRES_TELEFON, \r\n                ADRES_EMAIL, ADRES_MOBILE, ADRES_OSOBA_KON, ADRES_NIP, POSTERESTANTE, TERMINRODZAJ, \r\n                KOPERTAFIRMOWA, MASA, WARTOSC, OSTROZNIE, PONADGABARYT, UISZCZAOPLATE, ZAWARTOSC, \r\n                POBRANIE, POBRANIE_KONTO, POBRANIE_TYTUL, UBEZPIECZENIE, GABARYT, \r\n                 NUMER_LISTU, GUID, DLA_OCIEMNIALYCH, EGZ_BIBLIOTECZNY, KATEGORIA, \r\n                SP_ZWROTU_POBRANIA, SPR_ZAWARTOSCI, RODZAJ_UBEZPIECZENIA, METODA_EKSPORTU, MIEJSCOWA, \r\n                DOR_DO_RAK_WL, DOR_PO_17, DOR_W_90_MIN, DOR_OD_20_DO_7, DOR_ND_LUB_SW, DOR_SOB, OPIS, \r\n                CZY_UBEZPIECZENIE, OPL_UBEZPIECZENIE, RODZAJ_ZAWARTOSCI, ID_PUNKTU_ODBIORU,\r\n                LICZ_ZWR_PALET, DATA_DOSTAWY, DATA_ZALADUNKU, RODZAJ_PALETY, DLUGOSC, SZEROKOSC,\r\n                WYSOKOSC, ZALACZONA_FV, ZALACZONA_WZ, ZALACZONY_INNY_DOK, ZWROCONA_FV, ZWROCONA_WZ,\r\n                ZWROCONY_INNY_DOK, KONTAKT_POW_NADAWCY, RODZAJ_POW_ODBIORCY, RODZAJ_EPO, ADRES_PUNKTU_ODBIORU,\r\n                NIESTANDARD, UTRUDNIA_MANIPULACJE, EKSPRES, ZWROT_PO_LI_DNI, ZWROT_VALRELIO_PORZUC,\r\n                ZWROT_SPOSOB, NR_REF_CELNY, ALLEGRO_KANAL, ALLEGRO_ID_TRANS, ALLEGRO_ID_SPRZED, ALLEGRO_ID_SP_DOST,\r\n                FORMAT, NUMER_TRANS_ODBIORU)");
            sb.AppendLine("VALUES(");
            // The caller supplies the ID. GetInsertQueryPodpaczki expects the same value as
            // noweIdListu to link the sub-packages.
            sb.AppendLine(string.Format("{0},", id));

            // When Adres is null, all thirteen address columns get Escape of an empty string, so
            // the row is still written. The second argument to Escape differs per column.
            sb.AppendLine("'" + Escape(Adres?.Nazwa ?? string.Empty, 100) + "', ");
            sb.AppendLine("'" + Escape(Adres?.Nazwa2 ?? string.Empty, 100) + "', ");
            sb.AppendLine("'" + Escape(Adres?.Ulica ?? string.Empty, 150) + "', ");
            sb.AppendLine("'" + Escape(Adres?.NumerDomu ?? string.Empty, 30) + "', ");
            sb.AppendLine("'" + Escape(Adres?.NumerLokalu ?? string.Empty, 30) + "', ");
            sb.AppendLine("'" + Escape(Adres?.Miejscowosc ?? string.Empty, 100) + "', ");
            sb.AppendLine("'" + Escape(Adres?.KodPocztowy ?? string.Empty, 10) + "', ");
            sb.AppendLine("'" + Escape(Adres?.Kraj ?? string.Empty, 20) + "', ");
            sb.AppendLine("'" + Escape(Adres?.Telefon ?? string.Empty, 30) + "', ");
            sb.AppendLine("'" + Escape(Adres?.Email ?? string.Empty, 100) + "', ");
            sb.AppendLine("'" + Escape(Adres?.Mobile ?? string.Empty, 50) + "', ");
            sb.AppendLine("'" + Escape(Adres?.OsobaKontaktowa ?? string.Empty, 50) + "', ");
            sb.AppendLine("'" + Escape(Adres?.NIP ?? string.Empty, 20) + "', ");

            // Convert.ToInt32 and Convert.ToInt16 on a bool both give 0 or 1, so the mix of the
            // two still produces the same quoted text.
            sb.AppendLine($"'{Convert.ToInt32(PosteRestante)}', ");
            sb.AppendLine("'" + Escape(TerminRodzaj) + "', ");
            sb.AppendLine($"'{Convert.ToInt16(KopertaFirmowa)}', ");
            // Integer amounts such as Masa and Wartosc go in unquoted and unscaled, for example
            // 2500 rather than 2.5.
            sb.AppendLine($"{Masa}, ");
            sb.AppendLine($"{Wartosc}, ");
            sb.AppendLine($"'{Convert.ToInt16(Ostroznie)}', ");
            sb.AppendLine($"'{Convert.ToInt16(PonadGabaryt)}', ");
            sb.AppendLine("'" + Escape(UiszczaOplate) + "', ");
            sb.AppendLine("'" + Escape(Zawartosc, 300) + "', ");

            sb.AppendLine($"{KwotaPobrania}, ");
            // Every space is removed wherever it stands, so "0 12 34" is written as "01234". A
            // null account number reaches Escape as null.
            sb.AppendLine("'" + Escape(NumerKonta?.Replace(" ", "")) + "', ");
            sb.AppendLine("'" + Escape(TytulPobrania, 200) + "', ");
            sb.AppendLine($"{KwotaUbezpieczenia}, ");
            sb.AppendLine("'" + Escape(Gabaryt) + "', ");
            sb.AppendLine("'" + Escape(NumerListu) + "', ");
            sb.AppendLine("'" + Escape(NumerGuid) + "', ");
            sb.AppendLine($"'{Convert.ToInt32(DlaOciemnialych)}', ");
            sb.AppendLine($"'{Convert.ToInt32(EgzemplarzBiblioteczny)}', ");
            sb.AppendLine("'" + Escape(Kategoria) + "', ");
            sb.AppendLine("'" + Escape(SposobZwrotuPobrania) + "', ");
            sb.AppendLine($"'{Convert.ToInt32(SprawdzenieZawartosci)}', ");
            sb.AppendLine("'" + Escape(RodzajUbezpieczenia) + "', ");
            // MetodaEksportu comes from the base class and is written as its integer value inside
            // quotes. The enum values further down are written without quotes.
            sb.AppendLine($"'{((int)MetodaEksportu)}',");
            sb.AppendLine($"'{Convert.ToInt16(Miejscowa)}',");
            sb.AppendLine($"'{Convert.ToInt32(DoreczenieDoRakWlasnych)}', ");
            sb.AppendLine($"'{Convert.ToInt32(DoreczeniePo17)}', ");
            sb.AppendLine($"'{Convert.ToInt32(DoreczenieW90Minut)}', ");
            sb.AppendLine($"'{Convert.ToInt32(DoreczenieWGodzinachOd20Do7)}', ");
            sb.AppendLine($"'{Convert.ToInt32(DoreczenieWNiedzieleLubSwieto)}', ");
            sb.AppendLine($"'{Convert.ToInt32(DoreczenieWSobote)}', ");

            sb.AppendLine("'" + Escape(Opis) + "', ");

            sb.AppendLine($"'{Convert.ToInt32(CzyUbezpieczenie)}',");
            sb.AppendLine($"'{Convert.ToInt32(OplaconeUbezpieczenie)}',");
            // Enum values are cast to int, so the stored number follows the enum's declared
            // values. Reordering the enum members changes what Konwertuj reads back.
            sb.AppendLine($"{(int)RodzajZawartosci},");
            sb.AppendLine($"{IdPunktuOdbioru},");
            sb.AppendLine($"{LiczbaZwracanychPalet},");
            // DataDostawy and DataZaladunku are formatted with the caller's formatDaty and
            // kultura. A record whose dates were never set writes DateTime.MinValue in that
            // format.
            sb.AppendLine("'" + DataDostawy.ToString(formatDaty,kultura)+"',");
            sb.AppendLine("'" + DataZaladunku.ToString(formatDaty, kultura) + "',");
            sb.AppendLine("'" + Escape(RodzajPalety, 30) + "',");
            sb.AppendLine($"{Dlugosc},");
            sb.AppendLine($"{Szerokosc},");
            sb.AppendLine($"{Wysokosc},");
            sb.AppendLine("'" + Escape(ZalaczonaFv, 100) + "',");
            sb.AppendLine("'" + Escape(ZalaczonaWz, 100) + "',");
            sb.AppendLine("'" + Escape(ZalaczonyInnyDokument, 100) + "',");
            sb.AppendLine("'" + Escape(ZwracanaFv, 100) + "',");
            sb.AppendLine("'" + Escape(ZwracanaWz, 100) + "',");
            sb.AppendLine("'" + Escape(ZwracanyInnyDokument, 100) + "',");
            sb.AppendLine("'" + Escape(KontaktDoPowiadomieniaODoreczeniu, 200) + "',");
            sb.AppendLine("'" + Escape(RodzajPowiadomieniaOdbiorcy, 10) + "', ");
            sb.AppendLine($"{(int)RodzajEpo}, ");
            sb.AppendLine($"'{Escape(AdresPunktuOdbioru,300)}',");
            sb.AppendLine($"'{Convert.ToInt32(Niestandard)}', ");
            sb.AppendLine($"'{Convert.ToInt32(UtrudniaManipulacje)}', ");
            sb.AppendLine($"'{Convert.ToInt32(Ekspres)}',");
            sb.AppendLine($"{ZwrotPoLiczbieDni}, ");
            sb.AppendLine($"'{Convert.ToInt32(ZwrotTraktujValrelioPorzucona)}',");
            sb.AppendLine($"{(int)ZwrotSposobZwrotu},");
            sb.AppendLine("'" + Escape(NumerReferencyjny, 100) + "', ");
            // With RelatedToAllegro null, the channel falls back to
            // RelatedToAllegroChannelType.Nieznany. With it present, its own channel is used.
            sb.AppendLine($"{(int)(RelatedToAllegro?.channel??RelatedToAllegroChannelType.Nieznany)},");
            sb.AppendLine($"'{Escape(RelatedToAllegro?.idTransakcji)}',");
            sb.AppendLine($"'{Escape(RelatedToAllegro?.sellerId)}',");
            sb.AppendLine("'" + Escape(RelatedToAllegro?.deliveryMethod) + "', ");
            sb.AppendLine($"{((int)Format)}, ");
            // The last value has no trailing comma, so a column added after NUMER_TRANS_ODBIORU
            // must also add a comma here.
            sb.AppendLine("'" + Escape(NumerTransakcjiOdbioru, 30) + "' ");
            
            // The statement is terminated with a semicolon. Callers can concatenate this text with
            // the output of GetInsertQueryPodpaczki.
            sb.AppendLine(");");
            return sb.ToString();
        }

        /// <summary>
        /// The final column of the INSERT, passed to Escape with a limit of 30. Konwertuj reads it
        /// from NUMER_TRANS_ODBIORU.
        /// </summary>
        public string NumerTransakcjiOdbioru
        {
            get => _numerTransakcjiOdbioru;
            set
            {
                if (string.Equals(_numerTransakcjiOdbioru, value, StringComparison.Ordinal)) return;
                _numerTransakcjiOdbioru = value;
                OnPropertyChanged(nameof(NumerTransakcjiOdbioru));
            }
        }

        /// <summary>
        /// Produces one INSERT per sub-package into POCZTA_PODPACZKA, each on its own lines and
        /// ending with ");". Returns an empty string when Podpaczki is null or empty. noweIdListu
        /// should be the same id given to GetInsertQueryList so that ID_LIST links the rows to that
        /// shipment.
        /// </summary>
        public string GetInsertQueryPodpaczki(int noweIdListu,CultureInfo kultura, string formatDaty)
        {
            StringBuilder sb = new StringBuilder();
            // Both the null check and Any() are needed. A null list would throw in foreach, and an
            // empty list simply yields the empty string.
            if (Podpaczki != null && Podpaczki.Any())
            {
                foreach (var paczka in Podpaczki)
                {
                    sb.AppendLine(
                        "INSERT INTO POCZTA_PODPACZKA(ID, ID_LIST, GUID, MASA, WARTOSC, UBEZPIECZENIE, OPIS, PONADGABARYT, OSTROZNIE, RODZAJ, DLUGOSC, SZEROKOSC, WYSOKOSC, ZAWARTOSC, NIESTANDARD, NUMER, ID_LIST_PACZKA) VALUES( ");
                    // The row ID is not supplied by the caller. It is taken from the database
                    // generator GEN_POCZTA_PODPACZKA_ID, which the server increments by one as
                    // each statement runs.
                    sb.AppendLine("gen_id(GEN_POCZTA_PODPACZKA_ID, 1), ");
                    sb.AppendLine(string.Format("{0},", noweIdListu));
                    sb.AppendLine("'" + Escape(paczka.Guid) + "',");
                    // Formatted with the caller's culture: mass with three decimals, value and
                    // insurance with two. For example, a mass of 1.5 prints as 1.500 and a value
                    // of 20 as 20.00 under a culture whose decimal separator is a dot.
                    sb.AppendLine(string.Format(kultura,"{0:0.000},", paczka.Masa));
                    sb.AppendLine(string.Format(kultura, "{0:0.00},", paczka.Wartosc));
                    sb.AppendLine(string.Format(kultura, "{0:0.00},", paczka.Ubezpieczenie));
                    sb.AppendLine("'" + Escape(paczka.Opis) + "',");
                    sb.AppendLine($"'{Convert.ToInt32(paczka.Ponadgabaryt)}', ");
                    sb.AppendLine($"'{Convert.ToInt32(paczka.Ostroznie)}', ");
                    sb.AppendLine("'" + Escape(paczka.Rodzaj, 30) + "',");
                    sb.AppendLine($"{paczka.Dlugosc},");
                    sb.AppendLine($"{paczka.Szerokosc},");
                    sb.AppendLine($"{paczka.Wysokosc},");
                    sb.AppendLine("'" + Escape(paczka.Zawartosc, 255) + "', ");
                    sb.AppendLine($"'{Convert.ToInt32(paczka.Niestandard)}', ");
                    sb.AppendLine("'" + Escape(paczka.Numer) + "',");
                    // The sub-package's IdHistorii goes into ID_LIST_PACZKA. It holds the value
                    // set by ZapiszIdPodpaczek if that ran first, and otherwise whatever the
                    // sub-package already carried.
                    sb.AppendLine($"{paczka.IdHistorii} );");
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds the summary history record for the whole shipment. Source data comes from
        /// ZapiszDaneZrodla, amounts are scaled to decimals, and the recipient is taken from Adres.
        /// sloKrajow is only called when Adres is present. With Adres non-null, a null sloKrajow
        /// throws NullReferenceException.
        /// </summary>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKrajow)
        {
            var rekord = new RekordHistorii();
            rekord.ZapiszDaneZrodla(this);
            
            rekord.CzyIgnorowany = false;
            // Both amounts are integer hundredths turned into decimals: a KwotaPobrania of 12345
            // becomes 123.45, and 0 stays 0.
            rekord.KwotaPobrania = KwotaPobrania / (decimal)100;
            rekord.KwotaUbezpieczenia = KwotaUbezpieczenia / (decimal)100;
            
            // Opis is appended after a single space only when it is non-empty. Zawartosc "Books"
            // with Opis "fragile" gives "Books fragile", and a null Zawartosc with Opis "x" gives
            // " x".
            rekord.OpisZawartosci = Zawartosc;
            if (!string.IsNullOrEmpty(Opis))
                rekord.OpisZawartosci += " " + Opis;
            rekord.Uwagi = string.Empty;

            var liczbaPodpaczek = Podpaczki?.Count ?? 0;
            // The record itself always counts as one package, so two sub-packages give
            // LiczbaPaczek 3 and an empty or null list gives 1.
            rekord.LiczbaPaczek = 1 + liczbaPodpaczek;
            // Sub-package masses are summed, multiplied by 1000 and cast to int, which drops
            // anything beyond three decimals. For example, 1.2 plus 0.8 gives 2000.
            var masaPodpaczek = Podpaczki != null ? (int) (Podpaczki.Select(p => p.Masa).Sum() * 1000) : 0;
            // The integer Masa and the scaled sub-package total are added before dividing by 1000.
            // Masa 500 with sub-packages 1.2 and 0.8 gives (500 + 2000) / 1000 = 2.5.
            rekord.WagaPaczek = (decimal) (Masa + masaPodpaczek) / (decimal) 1000;
            rekord.Status = base.Status;
            
            if (Adres != null) // mogła wyzerować wszystkie dane 
            {
                // The two name lines are joined with one space, so Nazwa "Firm" and an empty
                // Nazwa2 give "Firm " with a trailing space.
                rekord.NazwaOdbiorcy = Adres.Nazwa + " " + Adres.Nazwa2;
                rekord.NumerNIPOdbiorcy = Adres.NIP;
                rekord.ImieOdbiorcy = string.Empty;
                rekord.NazwiskoOdbiorcy = Adres.OsobaKontaktowa;
                // The country code comes from the dictionary lookup, while the country name is
                // copied as stored in Adres.Kraj.
                rekord.KodKrajuOdbiorcy = sloKrajow.GetKodIso2(Adres.Kraj);
                rekord.NazwakrajuOdbiorcy = Adres.Kraj;
                rekord.KodPocztowyOdbiorcy = Adres.KodPocztowy;
                rekord.MiastoOdbiorcy = Adres.Miejscowosc;
                rekord.UlicaOdbiorcy = Adres.Ulica;
                rekord.NumerDomuOdbiorcy = Adres.NumerDomu;
                rekord.NumerLokaluOdbiorcy = Adres.NumerLokalu;
                rekord.EmailOdbiorcy = Adres.Email;
                // The phone fields are combined by AdresPoczty.GetTelefony rather than copied one
                // by one.
                rekord.TelefonOdbiorcy = Adres.GetTelefony();
            }
            // CzyFirma is always false, and ImieOdbiorcy is always empty when Adres is present,
            // whatever the address holds.
            rekord.CzyFirma = false;
            rekord.AdresPunktuOdbioru = AdresPunktuOdbioru;
            return rekord;
        }

        /// <summary>
        /// Counts the record plus its sub-packages, the same way GetRekordHistorii sets
        /// LiczbaPaczek. This is also how many identifiers ZapiszIdPodpaczek needs.
        /// </summary>
        public int GetLiczbaPodpaczek()
        {
            return (Podpaczki?.Count ?? 0) + 1;
        }
        /// <summary>
        /// Index 0 goes to the record itself and index i + 1 to Podpaczki[i], matching the order of
        /// entries from GetPodpaczkaHistorii. The list must hold at least GetLiczbaPodpaczek()
        /// items, or indexing throws ArgumentOutOfRangeException. Extra items are ignored.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            // This line runs before the sub-package check, so an empty identifier list throws even
            // when there are no sub-packages.
            this.IdHistorii = identyfikatory[0];
            if (Podpaczki?.Any() ?? false)
            {
                for (int i = 0; i < Podpaczki.Count; i++)
                {
                    Podpaczki[i].IdHistorii = identyfikatory[i + 1];
                }
            }
        }

        /// <summary>
        /// Set by ZapiszIdPodpaczek from the first identifier. It becomes Id of the parent history
        /// entry.
        /// </summary>
        public long IdHistorii
        {
            get => _idHistorii;
            set
            {
                if (_idHistorii == value) return;
                _idHistorii = value;
                OnPropertyChanged(nameof(IdHistorii));
            }
        }

        /// <summary>
        /// Returns one entry for the record followed by one per sub-package, in list order. This
        /// matches the count from GetLiczbaPodpaczek and the index order used by ZapiszIdPodpaczek.
        /// Flags and positive amounts are added through DodajOpis as text markers.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            var listaOut = new List<PodpaczkaHistorii>();
            //podpaczka rodzica
            var podpaczka = new PodpaczkaHistorii();
            // Identity comes from the record: Id is IdHistorii, Numer is NumerListu, idOperatora
            // is NumerGuid and IdListu is ID.
            podpaczka.Id = this.IdHistorii;
            podpaczka.Numer = this.NumerListu;
            podpaczka.idOperatora = this.NumerGuid;
            podpaczka.IdListu = this.ID;
            podpaczka.Typ = this.Gabaryt;
            // The integer Masa is divided by 1000 here, so 2500 becomes a weight of 2.5.
            // Sub-package masses below are copied without scaling.
            podpaczka.Waga = (decimal)this.Masa / (decimal)1000;
            podpaczka.Dlugosc = (decimal) this.Dlugosc;
            podpaczka.Szerokosc = (decimal)this.Szerokosc;
            podpaczka.Wysokosc = (decimal)this.Wysokosc;
            podpaczka.Niestandard = this.Niestandard;
            // Markers are added in a fixed order: Gabaryt, then Ostroznie, then Wartosc, then
            // Ubezpieczenie. Amounts appear as "Name=value" only when greater than zero, using the
            // raw integer. The parent entry gets no content or description markers.
            if (PonadGabaryt)
                podpaczka.DodajOpis(DodatkowePolaPodpaczki.Gabaryt.ToString());
            if (this.Ostroznie)
                podpaczka.DodajOpis(DodatkowePolaPodpaczki.Ostroznie.ToString());
            if (Wartosc > 0)
                podpaczka.DodajOpis($"{DodatkowePolaPodpaczki.Wartosc}={Wartosc}");
            if (KwotaUbezpieczenia > 0)
                podpaczka.DodajOpis($"{DodatkowePolaPodpaczki.Ubezpieczenie}={KwotaUbezpieczenia}");

            // The parent entry is always first in the list, even when there are no sub-packages.
            listaOut.Add(podpaczka);

            //podpaczki dzieci
            if (Podpaczki?.Any() ?? false)
            {
                foreach (var podpaczkaPoczty in Podpaczki)
                {
                    var historia = new PodpaczkaHistorii();
                    // Each child takes its identity from the sub-package: IdHistorii, Numer, Guid
                    // as idOperatora, and IdList.
                    historia.Id = podpaczkaPoczty.IdHistorii;
                    historia.Numer = podpaczkaPoczty.Numer;
                    historia.idOperatora = podpaczkaPoczty.Guid;
                    // IdListu comes from the sub-package's own IdList, not from this record's ID.
                    historia.IdListu = podpaczkaPoczty.IdList;
                    historia.Typ = podpaczkaPoczty.Rodzaj;
                    // Weight and dimensions are copied as they are, without the division by 1000
                    // applied to the parent.
                    historia.Waga = podpaczkaPoczty.Masa;
                    historia.Dlugosc = podpaczkaPoczty.Dlugosc;
                    historia.Szerokosc = podpaczkaPoczty.Szerokosc;
                    historia.Wysokosc = podpaczkaPoczty.Wysokosc;
                    historia.Niestandard = podpaczkaPoczty.Niestandard;
                    if (podpaczkaPoczty.Ponadgabaryt)
                        historia.DodajOpis(DodatkowePolaPodpaczki.Gabaryt.ToString());
                    if (podpaczkaPoczty.Ostroznie)
                        historia.DodajOpis(DodatkowePolaPodpaczki.Ostroznie.ToString());
                    if (podpaczkaPoczty.Wartosc>0)
                        historia.DodajOpis($"{DodatkowePolaPodpaczki.Wartosc}={podpaczkaPoczty.Wartosc}");
                    if (podpaczkaPoczty.Ubezpieczenie>0)
                        historia.DodajOpis($"{DodatkowePolaPodpaczki.Ubezpieczenie}={podpaczkaPoczty.Ubezpieczenie}");
                    // Both Zawartosc and Opis are written under the same OpisZawartosci key, so a
                    // sub-package with both set gets two entries with that name. Whitespace-only
                    // text adds nothing.
                    if (!string.IsNullOrWhiteSpace(podpaczkaPoczty.Zawartosc))
                        historia.DodajOpis($"{DodatkowePolaPodpaczki.OpisZawartosci}={podpaczkaPoczty.Zawartosc}");
                    if (!string.IsNullOrWhiteSpace(podpaczkaPoczty.Opis))
                        historia.DodajOpis($"{DodatkowePolaPodpaczki.OpisZawartosci}={podpaczkaPoczty.Opis}");

                    listaOut.Add(historia);
                }
            }

            // The list is never empty: it always contains at least the parent entry.
            return listaOut;
        }


        /// <summary>
        /// Fills the record from a POCZTA_LIST row using the column names written by
        /// GetInsertQueryList. Bool columns become true only for the text "1", so NULL or any other
        /// value gives false. Several nullable columns fall back to fixed defaults. Dates are
        /// parsed with kultura; formatDaty is not used here.
        /// </summary>
        public void Konwertuj(System.Data.DataRow dr, CultureInfo kultura, string formatDaty)
        {

            // ID is read through its string form. A NULL ID yields an empty string, and
            // Convert.ToInt32 throws FormatException on that. The same holds for MASA, WARTOSC,
            // POBRANIE and UBEZPIECZENIE below.
            this.ID = Convert.ToInt32(dr["ID"].ToString());

            // A fresh AdresPoczty replaces any previous one, so Adres is never null after loading.
            // NULL address columns become empty strings through DataRow's ToString.
            this.Adres = new AdresPoczty();
            this.Adres.Nazwa = dr["ADRES_NAZWA"].ToString();
            this.Adres.Nazwa2 = dr["ADRES_NAZWA2"].ToString();
            this.Adres.Ulica = dr["ADRES_ULICA"].ToString();
            this.Adres.NumerDomu = dr["ADRES_NUMERDOMU"].ToString();
            this.Adres.NumerLokalu = dr["ADRES_NUMERLOKALU"].ToString();
            this.Adres.Miejscowosc = dr["ADRES_MIEJSCOWOSC"].ToString();
            this.Adres.KodPocztowy = dr["ADRES_KODPOCZTOWY"].ToString();
            this.Adres.Kraj = dr["ADRES_KRAJ"].ToString();
            this.Adres.Telefon = dr["ADRES_TELEFON"].ToString();
            this.Adres.Email = dr["ADRES_EMAIL"].ToString();
            this.Adres.Mobile = dr["ADRES_MOBILE"].ToString();
            this.Adres.OsobaKontaktowa = dr["ADRES_OSOBA_KON"].ToString();
            this.Adres.NIP = dr["ADRES_NIP"].ToString();
            this.AdresPunktuOdbioru = dr["ADRES_PUNKTU_ODBIORU"].ToString();

            // "1" gives true. "0", NULL (which reads as an empty string) and any other text give
            // false.
            this.PosteRestante = dr["POSTERESTANTE"].ToString() == "1";
            this.TerminRodzaj = dr["TERMINRODZAJ"].ToString();
            this.KopertaFirmowa = dr["KOPERTAFIRMOWA"].ToString() == "1";
            // Amounts are read as raw integers, matching what the INSERT wrote. No scaling happens
            // on load.
            this.Masa = Convert.ToInt32(dr["MASA"].ToString());
            this.Wartosc = Convert.ToInt32(dr["WARTOSC"].ToString());
            this.Ostroznie = dr["OSTROZNIE"].ToString() == "1";
            this.PonadGabaryt = dr["PONADGABARYT"].ToString() == "1";
            this.DlaOciemnialych = dr["DLA_OCIEMNIALYCH"].ToString() == "1";
            this.EgzemplarzBiblioteczny = dr["EGZ_BIBLIOTECZNY"].ToString() == "1";
            this.Miejscowa = dr["MIEJSCOWA"].ToString() == "1";
            this.UiszczaOplate = dr["UISZCZAOPLATE"].ToString();
            this.Zawartosc = dr["ZAWARTOSC"].ToString();
            this.KwotaPobrania=Convert.ToInt32(dr["POBRANIE"].ToString());
            this.NumerKonta = dr["POBRANIE_KONTO"].ToString();
            this.TytulPobrania = dr["POBRANIE_TYTUL"].ToString();
            this.KwotaUbezpieczenia = Convert.ToInt32(dr["UBEZPIECZENIE"].ToString());
            this.Gabaryt = dr["GABARYT"].ToString();
            this.NumerListu = dr["NUMER_LISTU"].ToString();
            this.NumerGuid = dr["GUID"].ToString();
            this.Kategoria = dr["KATEGORIA"].ToString();
            this.SposobZwrotuPobrania = dr["SP_ZWROTU_POBRANIA"].ToString();
            this.SprawdzenieZawartosci = dr["SPR_ZAWARTOSCI"].ToString() == "1";
            this.RodzajUbezpieczenia = dr["RODZAJ_UBEZPIECZENIA"].ToString();
            this.DoreczenieDoRakWlasnych = dr["DOR_DO_RAK_WL"].ToString() == "1";
            this.DoreczeniePo17 = dr["DOR_PO_17"].ToString() == "1";
            this.DoreczenieW90Minut = dr["DOR_W_90_MIN"].ToString() == "1";
            this.DoreczenieWGodzinachOd20Do7 = dr["DOR_OD_20_DO_7"].ToString() == "1";
            this.DoreczenieWNiedzieleLubSwieto = dr["DOR_ND_LUB_SW"].ToString() == "1";
            this.DoreczenieWSobote = dr["DOR_SOB"].ToString() == "1";
            this.CzyUbezpieczenie = dr["CZY_UBEZPIECZENIE"].ToString() == "1";
            this.OplaconeUbezpieczenie = dr["OPL_UBEZPIECZENIE"].ToString() == "1";
            // A NULL column maps to value 1. Otherwise the text is converted to short before the
            // enum cast.
            this.RodzajZawartosci = (PaczkaMiniZawartosc) (dr["RODZAJ_ZAWARTOSCI"]!=DBNull.Value ? Convert.ToInt16(dr["RODZAJ_ZAWARTOSCI"].ToString()) : 1);
            this.Opis = dr["OPIS"].ToString();
            // Unlike the columns around it, this one uses int.Parse. A NULL becomes 0, and
            // non-numeric text throws FormatException.
            this.IdPunktuOdbioru =dr["ID_PUNKTU_ODBIORU"]!=DBNull.Value? int.Parse(dr["ID_PUNKTU_ODBIORU"].ToString()) : 0;
            this.LiczbaZwracanychPalet = dr["LICZ_ZWR_PALET"] != DBNull.Value ? Convert.ToInt32(dr["LICZ_ZWR_PALET"]) : 0;
            // A NULL date column becomes DateTime.MinValue. Otherwise the column's text is parsed
            // with kultura, and text that culture cannot read throws FormatException.
            this.DataDostawy = dr["DATA_DOSTAWY"] !=DBNull.Value
                ?DateTime.Parse(dr["DATA_DOSTAWY"].ToString(),kultura)
                :DateTime.MinValue;
            this.DataZaladunku = dr["DATA_ZALADUNKU"] != DBNull.Value
                ? DateTime.Parse(dr["DATA_ZALADUNKU"].ToString(), kultura)
                : DateTime.MinValue;
            this.RodzajPalety = dr["RODZAJ_PALETY"].ToString();
            this.Dlugosc = dr["DLUGOSC"] != DBNull.Value ? Convert.ToInt32(dr["DLUGOSC"]) : 0;
            this.Szerokosc = dr["SZEROKOSC"] != DBNull.Value ? Convert.ToInt32(dr["SZEROKOSC"]) : 0;
            this.Wysokosc = dr["WYSOKOSC"] != DBNull.Value ? Convert.ToInt32(dr["WYSOKOSC"]) : 0;
            this.Niestandard = dr["NIESTANDARD"].ToString() == "1";
            this.ZalaczonaFv = dr["ZALACZONA_FV"].ToString();
            this.ZalaczonaWz = dr["ZALACZONA_WZ"].ToString();
            this.ZalaczonyInnyDokument = dr["ZALACZONY_INNY_DOK"].ToString();
            this.ZwracanaFv = dr["ZWROCONA_FV"].ToString();
            this.ZwracanaWz = dr["ZWROCONA_WZ"].ToString();
            this.ZwracanyInnyDokument = dr["ZWROCONY_INNY_DOK"].ToString();
            this.KontaktDoPowiadomieniaODoreczeniu = dr["KONTAKT_POW_NADAWCY"].ToString();
            this.RodzajPowiadomieniaOdbiorcy = dr["RODZAJ_POW_ODBIORCY"].ToString();
            // A NULL RODZAJ_EPO maps to 0. The number is cast to the enum without checking that it
            // is a defined member.
            this.RodzajEpo =(RodzajeEpoPoczty) (dr["RODZAJ_EPO"] != DBNull.Value ? Convert.ToInt32(dr["RODZAJ_EPO"]) : 0);
            this.UtrudniaManipulacje = dr["UTRUDNIA_MANIPULACJE"].ToString() == "1";
            this.Ekspres = dr["EKSPRES"].ToString() == "1";
            this.ZwrotPoLiczbieDni = dr["ZWROT_PO_LI_DNI"] != DBNull.Value ? Convert.ToInt32(dr["ZWROT_PO_LI_DNI"]) : 0;
            this.ZwrotTraktujValrelioPorzucona = dr["ZWROT_VALRELIO_PORZUC"].ToString() == "1";
            // A NULL ZWROT_SPOSOB maps to 1, while the Format column just below maps NULL to 0.
            this.ZwrotSposobZwrotu =(SposobZwrotuType)(dr["ZWROT_SPOSOB"] != DBNull.Value ? Convert.ToInt32(dr["ZWROT_SPOSOB"]) : 1);
            this.NumerReferencyjny = dr["NR_REF_CELNY"].ToString();
            this.Format = (FormatType)(dr["FORMAT"] != DBNull.Value ? Convert.ToInt16(dr["FORMAT"]) : 0);
            NumerTransakcjiOdbioru= dr["NUMER_TRANS_ODBIORU"].ToString();

            // A new RelatedToAllegroType is always created, so the property is never null after
            // loading, even when every related column is NULL.
            RelatedToAllegro=new RelatedToAllegroType();
            RelatedToAllegro.idTransakcji = dr["ALLEGRO_ID_TRANS"].ToString();
            RelatedToAllegro.sellerId = dr["ALLEGRO_ID_SPRZED"].ToString();
            // A NULL channel maps to value 1, which is not necessarily the Nieznany fallback the
            // INSERT uses when the object is null.
            RelatedToAllegro.channel = (RelatedToAllegroChannelType) (dr["ALLEGRO_KANAL"]!=DBNull.Value? Convert.ToInt32(dr["ALLEGRO_KANAL"]):1);
            RelatedToAllegro.deliveryMethod = dr["ALLEGRO_ID_SP_DOST"].ToString();

        }

        /// <summary>
        /// Copies the source-tracking fields inherited from the base class from another shipment
        /// record. The record's own shipment data is left untouched. Passing null throws
        /// NullReferenceException on the first line.
        /// </summary>
        public void PrzepiszDaneZrodlowe(RekordListuPoczty list)
        {
            // Only these nine base-class values are copied. Address, options and sub-packages are
            // left as they are on this record.
            IdPms = list.IdPms;
            NumerPms = list.NumerPms;
            NazwaBazy = list.NazwaBazy;
            Pms = list.Pms;
            GuidKonta = list.GuidKonta;
            NazwaKonta = list.NazwaKonta;
            DataImportu = list.DataImportu;
            EmailDoPowiadomien = list.EmailDoPowiadomien;
            DodatkowoPowiazaneRekordyZrodla = list.DodatkowoPowiazaneRekordyZrodla;
        }
        /// <summary>
        /// Backing fields for the properties above. They are always changed through the setters so
        /// that change notifications fire.
        /// </summary>
        private  string _numerGuid;
        private  AdresPoczty _adres;
        private  string _adresPunktuOdbioru;
        private  string _terminRodzaj;
        private  bool _posteRestante;
        private  bool _ostroznie;
        private  bool _kopertaFirmowa;
        private  bool _ponadGabaryt;
        /// <summary>
        /// Backs Masa, an integer that the history methods divide by 1000 and the INSERT writes
        /// unscaled.
        /// </summary>
        private  int _masa;
        private  int _kwotaPobrania;
        private  string _numerKonta;
        private  string _tytulPobrania;
        private  int _kwotaUbezpieczenia;
        private  int _wartosc;
        private  string _uiszczaOplate;
        private  string _zawartosc;
        private  string _gabaryt;
        private  FormatType _format;
        private  string _kategoria;
        private  bool _egzemplarzBiblioteczny;
        private  bool _dlaOciemnialych;
        private  string _rodzajUbezpieczenia;
        private  bool _sprawdzenieZawartosci;
        private  string _sposobZwrotuPobrania;
        private  bool _miejscowa;
        private  string _opis;
        private  bool _doreczenieWSobote;
        private  bool _doreczenieWNiedzieleLubSwieto;
        private  bool _doreczenieWGodzinachOd20Do7;
        private  bool _doreczenieW90Minut;
        private  bool _doreczeniePo17;
        private  bool _doreczenieDoRakWlasnych;
        private  bool _oplaconeUbezpieczenie;
        private  bool _czyUbezpieczenie;
        private  int _idPunktuOdbioru;
        /// <summary>
        /// Backs the RodzajZawartosci property even though its name follows the enum type.
        /// </summary>
        private  PaczkaMiniZawartosc _paczkaMiniZawartosc;
        private  string _zalaczonaFv;
        private  string _zalaczonaWz;
        private  string _zalaczonyInnyDokument;
        private  string _zwracanaFv;
        private  string _zwracanaWz;
        private  string _zwracanyInnyDokument;
        private  int _dlugosc;
        private  int _szerokosc;
        private  int _wysokosc;
        private  bool _niestandard;
        private  string _rodzajPalety;
        private  DateTime _dataZaladunku;
        private  DateTime _dataDostawy;
        private  int _liczbaZwracanychPalet;
        private  string _kontaktDoPowiadomieniaODoreczeniu;
        private  string _rodzajPowiadomieniaOdbiorcy;
        private  RodzajeEpoPoczty _rodzajeEpoPoczty;
        /// <summary>
        /// Backs Podpaczki. It is set to an empty list by the constructor but can become null
        /// through the setter.
        /// </summary>
        private  List<PodpaczkaPoczty> _podpaczki;
        private  bool _utrudniaManipulacje;
        private  bool _ekspres;
        private  int _zwrotPoLiczbieDni;
        private  bool _zwrotTraktujValrelioPorzucona;
        private  SposobZwrotuType _sposobZwrotuType;
        private  string _numerReferencyjny;
        private  RelatedToAllegroType _relatedToAllegroType;
        private  string _numerTransakcjiOdbioru;
        /// <summary>
        /// Backs IdHistorii. It is zero until ZapiszIdPodpaczek or an external assignment sets it.
        /// </summary>
        private  long _idHistorii;
    }
}
