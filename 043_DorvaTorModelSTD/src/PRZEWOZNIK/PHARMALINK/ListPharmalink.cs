/*
 * Holds one Pharmalink shipment as an observable record and moves it between the editable object,
 * SQL text for the PHARMALINK_LIST and PHARMALINK_PACZKA tables, and history records. Every
 * property setter compares the new value with the stored one and raises a change notification
 * through ZaktualizowanoPole only when they differ. GetInsertQueryList and GetInsertQueryPodpaczki
 * produce statements that share the list id passed in, and Konwertuj reads a PHARMALINK_LIST row
 * back through the same column names. For history, GetRekordHistorii builds the shipment record,
 * ZapiszIdPodpaczek stores the history ids given to parcels by position, and GetPodpaczkaHistorii
 * then emits one entry per parcel carrying those ids. Parcels can also be rebuilt from packaging
 * items through NadpiszPaczkiOpakowaniami.
 */
using System;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK
{
    /// <summary>
    /// Marked Serializable, so every field below, including the three addresses and the parcel
    /// list, is part of its serialized form.
    /// </summary>
    [Serializable]
    public class ListPharmalink : RekordNadaniaBase, IZapytanieHistorii, IWspolneDanePharmalink
    {
        /// <summary>
        /// Single point through which every setter reports a change; the property name comes from
        /// nameof, so a rename keeps the notification in step, and it is passed to the inherited
        /// OnPropertyChanged.
        /// </summary>
        private void ZaktualizowanoPole(string nazwaWlasciwosci)
        {
            OnPropertyChanged(nazwaWlasciwosci);
        }


        /// <summary>
        /// Backing fields for the properties below; outside declaration they are written only by
        /// the setters, and value-type fields start at their defaults of zero, false or
        /// DateTime.MinValue.
        /// </summary>
        private RodzajPrzesylkiPharmalink wlnk;
        private TypPrzesylkiPharmalink typ;
        private TemperaturaPharmalink temperaturaPrzewozu;
        private string numerListuKlienta;

        /// <summary>
        /// The three party addresses and the parcel list are created by the constructor, so they
        /// stay non-null unless a caller later assigns null.
        /// </summary>
        private AdresPharmalink nadawca;
        private AdresPharmalink odbiorca;
        private AdresPharmalink platnik;
        private List<PaczkaPharmalink> paczki;

        private DateTime dataNadania;
        private string godzinaDostawy;
        private string towar;
        private string uwagi;
        private string uwagiDostawa;
        private string uwagiNaEtykiecie;
        private string dokumenty;
        private string mpk;
        private string idRejestratoraTemperatury;
        private string pojemniki;
        private decimal kwotaPobrania;
        private bool czyUbezpieczenie;
        private decimal deklarowanaWartosc;
        private bool zwrotDokumentow;
        private int iloscDokumentowDoZwrotu;
        private string preawizacjaEmail;
        private string preawizacjaTelefon;
        private string godzinyDostawyEmail;
        private int paletDoZwrotu;
        private int paletEuroDoZwrotu;
        private bool potwierdzeniePinem;
        private string telefonDoPrzeslaniaPin;
        private string emailDoPrzeslaniaPin;
        private string emaillStatus;
        private string emailPotwierdzeniaWplaty;
        private string wyznaczonaTrasa;



        /// <summary>
        /// Sets the export method and gives every reference member an empty instance, so the SQL
        /// and history builders can read address fields and parcels straight away. Because the
        /// fields start as null, each of these four setters sees a different value and raises its
        /// change notification here.
        /// </summary>
        public ListPharmalink()
        {
            MetodaEksportu = MetodaEksportuEnum.Pharmalink;

            Nadawca = new AdresPharmalink();
            Odbiorca = new AdresPharmalink();
            Platnik = new AdresPharmalink();
            Paczki = new List<PaczkaPharmalink>();
        }

        public RodzajPrzesylkiPharmalink Wlnk
        {
            get { return wlnk; }
            set
            {
                // Enum values compare with ==, so assigning the current value again raises no
                // notification.
                if (wlnk == value) return;
                wlnk = value;
                ZaktualizowanoPole(nameof(Wlnk));
            }
        }

        public TypPrzesylkiPharmalink Typ
        {
            get { return typ; }
            set
            {
                if (typ == value) return;
                typ = value;
                ZaktualizowanoPole(nameof(Typ));
            }
        }

        public TemperaturaPharmalink TemperaturaPrzewozu
        {
            get { return temperaturaPrzewozu; }
            set
            {
                if (temperaturaPrzewozu == value) return;
                temperaturaPrzewozu = value;
                ZaktualizowanoPole(nameof(TemperaturaPrzewozu));
            }
        }

        public string NumerListuKlienta
        {
            get { return numerListuKlienta; }
            set
            {
                // Ordinal comparison is case-sensitive and treats null and empty as different:
                // changing null to "" raises a notification, while assigning "ABC" over "ABC" does
                // not.
                if (string.Equals(numerListuKlienta, value, StringComparison.Ordinal)) return;
                numerListuKlienta = value;
                ZaktualizowanoPole(nameof(NumerListuKlienta));
            }
        }

        public AdresPharmalink Nadawca
        {
            get { return nadawca; }
            set
            {
                // The static object.Equals returns true for two nulls or the same instance and
                // otherwise defers to AdresPharmalink.Equals; without an override that is
                // reference equality, so editing fields of the current address raises nothing for
                // Nadawca.
                if (Equals(nadawca, value)) return;
                nadawca = value;
                ZaktualizowanoPole(nameof(Nadawca));
            }
        }

        public AdresPharmalink Odbiorca
        {
            get { return odbiorca; }
            set
            {
                if (Equals(odbiorca, value)) return;
                odbiorca = value;
                ZaktualizowanoPole(nameof(Odbiorca));
            }
        }

        public AdresPharmalink Platnik
        {
            get { return platnik; }
            set
            {
                if (Equals(platnik, value)) return;
                platnik = value;
                ZaktualizowanoPole(nameof(Platnik));
            }
        }

        public List<PaczkaPharmalink> Paczki
        {
            get { return paczki; }
            set
            {
                // List<T> does not override Equals, so only assigning a different list instance
                // notifies; Add or Remove on the current list, as DodajPaczkeZOpakowania does,
                // raises no change for Paczki.
                if (Equals(paczki, value)) return;
                paczki = value;
                ZaktualizowanoPole(nameof(Paczki));
            }
        }

        public DateTime DataNadania
        {
            get { return dataNadania; }
            set
            {
                // DateTime.Equals compares ticks only, so two values at the same instant with a
                // different Kind count as equal and raise no notification.
                if (DateTime.Equals(dataNadania, value)) return;
                dataNadania = value;
                ZaktualizowanoPole(nameof(DataNadania));
            }
        }

        public string GodzinaDostawy
        {
            get { return godzinaDostawy; }
            set
            {
                if (string.Equals(godzinaDostawy, value, StringComparison.Ordinal)) return;
                godzinaDostawy = value;
                ZaktualizowanoPole(nameof(GodzinaDostawy));
            }
        }

        public string Towar
        {
            get { return towar; }
            set
            {
                if (string.Equals(towar, value, StringComparison.Ordinal)) return;
                towar = value;
                ZaktualizowanoPole(nameof(Towar));
            }
        }

        public string Uwagi
        {
            get { return uwagi; }
            set
            {
                if (string.Equals(uwagi, value, StringComparison.Ordinal)) return;
                uwagi = value;
                ZaktualizowanoPole(nameof(Uwagi));
            }
        }

        public string UwagiDostawa
        {
            get { return uwagiDostawa; }
            set
            {
                if (string.Equals(uwagiDostawa, value, StringComparison.Ordinal)) return;
                uwagiDostawa = value;
                ZaktualizowanoPole(nameof(UwagiDostawa));
            }
        }

        public string UwagiNaEtykiecie
        {
            get { return uwagiNaEtykiecie; }
            set
            {
                if (string.Equals(uwagiNaEtykiecie, value, StringComparison.Ordinal)) return;
                uwagiNaEtykiecie = value;
                ZaktualizowanoPole(nameof(UwagiNaEtykiecie));
            }
        }

        public string Dokumenty
        {
            get { return dokumenty; }
            set
            {
                if (string.Equals(dokumenty, value, StringComparison.Ordinal)) return;
                dokumenty = value;
                ZaktualizowanoPole(nameof(Dokumenty));
            }
        }

        public string MPK
        {
            get { return mpk; }
            set
            {
                if (string.Equals(mpk, value, StringComparison.Ordinal)) return;
                mpk = value;
                ZaktualizowanoPole(nameof(MPK));
            }
        }

        public string IdRejestratoraTemperatury
        {
            get { return idRejestratoraTemperatury; }
            set
            {
                if (string.Equals(idRejestratoraTemperatury, value, StringComparison.Ordinal)) return;
                idRejestratoraTemperatury = value;
                ZaktualizowanoPole(nameof(IdRejestratoraTemperatury));
            }
        }

        public string Pojemniki
        {
            get { return pojemniki; }
            set
            {
                if (string.Equals(pojemniki, value, StringComparison.Ordinal)) return;
                pojemniki = value;
                ZaktualizowanoPole(nameof(Pojemniki));
            }
        }

        public decimal KwotaPobrania
        {
            get { return kwotaPobrania; }
            set
            {
                // decimal.Equals compares by value, so 1.0m and 1.00m are equal and swapping one
                // for the other does not notify even though the scale differs.
                if (decimal.Equals(kwotaPobrania, value)) return;
                kwotaPobrania = value;
                ZaktualizowanoPole(nameof(KwotaPobrania));
            }
        }

        public bool CzyUbezpieczenie
        {
            get { return czyUbezpieczenie; }
            set
            {
                if (czyUbezpieczenie == value) return;
                czyUbezpieczenie = value;
                ZaktualizowanoPole(nameof(CzyUbezpieczenie));
            }
        }

        public decimal DeklarowanaWartosc
        {
            get { return deklarowanaWartosc; }
            set
            {
                if (decimal.Equals(deklarowanaWartosc, value)) return;
                deklarowanaWartosc = value;
                ZaktualizowanoPole(nameof(DeklarowanaWartosc));
            }
        }

        public bool ZwrotDokumentow
        {
            get { return zwrotDokumentow; }
            set
            {
                if (zwrotDokumentow == value) return;
                zwrotDokumentow = value;
                ZaktualizowanoPole(nameof(ZwrotDokumentow));
            }
        }

        /// <summary>
        /// Integer counts use ==; Konwertuj reads a NULL ROD_ILOSC as 0, so NULL and 0 come back
        /// the same.
        /// </summary>
        public int IloscDokumentowDoZwrotu
        {
            get { return iloscDokumentowDoZwrotu; }
            set
            {
                if (iloscDokumentowDoZwrotu == value) return;
                iloscDokumentowDoZwrotu = value;
                ZaktualizowanoPole(nameof(IloscDokumentowDoZwrotu));
            }
        }

        public string PreawizacjaEmail
        {
            get { return preawizacjaEmail; }
            set
            {
                if (string.Equals(preawizacjaEmail, value, StringComparison.Ordinal)) return;
                preawizacjaEmail = value;
                ZaktualizowanoPole(nameof(PreawizacjaEmail));
            }
        }

        public string PreawizacjaTelefon
        {
            get { return preawizacjaTelefon; }
            set
            {
                if (string.Equals(preawizacjaTelefon, value, StringComparison.Ordinal)) return;
                preawizacjaTelefon = value;
                ZaktualizowanoPole(nameof(PreawizacjaTelefon));
            }
        }

        public string GodzinyDostawyEmail
        {
            get { return godzinyDostawyEmail; }
            set
            {
                if (string.Equals(godzinyDostawyEmail, value, StringComparison.Ordinal)) return;
                godzinyDostawyEmail = value;
                ZaktualizowanoPole(nameof(GodzinyDostawyEmail));
            }
        }

        public int PaletDoZwrotu
        {
            get { return paletDoZwrotu; }
            set
            {
                if (paletDoZwrotu == value) return;
                paletDoZwrotu = value;
                ZaktualizowanoPole(nameof(PaletDoZwrotu));
            }
        }

        public int PaletEuroDoZwrotu
        {
            get { return paletEuroDoZwrotu; }
            set
            {
                if (paletEuroDoZwrotu == value) return;
                paletEuroDoZwrotu = value;
                ZaktualizowanoPole(nameof(PaletEuroDoZwrotu));
            }
        }

        public bool PotwierdzeniePinem
        {
            get { return potwierdzeniePinem; }
            set
            {
                if (potwierdzeniePinem == value) return;
                potwierdzeniePinem = value;
                ZaktualizowanoPole(nameof(PotwierdzeniePinem));
            }
        }

        public string TelefonDoPrzeslaniaPin
        {
            get { return telefonDoPrzeslaniaPin; }
            set
            {
                if (string.Equals(telefonDoPrzeslaniaPin, value, StringComparison.Ordinal)) return;
                telefonDoPrzeslaniaPin = value;
                ZaktualizowanoPole(nameof(TelefonDoPrzeslaniaPin));
            }
        }

        public string EmailDoPrzeslaniaPin
        {
            get { return emailDoPrzeslaniaPin; }
            set
            {
                if (string.Equals(emailDoPrzeslaniaPin, value, StringComparison.Ordinal)) return;
                emailDoPrzeslaniaPin = value;
                ZaktualizowanoPole(nameof(EmailDoPrzeslaniaPin));
            }
        }

        public string EmaillStatus
        {
            get { return emaillStatus; }
            set
            {
                if (string.Equals(emaillStatus, value, StringComparison.Ordinal)) return;
                emaillStatus = value;
                ZaktualizowanoPole(nameof(EmaillStatus));
            }
        }

        public string EmailPotwierdzeniaWplaty
        {
            get { return emailPotwierdzeniaWplaty; }
            set
            {
                if (string.Equals(emailPotwierdzeniaWplaty, value, StringComparison.Ordinal)) return;
                emailPotwierdzeniaWplaty = value;
                ZaktualizowanoPole(nameof(EmailPotwierdzeniaWplaty));
            }
        }

        public string WyznaczonaTrasa
        {
            get { return wyznaczonaTrasa; }
            set
            {
                if (string.Equals(wyznaczonaTrasa, value, StringComparison.Ordinal)) return;
                wyznaczonaTrasa = value;
                ZaktualizowanoPole(nameof(WyznaczonaTrasa));
            }
        }

        /// <summary>
        /// Builds one INSERT for PHARMALINK_LIST under the id given by the caller; kultura and
        /// formatDaty go to the formatting helpers for the date and amounts. The placeholders {0}
        /// to {60} must stay aligned with the argument list, where addresses come in the order
        /// sender, payer, receiver, unlike the order the properties are declared in. Quoted
        /// placeholders become SQL string literals, while ID, the three enum codes, POBRANIE,
        /// WARTOSC, ROD_ILOSC and both pallet counts are inserted bare as numbers.
        /// </summary>
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
        {
            // The -- fragments are SQL line comments inside the statement, so each value must keep
            // its own line or the values after it would be commented out. Wlnk and Typ are cast to
            // short and TemperaturaPrzewozu to int, so numeric codes rather than enum names reach
            // the query, and Konwertuj casts the same codes back.
            return string.Format(
                @"INSERT INTO PHARMALINK_LIST (ID, WLNK, TYP, TEMPERATURA, NUMER_LP_KLIENTA, NAD_ID, NAD_KOD_OBCY, NAD_NAZWA, NAD_NAZWA_SKR, NAD_TELEFON, NAD_NIP, NAD_KRAJ, NAD_KOD_POCZTOWY, NAD_MIASTO, NAD_ULICA, PLA_ID, PLA_KOD_OBCY, PLA_NAZWA, PLA_NAZWA_SKR, PLA_TELEFON, PLA_NIP, PLA_KRAJ, PLA_KOD_POCZTOWY, PLA_MIASTO, PLA_ULICA, ODB_ID, ODB_KOD_OBCY, ODB_NAZWA, ODB_NAZWA_SKR, ODB_TELEFON, ODB_NIP, ODB_KRAJ, ODB_KOD_POCZTOWY, ODB_MIASTO, ODB_ULICA, DATA_NADANIA, GODZ_DOST, TOWAR, UWAGI, UWAGI_DOSTAWA, UWAGI_ETYKIETA, DOKUMENTY, MPK, ID_REJESTRATORA_TEMP, POJEMNIKI, POBRANIE, CZY_UBEZPIECZENIE, WARTOSC, ROD, ROD_ILOSC, PREAWIZACJA_EMAIL, PREAWIZACJA_TELEFON, GODZ_DOSTAWY_EMAIL, STATUS_EMAIL, EMAIL_POTW_WPLATY, LI_PALET_ZW, LI_PALET_UE_ZW, POTWIERDZENIE_PIN, EMAIL_PIN, TELEFON_PIN, NUMER_TRASY)
 VALUES (
{0}, -- *ID, 
{1},-- *WLNK, 
{2}, -- *TYP, 
{3}, -- *TEMPERATURA, 
'{4}', -- NUMER_LP_KLIENTA, 
'{5}', -- NAD_ID, 
'{6}', -- NAD_KOD_OBCY, 
'{7}', -- NAD_NAZWA, 
'{8}', -- NAD_NAZWA_SKR, 
'{9}', -- NAD_TELEFON, 
'{10}', -- NAD_NIP, 
'{11}', -- NAD_KRAJ, 
'{12}', -- NAD_KOD_POCZTOWY, 
'{13}', -- NAD_MIASTO, 
'{14}', -- NAD_ULICA, 
'{15}', -- PLA_ID, 
'{16}', -- PLA_KOD_OBCY, 
'{17}', -- PLA_NAZWA, 
'{18}', -- PLA_NAZWA_SKR, 
'{19}', -- PLA_TELEFON, 
'{20}', -- PLA_NIP, 
'{21}', -- PLA_KRAJ, 
'{22}', -- PLA_KOD_POCZTOWY, 
'{23}', -- PLA_MIASTO, 
'{24}', -- PLA_ULICA, 
'{25}', -- ODB_ID, 
'{26}', -- ODB_KOD_OBCY, 
'{27}', -- ODB_NAZWA, 
'{28}', -- ODB_NAZWA_SKR, 
'{29}', -- ODB_TELEFON, 
'{30}', -- ODB_NIP, 
'{31}', -- ODB_KRAJ, 
'{32}', -- ODB_KOD_POCZTOWY, 
'{33}', -- ODB_MIASTO, 
'{34}', -- ODB_ULICA, 
'{35}', -- DATA_NADANIA, 
'{36}', -- GODZ_DOST, 
'{37}', -- TOWAR, 
'{38}', -- UWAGI, 
'{39}', -- UWAGI_DOSTAWA, 
'{40}', -- UWAGI_ETYKIETA, 
'{41}', -- DOKUMENTY, 
'{42}', -- MPK, 
'{43}', -- ID_REJESTRATORA_TEMP, 
'{44}', -- POJEMNIKI, 
{45}, -- *POBRANIE, 
'{46}', -- CZY_UBEZPIECZENIE, 
{47}, -- *WARTOSC, 
'{48}', -- ROD, 
{49}, --  ROD_ILOSC, 
'{50}', -- PREAWIZACJA_EMAIL, 
'{51}', -- PREAWIZACJA_TELEFON, 
'{52}', -- GODZ_DOSTAWY_EMAIL, 
'{53}', -- STATUS_EMAIL, 
'{54}', -- EMAIL_POTW_WPLATY, 
{55}, -- LI_PALET_ZW, 
{56}, -- LI_PALET_UE_ZW, 
'{57}', -- POTWIERDZENIE_PIN, 
'{58}', -- EMAIL_PIN, 
'{59}', -- TELEFON_PIN, 
'{60}' -- NUMER_TRASY
);",
                id
                , (short)Wlnk
                , (short)Typ
                , (int)TemperaturaPrzewozu
                , Escape(NumerListuKlienta)

                , Escape(Nadawca.Id, 30)
                , Escape(Nadawca.KodObcy, 30)
                , Escape(Nadawca.Nazwa, 255)
                , Escape(Nadawca.NazwaSkrocona, 255)
                , Escape(Nadawca.Telefon, 50)
                , Escape(Nadawca.NIP, 30)
                , Escape(Nadawca.Kraj, 30)
                , Escape(Nadawca.KodPocztowy, 20)
                , Escape(Nadawca.Miasto, 200)
                , Escape(Nadawca.Ulica, 255)

                , Escape(Platnik.Id, 30)
                , Escape(Platnik.KodObcy, 30)
                , Escape(Platnik.Nazwa, 255)
                , Escape(Platnik.NazwaSkrocona, 255)
                , Escape(Platnik.Telefon, 50)
                , Escape(Platnik.NIP, 30)
                , Escape(Platnik.Kraj, 30)
                , Escape(Platnik.KodPocztowy, 20)
                , Escape(Platnik.Miasto, 200)
                , Escape(Platnik.Ulica, 255)

                , Escape(Odbiorca.Id, 30)
                , Escape(Odbiorca.KodObcy, 30)
                , Escape(Odbiorca.Nazwa, 255)
                , Escape(Odbiorca.NazwaSkrocona, 255)
                , Escape(Odbiorca.Telefon, 50)
                , Escape(Odbiorca.NIP, 30)
                , Escape(Odbiorca.Kraj, 30)
                , Escape(Odbiorca.KodPocztowy, 20)
                , Escape(Odbiorca.Miasto, 200)
                , Escape(Odbiorca.Ulica, 255)

                , FormatujData(DataNadania, formatDaty, kultura)
                , Escape(GodzinaDostawy, 10)
                , Escape(Towar, 255)
                , Escape(Uwagi, 255)
                , Escape(UwagiDostawa, 255)
                , Escape(UwagiNaEtykiecie, 255)
                , Escape(Dokumenty, 255)
                , Escape(MPK, 255)
                , Escape(IdRejestratoraTemperatury, 255)
                , Escape(Pojemniki, 255)

                , FormatujLiczba(KwotaPobrania, kultura)
                , FormatujBool(CzyUbezpieczenie)
                , FormatujLiczba(DeklarowanaWartosc, kultura)

                , FormatujBool(ZwrotDokumentow)
                , IloscDokumentowDoZwrotu
                , Escape(PreawizacjaEmail, 255)
                , Escape(PreawizacjaTelefon, 50)
                , Escape(GodzinyDostawyEmail, 255)
                , Escape(EmaillStatus, 255)
                , Escape(EmailPotwierdzeniaWplaty)
                , PaletDoZwrotu
                , PaletEuroDoZwrotu
                , FormatujBool(PotwierdzeniePinem)
                , Escape(EmailDoPrzeslaniaPin, 255)
                , Escape(TelefonDoPrzeslaniaPin, 50)
                , Escape(WyznaczonaTrasa, 255)
            );
        }

        /// <summary>
        /// Builds one INSERT per parcel, all pointing at the same list id through ID_LIST, while
        /// each parcel's own ID is drawn from the database generator GEN_PHARMALINK_PACZKA_ID,
        /// stepped by 1, when the statement runs. With no parcels the result is an empty string;
        /// Paczki must not be null. NR_PACZKI_KLIENTA is always written as an empty literal.
        /// </summary>
        public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty)
        {
            var sb = new StringBuilder();
            foreach (var paczka in Paczki)
            {
                // Weight goes through FormatujLiczba with kultura and is inserted unquoted; Typ
                // and Kategoria are written as their integer enum codes.
                var query = string.Format(
                    @"INSERT INTO PHARMALINK_PACZKA (ID, ID_LIST, WAGA, TYP, KATEGORIA, NR_PACZKI_KLIENTA)
 VALUES (
GEN_ID(GEN_PHARMALINK_PACZKA_ID, 1), -- *ID, 
{0}, -- *ID_LIST, 
{1}, -- *WAGA, 
{2}, -- *TYP, 
{3}, -- *KATEGORIA, 
'' -- NR_PACZKI_KLIENTA
);",
                    id
                    , FormatujLiczba(paczka.Waga, kultura)
                    , (int)paczka.Typ
                    , (int)paczka.Kategoria

                );
                // AppendLine keeps each statement on its own lines; two parcels give two INSERT
                // statements in list order.
                sb.AppendLine(query);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds the shipment's history record from the current state. ZapiszDaneZrodla runs
        /// first, so any of the members below that it also sets are overwritten by the assignments
        /// that follow.
        /// </summary>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow slokraje)
        {
            var rekordHistorii = new RekordHistorii();
            rekordHistorii.ZapiszDaneZrodla(this);
            // Carrier delivery code and name, tracking URL, net price and its currency are left
            // blank or zero, and the record is marked as not ignored.
            rekordHistorii.KodSposobuDostawyPrzewoznika = string.Empty;
            rekordHistorii.NazwaSposobuDostawyPrzewoznika = string.Empty;
            rekordHistorii.UrlTrackingu = string.Empty;
            rekordHistorii.CenaNetto = 0;
            rekordHistorii.CenaNettoWaluta = string.Empty;
            rekordHistorii.CzyIgnorowany = false;
            rekordHistorii.KwotaPobrania = KwotaPobrania;
            // The insured amount counts only when insurance is chosen: CzyUbezpieczenie false with
            // DeklarowanaWartosc 500 gives 0, true gives 500.
            rekordHistorii.KwotaUbezpieczenia = CzyUbezpieczenie ? DeklarowanaWartosc : 0;
            rekordHistorii.OpisZawartosci = Towar;
            rekordHistorii.Uwagi = Uwagi;
            // Count and total weight are taken over the current Paczki, so parcels of 1.5 and 2.5
            // give 2 and 4.0; an empty list gives 0 and 0, and a null list throws.
            rekordHistorii.LiczbaPaczek = Paczki.Count();
            rekordHistorii.WagaPaczek = Paczki.Sum(x => x.Waga);
            rekordHistorii.NazwaOdbiorcy = Odbiorca.Nazwa;
            rekordHistorii.NumerNIPOdbiorcy = Odbiorca.NIP;
            // First name and surname, like the house and flat numbers below, are written as empty
            // strings; the name and street come whole from Nazwa and Ulica.
            rekordHistorii.ImieOdbiorcy = string.Empty;
            rekordHistorii.NazwiskoOdbiorcy = string.Empty;
            rekordHistorii.KodKrajuOdbiorcy = Odbiorca.KodObcy;
            rekordHistorii.NazwakrajuOdbiorcy = Odbiorca.Kraj;
            rekordHistorii.KodPocztowyOdbiorcy = Odbiorca.KodPocztowy;
            rekordHistorii.MiastoOdbiorcy = Odbiorca.Miasto;
            rekordHistorii.UlicaOdbiorcy = Odbiorca.Ulica;
            rekordHistorii.NumerDomuOdbiorcy = string.Empty;
            rekordHistorii.NumerLokaluOdbiorcy = string.Empty;
            // The receiver email is taken from the pre-advice email rather than from the receiver
            // address, and the record is always marked as a company.
            rekordHistorii.EmailOdbiorcy = PreawizacjaEmail;
            rekordHistorii.TelefonOdbiorcy = Odbiorca.Telefon;
            rekordHistorii.CzyFirma = true;
            return rekordHistorii;
        }

        /// <summary>
        /// Parcel count read straight from the list; ZapiszIdPodpaczek needs an id list at least
        /// this long, and Paczki must not be null.
        /// </summary>
        public int GetLiczbaPodpaczek()
        {
            return Paczki.Count;
        }

        /// <summary>
        /// Assigns history ids to parcels by position: identyfikatory[0] goes to the first parcel,
        /// and so on. The list must hold at least Paczki.Count entries or indexing throws
        /// ArgumentOutOfRangeException; extra entries are ignored, and a null or empty Paczki
        /// leaves everything untouched. It has to run before GetPodpaczkaHistorii for those ids to
        /// appear there.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            if (Paczki?.Any() == true)
            {
                for (var i = 0; i < Paczki.Count; i++)
                {
                    Paczki[i].IdHistorii = identyfikatory[i];
                }
            }
        }

        /// <summary>
        /// Returns one history entry per parcel in list order, or an empty list when Paczki is null
        /// or empty. Each entry carries the parcel's list id, the history id set by
        /// ZapiszIdPodpaczek, its weight and the type's enum name as text.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            var lista = new List<PodpaczkaHistorii>();
            if (Paczki == null || !Paczki.Any())
            {
                return lista;
            }

            foreach (var paczka in Paczki)
            {
                var hist = new PodpaczkaHistorii
                {
                    IdListu = paczka.IdListu,
                    Id = paczka.IdHistorii,
                    Typ = paczka.Typ.ToString(),
                    Waga = paczka.Waga,
                };
                // The category goes into a description line built from two enum names, giving text
                // of the form "Kategoria: <category name>".
                hist.DodajOpis($"{DorvaTor.ModelSTD.HISTORIA.ENUMS.DodatkowePolaPodpaczki.Kategoria}: {paczka.Kategoria.ToString()}");
                lista.Add(hist);
            }

            return lista;
        }

        /// <summary>
        /// Discards the current parcels and rebuilds them from opakowania in order, one parcel per
        /// packaging item. The fresh list goes through the Paczki setter, so a single change
        /// notification is raised for the replacement, and the additions that follow raise none.
        /// </summary>
        public void NadpiszPaczkiOpakowaniami(List<Opakowanie> opakowania, MapowanieRodzajuOpakowaniaService mapowania)
        {
            Paczki = new List<PaczkaPharmalink>();
            foreach (var opakowanie in opakowania)
            {
                DodajPaczkeZOpakowania(opakowanie, mapowania);
            }
        }

        /// <summary>
        /// Converts one packaging item with PaczkaPharmalinkKonwerter using the given mapping and
        /// appends it to the existing list, which must already be non-null.
        /// </summary>
        public void DodajPaczkeZOpakowania(Opakowanie opakowanie, MapowanieRodzajuOpakowaniaService mapowania)
        {
            var paczka = PaczkaPharmalinkKonwerter.ZOpakowania(opakowanie, mapowania);
            Paczki.Add(paczka);
        }

        /// <summary>
        /// Loads the shipment from a PHARMALINK_LIST row written by GetInsertQueryList. Parcels are
        /// stored in their own table and are not read here.
        /// </summary>
        public void Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty)
        {
            // Each value is assigned through its property setter, so every field that differs from
            // the current state raises a change notification.
            ID = Convert.ToInt32(dr["ID"]);
            // Enum columns are read as integers and cast back, mirroring the codes
            // GetInsertQueryList writes; these columns must not be NULL, and a code with no named
            // member is kept as a bare numeric enum value rather than rejected.
            Wlnk = (RodzajPrzesylkiPharmalink) Convert.ToInt32(dr["WLNK"]);
            Typ = (TypPrzesylkiPharmalink) Convert.ToInt32(dr["TYP"]);
            TemperaturaPrzewozu = (TemperaturaPharmalink) Convert.ToInt32(dr["TEMPERATURA"]);
            // ToString on DBNull gives an empty string, so a NULL text column becomes "" rather
            // than null.
            NumerListuKlienta = dr["NUMER_LP_KLIENTA"].ToString();
            Nadawca = AdresZWiersza(dr, "NAD_");
            Platnik = AdresZWiersza(dr, "PLA_");
            Odbiorca = AdresZWiersza(dr, "ODB_");
            // A NULL date becomes DateTime.MinValue; otherwise the column's text is parsed with
            // kultura.
            DataNadania = dr["DATA_NADANIA"] != DBNull.Value ? DateTime.Parse(dr["DATA_NADANIA"].ToString(), kultura) : DateTime.MinValue;
            GodzinaDostawy = dr["GODZ_DOST"].ToString();
            Towar = dr["TOWAR"].ToString();
            Uwagi = dr["UWAGI"].ToString();
            UwagiDostawa = dr["UWAGI_DOSTAWA"].ToString();
            UwagiNaEtykiecie = dr["UWAGI_ETYKIETA"].ToString();
            Dokumenty = dr["DOKUMENTY"].ToString();
            MPK = dr["MPK"].ToString();
            IdRejestratoraTemperatury = dr["ID_REJESTRATORA_TEMP"].ToString();
            Pojemniki = dr["POJEMNIKI"].ToString();
            // A NULL amount falls back to 0, as do the other numeric columns read below.
            KwotaPobrania = dr["POBRANIE"] != DBNull.Value ? Convert.ToDecimal(dr["POBRANIE"]) : 0;
            // Only the exact text "1" reads as true; "0", NULL or any other value gives false. ROD
            // and POTWIERDZENIE_PIN follow the same rule.
            CzyUbezpieczenie = dr["CZY_UBEZPIECZENIE"].ToString() == "1";
            DeklarowanaWartosc = dr["WARTOSC"] != DBNull.Value ? Convert.ToDecimal(dr["WARTOSC"]) : 0;
            ZwrotDokumentow = dr["ROD"].ToString() == "1";
            IloscDokumentowDoZwrotu = dr["ROD_ILOSC"] != DBNull.Value ? Convert.ToInt32(dr["ROD_ILOSC"]) : 0;
            PreawizacjaEmail = dr["PREAWIZACJA_EMAIL"].ToString();
            PreawizacjaTelefon = dr["PREAWIZACJA_TELEFON"].ToString();
            GodzinyDostawyEmail = dr["GODZ_DOSTAWY_EMAIL"].ToString();
            EmaillStatus = dr["STATUS_EMAIL"].ToString();
            EmailPotwierdzeniaWplaty = dr["EMAIL_POTW_WPLATY"].ToString();
            PaletDoZwrotu = dr["LI_PALET_ZW"] != DBNull.Value ? Convert.ToInt32(dr["LI_PALET_ZW"]) : 0;
            PaletEuroDoZwrotu = dr["LI_PALET_UE_ZW"] != DBNull.Value ? Convert.ToInt32(dr["LI_PALET_UE_ZW"]) : 0;
            PotwierdzeniePinem = dr["POTWIERDZENIE_PIN"].ToString() == "1";
            EmailDoPrzeslaniaPin = dr["EMAIL_PIN"].ToString();
            TelefonDoPrzeslaniaPin = dr["TELEFON_PIN"].ToString();
            WyznaczonaTrasa = dr["NUMER_TRASY"].ToString();
        }

        /// <summary>
        /// Reads one party's ten address columns by joining the prefix with fixed suffixes, so
        /// "ODB_" gives ODB_ID through ODB_ULICA, the same names GetInsertQueryList writes. A
        /// missing column makes the DataRow indexer throw ArgumentException, and NULL values become
        /// empty strings.
        /// </summary>
        private static AdresPharmalink AdresZWiersza(DataRow dr, string prefiks)
        {
            AdresPharmalink adres = new AdresPharmalink();
            adres.Id = dr[prefiks + "ID"].ToString();
            adres.KodObcy = dr[prefiks + "KOD_OBCY"].ToString();
            adres.Nazwa = dr[prefiks + "NAZWA"].ToString();
            adres.NazwaSkrocona = dr[prefiks + "NAZWA_SKR"].ToString();
            adres.Telefon = dr[prefiks + "TELEFON"].ToString();
            adres.NIP = dr[prefiks + "NIP"].ToString();
            adres.Kraj = dr[prefiks + "KRAJ"].ToString();
            adres.KodPocztowy = dr[prefiks + "KOD_POCZTOWY"].ToString();
            adres.Miasto = dr[prefiks + "MIASTO"].ToString();
            adres.Ulica = dr[prefiks + "ULICA"].ToString();
            return adres;
        }

    }
}
