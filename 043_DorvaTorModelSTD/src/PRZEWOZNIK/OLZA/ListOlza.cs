/*
 * Holds one shipment order for the OLZA carrier and moves it between the in-memory model, a SQL
 * row and a history record. ListOlza keeps each option in a private field behind a property. Each
 * setter stores the value and raises a change notification only when the new value differs.
 * NadawcaOlza does the same for sender data. GetInsertQueryList turns the current state into one
 * INSERT statement for OLZA_LIST, Konwertuj reads such a row back column by column, and
 * GetRekordHistorii copies the fields a history entry needs. The carrier option should be
 * assigned, through ZeSposobuDostawy, Konwertuj or the setter, before building the insert or the
 * history record, because both read its members.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.OLZA
{
    /// <summary>
    /// Shipment record for the OLZA carrier, marked for .NET binary serialization. ID,
    /// UrlTrackingu, CenaNetto, OnPropertyChanged and the Escape and Formatuj helpers are not
    /// declared in this class and are used here as inherited members.
    /// </summary>
    [Serializable]
    public class ListOlza : RekordNadaniaBase, IZapytanieHistorii, IWspolneDaneOlza
    {
        private TypPrzesylkiOlza _typPrzesylki;
        /// <summary>
        /// Sender and receiver start as empty objects, so on a fresh record Nadawca and Odbiorca
        /// can be read and filled member by member without a null check.
        /// </summary>
        private NadawcaOlza _nadawca = new NadawcaOlza();
        private OdbiorcaOlza _odbiorca = new OdbiorcaOlza();
        /// <summary>
        /// Has no initializer and keeps its type's default until ZeSposobuDostawy, Konwertuj or the
        /// setter assigns it. GetInsertQueryList and GetRekordHistorii read its Id, Kod and Nazwa,
        /// so it has to be assigned before either is called.
        /// </summary>
        private SposobDostawyOlzaLogistic _przewoznik;
        private bool _saturdaySat;
        private string _awizacjaSm2;
        private bool _expressT12;
        private bool _exchangeXS;
        private bool _delivery12S12;
        private bool _delivery10S10;
        /// <summary>
        /// Money and weight fields are decimal, so FormatujLiczba works from exact decimal digits
        /// when the SQL text is built.
        /// </summary>
        private decimal _ubezpieczenie;
        private decimal _kwotaPobrania;
        private string _referencjaPobrania;
        private decimal _wagaPaczek;
        private int _liczbaPaczek;
        private bool _palletDelivery;
        private bool _paczkaGabarytowaCsp;
        private string _opisPrzesylki;
        private string _numerReferencyjny;
        private string _idOlza;
        private string _idPrzewoznika;

        public TypPrzesylkiOlza TypPrzesylki
        {
            get
            {
                return _typPrzesylki;
            }
            set
            {
                // The guard skips both the store and the notification when the enum value is
                // unchanged, so repeating an assignment, as Konwertuj does on an already loaded
                // record, raises no event.
                if (_typPrzesylki == value)
                {
                    return;
                }

                _typPrzesylki = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.TypPrzesylki);
            }
        }
        public NadawcaOlza Nadawca
        {
            get
            {
                return _nadawca;
            }
            set
            {
                // Equals(object, object) is true for the same instance or for two nulls.
                // NadawcaOlza does not override Equals, so this is reference identity: assigning a
                // different sender object with identical data still notifies.
                if (Equals(_nadawca, value))
                {
                    return;
                }

                _nadawca = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.Nadawca);
            }
        }
        public OdbiorcaOlza Odbiorca
        {
            get
            {
                return _odbiorca;
            }
            set
            {
                if (Equals(_odbiorca, value))
                {
                    return;
                }

                _odbiorca = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.Odbiorca);
            }
        }
        public SposobDostawyOlzaLogistic Przewoznik
        {
            get
            {
                return _przewoznik;
            }
            set
            {
                if (Equals(_przewoznik, value))
                {
                    return;
                }

                _przewoznik = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.Przewoznik);
            }
        }
        public bool SaturdaySat
        {
            get
            {
                return _saturdaySat;
            }
            set
            {
                if (_saturdaySat == value)
                {
                    return;
                }

                _saturdaySat = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.SaturdaySat);
            }
        }
        public string AwizacjaSm2
        {
            get
            {
                return _awizacjaSm2;
            }
            set
            {
                // Ordinal comparison makes case matter: replacing "sms" with "SMS" counts as a
                // change and notifies, while null to null returns here.
                if (string.Equals(_awizacjaSm2, value, StringComparison.Ordinal))
                {
                    return;
                }

                _awizacjaSm2 = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.AwizacjaSm2);
            }
        }
        public bool ExpressT12
        {
            get
            {
                return _expressT12;
            }
            set
            {
                if (_expressT12 == value)
                {
                    return;
                }

                _expressT12 = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.ExpressT12);
            }
        }
        public bool ExchangeXS
        {
            get
            {
                return _exchangeXS;
            }
            set
            {
                if (_exchangeXS == value)
                {
                    return;
                }

                _exchangeXS = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.ExchangeXS);
            }
        }
        public bool Delivery12S12
        {
            get
            {
                return _delivery12S12;
            }
            set
            {
                if (_delivery12S12 == value)
                {
                    return;
                }

                _delivery12S12 = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.Delivery12S12);
            }
        }
        public bool Delivery10S10
        {
            get
            {
                return _delivery10S10;
            }
            set
            {
                if (_delivery10S10 == value)
                {
                    return;
                }

                _delivery10S10 = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.Delivery10S10);
            }
        }
        public decimal Ubezpieczenie
        {
            get
            {
                return _ubezpieczenie;
            }
            set
            {
                // decimal.Equals compares numeric value, not scale. With 2.5 stored, assigning
                // 2.50 returns here and keeps 2.5, so the stored scale is the one from the last
                // assignment that changed the value.
                if (decimal.Equals(_ubezpieczenie, value))
                {
                    return;
                }

                _ubezpieczenie = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.Ubezpieczenie);
            }
        }
        public decimal KwotaPobrania
        {
            get
            {
                return _kwotaPobrania;
            }
            set
            {
                if (decimal.Equals(_kwotaPobrania, value))
                {
                    return;
                }

                _kwotaPobrania = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.KwotaPobrania);
            }
        }
        public string ReferencjaPobrania
        {
            get
            {
                return _referencjaPobrania;
            }
            set
            {
                if (string.Equals(_referencjaPobrania, value, StringComparison.Ordinal))
                {
                    return;
                }

                _referencjaPobrania = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.ReferencjaPobrania);
            }
        }
        public decimal WagaPaczek
        {
            get
            {
                return _wagaPaczek;
            }
            set
            {
                if (decimal.Equals(_wagaPaczek, value))
                {
                    return;
                }

                _wagaPaczek = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.WagaPaczek);
            }
        }
        /// <summary>
        /// Stored as given, with no range check for zero or negative counts. GetLiczbaPodpaczek
        /// reports this same value.
        /// </summary>
        public int LiczbaPaczek
        {
            get
            {
                return _liczbaPaczek;
            }
            set
            {
                if (_liczbaPaczek == value)
                {
                    return;
                }

                _liczbaPaczek = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.LiczbaPaczek);
            }
        }
        public bool PalletDelivery
        {
            get
            {
                return _palletDelivery;
            }
            set
            {
                if (_palletDelivery == value)
                {
                    return;
                }

                _palletDelivery = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.PalletDelivery);
            }
        }
        public bool PaczkaGabarytowaCsp
        {
            get
            {
                return _paczkaGabarytowaCsp;
            }
            set
            {
                if (_paczkaGabarytowaCsp == value)
                {
                    return;
                }

                _paczkaGabarytowaCsp = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.PaczkaGabarytowaCsp);
            }
        }
        public string OpisPrzesylki
        {
            get
            {
                return _opisPrzesylki;
            }
            set
            {
                if (string.Equals(_opisPrzesylki, value, StringComparison.Ordinal))
                {
                    return;
                }

                _opisPrzesylki = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.OpisPrzesylki);
            }
        }
        public string NumerReferencyjny
        {
            get
            {
                return _numerReferencyjny;
            }
            set
            {
                if (string.Equals(_numerReferencyjny, value, StringComparison.Ordinal))
                {
                    return;
                }

                _numerReferencyjny = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.NumerReferencyjny);
            }
        }
        /// <summary>
        /// Written to ID_OLZA through Escape with a 255-character limit, and Konwertuj reads it
        /// back as text.
        /// </summary>
        public string IdOlza
        {
            get
            {
                return _idOlza;
            }
            set
            {
                if (string.Equals(_idOlza, value, StringComparison.Ordinal))
                {
                    return;
                }

                _idOlza = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.IdOlza);
            }
        }
        public string IdPrzewoznika
        {
            get
            {
                return _idPrzewoznika;
            }
            set
            {
                if (string.Equals(_idPrzewoznika, value, StringComparison.Ordinal))
                {
                    return;
                }

                _idPrzewoznika = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.IdPrzewoznika);
            }
        }

        /// <summary>
        /// Builds one INSERT for OLZA_LIST by filling placeholders 0 to 44 with string.Format. Text
        /// goes through Escape with the column length noted beside each argument, for example 2 for
        /// country codes and 100 for API_REF. Flags go through FormatujBool, and both kinds of
        /// value sit inside quotes. WagaPaczek, KwotaPobrania and Ubezpieczenie go through
        /// FormatujLiczba with kultura and are placed without quotes, as are id, the integer value
        /// of TypPrzesylki and LiczbaPaczek. kultura therefore has to render those numbers as text
        /// the database reads as one number.
        /// </summary>
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
        {
            // {19,2} right-aligns the receiver country code in a field of at least two characters:
            // a one-letter value "D" becomes " D", and longer values are not shortened by the
            // alignment. Each separating comma sits before its -- marker because SQL treats the
            // rest of that line as a comment, so a value or comma moved after the marker would
            // drop out of the statement.
            return string.Format(
@"INSERT INTO OLZA_LIST (ID, TYP, API_REF, NAD_ID, NAD_NAZWA, NAD_EMAIL, NAD_TELEFON, NAD_KRAJ, NAD_KOD_POCZTOWY, NAD_MIASTO, NAD_ADRES, NAD_OS_KONTAKT, NAD_REGION, NAD_ID_PUNKTU, ODB_IMIE, ODB_NAZWISKO, ODB_OS_KONTAKT, ODB_EMAIL,ODB_TELEFON, ODB_KRAJ, ODB_KOD_POCZTOWY, ODB_MIASTO, ODB_ADRES, ODB_REGION, ODB_ID_PUNKTU, ZWROT_DO_MAG, ID_PRZEW_PP, KOD_PRZEW_PP, NAZWA_PRZEW_PP, GABARYTOWA, PALETOWA, IL_PACZEK, WAGA_PACZEK, OPIS, AWIZACJA_SM2, SAT, EXPRESS_T12, EXCHANGE_XS, DELIVERY_S12, DELIVERY_S10, POBRANIE, POBRANIE_REF, UBEZPIECZENIE, ID_OLZA, ID_PRZEWOZNIKA)
 VALUES (
{0}, -- *ID, 
{1}, -- *TYP, 
'{2}', -- API_REF, 
'{3}', -- NAD_ID, 
'{4}', -- NAD_NAZWA,
         '{5}', -- NAD_EMAIL,
'{6}', -- NAD_TELEFON, 
'{7}', -- NAD_KRAJ, 
'{8}', -- NAD_KOD_POCZTOWY, 
'{9}', -- NAD_MIASTO, 
'{10}', -- NAD_ADRES, 
'{11}', -- NAD_OS_KONTAKT, 
'{12}', -- NAD_REGION, 
'{13}', -- NAD_ID_PUNKTU, 
'{14}', -- ODB_IMIE, 
'{15}', -- ODB_NAZWISKO, 
'{16}', -- ODB_OS_KONTAKT,
         '{17}', -- ODB_EMAIL,
'{18}', -- ODB_TELEFON, 
'{19,2}', -- ODB_KRAJ, 
'{20}', -- ODB_KOD_POCZTOWY, 
'{21}', -- ODB_MIASTO, 
'{22}', -- ODB_ADRES, 
'{23}', -- ODB_REGION, 
'{24}', -- ODB_ID_PUNKTU, 
'{25}', -- ZWROT_DO_MAG, 
'{26}', -- ID_PRZEW_PP, 
'{27}', -- KOD_PRZEW_PP, 
'{28}', -- NAZWA_PRZEW_PP, 
'{29}', -- GABARYTOWA, 
'{30}', -- PALETOWA, 
{31}, -- *IL_PACZEK, 
{32}, -- *WAGA_PACZEK, 
'{33}', -- OPIS, 
'{34}', -- AWIZACJA_SM2, 
'{35}', -- SAT, 
'{36}', -- EXPRESS_T12, 
'{37}', -- EXCHANGE_XS, 
'{38}', -- DELIVERY_S12, 
'{39}', -- DELIVERY_S10, 
{40}, -- *POBRANIE, 
'{41}', -- POBRANIE_REF, 
{42}, -- *UBEZPIECZENIE
'{43}', -- ID_OLZAID_OLZA
'{44}' -- ID_PRZEWOZNIKA 
);",
    id,									/* 00    */
    (int) TypPrzesylki,		            /* 01    */
    Escape(NumerReferencyjny, 100),	    /* 02.100 */
    Escape(Nadawca.IdNadawcy, 30),	    /* 03.30 */
    Escape(Nadawca.Nazwa, 255),		    /* 04.255 */
    Escape(Nadawca.Email, 255),       /* 05.255 */
    Escape(Nadawca.Telefon, 50),      /* 06.50 */
    Escape(Nadawca.KodKraju, 2),		/* 07.02 */
    Escape(Nadawca.KodPocztowy, 20),	/* 08.20 */
    Escape(Nadawca.Miasto, 200),		/* 09.200 */
    Escape(Nadawca.Adres, 255),		    /* 10.255 */
    Escape(Nadawca.OsobaKontaktowa, 255), /* 11.255 */
    Escape(Nadawca.Region, 255),	/* 12.255 */
    Escape(Nadawca.KodPunktu, 255),			/* 13.255 */
    Escape(Odbiorca.Imie, 255),				  /* 14.255 */
    Escape(Odbiorca.Nazwisko, 255),			  /* 15.255 */
    Escape(Odbiorca.OsobaKontaktowa, 255),  /* 16.255 */
    Escape(Odbiorca.Email, 255),       /* 17.255 */
    Escape(Odbiorca.Telefon, 50),          /* 18.50 */
    Escape(Odbiorca.KodKraju, 2),		                              /* 19.02 */
    Escape(Odbiorca.KodPocztowy, 20),		/* 20.20 */
    Escape(Odbiorca.Miasto, 200),				/* 21.200 */
    Escape(Odbiorca.Adres, 255),				/* 22.255 */
    Escape(Odbiorca.Region, 255),	/* 23.255 */
    Escape(Odbiorca.KodPunktu, 255),				/* 24.255 */
    FormatujBool(Odbiorca.ZwrotDoMagazynu),	/* 25. */
    Escape(Convert.ToString(Przewoznik.Id), 255),	/* 26. */
    Escape(Przewoznik.Kod, 100),				/* 27.100 */
    Escape(Przewoznik.Nazwa, 255),			/* 28.255 */
    FormatujBool(PaczkaGabarytowaCsp),	/* 29. */
    FormatujBool(PalletDelivery),	/* 30. */
    LiczbaPaczek,	/* 31. */
    FormatujLiczba(WagaPaczek, kultura),	/* 32.* */
    Escape(OpisPrzesylki, 255),					/* 33.255 */
    Escape(AwizacjaSm2, 50),					/* 34.50 */
    FormatujBool(SaturdaySat),	/* 35. */
    FormatujBool(ExpressT12),	/* 36. */
    FormatujBool(ExchangeXS),	/* 37. */
    FormatujBool(Delivery12S12),	/* 38. */
    FormatujBool(Delivery10S10),	/* 39. */
    FormatujLiczba(KwotaPobrania, kultura),	/* 40. */
    Escape(ReferencjaPobrania, 255),	/* 41.255 */
    FormatujLiczba(Ubezpieczenie, kultura),	/* 42. */
    Escape(IdOlza, 255),	/* 43.255 */
    Escape(IdPrzewoznika, 255)
);
        }
        /// <summary>
        /// Returns an empty string, so OLZA shipments add no per-package insert, matching the empty
        /// list from GetPodpaczkaHistorii.
        /// </summary>
        public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty)
        {
            return string.Empty;
        }

        /// <summary>
        /// Hands this object to ZapiszDaneZrodla first. The assignments after it then set carrier,
        /// price, amounts, counts and receiver fields, overriding anything that call stored in the
        /// same fields. Fields this model does not hold, such as NIP, house and flat number and
        /// remarks, are set to empty strings.
        /// </summary>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow slokraje)
        {
            var rh = new RekordHistorii();
            rh.ZapiszDaneZrodla(this);
            rh.KodSposobuDostawyPrzewoznika = this.Przewoznik.Kod;
            rh.NazwaSposobuDostawyPrzewoznika = this.Przewoznik.Nazwa;
            rh.UrlTrackingu = this.UrlTrackingu;
            rh.CenaNetto = this.CenaNetto;
            // The currency is fixed text here, and CenaNetto is copied without any conversion.
            rh.CenaNettoWaluta = "PLN";
            rh.CzyIgnorowany = false;
            rh.KwotaPobrania = this.KwotaPobrania;
            rh.KwotaUbezpieczenia = this.Ubezpieczenie;
            rh.OpisZawartosci = this.OpisPrzesylki;
            rh.Uwagi = string.Empty;
            rh.LiczbaPaczek = this.LiczbaPaczek;
            rh.WagaPaczek = this.WagaPaczek;
            // The receiver's display name comes from the contact person field, while first and
            // last name fill their own fields below.
            rh.NazwaOdbiorcy = this.Odbiorca.OsobaKontaktowa;
            rh.NumerNIPOdbiorcy = string.Empty;
            rh.ImieOdbiorcy = this.Odbiorca.Imie;
            rh.NazwiskoOdbiorcy = this.Odbiorca.Nazwisko;
            rh.KodKrajuOdbiorcy = this.Odbiorca.KodKraju;
            // slokraje must be non-null. The lookup uses the code as held on Odbiorca, which after
            // Konwertuj is the trimmed form, not the padded one in the SQL text.
            rh.NazwakrajuOdbiorcy = slokraje.GetNazwaKraju(this.Odbiorca.KodKraju);
            rh.KodPocztowyOdbiorcy = this.Odbiorca.KodPocztowy;
            rh.MiastoOdbiorcy = this.Odbiorca.Miasto;
            rh.UlicaOdbiorcy = this.Odbiorca.Adres;
            rh.NumerDomuOdbiorcy = string.Empty;
            rh.NumerLokaluOdbiorcy = string.Empty;
            rh.EmailOdbiorcy = this.Odbiorca.Email;
            // ToString is called on Odbiorca.Telefon, so it must be non-null here. Konwertuj
            // always sets it to a string, empty for a NULL column.
            rh.TelefonOdbiorcy = this.Odbiorca.Telefon.ToString();

            return rh;
        }

        /// <summary>
        /// Reports the package count as the number of sub-packages, although no sub-package rows or
        /// ids are kept.
        /// </summary>
        public int GetLiczbaPodpaczek()
        {
            return this.LiczbaPaczek;
        }
        /// <summary>
        /// Leaves the record unchanged; the identifiers passed in are not stored.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
        }
        /// <summary>
        /// Returns a new empty list on each call, so a caller adding to it does not change the
        /// record.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            return new List<PodpaczkaHistorii>();
        }

        /// <summary>
        /// Leaves LiczbaPaczek and WagaPaczek as they are; neither the packaging list nor the
        /// mapping service is read.
        /// </summary>
        public void NadpiszPaczkiOpakowaniami(List<Opakowanie> opakowania, MapowanieRodzajuOpakowaniaService mapowania)
        {
        }
        /// <summary>
        /// Same as above for a single packaging item: the record is not changed.
        /// </summary>
        public void DodajPaczkeZOpakowania(Opakowanie opakowanie, MapowanieRodzajuOpakowaniaService mapowania)
        {
        }

        /// <summary>
        /// Assigns the carrier option from the dictionary through the setter, so the notification
        /// fires only when Equals reports a difference from the current option.
        /// </summary>
        public void ZeSposobuDostawy(SposobDostawyOlzaLogistic sposobZeSlownika)
        {
            this.Przewoznik = sposobZeSlownika;
        }
        /// <summary>
        /// Fills the API reference only when it is null, empty or whitespace, so an existing
        /// reference survives repeated calls.
        /// </summary>
        public void NadajReferencjeValrelioPusta()
        {
            if (string.IsNullOrWhiteSpace(this.NumerReferencyjny))
            {
                // Guid.ToString() gives 36 characters (32 hex digits and four hyphens), within the
                // 100-character limit used for API_REF.
                this.NumerReferencyjny = Guid.NewGuid().ToString();
            }
        }

        /// <summary>
        /// Loads the shipment from an OLZA_LIST row written by GetInsertQueryList. Flags are true
        /// only for the exact text "1".
        /// </summary>
        public void Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty)
        {
            // ID and TYP have no DBNull check, so Convert.ToInt32 throws InvalidCastException if
            // either column is NULL. The nullable numeric columns further down fall back to 0
            // instead.
            ID = Convert.ToInt32(dr["ID"]);
            TypPrzesylki = (TypPrzesylkiOlza) Convert.ToInt32(dr["TYP"]);
            // DBNull.ToString() yields an empty string, so NULL text columns arrive as "" rather
            // than null.
            NumerReferencyjny = dr["API_REF"].ToString();
            // A new sender object replaces the old one, and this raises the Nadawca notification
            // because it is a different instance. Handlers attached to the previous sender do not
            // see the member assignments that follow.
            Nadawca = new NadawcaOlza();
            Nadawca.IdNadawcy = dr["NAD_ID"].ToString();
            Nadawca.Nazwa = dr["NAD_NAZWA"].ToString();
            Nadawca.Email = dr["NAD_EMAIL"].ToString();
            Nadawca.Telefon = dr["NAD_TELEFON"].ToString();
            Nadawca.KodKraju = dr["NAD_KRAJ"].ToString();
            Nadawca.KodPocztowy = dr["NAD_KOD_POCZTOWY"].ToString();
            Nadawca.Miasto = dr["NAD_MIASTO"].ToString();
            Nadawca.Adres = dr["NAD_ADRES"].ToString();
            Nadawca.OsobaKontaktowa = dr["NAD_OS_KONTAKT"].ToString();
            Nadawca.Region = dr["NAD_REGION"].ToString();
            Nadawca.KodPunktu = dr["NAD_ID_PUNKTU"].ToString();
            // The receiver is rebuilt the same way, so no value from the previous receiver carries
            // over into columns read below.
            Odbiorca = new OdbiorcaOlza();
            Odbiorca.Imie = dr["ODB_IMIE"].ToString();
            Odbiorca.Nazwisko = dr["ODB_NAZWISKO"].ToString();
            Odbiorca.OsobaKontaktowa = dr["ODB_OS_KONTAKT"].ToString();
            Odbiorca.Email = dr["ODB_EMAIL"].ToString();
            Odbiorca.Telefon = dr["ODB_TELEFON"].ToString();
            // The insert pads the country code to two characters with {19,2}.
            Odbiorca.KodKraju = dr["ODB_KRAJ"].ToString().Trim();
            Odbiorca.KodPocztowy = dr["ODB_KOD_POCZTOWY"].ToString();
            Odbiorca.Miasto = dr["ODB_MIASTO"].ToString();
            Odbiorca.Adres = dr["ODB_ADRES"].ToString();
            Odbiorca.Region = dr["ODB_REGION"].ToString();
            Odbiorca.KodPunktu = dr["ODB_ID_PUNKTU"].ToString();
            Odbiorca.ZwrotDoMagazynu = dr["ZWROT_DO_MAG"].ToString() == "1";
            // Only the three stored columns are restored, so any other member of the carrier
            // option keeps the value of a newly constructed object.
            Przewoznik = new SposobDostawyOlzaLogistic();
            Przewoznik.Id = dr["ID_PRZEW_PP"].ToString();
            Przewoznik.Kod = dr["KOD_PRZEW_PP"].ToString();
            Przewoznik.Nazwa = dr["NAZWA_PRZEW_PP"].ToString();
            PaczkaGabarytowaCsp = dr["GABARYTOWA"].ToString() == "1";
            PalletDelivery = dr["PALETOWA"].ToString() == "1";
            // A NULL count, weight or amount becomes 0. A non-null value goes through Convert,
            // which parses a text column with the current culture rather than kultura.
            LiczbaPaczek = dr["IL_PACZEK"] != DBNull.Value ? Convert.ToInt32(dr["IL_PACZEK"]) : 0;
            WagaPaczek = dr["WAGA_PACZEK"] != DBNull.Value ? Convert.ToDecimal(dr["WAGA_PACZEK"]) : 0;
            OpisPrzesylki = dr["OPIS"].ToString();
            AwizacjaSm2 = dr["AWIZACJA_SM2"].ToString();
            SaturdaySat = dr["SAT"].ToString() == "1";
            ExpressT12 = dr["EXPRESS_T12"].ToString() == "1";
            ExchangeXS = dr["EXCHANGE_XS"].ToString() == "1";
            Delivery12S12 = dr["DELIVERY_S12"].ToString() == "1";
            Delivery10S10 = dr["DELIVERY_S10"].ToString() == "1";
            KwotaPobrania = dr["POBRANIE"] != DBNull.Value ? Convert.ToDecimal(dr["POBRANIE"]) : 0;
            ReferencjaPobrania = dr["POBRANIE_REF"].ToString();
            Ubezpieczenie = dr["UBEZPIECZENIE"] != DBNull.Value ? Convert.ToDecimal(dr["UBEZPIECZENIE"]) : 0;
            IdOlza = dr["ID_OLZA"].ToString();
            IdPrzewoznika = dr["ID_PRZEWOZNIKA"].ToString();
        }



    }

    /// <summary>
    /// Sender data for an OLZA shipment. Each setter stores the new text and raises PropertyChanged
    /// only when the text differs under ordinal comparison, so "Gdansk" to "gdansk" notifies but
    /// null to null does not.
    /// </summary>
    [Serializable]
    public class NadawcaOlza : INotifyPropertyChanged
    {
        private string _idNadawcy;
        private string _nazwa;
        private string _adres;
        private string _miasto;
        private string _kodPocztowy;
        private string _osobaKontaktowa;
        private string _email;
        private string _telefon;
        private string _region;
        private string _kodPunktu;
        private string _kodKraju;

        public string IdNadawcy
        {
            get
            {
                return _idNadawcy;
            }
            set
            {
                if (string.Equals(_idNadawcy, value, StringComparison.Ordinal))
                {
                    return;
                }

                _idNadawcy = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.IdNadawcy);
            }
        }
        public string Nazwa
        {
            get
            {
                return _nazwa;
            }
            set
            {
                if (string.Equals(_nazwa, value, StringComparison.Ordinal))
                {
                    return;
                }

                _nazwa = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.Nazwa);
            }
        }
        public string Adres
        {
            get
            {
                return _adres;
            }
            set
            {
                if (string.Equals(_adres, value, StringComparison.Ordinal))
                {
                    return;
                }

                _adres = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.Adres);
            }
        }
        public string Miasto
        {
            get
            {
                return _miasto;
            }
            set
            {
                if (string.Equals(_miasto, value, StringComparison.Ordinal))
                {
                    return;
                }

                _miasto = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.Miasto);
            }
        }
        public string KodPocztowy
        {
            get
            {
                return _kodPocztowy;
            }
            set
            {
                if (string.Equals(_kodPocztowy, value, StringComparison.Ordinal))
                {
                    return;
                }

                _kodPocztowy = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.KodPocztowy);
            }
        }
        public string OsobaKontaktowa
        {
            get
            {
                return _osobaKontaktowa;
            }
            set
            {
                if (string.Equals(_osobaKontaktowa, value, StringComparison.Ordinal))
                {
                    return;
                }

                _osobaKontaktowa = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.OsobaKontaktowa);
            }
        }
        public string Email
        {
            get
            {
                return _email;
            }
            set
            {
                if (string.Equals(_email, value, StringComparison.Ordinal))
                {
                    return;
                }

                _email = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.Email);
            }
        }
        public string Telefon
        {
            get
            {
                return _telefon;
            }
            set
            {
                if (string.Equals(_telefon, value, StringComparison.Ordinal))
                {
                    return;
                }

                _telefon = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.Telefon);
            }
        }
        public string Region
        {
            get
            {
                return _region;
            }
            set
            {
                if (string.Equals(_region, value, StringComparison.Ordinal))
                {
                    return;
                }

                _region = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.Region);
            }
        }
        public string KodPunktu
        {
            get
            {
                return _kodPunktu;
            }
            set
            {
                if (string.Equals(_kodPunktu, value, StringComparison.Ordinal))
                {
                    return;
                }

                _kodPunktu = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.KodPunktu);
            }
        }
        public string KodKraju
        {
            get
            {
                return _kodKraju;
            }
            set
            {
                if (string.Equals(_kodKraju, value, StringComparison.Ordinal))
                {
                    return;
                }

                _kodKraju = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.KodKraju);
            }
        }

        /// <summary>
        /// The field behind the event is excluded from serialization, so subscribers are not
        /// written out with the object and the event has no handlers after binary deserialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Passes the prebuilt arguments from ArgumentyZmianyWlasciwosci. The reported property
        /// name comes from that object, so each setter must pass the entry that matches its own
        /// property.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local before the null check means a handler removed on
            // another thread between the check and the call cannot cause a NullReferenceException.
            var handler = PropertyChanged;

            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
