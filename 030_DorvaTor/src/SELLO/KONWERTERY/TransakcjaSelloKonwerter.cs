/*
 * Builds a TransakcjaSello from one DataRow of a Sello transaction query, reading each column by
 * name. Most numeric and date columns are guarded against DBNull and fall back to 0 or
 * DateTime.MinValue, while text columns go through ToString. TerminRealizacji, WartoscTransakcji
 * and PosrednikPlatnosci are derived from values read earlier in the method, so the read order
 * matters. Up to three AdresSello objects, for shipping, document and pickup point, are attached
 * only when their id columns are positive.
 */
using DorvaTor.SELLO.ENUMS;
using DorvaTor.SELLO.MODEL;
using System;
using System.Data;

namespace DorvaTor.SELLO.KONWERTERY
{
    public static class TransakcjaSelloKonwerter
    {
        /// <summary>
        /// The row must contain every column named below, since the DataRow indexer throws
        /// ArgumentException for an absent column name.
        /// </summary>
        public static TransakcjaSello Konwertuj(DataRow dr)
        {
            TransakcjaSello transakcja = new TransakcjaSello();
            // Stamped with the local time of this conversion rather than a row value, so
            // converting the same row twice gives different stamps.
            transakcja.DataImportu = DateTime.Now;

            // TR_ID has no DBNull guard; Convert.ToInt64 throws on DBNull, so every row must carry
            // an id.
            transakcja.Id = Convert.ToInt64(dr["TR_ID"]);
            // A DBNull date becomes DateTime.MinValue, and TerminRealizacji below is then computed
            // from that minimum.
            transakcja.DataTransakcji = dr["TR_DATA"] != DBNull.Value ? Convert.ToDateTime(dr["TR_DATA"]) : DateTime.MinValue;
            transakcja.WysylkaZa = dr["AUKCJA_WYSYLKA_ZA"] != DBNull.Value ? Convert.ToInt32(dr["AUKCJA_WYSYLKA_ZA"]) : 0;
            // Adds WysylkaZa hours and drops the time of day: a transaction at 22:00 with
            // WysylkaZa 24 lands at 22:00 the next day and becomes that day's midnight. A negative
            // WysylkaZa applied to a MinValue date would make AddHours throw.
            transakcja.TerminRealizacji = transakcja.DataTransakcji.AddHours(transakcja.WysylkaZa).Date;

            // DBNull.ToString() returns String.Empty, so text columns are read without a null
            // check.
            transakcja.Nazwa = dr["TR_NAZWA"].ToString();
            transakcja.NumerAukcji = dr["AUKCJA_NUMER"] != DBNull.Value ? Convert.ToInt64(dr["AUKCJA_NUMER"]) : 0;
            transakcja.TytulAukcji = dr["AUKCJA_TYTUL"].ToString();
            transakcja.SugerowanaLiczbaPaczek = dr["SUG_LI_PACZEK"] != DBNull.Value ? Convert.ToInt32(dr["SUG_LI_PACZEK"]) : 0;
            transakcja.IdPosrednikaPlatnosci = dr["ID_POSR_PLATNOSCI"] != DBNull.Value ? Convert.ToInt32(dr["ID_POSR_PLATNOSCI"]) : 0;
            // The integer id is cast straight to the enum, so an id with no matching member still
            // yields an unnamed value, and a null column gives the value 0.
            PosrednikPlatnosciSello posrednik = (PosrednikPlatnosciSello)transakcja.IdPosrednikaPlatnosci;
            transakcja.PosrednikPlatnosci = posrednik;
            transakcja.LoginKupujacego = dr["KLIENT_NICK"].ToString();
            transakcja.LoginSprzedajacego = dr["SPRZEDAWCA_NICK"].ToString();
            transakcja.IdDostawcy = dr["ID_DOSTAWCY"] != DBNull.Value ? Convert.ToInt32(dr["ID_DOSTAWCY"]) : 0;
            transakcja.Dostawca = dr["DOSTAWCA"].ToString();

            // Convert.ToInt32 rounds a fractional column value to the nearest integer with ties to
            // even, so 12.5 becomes 12.
            int tmpProdukty = dr["WARTOSC_PRODUKTOW"] != DBNull.Value ? Convert.ToInt32(dr["WARTOSC_PRODUKTOW"]) : 0;
            int tmpDostawa = dr["WARTOSC_DOSTAWY"] != DBNull.Value ? Convert.ToInt32(dr["WARTOSC_DOSTAWY"]) : 0;

            transakcja.WartoscProduktow = tmpProdukty;
            transakcja.WartoscDostawy = tmpDostawa;
            // The total is the sum of the two rounded parts, e.g. 100 + 15 = 115, with a null part
            // counted as 0.
            transakcja.WartoscTransakcji = tmpProdukty + tmpDostawa;
            transakcja.IdSposobuDostawy = dr["ID_SP_DOSTAWY"].ToString();
            transakcja.NazwaSposobuDostawyAllegro = dr["ALLEGRO_DOSTAWCA"].ToString();
            transakcja.SposobDostawy = dr["SP_DOSTAWY"].ToString();
            transakcja.FormaPlatnosciAllegro = dr["ALLEGRO_SP_DOSTAWY"].ToString();
            // This column is read without a DBNull guard, so it must hold a value; Convert.ToInt16
            // throws on DBNull.
            transakcja.FormaPlatnosci = (TypTransakcjiSello)Convert.ToInt16(dr["TR_FORMA_PLATNOSCI"]);
            transakcja.IdTransakcjiAllegro = dr["ID_TRANSAKCJI_ALLEGRO"].ToString();
            transakcja.IdSprzedawcyAllegro = dr["ID_SPRZEDAWCY_ALLEGRO"] != DBNull.Value ? Convert.ToInt64(dr["ID_SPRZEDAWCY_ALLEGRO"]) : 0;
            transakcja.IdDealaAllegro = dr["ALLEGRO_DEAL_ID"].ToString();
            transakcja.OstatniNumerListu = dr["OSTATNI_NUMER_LISTU"].ToString();

            transakcja.IdDokumentukWstepnego = dr["DOK_WSTEPNY_ID"] != DBNull.Value ? Convert.ToInt64(dr["DOK_WSTEPNY_ID"]) : 0;
            transakcja.NumerDokumentuWstepnego = dr["DOK_WSTEPNY_NUMER"].ToString();
            transakcja.TypDokumentuKoncowego = (TypDokumentuKoncowegoSello)(dr["DOK_KONCOWY_TYP"] != DBNull.Value ? Convert.ToInt16(dr["DOK_KONCOWY_TYP"]) : 0);
            transakcja.idDokumentuKoncowego = dr["DOK_KONCOWY_ID"] != DBNull.Value ? Convert.ToInt32(dr["DOK_KONCOWY_ID"]) : 0;
            transakcja.NumerDokumentuKoncowego = dr["DOK_KONCOWY_NUMER"].ToString();

            // Each address is built only when its id is positive; otherwise the matching property
            // keeps whatever a new TransakcjaSello starts with.
            long idAdresDocelowy = dr["ADR_WYSYLKI_ID"] != DBNull.Value ? Convert.ToInt64(dr["ADR_WYSYLKI_ID"]) : 0;
            if (idAdresDocelowy > 0)
            {
                AdresSello adresDocelowy = new AdresSello();
                adresDocelowy.Id = idAdresDocelowy;
                // This block reads ADR_WYSYLKI_TYPE while the other two read a _TYP column, so the
                // query must return this exact name.
                adresDocelowy.Typ = dr["ADR_WYSYLKI_TYPE"] != DBNull.Value ? Convert.ToInt32(dr["ADR_WYSYLKI_TYPE"]) : 0;
                adresDocelowy.NazwiskoImie = dr["ADR_WYSYLKI_NAZWA"].ToString();
                adresDocelowy.Firma = dr["ADR_WYSYLKI_FIRMA"].ToString();
                adresDocelowy.Email = dr["ADR_WYSYLKI_EMAIL"].ToString();
                adresDocelowy.Telefon = dr["ADR_WYSYLKI_TELEFON"].ToString();
                adresDocelowy.NIP = dr["ADR_WYSYLKI_NIP"].ToString();
                adresDocelowy.Panstwo = dr["ADR_WYSYLKI_PANSTWO"].ToString();
                adresDocelowy.KodPocztowy = dr["ADR_WYSYLKI_KOD_POCZTOWY"].ToString();
                adresDocelowy.Miasto = dr["ADR_WYSYLKI_MIASTO"].ToString();
                adresDocelowy.Adres1 = dr["ADR_WYSYLKI_ADRES1"].ToString();
                adresDocelowy.Adres2 = dr["ADR_WYSYLKI_ADRES2"].ToString();
                transakcja.TransakcjaAdresOdbiorcy = adresDocelowy;
            }

            long idAdresDokumentu = dr["ADR_DOKUMENTU_ID"] != DBNull.Value ? Convert.ToInt64(dr["ADR_DOKUMENTU_ID"]) : 0;
            if (idAdresDokumentu > 0)
            {
                AdresSello adresDokumentu = new AdresSello();
                adresDokumentu.Id = idAdresDokumentu;
                adresDokumentu.Typ = dr["ADR_DOKUMENTU_TYP"] != DBNull.Value ? Convert.ToInt32(dr["ADR_DOKUMENTU_TYP"]) : 0;
                adresDokumentu.NazwiskoImie = dr["ADR_DOKUMENTU_NAZWA"].ToString();
                adresDokumentu.Firma = dr["ADR_DOKUMENTU_FIRMA"].ToString();
                adresDokumentu.Email = dr["ADR_DOKUMENTU_EMAIL"].ToString();
                adresDokumentu.Telefon = dr["ADR_DOKUMENTU_TELEFON"].ToString();
                adresDokumentu.NIP = dr["ADR_DOKUMENTU_NIP"].ToString();
                adresDokumentu.Panstwo = dr["ADR_DOKUMENTU_PANSTWO"].ToString();
                adresDokumentu.KodPocztowy = dr["ADR_DOKUMENTU_KOD_POCZTOWY"].ToString();
                adresDokumentu.Miasto = dr["ADR_DOKUMENTU_MIASTO"].ToString();
                adresDokumentu.Adres1 = dr["ADR_DOKUMENTU_ADRES1"].ToString();
                adresDokumentu.Adres2 = dr["ADR_DOKUMENTU_ADRES2"].ToString();
                transakcja.TransakcjaAdresDokumentu = adresDokumentu;
            }

            long idAdresPunktu = dr["ADR_PUNKTU_ID"] != DBNull.Value ? Convert.ToInt64(dr["ADR_PUNKTU_ID"]) : 0;
            if (idAdresPunktu > 0)
            {
                AdresSello adresPunktu = new AdresSello();
                adresPunktu.Id = idAdresPunktu;
                adresPunktu.Typ = dr["ADR_PUNKTU_TYP"] != DBNull.Value ? Convert.ToInt32(dr["ADR_PUNKTU_TYP"]) : 0;
                adresPunktu.NazwiskoImie = dr["ADR_PUNKTU_NAZWA"].ToString();
                adresPunktu.Firma = dr["ADR_PUNKTU_FIRMA"].ToString();
                adresPunktu.Email = dr["ADR_PUNKTU_EMAIL"].ToString();
                adresPunktu.Telefon = dr["ADR_PUNKTU_TELEFON"].ToString();
                adresPunktu.NIP = dr["ADR_PUNKTU_NIP"].ToString();
                adresPunktu.Panstwo = dr["ADR_PUNKTU_PANSTWO"].ToString();
                adresPunktu.KodPocztowy = dr["ADR_PUNKTU_KOD_POCZTOWY"].ToString();
                adresPunktu.Miasto = dr["ADR_PUNKTU_MIASTO"].ToString();
                adresPunktu.Adres1 = dr["ADR_PUNKTU_ADRES1"].ToString();
                adresPunktu.Adres2 = dr["ADR_PUNKTU_ADRES2"].ToString();
                transakcja.TransakcjaAdresPunktuOdbioru = adresPunktu;
            }

            return transakcja;
        }
    }
}
