/*
 * Maps one row from the Sello parcel query into a RekordPaczkiSello, reading each value by column
 * name. It fills five full address blocks (main customer, shipping address, parcel recipient,
 * pickup point, transaction recipient), then amounts, dimensions, identifiers, shipping-list links
 * and flags. Any column missing from the row makes the DataRow indexer throw, so the query must
 * return every column named here. Nullable numeric columns are checked against DBNull and become
 * zero or a default. Plain text columns rely on DBNull.ToString() giving an empty string.
 */
using DorvaTor.SELLO.ENUMS;
using DorvaTor.SELLO.MODEL;
using System;

namespace DorvaTor.SELLO.KONWERTERY
{
	public static class WierdzDoRekordPaczkiKonwerter
	{
		/// <summary>
		/// nazwaBazy is not read from the row. It is stored on the record as the database the row
		/// came from.
		/// </summary>
		public static RekordPaczkiSello Konwertuj(System.Data.DataRow wierszTabeli, string nazwaBazy)
		{
			System.Globalization.CultureInfo cultureInfo = System.Globalization.CultureInfo.CurrentCulture;
			// Dates are expected in the current culture's short date plus long time pattern,
			// separated by one space. ParseExact throws if the text in the row was formatted any
			// other way.
			string formatDaty = cultureInfo.DateTimeFormat.ShortDatePattern + " " + cultureInfo.DateTimeFormat.LongTimePattern;
			// The creation and modification dates are parsed without a DBNull check, so those
			// columns must always hold a value.
			RekordPaczkiSello rekordPaczki = new RekordPaczkiSello() { TytulAukcji = wierszTabeli["tytul"].ToString(), DataUtworzenia = DateTime.ParseExact(wierszTabeli["pc_CreationDate"].ToString(), formatDaty, cultureInfo), DataModyfikacji = DateTime.ParseExact(wierszTabeli["pc_LastModified"].ToString(), formatDaty, cultureInfo) };
			// A missing sending date becomes DateTime.MinValue, meaning the parcel has not been
			// sent.
			rekordPaczki.DataWyslania = wierszTabeli["pc_SendingDate"] == DBNull.Value ? DateTime.MinValue : DateTime.ParseExact(wierszTabeli["pc_SendingDate"].ToString(), formatDaty, cultureInfo);
			rekordPaczki.SymbolDostawcy = wierszTabeli["DOSTAWCA"].ToString();
			rekordPaczki.IdSposobuWysylki = wierszTabeli["ID_SP_DOSTAWY"].ToString();
			rekordPaczki.SposobWysylki = wierszTabeli["SP_DOSTAWY"].ToString();
			rekordPaczki.SymbolListyWysylkowej = wierszTabeli["DLV_SYMBOL"].ToString();
			// ID is converted through its string form, so an empty value throws here.
			rekordPaczki.ID = Convert.ToInt32(wierszTabeli["ID"].ToString());
			rekordPaczki.NickKupujacego = wierszTabeli["nick"].ToString();
			rekordPaczki.NumerAukcji = wierszTabeli["nr_aukcji"].ToString();
			rekordPaczki.KlientSelloGlowny = new AdresSello();
			rekordPaczki.KlientSelloGlowny.NazwiskoImie = wierszTabeli["klient_sello_glowny_nazwa"].ToString();
			rekordPaczki.KlientSelloGlowny.Firma = wierszTabeli["klient_sello_glowny_nazwa_firmy"].ToString();
			rekordPaczki.KlientSelloGlowny.NIP = wierszTabeli["klient_sello_glowny_nip"].ToString();
			rekordPaczki.KlientSelloGlowny.Adres1 = wierszTabeli["klient_sello_glowny_adres"].ToString();
			rekordPaczki.KlientSelloGlowny.Adres2 = wierszTabeli["klient_sello_glowny_adres_2"].ToString();
			rekordPaczki.KlientSelloGlowny.KodPocztowy = wierszTabeli["klient_sello_glowny_kod_pocztowy"].ToString();
			rekordPaczki.KlientSelloGlowny.Miasto = wierszTabeli["klient_sello_glowny_miejscowosc"].ToString();
			rekordPaczki.KlientSelloGlowny.Panstwo = wierszTabeli["klient_sello_glowny_kraj"].ToString();
			rekordPaczki.KlientSelloGlowny.Telefon = wierszTabeli["klient_sello_glowny_telefon"].ToString();
			rekordPaczki.KlientSelloGlowny.Email = wierszTabeli["klient_sello_glowny_email"].ToString();
			rekordPaczki.KlientSelloWysylka = new AdresSello();
			rekordPaczki.KlientSelloWysylka.NazwiskoImie = wierszTabeli["klient_sello_wysylka_nazwa"].ToString();
			rekordPaczki.KlientSelloWysylka.Firma = wierszTabeli["klient_sello_wysylka_nazwa_firmy"].ToString();
			rekordPaczki.KlientSelloWysylka.NIP = wierszTabeli["klient_sello_wysylka_nip"].ToString();
			rekordPaczki.KlientSelloWysylka.Adres1 = wierszTabeli["klient_sello_wysylka_adres"].ToString();
			rekordPaczki.KlientSelloWysylka.Adres2 = wierszTabeli["klient_sello_wysylka_adres_2"].ToString();
			rekordPaczki.KlientSelloWysylka.KodPocztowy = wierszTabeli["klient_sello_wysylka_kod_pocztowy"].ToString();
			rekordPaczki.KlientSelloWysylka.Miasto = wierszTabeli["klient_sello_wysylka_miejscowosc"].ToString();
			rekordPaczki.KlientSelloWysylka.Panstwo = wierszTabeli["klient_sello_wysylka_kraj"].ToString();
			rekordPaczki.KlientSelloWysylka.Telefon = wierszTabeli["klient_sello_wysylka_telefon"].ToString();
			rekordPaczki.KlientSelloWysylka.Email = wierszTabeli["klient_sello_wysylka_email"].ToString();
			rekordPaczki.PaczkaOdbiorca = new AdresSello();
			rekordPaczki.PaczkaOdbiorca.NazwiskoImie = wierszTabeli["paczka_odbiorca_nazwa"].ToString();
			rekordPaczki.PaczkaOdbiorca.Firma = wierszTabeli["paczka_odbiorca_nazwa_firmy"].ToString();
			rekordPaczki.PaczkaOdbiorca.NIP = wierszTabeli["paczka_odbiorca_nip"].ToString();
			rekordPaczki.PaczkaOdbiorca.Adres1 = wierszTabeli["paczka_odbiorca_adres"].ToString();
			rekordPaczki.PaczkaOdbiorca.Adres2 = wierszTabeli["paczka_odbiorca_adres_2"].ToString();
			rekordPaczki.PaczkaOdbiorca.KodPocztowy = wierszTabeli["paczka_odbiorca_kod_pocztowy"].ToString();
			rekordPaczki.PaczkaOdbiorca.Miasto = wierszTabeli["paczka_odbiorca_miejscowosc"].ToString();
			rekordPaczki.PaczkaOdbiorca.Panstwo = wierszTabeli["paczka_odbiorca_kraj"].ToString();
			rekordPaczki.PaczkaOdbiorca.Telefon = wierszTabeli["paczka_odbiorca_telefon"].ToString();
			rekordPaczki.PaczkaOdbiorca.Email = wierszTabeli["paczka_odbiorca_email"].ToString();
			rekordPaczki.PaczkaPunktOdbioru = new AdresSello();
			rekordPaczki.PaczkaPunktOdbioru.NazwiskoImie = wierszTabeli["paczka_punkt_odbioru_nazwa"].ToString();
			rekordPaczki.PaczkaPunktOdbioru.Firma = wierszTabeli["paczka_punkt_odbioru_nazwa_firmy"].ToString();
			rekordPaczki.PaczkaPunktOdbioru.NIP = wierszTabeli["paczka_punkt_odbioru_nip"].ToString();
			rekordPaczki.PaczkaPunktOdbioru.Adres1 = wierszTabeli["paczka_punkt_odbioru_adres"].ToString();
			rekordPaczki.PaczkaPunktOdbioru.Adres2 = wierszTabeli["paczka_punkt_odbioru_adres_2"].ToString();
			rekordPaczki.PaczkaPunktOdbioru.KodPocztowy = wierszTabeli["paczka_punkt_odbioru_kod_pocztowy"].ToString();
			rekordPaczki.PaczkaPunktOdbioru.Miasto = wierszTabeli["paczka_punkt_odbioru_miejscowosc"].ToString();
			rekordPaczki.PaczkaPunktOdbioru.Panstwo = wierszTabeli["paczka_punkt_odbioru_kraj"].ToString();
			rekordPaczki.PaczkaPunktOdbioru.Telefon = wierszTabeli["paczka_punkt_odbioru_telefon"].ToString();
			rekordPaczki.PaczkaPunktOdbioru.Email = wierszTabeli["paczka_punkt_odbioru_email"].ToString();
			rekordPaczki.TransakcjaOdbiorca = new AdresSello();
			rekordPaczki.TransakcjaOdbiorca.NazwiskoImie = wierszTabeli["transakcja_odbiorca_nazwa"].ToString();
			rekordPaczki.TransakcjaOdbiorca.Firma = wierszTabeli["transakcja_odbiorca_nazwa_firmy"].ToString();
			rekordPaczki.TransakcjaOdbiorca.NIP = wierszTabeli["transakcja_odbiorca_nip"].ToString();
			rekordPaczki.TransakcjaOdbiorca.Adres1 = wierszTabeli["transakcja_odbiorca_adres"].ToString();
			rekordPaczki.TransakcjaOdbiorca.Adres2 = wierszTabeli["transakcja_odbiorca_adres_2"].ToString();
			rekordPaczki.TransakcjaOdbiorca.KodPocztowy = wierszTabeli["transakcja_odbiorca_kod_pocztowy"].ToString();
			rekordPaczki.TransakcjaOdbiorca.Miasto = wierszTabeli["transakcja_odbiorca_miejscowosc"].ToString();
			rekordPaczki.TransakcjaOdbiorca.Panstwo = wierszTabeli["transakcja_odbiorca_kraj"].ToString();
			rekordPaczki.TransakcjaOdbiorca.Telefon = wierszTabeli["transakcja_odbiorca_telefon"].ToString();
			rekordPaczki.TransakcjaOdbiorca.Email = wierszTabeli["transakcja_odbiorca_email"].ToString();
			// The phone shortcut fields copy from address objects filled above, so they must stay
			// after those address blocks. Only the contact phone is read straight from its own
			// column.
			rekordPaczki.TelefonZAdresuZPaczki = rekordPaczki.PaczkaOdbiorca.Telefon;
			rekordPaczki.TelefonKontaktowyZKartyKlienta = wierszTabeli["telefon_kont"].ToString();
			rekordPaczki.TelefonZAdresuDoWysylki = rekordPaczki.KlientSelloWysylka.Telefon;
			rekordPaczki.TelefonZTransakcji = rekordPaczki.TransakcjaOdbiorca.Telefon;
			// Decimal columns are parsed from their string form with decimal.Parse, which uses the
			// current culture's decimal separator. A NULL becomes zero.
			rekordPaczki.KwotaPobrania = wierszTabeli["kwota_pobrania"] != DBNull.Value ? decimal.Parse(wierszTabeli["kwota_pobrania"].ToString()) : decimal.Zero;
			rekordPaczki.KwotaUbezpieczenia = wierszTabeli["wartosc_ubezpieczenia"] != DBNull.Value ? decimal.Parse(wierszTabeli["wartosc_ubezpieczenia"].ToString()) : decimal.Zero;
			rekordPaczki.Waluta = wierszTabeli["WALUTA"].ToString();
			rekordPaczki.SymbolPaczki = wierszTabeli["symbol"].ToString();
			rekordPaczki.WagaTowaru = wierszTabeli["waga"] != DBNull.Value ? decimal.Parse(wierszTabeli["waga"].ToString()) : decimal.Zero;
			rekordPaczki.Rozmiar = wierszTabeli["ROZMIAR"].ToString();
			rekordPaczki.Wysokosc = wierszTabeli["WYSOKOSC"] != DBNull.Value ? decimal.Parse(wierszTabeli["WYSOKOSC"].ToString()) : decimal.Zero;
			rekordPaczki.Szerokosc = wierszTabeli["SZEROKOSC"] != DBNull.Value ? decimal.Parse(wierszTabeli["SZEROKOSC"].ToString()) : decimal.Zero;
			rekordPaczki.Dlugosc = wierszTabeli["DLUGOSC"] != DBNull.Value ? decimal.Parse(wierszTabeli["DLUGOSC"].ToString()) : decimal.Zero;
			rekordPaczki.NumerPrzesylki = wierszTabeli["nr_przesylki"].ToString();
			rekordPaczki.WartoscTransakcji = wierszTabeli["WartoscTrans"] != DBNull.Value ? decimal.Parse(wierszTabeli["WartoscTrans"].ToString()) : decimal.Zero;
			rekordPaczki.IdTransakci = wierszTabeli["ID_TRANSAKCJI"] != DBNull.Value ? int.Parse(wierszTabeli["ID_TRANSAKCJI"].ToString()) : 0;
			rekordPaczki.NazwaTransakcji = wierszTabeli["NAZWA_TRANSAKCJI"].ToString();
			// Integer IDs such as order and receipt IDs use Convert.ToInt32 on the raw value. A
			// NULL maps to 0, which stands for "none".
			rekordPaczki.IdZamowienia = wierszTabeli["id_zamowienia"] != DBNull.Value ? Convert.ToInt32(wierszTabeli["id_zamowienia"]) : 0;
			rekordPaczki.NumerZamowienia = wierszTabeli["nr_zamowienia"].ToString();
			rekordPaczki.IdSystemuZamowienia = wierszTabeli["id_ep_zamowienia"] != DBNull.Value ? Convert.ToInt32(wierszTabeli["id_ep_zamowienia"]) : 0;
			rekordPaczki.IdParagonu = wierszTabeli["paragon_id"] != DBNull.Value ? Convert.ToInt32(wierszTabeli["paragon_id"]) : 0;
			rekordPaczki.NumerParagonu = wierszTabeli["paragon"].ToString();
			rekordPaczki.IdSystemuParagonu = wierszTabeli["id_ep_paragonu"] != DBNull.Value ? Convert.ToInt32(wierszTabeli["id_ep_paragonu"]) : 0;
			string numerListuTxt = wierszTabeli["LW_NUMER"].ToString();
			// The shipping-list number and ID are tested for blank text rather than DBNull,
			// because a NULL has already become an empty string. Both then map to 0.
			rekordPaczki.NumerZListyWysylkowej = !string.IsNullOrWhiteSpace(numerListuTxt) ? Convert.ToInt32(numerListuTxt) : 0;
			string idListuTxt = wierszTabeli["LW_ID"].ToString();
			rekordPaczki.IdListyWysylkowej = !string.IsNullOrWhiteSpace(idListuTxt) ? Convert.ToInt32(idListuTxt) : 0;
			rekordPaczki.NazwaBazyDanych = nazwaBazy;
			rekordPaczki.CzySmart = wierszTabeli["CZY_SMART"] != DBNull.Value ? Convert.ToBoolean(wierszTabeli["CZY_SMART"]) : false;
			rekordPaczki.IdFormularzaAllegro = wierszTabeli["ID_FORM_ALLEGRO"].ToString();
			rekordPaczki.IdUzytkownikaAllegro = wierszTabeli["UZYT_ALLEGRO"].ToString();
			rekordPaczki.IdPozycjiFormularzaAllegro = wierszTabeli["ID_POZ_FORM_ALLEGRO"].ToString();
			// The status column's short value is cast directly to the enum. A NULL gets the enum's
			// dedicated DOMYSLNA_WARTOSC_NULL member.
			rekordPaczki.StatusSynchronizacjiNumeru = wierszTabeli["STATUS_SYNCH_NR"] == DBNull.Value ? StatusSynchronizacjiNumeruSello.DOMYSLNA_WARTOSC_NULL : (StatusSynchronizacjiNumeruSello)Convert.ToInt16(wierszTabeli["STATUS_SYNCH_NR"]);
			string symbolPierwszegoTowaru = wierszTabeli["SYMBOL_TOW"].ToString();
			string symbolPierwszegoTowaruTransakcji = wierszTabeli["SYMBOL_TOW_TR"].ToString();
			// The transaction's first product symbol wins whenever it is non-empty. Otherwise the
			// parcel's own first product symbol is used.
			rekordPaczki.SymbolPierwszegoTowaru = !string.IsNullOrEmpty(symbolPierwszegoTowaruTransakcji) ? symbolPierwszegoTowaruTransakcji : symbolPierwszegoTowaru;
			// The flag is true only when the text is exactly "True", which is how a boolean
			// prints. A NULL prints as "", so it gives false.
			rekordPaczki.CzyZgrupowana = wierszTabeli["CZY_ZGRUPOWANA"].ToString() == "True";
			rekordPaczki.CzyGrupa = wierszTabeli["CZY_GRUPA"].ToString() == "True";
			rekordPaczki.KosztDostawyPaczki = wierszTabeli["KOSZT_WYSYLKI_PACZKI"] != DBNull.Value ? Convert.ToDecimal(wierszTabeli["KOSZT_WYSYLKI_PACZKI"]) : decimal.Zero;
			rekordPaczki.KosztDostawyTransakcji = wierszTabeli["KOSZT_DOSTAWY_TRANSAKCJI"] != DBNull.Value ? Convert.ToDecimal(wierszTabeli["KOSZT_DOSTAWY_TRANSAKCJI"]) : decimal.Zero;
			rekordPaczki.WagaTransakcji = wierszTabeli["WAGA_TRANSAKCJI"] != DBNull.Value ? Convert.ToDecimal(wierszTabeli["WAGA_TRANSAKCJI"]) : decimal.Zero;
			rekordPaczki.ObliczonaLiczbaPaczek = wierszTabeli["SUG_LI_PACZEK"] != DBNull.Value ? Convert.ToInt32(wierszTabeli["SUG_LI_PACZEK"]) : 0;
			return rekordPaczki;
		}
	}
}
