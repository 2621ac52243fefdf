/*
 * Builds one DokumentSubiektNexo from one DataRow of a document query. It copies header fields,
 * then four party blocks, then two delivery-place records, then totals, dates, status and category
 * data. Each party block has flat id/name/contact properties, a nested KontrahentSubiektNexo and
 * an AdresDostawySubiektNexo. Columns are read by name, so the row must contain every column named
 * here, or the DataRow indexer throws. NULL numbers, flags and dates become 0, false or
 * DateTime.MinValue, while NULL text becomes an empty string through DBNull.ToString. Dates and
 * decimals are turned into text and parsed back with the current culture, so both directions use
 * the same regional settings.
 */
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.ENUMS;
using System;
using System.Data;
using System.Globalization;

namespace DorvaTor.SUBIEKT_NEXO.KONWERTERY
{
    /// <summary>
    /// Stateless converter: it holds no fields, and each call works only on the row it is given.
    /// </summary>
    internal class DataRowDoRekordDokumentu
    {
        /// <summary>
        /// Returns a new document for every call, with every nested object created even when its
        /// columns are all NULL. An absent party or address therefore shows up as Id 0 with empty
        /// strings, never as null. Parse or conversion errors on any column propagate to the
        /// caller, and no partial document is returned.
        /// </summary>
        internal static DokumentSubiektNexo Go ( DataRow dr )
        {
            // The culture is read once so that every Parse call and the TerminRealizacji pattern
            // use the same settings.
            CultureInfo ci = CultureInfo.CurrentCulture;
            // Joins the short date and long time patterns, which is the layout DateTime.ToString()
            // produces by default. For example, with en-US settings this gives "M/d/yyyy h:mm:ss
            // tt". Only the TerminRealizacji line uses it.
            var dateWithTime = ci.DateTimeFormat.ShortDatePattern + " " + ci.DateTimeFormat.LongTimePattern;
            // ID is read without a DBNull check: a NULL ID becomes an empty string, and
            // Convert.ToInt32 throws FormatException on it.
            var dokument = new DokumentSubiektNexo ()
            {
                ID = Convert.ToInt32 ( dr[ "ID" ].ToString () ),
                NumerWewnetrznyPelny = dr[ "NUMER_WEW_PELNY" ].ToString () ,
                NumerZewnetrzny = dr[ "NumerZewnetrzny" ].ToString () ,
                NumerDokumentuRealizujacego = dr[ "NR_DOKUMENTU_KONCOWEGO" ].ToString () ,
            };
            // Convert.ToBoolean on the raw object accepts a bool or a numeric value, where any
            // non-zero number gives true. NULL gives false.
            dokument.BlokadaRealizacji = dr[ "BLOKADA_REALIZACJI" ] != DBNull.Value ? Convert.ToBoolean ( dr[ "BLOKADA_REALIZACJI" ] ) : false;
            // The value is printed with the current culture and parsed back with the same culture,
            // so the round trip matches. The default text form has no fractional seconds, so
            // milliseconds are not kept.
            dokument.DataWydaniaWystawienia = dr[ "DataWydaniaWystawienia" ] != DBNull.Value ? DateTime.Parse ( dr[ "DataWydaniaWystawienia" ].ToString () , ci ) : DateTime.MinValue;
            dokument.DokumentHandlowyDataSprzedazy = dr[ "DokumentHandlowy_DataSprzedazy" ] != DBNull.Value ? DateTime.Parse ( dr[ "DokumentHandlowy_DataSprzedazy" ].ToString () , ci ) : DateTime.MinValue;
            dokument.NumerPrzesylki = dr[ "NumerPrzesylki" ].ToString ();
            // The party id is stored twice: here as Int32 on the document and again on Podmiot.Id.
            // An id outside the Int32 range throws OverflowException on this flat field.
            dokument.PodmiotId = dr[ "PodmiotId" ] != DBNull.Value ? Convert.ToInt32 ( dr[ "PodmiotId" ].ToString () ) : 0;
            dokument.PodmiotNazwa = dr[ "PodmiotNazwa" ].ToString ();
            dokument.PodmiotEmail = dr[ "PodmiotEmail" ].ToString ();
            dokument.PodmiotTelefon = dr[ "PodmiotTelefon" ].ToString ();
            // The address id goes through Int32 here, but through Int64 for Podmiot.IdAdresu two
            // statements later.
            dokument.AdresKontrahentaId = dr[ "PodmiotAdresId" ] != DBNull.Value ? Convert.ToInt32 ( dr[ "PodmiotAdresId" ].ToString () ) : 0;
            // The contractor record repeats the flat name, phone and email values and adds full
            // name, signature and postal address parts.
            dokument.Podmiot = new KontrahentSubiektNexo ();
            dokument.Podmiot.Id = dr[ "PodmiotId" ] != DBNull.Value ? Convert.ToInt32 ( dr[ "PodmiotId" ].ToString () ) : 0;
            dokument.Podmiot.IdAdresu = dr[ "PodmiotAdresId" ] != DBNull.Value ? Convert.ToInt64 ( dr[ "PodmiotAdresId" ] ) : 0;
            dokument.Podmiot.Nazwa = dr[ "PodmiotNazwa" ].ToString () ;
            dokument.Podmiot.NazwaPelna = dr[ "PodmiotNazwaPelna" ].ToString ();
            dokument.Podmiot.Sygnatura = dr[ "PodmiotSygnatura" ].ToString ();
            dokument.Podmiot.Telefon = dr[ "PodmiotTelefon" ].ToString ();
            dokument.Podmiot.Email = dr[ "PodmiotEmail" ].ToString ();
            dokument.Podmiot.KodPanstwa = dr[ "PodmiotPanstwoKod" ].ToString ();
            dokument.Podmiot.NazwaPanstwa = dr[ "PodmiotPanstwoNazwa" ].ToString ();
            dokument.Podmiot.KodPocztowy = dr[ "PodmiotKodPocztowy" ].ToString ();
            dokument.Podmiot.Miejscowosc = dr[ "PodmiotMiejscowosc" ].ToString ();
            dokument.Podmiot.Ulica = dr[ "PodmiotUlica" ].ToString ();
            dokument.Podmiot.NumerDomu = dr[ "PodmiotNumerDomu" ].ToString ();
            dokument.Podmiot.NumerLokalu = dr[ "PodmiotNumerLokalu" ].ToString ();
            // The delivery address has its own id column, separate from the contractor's address
            // id, and it is filled from the "PodmiotDostawy" columns.
            dokument.AdresDostawyPodmiotu = new AdresDostawySubiektNexo ();
            dokument.AdresDostawyPodmiotu.Id = dr[ "PodmiotAdresDostawId" ] != DBNull.Value ? Convert.ToInt64 ( dr[ "PodmiotAdresDostawId" ] ) : 0;
            dokument.AdresDostawyPodmiotu.Nazwa = dr[ "PodmiotDostawyNazwa" ].ToString ();
            dokument.AdresDostawyPodmiotu.KodPanstwa = dr[ "PodmiotDostawyPanstwoKod" ].ToString ();
            dokument.AdresDostawyPodmiotu.NazwaPanstwa = dr[ "PodmiotDostawyPanstwoNazwa" ].ToString ();
            dokument.AdresDostawyPodmiotu.KodPocztowy = dr[ "PodmiotDostawyKodPocztowy" ].ToString ();
            dokument.AdresDostawyPodmiotu.Miejscowosc = dr[ "PodmiotDostawyMiejscowosc" ].ToString ();
            dokument.AdresDostawyPodmiotu.Ulica = dr[ "PodmiotDostawyUlica" ].ToString ();
            dokument.AdresDostawyPodmiotu.NumerDomu = dr[ "PodmiotDostawyNumerDomu" ].ToString ();
            dokument.AdresDostawyPodmiotu.NumerLokalu = dr[ "PodmiotDostawyNumerLokalu" ].ToString ();

            // The recipient block follows the same pattern as the Podmiot block: flat id, name,
            // contact and address id, then a contractor record and a delivery address.
            dokument.OdbiorcaId = dr[ "OdbiorcaId" ] != DBNull.Value ? Convert.ToInt32 ( dr[ "OdbiorcaId" ].ToString () ) : 0;
            dokument.OdbiorcaNazwa = dr[ "OdbiorcaNazwa" ].ToString ();
            dokument.OdbiorcaEmail = dr[ "OdbiorcaEmail" ].ToString ();
            dokument.OdbiorcaTelefon = dr[ "OdbiorcaTelefon" ].ToString ();
            dokument.AdresOdbiorcyId = dr[ "OdbiorcaAdresId" ] != DBNull.Value ? Convert.ToInt32 ( dr[ "OdbiorcaAdresId" ].ToString () ) : 0;
            // The nested Id uses Int32 here, while the NabywcaSprzedawca and Dostawca blocks
            // convert their nested Id with Int64.
            dokument.Odbiorca = new KontrahentSubiektNexo ();
            dokument.Odbiorca.Id = dr[ "OdbiorcaId" ] != DBNull.Value ? Convert.ToInt32 ( dr[ "OdbiorcaId" ].ToString () ) : 0;
            dokument.Odbiorca.IdAdresu = dr[ "OdbiorcaAdresId" ] != DBNull.Value ? Convert.ToInt64 ( dr[ "OdbiorcaAdresId" ] ) : 0;
            dokument.Odbiorca.Nazwa = dr[ "OdbiorcaNazwa" ].ToString ();
            dokument.Odbiorca.NazwaPelna = dr[ "OdbiorcaNazwaPelna" ].ToString ();
            dokument.Odbiorca.Sygnatura = dr[ "OdbiorcaSygnatura" ].ToString ();
            dokument.Odbiorca.Email = dr[ "OdbiorcaEmail" ].ToString ();
            dokument.Odbiorca.Telefon = dr[ "OdbiorcaTelefon" ].ToString ();
            dokument.Odbiorca.KodPanstwa = dr[ "OdbiorcaPanstwoKod" ].ToString ();
            dokument.Odbiorca.NazwaPanstwa = dr[ "OdbiorcaPanstwoNazwa" ].ToString ();
            dokument.Odbiorca.KodPocztowy = dr[ "OdbiorcaKodPocztowy" ].ToString ();
            dokument.Odbiorca.Miejscowosc = dr[ "OdbiorcaMiejscowosc" ].ToString ();
            dokument.Odbiorca.Ulica = dr[ "OdbiorcaUlica" ].ToString ();
            dokument.Odbiorca.NumerDomu = dr[ "OdbiorcaNumerDomu" ].ToString ();
            dokument.Odbiorca.NumerLokalu = dr[ "OdbiorcaNumerLokalu" ].ToString ();
            dokument.AdresDostawyOdbiorcy = new AdresDostawySubiektNexo ();
            dokument.AdresDostawyOdbiorcy.Id = dr[ "OdbiorcaAdresDostawId" ] != DBNull.Value ? Convert.ToInt64 ( dr[ "OdbiorcaAdresDostawId" ] ) : 0;
            dokument.AdresDostawyOdbiorcy.Nazwa = dr[ "OdbiorcaDostawyNazwa" ].ToString ();
            dokument.AdresDostawyOdbiorcy.KodPanstwa = dr[ "OdbiorcaDostawyPanstwoKod" ].ToString ();
            dokument.AdresDostawyOdbiorcy.NazwaPanstwa = dr[ "OdbiorcaDostawyPanstwoNazwa" ].ToString ();
            dokument.AdresDostawyOdbiorcy.KodPocztowy = dr[ "OdbiorcaDostawyKodPocztowy" ].ToString ();
            dokument.AdresDostawyOdbiorcy.Miejscowosc = dr[ "OdbiorcaDostawyMiejscowosc" ].ToString ();
            dokument.AdresDostawyOdbiorcy.Ulica = dr[ "OdbiorcaDostawyUlica" ].ToString ();
            dokument.AdresDostawyOdbiorcy.NumerDomu = dr[ "OdbiorcaDostawyNumerDomu" ].ToString ();
            dokument.AdresDostawyOdbiorcy.NumerLokalu = dr[ "OdbiorcaDostawyNumerLokalu" ].ToString ();

            // The buyer/seller block uses the same layout, and its nested Id is converted through
            // Int64.
            dokument.NabywcaSprzedawcaId = dr[ "NabywcaSprzedawcaId" ] != DBNull.Value ? Convert.ToInt32 ( dr[ "NabywcaSprzedawcaId" ].ToString () ) : 0;
            dokument.NabywcaSprzedawcaNazwa = dr[ "NabywcaSprzedawcaNazwa" ].ToString ();
            dokument.NabywcaSprzedawcaEmail = dr[ "NabywcaSprzedawcaEmail" ].ToString ();
            dokument.NabywcaSprzedawcaTelefon = dr[ "NabywcaSprzedawcaTelefon" ].ToString ();
            dokument.AdresNabywcySprzedawcyId = dr[ "NabywcaSprzedawcaAdresId" ] != DBNull.Value ? Convert.ToInt32 ( dr[ "NabywcaSprzedawcaAdresId" ].ToString () ) : 0;
            // Values such as name, email and phone are read again from the same columns as the
            // flat properties above, so both copies always agree for a given row.
            dokument.NabywcaSprzedawca = new KontrahentSubiektNexo ();
            dokument.NabywcaSprzedawca.Id = dr[ "NabywcaSprzedawcaId" ] != DBNull.Value ? Convert.ToInt64 ( dr[ "NabywcaSprzedawcaId" ].ToString () ) : 0;
            dokument.NabywcaSprzedawca.IdAdresu = dr[ "NabywcaSprzedawcaAdresId" ] != DBNull.Value ? Convert.ToInt64 ( dr[ "NabywcaSprzedawcaAdresId" ] ) : 0;
            dokument.NabywcaSprzedawca.Nazwa = dr[ "NabywcaSprzedawcaNazwa" ].ToString ();
            dokument.NabywcaSprzedawca.NazwaPelna = dr[ "NabywcaSprzedawcaNazwaPelna" ].ToString ();
            dokument.NabywcaSprzedawca.Sygnatura = dr[ "NabwycaSprzedawcaSygnatura" ].ToString ();
            dokument.NabywcaSprzedawca.Email = dr[ "NabywcaSprzedawcaEmail" ].ToString ();
            dokument.NabywcaSprzedawca.Telefon = dr[ "NabywcaSprzedawcaTelefon" ].ToString ();
            dokument.NabywcaSprzedawca.KodPanstwa = dr[ "NabwycaSprzedawcaPanstwoKod" ].ToString ();
            dokument.NabywcaSprzedawca.NazwaPanstwa = dr[ "NabywcaSprzedawcaPanstwoNazwa" ].ToString ();
            dokument.NabywcaSprzedawca.KodPocztowy = dr[ "NabywcaSprzedawcaKodPocztowy" ].ToString ();
            dokument.NabywcaSprzedawca.Miejscowosc = dr[ "NabwycaSprzedawcaMiejscowosc" ].ToString ();
            dokument.NabywcaSprzedawca.Ulica = dr[ "NabywcaSprzedawcaUlica" ].ToString ();
            dokument.NabywcaSprzedawca.NumerDomu = dr[ "NabywcaSprzedawcaNumerDomu" ].ToString ();
            dokument.NabywcaSprzedawca.NumerLokalu = dr[ "NabywcaSprzedawcaNumerLokalu" ].ToString ();
            dokument.AdresDostawyNabywcySprzedawcy = new AdresDostawySubiektNexo ();
            dokument.AdresDostawyNabywcySprzedawcy.Id = dr[ "NabywcaSprzedawcaAdresDostawId" ] != DBNull.Value ? Convert.ToInt64 ( dr[ "NabywcaSprzedawcaAdresDostawId" ] ) : 0;
            dokument.AdresDostawyNabywcySprzedawcy.Nazwa = dr[ "NabywcaSprzedawcaDostawyNazwa" ].ToString ();
            dokument.AdresDostawyNabywcySprzedawcy.KodPanstwa = dr[ "NabywcaSprzedawcaDostawyPanstwoKod" ].ToString ();
            dokument.AdresDostawyNabywcySprzedawcy.NazwaPanstwa = dr[ "NabywcaSprzedawcyDostawyPanstwoNazwa" ].ToString ();
            dokument.AdresDostawyNabywcySprzedawcy.KodPocztowy = dr[ "NabywcaSprzedawcaDostawyKodPocztowy" ].ToString ();
            dokument.AdresDostawyNabywcySprzedawcy.Miejscowosc = dr[ "NabywcaSprzedawcaDostawyMiejscowosc" ].ToString ();
            dokument.AdresDostawyNabywcySprzedawcy.Ulica = dr[ "NabywcaSprzedawcaDostawyUlica" ].ToString ();
            dokument.AdresDostawyNabywcySprzedawcy.NumerDomu = dr[ "NabywcaSprzedawcaDostawyNumerDomu" ].ToString ();
            dokument.AdresDostawyNabywcySprzedawcy.NumerLokalu = dr[ "NabywcaSprzedawcyDostawyNumerLokalu" ].ToString ();

            // The supplier block sets only id, name and address id on the document itself; its
            // phone and email go only into the nested contractor record.
            dokument.DostawcaId = dr[ "DostawcaId" ] != DBNull.Value ? Convert.ToInt32 ( dr[ "DostawcaId" ].ToString () ) : 0;
            dokument.DostawcaNazwa = dr[ "DostawcaNazwa" ].ToString ();
            dokument.AdresDostawcyId = dr[ "DostawcaAdresId" ] != DBNull.Value ? Convert.ToInt32 ( dr[ "DostawcaAdresId" ].ToString () ) : 0;
            dokument.Dostawca = new KontrahentSubiektNexo ();
            dokument.Dostawca.Id = dr[ "DostawcaId" ] != DBNull.Value ? Convert.ToInt64 ( dr[ "DostawcaId" ].ToString () ) : 0;
            dokument.Dostawca.IdAdresu = dr[ "DostawcaAdresId" ] != DBNull.Value ? Convert.ToInt64 ( dr[ "DostawcaAdresId" ] ) : 0;
            dokument.Dostawca.Nazwa = dr[ "DostawcaNazwa" ].ToString ();
            dokument.Dostawca.NazwaPelna = dr[ "DostawcaNazwaPelna" ].ToString ();
            dokument.Dostawca.Sygnatura = dr[ "DostawcaSygnatura" ].ToString ();
            dokument.Dostawca.Telefon = dr[ "DostawcaTelefon" ].ToString ();
            dokument.Dostawca.Email = dr[ "DostawcaEmail" ].ToString ();
            dokument.Dostawca.KodPanstwa = dr[ "DostawcaPanstwoKod" ].ToString ();
            dokument.Dostawca.NazwaPanstwa = dr[ "DostawcaPanstwoNazwa" ].ToString ();
            dokument.Dostawca.KodPocztowy = dr[ "DostawcaKodPocztowy" ].ToString ();
            dokument.Dostawca.Miejscowosc = dr[ "DostawcaMiejscowosc" ].ToString ();
            dokument.Dostawca.Ulica = dr[ "DostawcaUlica" ].ToString ();
            dokument.Dostawca.NumerDomu = dr[ "DostawcaNumerDomu" ].ToString ();
            dokument.Dostawca.NumerLokalu = dr[ "DostawcaNumerLokalu" ].ToString ();
            // The delivery address for the supplier is filled from the "DostawcaDostawy" columns
            // and has its own id.
            dokument.AdresDostawyDostawcy = new AdresDostawySubiektNexo ();
            dokument.AdresDostawyDostawcy.Id = dr[ "DostawcaAdresDostawId" ] != DBNull.Value ? Convert.ToInt64 ( dr[ "DostawcaAdresDostawId" ] ) : 0;
            dokument.AdresDostawyDostawcy.Nazwa = dr[ "DostawcaDostawyNazwa" ].ToString ();
            dokument.AdresDostawyDostawcy.KodPanstwa = dr[ "DostawcaDostawyPanstwoKod" ].ToString ();
            dokument.AdresDostawyDostawcy.NazwaPanstwa = dr[ "DostawcaDostawyPanstwoNazwa" ].ToString ();
            dokument.AdresDostawyDostawcy.KodPocztowy = dr[ "DostawcaDostawyKodPocztowy" ].ToString ();
            dokument.AdresDostawyDostawcy.Miejscowosc = dr[ "DostawcaDostawyMiejscowosc" ].ToString ();
            dokument.AdresDostawyDostawcy.Ulica = dr[ "DostawcaDostawyUlica" ].ToString ();
            dokument.AdresDostawyDostawcy.NumerDomu = dr[ "DostawcaDostawyNumerDomu" ].ToString ();
            dokument.AdresDostawyDostawcy.NumerLokalu = dr[ "DostawcaDostawyNumerLokalu" ].ToString ();

            // The delivery place comes from the MD_ columns: three free-form text lines plus
            // country name and code, not split into street and house number. Both ids are
            // converted through Int32.
            dokument.MiejsceDostawy = new AdresHistoriaSubiektNexo ();
            dokument.MiejsceDostawy.Id = dr[ "MD_ID" ] != DBNull.Value ? Convert.ToInt32 ( dr[ "MD_ID" ].ToString () ) : 0;
            dokument.MiejsceDostawy.IdAdresu= dr[ "MD_ID_ADR" ] != DBNull.Value ? Convert.ToInt32 ( dr[ "MD_ID_ADR" ].ToString ()) : 0;
            dokument.MiejsceDostawy.Typ = dr[ "MD_TYP" ].ToString ();
            dokument.MiejsceDostawy.Nazwa = dr[ "MD_NAZWA" ].ToString ();
            dokument.MiejsceDostawy.Linia1 = dr[ "MD_LINIA1" ].ToString ();
            dokument.MiejsceDostawy.Linia2 = dr[ "MD_LINIA2" ].ToString ();
            dokument.MiejsceDostawy.Linia3 = dr[ "MD_LINIA3" ].ToString ();
            dokument.MiejsceDostawy.Panstwo = dr[ "MD_PANSTWO" ].ToString ();
            dokument.MiejsceDostawy.KodKraju = dr[ "MD_PANSTWO_KOD" ].ToString ();

            // The external delivery place has the same shape as the one above, read from the
            // MD_ZEW_ columns.
            dokument.MiejsceDostawyZewnetrzne = new AdresHistoriaSubiektNexo ();
            dokument.MiejsceDostawyZewnetrzne.Id = dr[ "MD_ZEW_ID" ] != DBNull.Value ? Convert.ToInt32 ( dr[ "MD_ZEW_ID" ].ToString () ) : 0;
            dokument.MiejsceDostawyZewnetrzne.IdAdresu = dr[ "MD_ZEW_ID_ADR" ] != DBNull.Value ? Convert.ToInt32 ( dr[ "MD_ZEW_ID_ADR" ].ToString () ) : 0;
            dokument.MiejsceDostawyZewnetrzne.Typ = dr[ "MD_ZEW_TYP" ].ToString ();
            dokument.MiejsceDostawyZewnetrzne.Nazwa = dr[ "MD_ZEW_NAZWA" ].ToString ();
            dokument.MiejsceDostawyZewnetrzne.Linia1 = dr[ "MD_ZEW_LINIA1" ].ToString ();
            dokument.MiejsceDostawyZewnetrzne.Linia2 = dr[ "MD_ZEW_LINIA2" ].ToString ();
            dokument.MiejsceDostawyZewnetrzne.Linia3 = dr[ "MD_ZEW_LINIA3" ].ToString ();
            dokument.MiejsceDostawyZewnetrzne.Panstwo = dr[ "MD_ZEW_PANSTWO" ].ToString ();
            dokument.MiejsceDostawyZewnetrzne.KodKraju = dr[ "MD_ZEW_PANSTWO_KOD" ].ToString ();
            // The split address details come from the MDZS_ columns (postal code, town, street,
            // house and flat numbers), and their ids are converted through Int64.
            dokument.MiejsceDostawyZewnetrzneSzczegoly = new AdresSzczegolySubiektNexo ();
            dokument.MiejsceDostawyZewnetrzneSzczegoly.Id = dr[ "MDZS_ID" ] != DBNull.Value ? Convert.ToInt64 ( dr[ "MDZS_ID" ] ) : 0;
            dokument.MiejsceDostawyZewnetrzneSzczegoly.IdAdresu = dr[ "MDZS_ID_ADR" ] != DBNull.Value ? Convert.ToInt64 ( dr[ "MDZS_ID_ADR" ] ) : 0;
            dokument.MiejsceDostawyZewnetrzneSzczegoly.KodPocztowy = dr[ "MDZS_KOD_POCZT" ].ToString ();
            dokument.MiejsceDostawyZewnetrzneSzczegoly.Miejscowosc = dr[ "MDZS_MIEJSCOWOSC" ].ToString ();
            dokument.MiejsceDostawyZewnetrzneSzczegoly.Ulica = dr[ "MDZS_ULICA" ].ToString ();
            dokument.MiejsceDostawyZewnetrzneSzczegoly.NumerDomu = dr[ "MDZS_NR_DOM" ].ToString ();
            dokument.MiejsceDostawyZewnetrzneSzczegoly.NumerLokalu = dr[ "MDZS_NR_LOKAL" ].ToString ();

            dokument.SposobDostawy = dr[ "SP_DOST" ].ToString ();
            // The Int16 value is cast straight to the enum, so any number is accepted, including
            // ones with no named member. A NULL becomes the enum's zero value.
            dokument.MiejsceDostawyTyp = (TypMiejscaDostawy)(dr[ "MiejsceDostawyTyp" ] != DBNull.Value ? Convert.ToInt16 ( dr[ "MiejsceDostawyTyp" ].ToString () ) : 0);
            dokument.WystawilaOsoba = dr[ "OS_WYST" ].ToString ();
            dokument.Magazyn = dr[ "MAG" ].ToString ();
            // The decimal is printed and parsed with the current culture, so the separators match
            // in both steps. For example, 1234.50 printed as "1234,50" under a comma-decimal
            // culture is read back as 1234.50. NULL becomes 0.00m.
            dokument.WartoscNettoPoRabacie = dr[ "WARTOSC_NETTO" ] != DBNull.Value ? Convert.ToDecimal ( dr[ "WARTOSC_NETTO" ].ToString ()) : 0.00m;
            dokument.WartoscBruttoPoRabacie = dr[ "WARTOSC_BRUTTO" ] != DBNull.Value ? Convert.ToDecimal ( dr[ "WARTOSC_BRUTTO" ].ToString () ) : 0.00m;
            dokument.Waluta = dr[ "Waluta" ].ToString ();
            // Unlike the other dates, this one uses ParseExact. The text must match the combined
            // pattern exactly. A DateTime column printed with the default format does, while a
            // text column in another layout throws FormatException.
            dokument.TerminRealizacji = dr[ "TerminRealizacji" ] != DBNull.Value ? DateTime.ParseExact ( dr[ "TerminRealizacji" ].ToString () , dateWithTime , ci ) : DateTime.MinValue;
            // The amount due follows the same culture round trip as the two totals above, with
            // 0.00m for NULL.
            dokument.KwotaDoZaplaty= dr[ "KwotaDoZaplaty" ] != DBNull.Value ? Convert.ToDecimal ( dr[ "KwotaDoZaplaty" ].ToString () ) : 0.00m;
            // The raw symbol text is kept as it stands, next to the parsed enum below.
            dokument.SymbolSubiekt = dr[ "Symbol" ].ToString ();
            SymbolDokumentu symbol = default ( SymbolDokumentu );
            // TryParse is case-sensitive and also accepts numeric strings. For example, "2" gives
            // the member with value 2, or an unnamed value 2 if no member has it. Text that
            // matches nothing falls back to the enum's default.
            dokument.Symbol = Enum.TryParse ( dokument.SymbolSubiekt, out symbol ) ? symbol : default ( SymbolDokumentu );
            dokument.Tytul= dr[ "Tytul" ].ToString () ;
            dokument.Podtytul= dr[ "Podtytul" ].ToString () ;
            dokument.Wystawil= dr[ "Wystawil" ].ToString () ;
            dokument.Uwagi = dr[ "Uwagi" ].ToString () ;
            var masaTowarow = dr[ "MasaTowarow" ].ToString ();
            // The goods and packaging weights use the same decimal round trip, with 0.00m when
            // NULL.
            dokument.MasaTowarow= dr[ "MasaTowarow" ] != DBNull.Value ? Convert.ToDecimal ( dr[ "MasaTowarow" ].ToString () ) : 0.00m;
            var masaOpkanowan = dr[ "MasaOpakowan" ].ToString ();
            dokument.MasaOpakowan= dr[ "MasaOpakowan" ] != DBNull.Value ? Convert.ToDecimal ( dr[ "MasaOpakowan" ].ToString () ) : 0.00m;
            // Parsing as DateTimeOffset and taking .DateTime keeps the clock time as written and
            // drops any offset without converting it. For example, 10:00 at +02:00 stays 10:00,
            // with Kind Unspecified.
            dokument.NaglowekUtworzono= dr[ "DATA_UTW" ] != DBNull.Value ? DateTimeOffset.Parse ( dr[ "DATA_UTW" ].ToString () ,ci ).DateTime : DateTime.MinValue;
            dokument.NaglowekZmieniono= dr[ "DATA_MOD" ] != DBNull.Value ? DateTimeOffset.Parse ( dr[ "DATA_MOD" ].ToString (), ci ).DateTime : DateTime.MinValue;
            dokument.NaglowekUsunieto= dr[ "DATA_US" ] != DBNull.Value ? DateTimeOffset.Parse ( dr[ "DATA_US" ].ToString (), ci ).DateTime : DateTime.MinValue;
            // These ids are converted from the raw object, not from its text, so numeric columns
            // need no culture handling.
            dokument.FlagaId= dr[ "DOK_FLAGA_ID" ] != DBNull.Value ? Convert.ToInt32 ( dr[ "DOK_FLAGA_ID" ] ) : 0;
            dokument.Flaga= dr[ "ODK_FLAGA" ].ToString () ;
            dokument.StatusId= dr[ "DOK_STATUS_ID" ] != DBNull.Value ? Convert.ToInt32( dr[ "DOK_STATUS_ID" ]) : 0;
            dokument.Status= dr[ "DOK_STATUS" ].ToString () ;
            dokument.StatusMnemonik = dr[ "DOK_STATUS_MNEMONIK" ].ToString ();
            dokument.KategoriaId= dr[ "DOK_KATEGORIA_ID" ] != DBNull.Value ? Convert.ToInt32 ( dr[ "DOK_KATEGORIA_ID" ] ) : 0;
            dokument.Kategoria= dr[ "DOK_KATEGORIA" ].ToString () ;
            // The advance/final flag follows the same bool rule as BLOKADA_REALIZACJI, so NULL
            // means false.
            dokument.CzyZaliczkowyKoncowy= dr[ "CZY_ZALICZKA_KONCOWA" ] != DBNull.Value ? Convert.ToBoolean ( dr[ "CZY_ZALICZKA_KONCOWA" ] ) : false;
            // The print date uses the same Parse round trip as the issue date. MinValue stands for
            // a NULL print date.
            dokument.DataWydruku= dr[ "DATA_WYDRUKU" ] != DBNull.Value ? DateTime.Parse ( dr[ "DATA_WYDRUKU" ].ToString (), ci ) : DateTime.MinValue;
            dokument.OsobaDrukujaca = dr[ "OSOBA_DRUKUJACA" ].ToString ();
            return dokument;
        }
    }
}
