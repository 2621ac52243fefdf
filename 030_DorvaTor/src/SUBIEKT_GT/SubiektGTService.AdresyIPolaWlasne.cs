/*
 * Reads address rows from the adr__Ewid table and attaches them to documents, and writes values
 * into custom-field rows of pw_Dane. GetAdresy queries one object's addresses and maps each row
 * inline. UzupelnijAdresami gathers every document's recipient id, fetches all their addresses in
 * one batch through PobierzAdresyDokumentow, and builds each document's candidate list. It then
 * fills in missing country data and picks the delivery address. The two AktualizujPoleWlasne
 * overloads and AktualizujLubDodajPoleWlasne build UPDATE, or IF EXISTS/INSERT, statements keyed
 * by object type and object id, and return the affected-row count from UruchomNonQuery.
 */
using Newtonsoft.Json;
using DorvaTor.Model;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.KONWERTERY;
using DorvaTor.SUBIEKT_GT.MODEL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DorvaTor.SUBIEKT_GT
{
    public partial class SubiektGTService : INTERFEJSY.IDefinicjePolWlasnychSubiektGt, IZrodloDoKompletacji, ISubiektGtPobieraniePozycji, ISubiektGtUzupelnianieKodow, ISubiektGtPobieranieSkladnikow, ISubiektGtZapisywanieStanuKompletacji, IFlagiSubiektGt, IPobieranieKategoriiSubiektGt, ISubiektGtZapisWUwagach, ISubiektGtAktualizacjaWartosciPolaWlasnego, ISubiektGtAktualizacjaKategorii, ISubiektGtPobieranieKategorii, ISubiektGtPobierzeniePozycjiKredytu, ISubiektGtPobieraniePozycjiKarty, ISubiektGtPobierzDaneDokumentuKoncowego, ISubiektGtPobierzDaneDokumentu, IWyszukiwanieKontrahentaSubiektGt, ISubiektGtRozliczanieRozrachunkow, ISubiektGtAktualizacjaTerminuRealizacji, ISubiektGtPobieranieStanow, ISubiektGtZapisDoPodtytulu
    {
        #region AdresySubiektGt
        /// <summary>
        /// Returns the addresses of the single object odbId, mapped row by row. Type code 1 always
        /// becomes Glowny and 7 becomes Magazyn. Code 2 becomes Korespondencyjny and code 11
        /// becomes Dostawy, but each is kept only when its flag is true. Rows with any other code
        /// are dropped. The elapsed time is logged before returning.
        /// </summary>
        public List<AdresSubiektGt> GetAdresy(long odbId, bool isDeliveryAddress, bool isCorrespondingAddress, int docTyp, bool useFullName, ListaKrajow kodyKraju)
        {
            var b = new Benchmark();

            var sql = new StringBuilder();

            sql.AppendLine(" SELECT  ");
            sql.AppendLine(" adr.adr_Id As ADR_ID, ");
            sql.AppendLine(" adr.adr_TypAdresu As ADR_TYP_ADRESU, ");
            sql.AppendLine("  adr.adr_Nazwa as ADR_NAZWA, ");
            sql.AppendLine("  adr.adr_NazwaPelna As ADR_NAZWA_PELNA, ");
            // For every row except type 7, the phone is the first primary, non-fax number found on
            // any type-1 address of the same object. Correspondence and delivery rows therefore
            // report the main address's phone. Type-7 rows use their own adr_Telefon column
            // instead.
            sql.AppendLine(" 'ADR_TELEFON' = CASE WHEN adr.adr_TypAdresu != 7 THEN " +
                           "  (SELECT TOP 1 te.tel_Numer " +
                           "  FROM tel__Ewid te " +
                           "  WHERE te.tel_IdAdresu IN " +
                           " (SELECT adr3.adr_Id " +
                           " FROM dbo.adr__Ewid adr3 " +
                           " WHERE adr3.adr_IdObiektu = adr.adr_IdObiektu " +
                           " AND adr3.adr_TypAdresu = 1 ) " +
                           " AND te.tel_Podstawowy = 1 " +
                           " AND te.tel_Faks = 0 " +
                           " ) " +
                           " WHEN adr.adr_TypAdresu = 7  " +
                           " THEN adr.adr_Telefon  " +
                           " END, ");
            sql.AppendLine(" adr.adr_Ulica As ADR_ULICA, ");
            sql.AppendLine("  adr.adr_NrDomu As ADR_NR_DOM, ");
            sql.AppendLine(" adr.adr_NrLokalu As ADR_NR_LOKAL, ");
            sql.AppendLine(" adr.adr_Kod As ADR_KOD, ");
            sql.AppendLine(" adr.adr_Miejscowosc As ADR_MIEJSCOWOSC, ");
            // This query reads the country's pa_KodPanstwaUE column into ADR_KRAJ, while
            // PobierzAdresyDokumentow reads pa_KodPanstwaISO into the same alias.
            sql.AppendLine(" pan.pa_KodPanstwaUE As ADR_KRAJ, ");
            sql.AppendLine(" pan.pa_Nazwa As ADR_KRAJ_NAZWA ");
            sql.AppendLine(" FROM dbo.adr__Ewid adr ");
            sql.AppendLine("  LEFT OUTER JOIN sl_Panstwo pan ON (adr.adr_IdPanstwo = pan.pa_Id ) ");
            sql.AppendLine(" WHERE ");
            sql.AppendLine(" adr.adr_IdObiektu = " + odbId + " ");
            // When docTyp is 9, the query returns only type-7 rows, so the result holds at most
            // Magazyn addresses.
            if (docTyp == 9)
            {
                sql.AppendLine(" AND adr.adr_TypAdresu = 7 ");
            }


            DataTable dtWyniki = _baza.UruchomQuery(sql.ToString());

            var items = new List<AdresSubiektGt>();
            foreach (DataRow dr in dtWyniki.Rows)
            {
                var newItem = new AdresSubiektGt();
                newItem.Id = dr["ADR_ID"].ToString();
                var typString = dr["ADR_TYP_ADRESU"].ToString();
                // The type code is compared as text because the DataRow value was converted with
                // ToString, so a value of 11 arrives as "11".
                if (typString == "1")
                {
                    newItem.Typ = TypAdresuSubiektGT.Glowny;
                }
                else if (typString == "2")
                {
                    newItem.Typ = TypAdresuSubiektGT.Korespondencyjny;
                    if (!isCorrespondingAddress)
                    {
                        continue;
                    }

                }
                else if (typString == "11")
                {
                    newItem.Typ = TypAdresuSubiektGT.Dostawy;
                    if (!isDeliveryAddress)
                    {
                        continue;
                    }
                }
                else if (typString == "7")
                {
                    newItem.Typ = TypAdresuSubiektGT.Magazyn;
                }
                else
                {
                    newItem.Typ = TypAdresuSubiektGT.Different;
                    continue;
                }

                var nazwaNormalna = dr["ADR_NAZWA"].ToString();
                var nazwaPelna = dr["ADR_NAZWA_PELNA"].ToString();
                // Carriage returns and line feeds become spaces, and then one pass collapses
                // double spaces. For example, "Firma\r\nSp" becomes "Firma  Sp" and then "Firma
                // Sp".
                if (nazwaPelna.Contains("\r"))
                {
                    nazwaPelna = nazwaPelna.Replace("\r", " ");
                }
                if (nazwaPelna.Contains("\n"))
                {
                    nazwaPelna = nazwaPelna.Replace("\n", " ");
                }
                if (nazwaPelna.Contains("  "))
                {
                    nazwaPelna = nazwaPelna.Replace("  ", " ");
                }

                // The cleaned full name is used only when useFullName is set and the full name is
                // not blank. Otherwise the short name is used. Either value goes through
                // KonwertujNaJednoliniowy.
                if (useFullName && !string.IsNullOrWhiteSpace(nazwaPelna))
                {
                    newItem.Nazwa = StringUtilsStd.KonwertujNaJednoliniowy(nazwaPelna);
                }
                else
                {
                    newItem.Nazwa = StringUtilsStd.KonwertujNaJednoliniowy(nazwaNormalna);
                }
                newItem.Telefon = dr["ADR_TELEFON"].ToString();
                newItem.Ulica = StringUtilsStd.KonwertujNaJednoliniowy(dr["ADR_ULICA"].ToString());
                newItem.NumerDomu = StringUtilsStd.KonwertujNaJednoliniowy(dr["ADR_NR_DOM"].ToString());
                newItem.NumerLokalu = StringUtilsStd.KonwertujNaJednoliniowy(dr["ADR_NR_LOKAL"].ToString());
                newItem.KodPocztowy = StringUtilsStd.KonwertujNaJednoliniowy(dr["ADR_KOD"].ToString());
                newItem.Miasto = StringUtilsStd.KonwertujNaJednoliniowy(dr["ADR_MIEJSCOWOSC"].ToString());
                // The country code from the database takes priority. When it is blank, the code is
                // looked up by country name in kodyKraju. When both are blank, KodKraju is left as
                // the object initialises it.
                string kodKraju = string.Empty;
                if(dr["ADR_KRAJ"] != null && !string.IsNullOrWhiteSpace(dr["ADR_KRAJ"].ToString()))
                {
                    kodKraju = dr["ADR_KRAJ"].ToString();
                }
                if (!string.IsNullOrWhiteSpace(kodKraju))
                {
                    newItem.KodKraju = kodKraju;
                }
                else if (dr["ADR_KRAJ_NAZWA"] != null && !string.IsNullOrWhiteSpace(dr["ADR_KRAJ_NAZWA"].ToString()))
                {
                    var nazwaKraju = dr["ADR_KRAJ_NAZWA"].ToString();
                    newItem.KodKraju = kodyKraju.SzukajKodu(nazwaKraju);
                }
                items.Add(newItem);
            }
            Loger.Instance.ZalogujWydajnoscMetody(b.Stop());
            return items;
        }

        /// <summary>
        /// Fills Adresy and AdresDostawy on each document. Candidate addresses are added in a fixed
        /// order: main, then delivery, then correspondence, then the document's own address, then
        /// the address mapped from custom fields. An empty document list skips all work and only
        /// logs the elapsed time.
        /// </summary>
        public void UzupelnijAdresami(List<DokumentSubiektGT> dokumenty, ListaKrajow kodyKrajow, UstawieniaSubiektGT ustawienia)
        {
            var b = new Benchmark();


            if (dokumenty.Any())
            {
                // Distinct recipient ids let one query serve all documents, so a customer shared
                // by several documents is fetched once.
                var odbIDlist = dokumenty.Select(x => x.IdOdbiorcy).Distinct().ToList();
                // The IgnorujPelnyAdres setting is passed as the ignorujNazwePelna flag of the
                // batch query.
                var wszystkieAdresy = PobierzAdresyDokumentow(odbIDlist, kodyKrajow, ustawienia.IgnorujPelnyAdres);
                for (int i = 0; i < dokumenty.Count; i++)
                {
                    var adresy = new List<AdresSubiektGt>();
                    // The recipient's addresses pass through SerializacjaXml.KlonujSerializujac
                    // before this document's loop body writes Email and country fields onto them.
                    var glwony = SerializacjaXml.KlonujSerializujac(wszystkieAdresy.Where(c => c.IdKontrahenta == dokumenty[i].IdOdbiorcy).ToList());
                    var adresGlowny = glwony.Where(x => x.Typ == TypAdresuSubiektGT.Glowny).ToList();
                    adresy.AddRange(adresGlowny);
                    // Delivery and correspondence addresses are added only when the document says
                    // the recipient has them, even if the database returned such rows.
                    if (dokumenty[i].CzyOdbiorcaMaAdresDostawy)
                    {
                        var dostawy = glwony.Where(x => x.Typ == TypAdresuSubiektGT.Dostawy).ToList();
                        if (dostawy.Any())
                        {
                            adresy.AddRange(dostawy);
                        }
                    }

                    if (dokumenty[i].CzyOdbiorcaMaAdresKorespondencyjny)
                    {
                        var korespond = glwony.Where(x => x.Typ == TypAdresuSubiektGT.Korespondencyjny).ToList();
                        if (korespond.Any())
                        {
                            adresy.AddRange(korespond);
                        }
                    }

                    // The address stored on the document is added only when AdresDostawyAdreshId
                    // is positive and the address object is present.
                    if (dokumenty[i].AdresDostawyAdreshId > 0 && dokumenty[i].AdresZDokumentu != null)
                    {
                        adresy.Add(dokumenty[i].AdresZDokumentu);
                    }

                    if (ustawienia.MapowanieAdresuZPolWlasnych != null && ustawienia.MapowanieAdresuZPolWlasnych.Any())
                    {
                        // The first mapping whose TypDokumentu equals the document's type is used,
                        // so any later duplicates for the same type are ignored.
                        var mapowanieAdresu = ustawienia.MapowanieAdresuZPolWlasnych.FirstOrDefault(m => m.TypDokumentu == dokumenty[i].TypDokumentu);
                        if (mapowanieAdresu != null)
                        {
                            var adresZPolWlasnych = AdresSubiektGt.GetAdresZPolWlasnych(dokumenty[i], dokumenty[i].PolaWlasne, mapowanieAdresu, this);
                            adresy.Add(adresZPolWlasnych);
                        }
                    }
                    if (adresy.Any())
                    {
                        foreach (var adres in adresy)
                        {
                            // The recipient's email is copied onto every candidate except
                            // custom-field and warehouse addresses, which keep the email they
                            // already carry.
                            if (adres.Typ != TypAdresuSubiektGT.ZPolaWlasnego && adres.Typ != TypAdresuSubiektGT.Magazyn)
                            {
                                adres.Email = dokumenty[i].EmailOdbiorcy;
                            }
                        }
                        dokumenty[i].Adresy = adresy;

                        foreach (var adresDokumentu in dokumenty[i].Adresy)
                        {
                            // Country data is completed in both directions: a missing code is
                            // found from the name, and a missing name is found from the code. An
                            // address with both blank stays unchanged.
                            if (string.IsNullOrWhiteSpace(adresDokumentu.KodKraju) && !string.IsNullOrWhiteSpace(adresDokumentu.NazwaKraju))
                            {
                                adresDokumentu.KodKraju = kodyKrajow.SzukajKodu(adresDokumentu.NazwaKraju);
                            }
                            if (!string.IsNullOrWhiteSpace(adresDokumentu.KodKraju) && string.IsNullOrWhiteSpace(adresDokumentu.NazwaKraju))
                            {
                                adresDokumentu.NazwaKraju = kodyKrajow.SzukaNazwy(adresDokumentu.KodKraju);
                            }

                        }
                        // For every document type except PA, WybierzPierwszyPoprawny chooses the
                        // address using the first, second and third address preferences from the
                        // settings. Its out flag sets CzyPierwszyAdresBledny to the opposite
                        // value. A null choice becomes an empty address.
                        if (WyznaczanieTypuDokumentuSubiektGt.Wyznacz(dokumenty[i].Typ, dokumenty[i].PodTyp) != ENUMS.TypDokumentuSubiektGT.PA)
                        {
                            var wynikWyboru = WyborAdresuSubiektGt.WybierzPierwszyPoprawny(adresy, ustawienia.PierwszyAdres, ustawienia.DrugiAdres, ustawienia.TrzeciAdres, ustawienia.UstawiajPierwszyAdres, ustawienia.UzywajNazwyPelnej, out var czyAdresyPrawidlowe);
                            dokumenty[i].CzyPierwszyAdresBledny = !czyAdresyPrawidlowe;
                            dokumenty[i].AdresDostawy = wynikWyboru ?? AdresSubiektGt.GetPusty();

                            // If the chosen address came from custom fields, its email and phone
                            // overwrite the document's recipient contact data. Otherwise the
                            // document's email is written onto the chosen address.
                            if (dokumenty[i].AdresDostawy.Typ == TypAdresuSubiektGT.ZPolaWlasnego)
                            {
                                dokumenty[i].EmailOdbiorcy = dokumenty[i].AdresDostawy.Email;
                                dokumenty[i].TelefonOdbiorcy = dokumenty[i].AdresDostawy.Telefon;
                            }
                            else
                            {
                                dokumenty[i].AdresDostawy.Email = dokumenty[i].EmailOdbiorcy;
                            }
                        }
                        else
                        {
                            // PA documents take the first candidate without validation. Because of
                            // the order the list was built in, this is the main address whenever
                            // the recipient has one.
                            dokumenty[i].AdresDostawy = adresy[0];
                        }
                    }
                    else
                    {
                        // With no candidates at all, AdresDostawy becomes an empty address, and
                        // Adresy is not assigned for this document.
                        dokumenty[i].AdresDostawy = AdresSubiektGt.GetPusty();
                    }
                }
            }
            Loger.Instance.ZalogujWydajnoscMetody(b.Stop());

        }

        /// <summary>
        /// Fetches main, correspondence and delivery addresses (type codes 1, 2 and 11) for many
        /// objects in one query. Each row is converted by AdresSubiektGtKonwerter.ParsujAdres. The
        /// result is a flat list spanning all the given ids.
        /// </summary>
        public List<AdresSubiektGt> PobierzAdresyDokumentow(List<long> odbId, ListaKrajow kodyKrajow, bool ignorujNazwePelna)
        {
            var b = new Benchmark();

            var sql = new StringBuilder();

            sql.AppendLine(" SELECT  ");
            sql.AppendLine("  adr.adr_IdObiektu, ");
            sql.AppendLine(" adr.adr_Id As ADR_ID, ");
            sql.AppendLine(" adr.adr_TypAdresu As ADR_TYP_ADRESU, ");
            sql.AppendLine("  adr.adr_Nazwa as ADR_NAZWA, ");
            sql.AppendLine("  adr.adr_NazwaPelna As ADR_NAZWA_PELNA, ");
            sql.AppendLine(" 'ADR_TELEFON' = CASE WHEN adr.adr_TypAdresu != 7 THEN " +
                           "  (SELECT TOP 1 te.tel_Numer " +
                           "  FROM tel__Ewid te " +
                           "  WHERE te.tel_IdAdresu IN " +
                           " (SELECT adr3.adr_Id " +
                           " FROM dbo.adr__Ewid adr3 " +
                           " WHERE adr3.adr_IdObiektu = adr.adr_IdObiektu " +
                           " AND adr3.adr_TypAdresu = 1 ) " +
                           " AND te.tel_Podstawowy = 1 " +
                           " AND te.tel_Faks = 0 " +
                           " ) " +
                           " WHEN adr.adr_TypAdresu = 7  " +
                           " THEN adr.adr_Telefon  " +
                           " END, ");
            sql.AppendLine(" adr.adr_Ulica As ADR_ULICA, ");
            sql.AppendLine("  adr.adr_NrDomu As ADR_NR_DOM, ");
            sql.AppendLine(" adr.adr_NrLokalu As ADR_NR_LOKAL, ");
            sql.AppendLine(" adr.adr_Kod As ADR_KOD, ");
            sql.AppendLine(" adr.adr_Miejscowosc As ADR_MIEJSCOWOSC, ");
            sql.AppendLine(" pan.pa_KodPanstwaISO As ADR_KRAJ, ");
            sql.AppendLine(" pan.pa_Nazwa As ADR_KRAJ_NAZWA ");
            sql.AppendLine(" FROM dbo.adr__Ewid adr ");
            sql.AppendLine("  LEFT OUTER JOIN sl_Panstwo pan ON (adr.adr_IdPanstwo = pan.pa_Id ) ");
            sql.AppendLine(" WHERE ");
            var builder = new StringBuilder();
            // Joins the ids with commas; for example, [12, 40, 7] becomes "12,40,7" inside IN
            // (...).
            for (int i = 0; i < odbId.Count; i++)
            {
                if (i > 0)
                {
                    builder.Append(",");
                }
                builder.Append(odbId[i].ToString());
            }
            sql.AppendLine($" adr.adr_IdObiektu IN ({builder.ToString()}) ");
            sql.AppendLine(" AND adr.adr_TypAdresu IN (1,2,11) ");

            DataTable dtWyniki = _baza.UruchomQuery(sql.ToString());

            var ret = new List<AdresSubiektGt>();
            foreach (DataRow dr in dtWyniki.Rows)
            {
                var adr = AdresSubiektGtKonwerter.ParsujAdres(dr, kodyKrajow, ignorujNazwePelna);

                ret.Add(adr);
            }

            Loger.Instance.ZalogujWydajnoscMetody(b.Stop());

            return ret;
        }
        #endregion
        /// <summary>
        /// Appending overload: it calls the full version with czyNadpisac false, so text values are
        /// appended to the existing content rather than replacing it.
        /// </summary>
        public int AktualizujPoleWlasne(string nazwaKolumny, ENUMS.TypPolaWlasnegoSubiektGT typPola, ENUMS.TypDokumentuSubiektGT typDokumentu, long idDokumentu, string wartoscDoZapisania)
        {
            return AktualizujPoleWlasne(nazwaKolumny, typPola, typDokumentu, idDokumentu, wartoscDoZapisania, false);
        }
        /// <summary>
        /// Updates one column of the pw_Dane row belonging to the given document and returns the
        /// number of affected rows. For the Other document type it returns 0 straight away, with no
        /// query and no log entry. A missing row is not created here, so the result is 0 in that
        /// case.
        /// </summary>
        public int AktualizujPoleWlasne(string nazwaKolumny, ENUMS.TypPolaWlasnegoSubiektGT typPola, ENUMS.TypDokumentuSubiektGT typDokumentu, long idDokumentu, string wartoscDoZapisania, bool czyNadpisac)
        {
            var b = new Benchmark();

            if (typDokumentu == TypDokumentuSubiektGT.Other)
            {
                return 0;
            }
            Loger.Instance.ZalogujInformacje($"Rozpoczęto zapis do pola własnego dla {typDokumentu}-{idDokumentu}, nazwa kolumny: {nazwaKolumny}, wartosc: {wartoscDoZapisania}");
            var sql = new StringBuilder();

            sql.AppendLine(" UPDATE dbo.pw_Dane ");
            if (typPola == TypPolaWlasnegoSubiektGT.Tekstowe)
            {
                // A null value becomes empty, and single quotes are doubled so the text stays a
                // valid T-SQL literal; for example, O'Neil becomes O''Neil.
                var wartoscTekstowa = (wartoscDoZapisania ?? string.Empty).Replace("'", "''");
                if (czyNadpisac)
                {
                    sql.AppendLine(" SET " + nazwaKolumny + " = '" + wartoscTekstowa + "'");
                }
                else
                {
                    // In append mode, a non-empty current value gets a space and the new text
                    // added to its end. A NULL or empty value is simply replaced. For example, "A"
                    // plus "B" gives "A B".
                    sql.AppendLine(" SET " + nazwaKolumny + " = " +
                                   $"{Environment.NewLine}case when ISNULL(" + nazwaKolumny + ", '') <> '' " +
                                   $"{Environment.NewLine}then " + nazwaKolumny + " + ' " + wartoscTekstowa + "' " +
                                   $"{Environment.NewLine}else '" + wartoscTekstowa + "' end ");
                }
            }
            else if (typPola == TypPolaWlasnegoSubiektGT.SQL || typPola == TypPolaWlasnegoSubiektGT.Slownikowe)
            {
                // For SQL and dictionary fields, the value is inserted as-is as an SQL expression,
                // so the caller must pass a literal that fits the column, such as a number.
                sql.AppendLine(" SET " + nazwaKolumny + " = " + wartoscDoZapisania + " ");
            }
            else
            {
                // Any other field type throws NotImplementedException before anything is sent to
                // the database.
                throw new NotImplementedException($"Brak obslugi aktualizacji pola typu: {typPola} - {nazwaKolumny}");
            }
            // The enum's integer value is used directly as pwd_TypObiektu, so the
            // TypDokumentuSubiektGT numbering must match the object-type codes stored in pw_Dane.
            sql.AppendLine("  WHERE pwd_TypObiektu = " + ((int)typDokumentu) + "");
            sql.AppendLine("  AND pwd_IdObiektu = " + idDokumentu + "");

            var affected = _baza.UruchomNonQuery(sql.ToString());

            Loger.Instance.ZalogujInformacje($"Zakończono aktualizację pola: affected: {affected}");
            Loger.Instance.ZalogujWydajnoscMetody(b.Stop());

            return affected;
        }


        /// <summary>
        /// Appends text to a custom-field column, creating the pw_Dane row if the document has none
        /// yet. Unlike AktualizujPoleWlasne, it adds no separating space, always writes a quoted
        /// text literal, and has no guard for the Other type. For example, an existing "A" plus "B"
        /// gives "AB", and a NULL value plus "B" gives "B".
        /// </summary>
        public int AktualizujLubDodajPoleWlasne(string nazwaKolumny, ENUMS.TypDokumentuSubiektGT typDokumentu, long idDokumentu, string wartoscDoZapisania)
        {
            var b = new Benchmark();
            Loger.Instance.ZalogujInformacje(
                $"Rozpoczęto zapis do pola własnego dla {typDokumentu}-{idDokumentu}, nazwa kolumny: {nazwaKolumny}, wartosc: {wartoscDoZapisania}");
            var sql = new StringBuilder();
            var wartoscTekstowa = (wartoscDoZapisania ?? string.Empty).Replace("'", "''");

            sql.AppendLine($"IF EXISTS (SELECT TOP 1 1 FROM pw_Dane WHERE pwd_IdObiektu = {idDokumentu} AND pwd_TypObiektu = {(int)typDokumentu})");
            sql.AppendLine("BEGIN");
            sql.AppendLine("UPDATE pw_Dane");
            sql.AppendLine("SET " + nazwaKolumny + " = ISNULL(" + nazwaKolumny + ",'') + '" + wartoscTekstowa + "'");
            sql.AppendLine($"WHERE pwd_TypObiektu = {(int)typDokumentu}");
            sql.AppendLine($"AND pwd_IdObiektu = {idDokumentu}");

            sql.AppendLine("END");
            sql.AppendLine("ELSE");
            sql.AppendLine("BEGIN");

            sql.AppendLine("DECLARE @pwd_Id INT");
            // The new row's pwd_Id comes from the @pwd_Id output parameter of spIdentyfikator,
            // because the INSERT below supplies pwd_Id explicitly.
            sql.AppendLine("EXEC spIdentyfikator pw_Dane, 1, @pwd_Id OUTPUT");
            sql.AppendLine($"INSERT INTO pw_Dane(pwd_Id, pwd_TypObiektu, pwd_IdObiektu, {nazwaKolumny}) VALUES(@pwd_Id, {(int)typDokumentu}, {idDokumentu}, '{wartoscTekstowa}')");
            sql.AppendLine("END");


            var affected = _baza.UruchomNonQuery(sql.ToString());
            Loger.Instance.ZalogujInformacje($"Zakończono aktualizację pola: affected: {affected}");
            Loger.Instance.ZalogujWydajnoscMetody(b.Stop());

            return affected;
        }
    }
}
