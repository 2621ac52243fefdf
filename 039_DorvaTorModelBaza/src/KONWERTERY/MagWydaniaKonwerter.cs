/*
 * Converts shipment document header rows (MagWydania) into DaneDokumentu objects for the
 * application, and builds or refreshes such rows from a document that arrives from a source
 * system. Reading goes through KonwertujListe, which calls KonwertujPojedynczy once per row; that
 * method uses GetOdbiorca and GetPolaDodatkowe to map the recipient and extra-field columns into
 * nested objects. Writing goes through UtworzZDokumentu, which sets the creation-only columns and
 * then calls UzupelnijDanymiDokumentu. UzupelnijDanymiDokumentu copies the document fields and
 * derives the weight, line count, total quantity and zone columns from the item list. It can also
 * be called alone to refill a row that already exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.ModelSTD.WYDANIA.ZRODLO;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    public static class MagWydaniaKonwerter
    {

        /// <summary>
        /// Returns a new empty list when the input is null or has no elements. Otherwise it returns
        /// one DaneDokumentu per row, in the input order. A null element makes KonwertujPojedynczy
        /// throw, so the whole call fails and no partial list is returned.
        /// </summary>
        public static List<DaneDokumentu> KonwertujListe(List<MagWydania> rekordy)
        {
            if(rekordy == null || (!rekordy.Any()))
            {
                return new List<DaneDokumentu>();
            }

            List<DaneDokumentu> zwracana = new List<DaneDokumentu>();

            foreach(MagWydania rekord in rekordy)
            {
                var konwertowany = KonwertujPojedynczy(rekord);
                zwracana.Add(konwertowany);
            }

            return zwracana;
        }

        /// <summary>
        /// Nullable database columns are given fixed defaults. Rodzaj becomes enum value 0 when it
        /// is null, and DataWystawienia becomes DateTime.MinValue. The numeric columns become 0.
        /// Stan is cast with no default. Some column names differ from the property names: IdDokExt
        /// goes to IdDokumentuZrodla, NrDokExt to NumerDokumentuZrodla, Wartosc to WartoscBrutto
        /// and COD to KwotaPobrania.
        /// </summary>
        public static DaneDokumentu KonwertujPojedynczy(MagWydania rekord)
        {
            if (rekord == null)
            {
                throw new ArgumentNullException(nameof(rekord));
            }

            return new DaneDokumentu
            {
                Id = rekord.Id,
                Rodzaj = (RodzajDokumentu)(rekord.Rodzaj ?? 0),
                IdZrodla = rekord.IdZrodla,
                IdDokumentuZrodla = rekord.IdDokExt,
                NumerDokumentuZrodla = rekord.NrDokExt,
                Magazyn = rekord.Magazyn,
                Priorytet = rekord.Priorytet,
                Stan = (StanDokumentu)rekord.Stan,
                IdPrzypisanegoOperatora = rekord.PrzypOperator ?? 0,
                Kategoria = rekord.Kategoria,
                SposobDostawy = rekord.SposobDostawy,
                DataWystawienia = rekord.DataWystawienia ?? DateTime.MinValue,
                DataRealizacji = rekord.DataRealizacji,
                Kontrahent = rekord.Kontrahent,
                Waga = rekord.Waga ?? 0,
                Referencja = rekord.Referencja,
                IdScenariusza = rekord.IdScenariusza ?? 0,
                LiczbaPozycji = rekord.LiczbaPozycji ?? 0,
                IloscTowaru = rekord.IloscTowaru ?? 0,
                Strefy = rekord.Strefy,
                LiczbaStref = rekord.LiczbaStref ?? 0,
                Waluta = rekord.Waluta,
                WartoscBrutto = rekord.Wartosc ?? 0,
                KwotaPobrania = rekord.COD ?? 0,
                PunktOdbioru = rekord.PunktOdbioru,
                Uwagi = rekord.Uwagi,
                PolaDodatkowe = GetPolaDodatkowe(rekord),
                Odbiorca = GetOdbiorca(rekord)
            };
        }

        /// <summary>
        /// The fully qualified type name picks the Adres class in the DOKUMENTY namespace. Each
        /// Odb* column is copied without change into the property of the same meaning.
        /// </summary>
        private static DorvaTor.ModelSTD.WYDANIA.DOKUMENTY.Adres GetOdbiorca(MagWydania rekord)
        {
            return new DorvaTor.ModelSTD.WYDANIA.DOKUMENTY.Adres
            {
                Nazwa = rekord.OdbNazwa,
                Imie = rekord.OdbImie,
                Nazwisko = rekord.OdbNazwisko,
                Email = rekord.OdbEmail,
                Telefon = rekord.OdbTelefon,
                KodKraju = rekord.OdbKodKraju,
                KodPocztowy = rekord.OdbKodPocztowy,
                Miasto = rekord.OdbMiasto,
                Ulica = rekord.OdbUlica,
                NumerDomu = rekord.OdbNrDom,
                NumerLokalu = rekord.OdbNrLokal
            };
        }

        /// <summary>
        /// The ten PwTekst columns map one-to-one onto Tekst01 through Tekst10. No field is trimmed
        /// or given a default on this read path.
        /// </summary>
        private static PolaDodatkoweWydania GetPolaDodatkowe(MagWydania rekord)
        {
            return new PolaDodatkoweWydania
            {
                Tekst01 = rekord.PwTekst01,
                Tekst02 = rekord.PwTekst02,
                Tekst03 = rekord.PwTekst03,
                Tekst04 = rekord.PwTekst04,
                Tekst05 = rekord.PwTekst05,
                Tekst06 = rekord.PwTekst06,
                Tekst07 = rekord.PwTekst07,
                Tekst08 = rekord.PwTekst08,
                Tekst09 = rekord.PwTekst09,
                Tekst10 = rekord.PwTekst10
            };
        }

        /// <summary>
        /// Only dokument is checked for null here. pozycje is passed on to
        /// UzupelnijDanymiDokumentu, which reads it right away, so pozycje must not be null either.
        /// Id is not set, so the row it returns has no key yet.
        /// </summary>
        public static MagWydania UtworzZDokumentu(DokumentZeZrodla dokument, int? idUzytkownika, string idZrodla, RodzajDokumentu rodzaj, List<PozycjaDokumentuZeZrodla> pozycje)
        {
            if (dokument == null)
            {
                throw new ArgumentNullException(nameof(dokument));
            }

            MagWydania zwracany = new MagWydania
            {
                Rodzaj = (short)rodzaj,
                DataUtworzenia = DateTime.Now
            };

            // DateTime.Now is read only once, so the creation time and the modification time of a
            // new row are exactly equal.
            zwracany.DataModyfikacji = zwracany.DataUtworzenia;
            // The same user id is recorded as both the creator and the last modifier. A null
            // idUzytkownika leaves both columns null.
            zwracany.IdUzytWpr = idUzytkownika;
            zwracany.IdUzytMod = idUzytkownika;
            zwracany.IdZrodla = idZrodla;
            zwracany.IdDokExt = dokument.Id;
            // A new row starts with no state, no assigned operator (0) and version 1. It is also
            // flagged with FirebirdBool.TRUE in SynchPms.
            zwracany.Stan = (short)StanDokumentu.Brak;
            zwracany.PrzypOperator = 0;
            zwracany.SynchPms = FirebirdBool.TRUE;
            zwracany.Wersja = 1;


            UzupelnijDanymiDokumentu(zwracany, dokument, pozycje);

            return zwracany;
        }

        /// <summary>
        /// The caller must pass a dokument whose Odbiorca and PolaDodatkowe are not null, and a
        /// pozycje list that is not null, because all three are read with no check. Creation fields
        /// such as the dates, the user ids and Stan are left as they are, so this method can also
        /// refill a row that already exists.
        /// </summary>
        public static void UzupelnijDanymiDokumentu(MagWydania uzupelniany, DokumentZeZrodla dokument, List<PozycjaDokumentuZeZrodla> pozycje)
        {
            // The weight is computed from the base quantity, not from Ilosc. For example, lines
            // with base quantity 2 × unit weight 1.5 and 4 × 0.25 give 3 + 1 = 4. An empty list
            // gives 0.
            decimal waga = pozycje.Sum(x => x.IloscPodstawowa * x.WagaJednostkowa);
            var ileLinii = pozycje.Count();
            var sumaIlosciTowarow = pozycje.Sum(x => x.Ilosc);

            // Zone names that are null, empty or only whitespace are dropped, and duplicates are
            // removed. For example, "B", "A", null, " ", "A" gives the two zones B and A.
            var unikalneStrefy = pozycje.Select(x => x.Strefa).Where(x => String.IsNullOrWhiteSpace(x) == false).Distinct().ToList();

            uzupelniany.NrDokExt = dokument.Numer;
            uzupelniany.IdMagazynu = dokument.IdMagazynu;
            uzupelniany.Magazyn = dokument.SymbolMagazynu;
            uzupelniany.Priorytet = dokument.Priorytet;
            // Przytnij is applied with 100, 1000 or 500 to the free-text fields here, and with 300
            // to the extra fields below. The recipient fields, Waluta and NrDokExt are copied
            // without it.
            uzupelniany.Kategoria = dokument.Kategoria.Przytnij(100);
            uzupelniany.SposobDostawy = dokument.SposobDostawy.Przytnij(100);
            uzupelniany.DataRealizacji = dokument.DataRealizacji;
            uzupelniany.DataWystawienia = dokument.DataWystawienia;
            uzupelniany.Kontrahent = dokument.Kontrahent.Przytnij(100);
            uzupelniany.Waga = waga;
            uzupelniany.Referencja = dokument.Referencja.Przytnij(100);
            uzupelniany.Uwagi = dokument.Uwagi.Przytnij(1000);
            uzupelniany.Wartosc = dokument.WartoscBrutto;
            uzupelniany.Waluta = dokument.Waluta;
            uzupelniany.COD = dokument.KwotaPobrania;
            uzupelniany.PunktOdbioru = dokument.PunktOdbioru.Przytnij(500);
            uzupelniany.OdbNazwa = dokument.Odbiorca.Nazwa;
            uzupelniany.OdbImie = dokument.Odbiorca.Imie;
            uzupelniany.OdbNazwisko = dokument.Odbiorca.Nazwisko;
            uzupelniany.OdbEmail = dokument.Odbiorca.Email;
            uzupelniany.OdbTelefon = dokument.Odbiorca.Telefon;
            uzupelniany.OdbKodKraju = dokument.Odbiorca.KodKraju;
            uzupelniany.OdbKodPocztowy = dokument.Odbiorca.KodPocztowy;
            uzupelniany.OdbMiasto = dokument.Odbiorca.Miasto;
            uzupelniany.OdbUlica = dokument.Odbiorca.Ulica;
            uzupelniany.OdbNrDom = dokument.Odbiorca.NumerDomu;
            uzupelniany.OdbNrLokal = dokument.Odbiorca.NumerLokalu;
            uzupelniany.PwTekst01 = dokument.PolaDodatkowe.Tekst01.Przytnij(300);
            uzupelniany.PwTekst02 = dokument.PolaDodatkowe.Tekst02.Przytnij(300);
            uzupelniany.PwTekst03 = dokument.PolaDodatkowe.Tekst03.Przytnij(300);
            uzupelniany.PwTekst04 = dokument.PolaDodatkowe.Tekst04.Przytnij(300);
            uzupelniany.PwTekst05 = dokument.PolaDodatkowe.Tekst05.Przytnij(300);
            uzupelniany.PwTekst06 = dokument.PolaDodatkowe.Tekst06.Przytnij(300);
            uzupelniany.PwTekst07 = dokument.PolaDodatkowe.Tekst07.Przytnij(300);
            uzupelniany.PwTekst08 = dokument.PolaDodatkowe.Tekst08.Przytnij(300);
            uzupelniany.PwTekst09 = dokument.PolaDodatkowe.Tekst09.Przytnij(300);
            uzupelniany.PwTekst10 = dokument.PolaDodatkowe.Tekst10.Przytnij(300);
            uzupelniany.LiczbaPozycji = ileLinii;
            uzupelniany.IloscTowaru = sumaIlosciTowarow;
            // Using the zone example above, LiczbaStref is 2.
            uzupelniany.LiczbaStref = unikalneStrefy?.Distinct()?.Count() ?? 0;
            if (unikalneStrefy?.Any() ?? false)
            {
                // The zones are sorted with the default string ordering before they are joined, so
                // the same set of zones always gives the same Strefy text. The example above
                // passes A, B to ZlaczStringi with ';'. When there are no usable zones, Strefy is
                // set to an empty string instead.
                string strefy = unikalneStrefy.Distinct().OrderBy(x => x).ToList().ZlaczStringi(";");
                uzupelniany.Strefy = strefy;
            }
            else
            {
                uzupelniany.Strefy = String.Empty;
            }

        }
    }
}
