/*
 * Static helpers that match export methods to the delivery services on an Allegro account and copy
 * returned parcel numbers onto saved parcels. A hardcoded table links each export method to
 * service identifiers, each entry carrying a country and two cash-on-delivery flags. The lookup
 * methods rebuild that table on every call, keep the entries for the method and then keep only the
 * account services whose GetUnikalneIdUslugi value is among the chosen identifiers. Other helpers
 * copy parcel numbers by position, take the first number as the main one, and filter or
 * deduplicate service references by IdUslugi. No state is kept between calls.
 */
using DorvaTor.ModelSTD.ALLEGRO;
using DorvaTor.ModelSTD.ALLEGRO.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA
{
    /// <summary>
    /// Stateless: every method works only on its arguments or on lists it builds itself, so calls
    /// do not affect each other.
    /// </summary>
    public static class AllegroHelpers
    {

        public static string GenerujUuid()
        {
            // Guid.NewGuid gives a new random value on each call, and the parameterless ToString
            // uses the "D" format: 36 characters of lowercase hex split by hyphens.
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Dopasowuje numery listów przewozowych do odpowiednich paczek contractu.
        /// </summary>
        /// <param name="zapisanePaczki">Zapisane</param>
        /// <param name="paczkiZNumerami"></param>
        public static void DopasujNumeryDoPaczek(ref List<PaczkaWza> zapisanePaczki, List<PaczkaWzaZwracana> paczkiZNumerami)
        {
            // Checking the counts before the loop means a mismatch throws before any parcel is
            // changed. For example, 3 saved parcels and 2 returned ones throw with both counts in
            // the message and leave all three untouched. Two empty lists pass the check, and
            // nothing is assigned.
            if (zapisanePaczki.Count != paczkiZNumerami.Count)
            {
                throw new InvalidOperationException($"Nieprawidłowa liczba paczek: zapisanych = {zapisanePaczki.Count}, z numerami: {paczkiZNumerami.Count}");
            }

            // Parcels are paired only by index, so the caller must give both lists in the same
            // order; nothing here checks that the right numbers reach the right parcels.
            for (int i = 0; i < paczkiZNumerami.Count; ++i) //kolejność paczek jest na identyczna
            {
                // Changes the saved PaczkaWza objects in place. The list itself is not replaced,
                // so the objects the caller holds see the new numbers.
                zapisanePaczki[i].NumerPaczki = paczkiZNumerami[i].NumerPaczki;
            }
        }

        public static string GetGlownyNumerListu(List<PaczkaWzaZwracana> paczkiZNumerami)
        {
            // Takes the number of the first returned parcel as the main waybill number. Both an
            // empty list and a first parcel whose NumerPaczki is null give String.Empty, because
            // `?.` and `??` cover both cases. A null list makes FirstOrDefault throw.
            return paczkiZNumerami.FirstOrDefault()?.NumerPaczki ?? String.Empty;
        }


        /// <summary>
        /// The error flag on Obsolete turns any call to this overload into a compile error. Unlike
        /// the table-based lookups, it matches account services by their display name, NazwaUslugi.
        /// </summary>
        [Obsolete("Nie używać", true)]
        public static List<UslugaDostawyWza> GetUmowyPrzewoznika(MetodaEksportuEnum metoda, List<UslugaDostawyWza> wszystkieUmowy)
        {
            List<string> nazwaUslugi = new List<string>();

            // Only some enum values add names here. Some cases add two names because the account
            // may list the same service under either one. Values with no case leave the list empty
            // and fall through to matching by carrier.
            switch (metoda)
            {
                case MetodaEksportuEnum.WzaAllegroDpdZaGranice:
                    nazwaUslugi.Add("Allegro DPD za granicę");
                    break;
                case MetodaEksportuEnum.WzaAllegroDpd:
                case MetodaEksportuEnum.WzaAllegroDpdOdbiorWPunkcie:
                    nazwaUslugi.Add("Allegro DPD");
                    break;
                case MetodaEksportuEnum.WzAAllegroUpsDo10:
                case MetodaEksportuEnum.WzaAllegroUpsOdbiorWPunkcie:
                    nazwaUslugi.Add("Allegro UPS");
                    break;
                case MetodaEksportuEnum.WzaAllegroOneUps:
                    nazwaUslugi.Add("Allegro One (UPS)");
                    break;
                case MetodaEksportuEnum.WzaAllegroOneBoxOneKurier:
                    nazwaUslugi.Add("Allegro One Box (One Kurier)");
                    nazwaUslugi.Add("Allegro One Box (One Kurier) - dostawa jutro");
                    break;
                case MetodaEksportuEnum.WzaAllegroOneBoxOneKurierDzis:
                    nazwaUslugi.Add("Allegro One Box (One Kurier) - dostawa dzisiaj");
                    break;
                case MetodaEksportuEnum.WzaAllegroOnePunktOneKurier:
                    nazwaUslugi.Add("Allegro One Punkt (One Kurier)");
                    nazwaUslugi.Add("Allegro One Punkt (One Kurier) - dostawa jutro");
                    break;
                case MetodaEksportuEnum.WzaAllegroOneKurierXpress:
                    nazwaUslugi.Add("Allegro One Kurier");
                    break;
                case MetodaEksportuEnum.WzaAllegroOneKurierJutro:
                    nazwaUslugi.Add("Allegro One Kurier - dostawa jutro");
                    break;
                case MetodaEksportuEnum.WzaAllegroOneKurierDzis:
                    nazwaUslugi.Add("Allegro One Kurier - dostawa dzisiaj");
                    break;
                case MetodaEksportuEnum.WzaAllegroPaczkomaty:
                    nazwaUslugi.Add("Allegro Inpost");
                    break;
                case MetodaEksportuEnum.WzaAllegroKurierValrovia:
                case MetodaEksportuEnum.WzaAllegroOdbiorWPunkcieValrovia:
                case MetodaEksportuEnum.WzaAllegroAutomatValrovia:
                    nazwaUslugi.Add("Allegro Poczta");
                    break;

            }

            if (nazwaUslugi.Any())
            {
                // List.Contains compares strings by ordinal value and is case-sensitive, so a
                // NazwaUslugi that differs from a listed name in case or spacing is not returned.
                return wszystkieUmowy.Where(x => nazwaUslugi.Contains(x.NazwaUslugi)).ToList();
            }
            else  // Usługa Fedex lub Raben lub ruch
            {
                // Used only when the switch gave no name. The carrier is worked out from the
                // method, and its ToString form is compared with IdPrzewoznika.
                var nazwaPrzewoznika = OperatorAllegroRestKonwerter.ZMetody(metoda);
                return wszystkieUmowy.Where(x => x.IdPrzewoznika == nazwaPrzewoznika.ToString()).ToList();

            }
        }

        /// <summary>
        /// Unlike the four-argument GetUmowyPrzewoznika, this applies no country or
        /// cash-on-delivery filter. For WzaAllegroDpdZaGranice it therefore gets the identifiers of
        /// every country entry, and for WzaAllegroDpd it gets both the plain and the COD entries.
        /// </summary>
        public static List<UslugaDostawyWza> GetUmowyDlaMetody(MetodaEksportuEnum metoda, List<UslugaDostawyWza> wszystkieUmowy)
        {

            // GetMapowaniaMetodyNaUsluge builds a new table on every call, so each lookup pays for
            // that construction.
            List<MapowanieMetodyNaUsluge> wytypowaneMapowania = GetMapowaniaMetodyNaUsluge().Where(x => x.Metoda == metoda).ToList();

            if (!wytypowaneMapowania.Any())
            {
                // A method with no table entry gives an empty list rather than null, so callers
                // can test it with Any or Count.
                return new List<UslugaDostawyWza>();
            }

            var wytypowaneGuid = wytypowaneMapowania.Select(x => x.GuidAllegro).ToList();

            // Keeps every account service whose unique id is in the chosen set. If several account
            // services share an id, all of them are returned, in the order of wszystkieUmowy.
            return wszystkieUmowy.Where(x => wytypowaneGuid.Contains(x.GetUnikalneIdUslugi())).ToList();

           
        }


        /// <summary>
        /// Narrows the table in three steps: by method, then by an exact match of TylkoDlaKraju to
        /// the recipient country code, then by CzyBezPobrania or CzyZPobraniem depending on
        /// czyPobranie. Only then does it match account services by GuidAllegro. For example, a
        /// method with one non-COD entry and one COD entry, called with czyPobranie true, keeps
        /// only the COD entry's identifier.
        /// </summary>
        public static List<UslugaDostawyWza> GetUmowyPrzewoznika(MetodaEksportuEnum metoda, bool czyPobranie, string kodKrajuOdbiorcy, List<UslugaDostawyWza> wszystkieUmowy)
        {

            // String `==` is ordinal and case-sensitive, so the country code must match the stored
            // value exactly. A null code matches only entries whose TylkoDlaKraju is null.
            List<MapowanieMetodyNaUsluge> wytypowaneMapowania = GetMapowaniaMetodyNaUsluge().Where(x => x.Metoda == metoda).ToList()
                .Where(x => x.TylkoDlaKraju == kodKrajuOdbiorcy).ToList();

            // The two flags are tested separately rather than as opposites of one flag. An entry
            // with both flags false is never chosen, and an entry with both true would match
            // either way.
            List<MapowanieMetodyNaUsluge> gotoweMapowania = !czyPobranie ? wytypowaneMapowania.Where(x => x.CzyBezPobrania).ToList() : 
                wytypowaneMapowania.Where(x => x.CzyZPobraniem).ToList();

            if (!gotoweMapowania.Any())
            {
                // This is reached when the method, country or COD combination has no entry, so the
                // caller gets no services at all, not a fallback.
                return new List<UslugaDostawyWza>();
            }

            var wytypowaneGuid = gotoweMapowania.Select(x => x.GuidAllegro).ToList();

            return wszystkieUmowy.Where(x => wytypowaneGuid.Contains(x.GetUnikalneIdUslugi())).ToList();


        }


        /// <summary>
        /// The order of the entries has no effect, because every lookup filters the whole list. The
        /// same identifier string appears under more than one method: WzaAllegroOneUps shares
        /// identifiers with WzaAllegroOnePunkt and WzaAllegroOneBox. One account service can
        /// therefore be returned for any of those methods. Adding a new method or service means
        /// adding an entry here; otherwise the lookups return an empty list for it.
        /// </summary>
        public static List<MapowanieMetodyNaUsluge> GetMapowaniaMetodyNaUsluge()
        {
            return new List<MapowanieMetodyNaUsluge>
            {
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroKurierDhl, "Allegro Kurier DHL", "a3b4db98-4a70-4542-84ee-c642604d9d8a", "PL", true, false),

                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzAAllegroUpsDo10, "Allegro Kurier UPS ", "0e4c7d59-64b6-4b06-89c3-c1d941506dd0", "PL", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzAAllegroUpsDo10, "Allegro Kurier UPS pobranie", "199d2a2a-7c90-4ca7-aaf3-c1d941506dd0", "PL", false, true),
               
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroUpsOdbiorWPunkcie, "Allegro Odbiór w Punkcie UPS", "0d69a62b-7a66-4bd1-9134-49dea68dccc8", "PL", true, false),

                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroKurierValrovia, "Allegro Kurier Valrovia", "093d950b-8497-4cc7-aa2a-6081e5e7e7e2", "PL", true, false),

                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroOdbiorWPunkcieValrovia, "Allegro Odbiór w Punkcie Valrovia", "028e2be0-1c06-41cf-a309-ec5557273786", "PL", true, false),

                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroAutomatValrovia, "Allegro Automat Valrovia", "0fc30a71-a1c3-4572-8217-c29515a5f0d1", "PL", true, false),

                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroDpdZaGranice, "Allegro Kurier DPD Austria", "10b73cc6-28d6-11eb-adc1-0242ac120002", "AT", true, false), //dodatkowy kraj = "AT"
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroDpdZaGranice, "Allegro Kurier DPD Belgia", "11b73cc6-28d6-11eb-adc1-0242ac120002", "BE", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroDpdZaGranice, "Allegro Kurier DPD Bułgaria", "12b73cc6-28d6-11eb-adc1-0242ac120002", "BG", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroDpdZaGranice, "Allegro Kurier DPD Chorwacja", "13b73cc6-28d6-11eb-adc1-0242ac120002", "HR", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroDpdZaGranice, "Allegro Kurier DPD Czechy", "14b73cc6-28d6-11eb-adc1-0242ac120002", "CZ", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroDpdZaGranice, "Allegro Kurier DPD Dania", "15b73cc6-28d6-11eb-adc1-0242ac120002", "DK", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroDpdZaGranice, "Allegro Kurier DPD Estonia", "16b73cc6-28d6-11eb-adc1-0242ac120002", "EE", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroDpdZaGranice, "Allegro Kurier DPD Finlandia", "17b73cc6-28d6-11eb-adc1-0242ac120002", "FI", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroDpdZaGranice, "Allegro Kurier DPD Francja", "18b73cc6-28d6-11eb-adc1-0242ac120002", "FR", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroDpdZaGranice, "Allegro Kurier DPD Grecja", "19b73cc6-28d6-11eb-adc1-0242ac120002", "GR", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroDpdZaGranice, "Allegro Kurier DPD Hiszpania", "20b73cc6-28d6-11eb-adc1-0242ac120002", "ES", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroDpdZaGranice, "Allegro Kurier DPD Holandia", "21b73cc6-28d6-11eb-adc1-0242ac120002", "NL", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroDpdZaGranice, "Allegro Kurier DPD Irlandia", "22b73cc6-28d6-11eb-adc1-0242ac120002", "IE", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroDpdZaGranice, "Allegro Kurier DPD Litwa", "23b73cc6-28d6-11eb-adc1-0242ac120002", "LT", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroDpdZaGranice, "Allegro Kurier DPD Luksemburg", "24b73cc6-28d6-11eb-adc1-0242ac120002", "LU", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroDpdZaGranice, "Allegro Kurier DPD Łotwa", "25b73cc6-28d6-11eb-adc1-0242ac120002", "LV", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroDpdZaGranice, "Allegro Kurier DPD Niemcy", "26b73cc6-28d6-11eb-adc1-0242ac120002", "DE", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroDpdZaGranice, "Allegro Kurier DPD Portugalia", "27b73cc6-28d6-11eb-adc1-0242ac120002", "PT", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroDpdZaGranice, "Allegro Kurier DPD Rumunia", "28b73cc6-28d6-11eb-adc1-0242ac120002", "RO", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroDpdZaGranice, "Allegro Kurier DPD Słowacja", "29b73cc6-28d6-11eb-adc1-0242ac120002", "SK", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroDpdZaGranice, "Allegro Kurier DPD Słowenia", "30b73cc6-28d6-11eb-adc1-0242ac120002", "SI", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroDpdZaGranice, "Allegro Kurier DPD Szwecja", "31b73cc6-28d6-11eb-adc1-0242ac120002", "SE", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroDpdZaGranice, "Allegro Kurier DPD Węgry", "32b73cc6-28d6-11eb-adc1-0242ac120002", "HU", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroDpdZaGranice, "Allegro Kurier DPD Włochy", "34b73cc6-28d6-11eb-adc1-0242ac120002", "IT", true, false),


                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroDpd, "Allegro Kurier DPD", "c3066682-97a3-42fe-9eb5-3beeccab840c", "PL", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroDpd, "Allegro Kurier DPD pobranie", "259b5c7a-9056-4c74-80ec-8bdc50cb0413", "PL", false, true),
                
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroDpdOdbiorWPunkcie, "Allegro Odbiór w Punkcie DPD Pickup", "08e2ef8e-90c8-49db-8970-d6c2773f1530", "PL", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroDpdOdbiorWPunkcie, "Allegro Odbiór w Punkcie DPD Pickup pobranie", "1d037bcd-7e6a-4713-9015-d6c2773f1530", "PL", false, true),


                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroOneKurierXpress, "Allegro One Kurier - dostawa dzisiaj", "0ffc08e7-9ef9-4189-adcc-ec6d99f27f02", "PL", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroOneKurierXpress, "Allegro One Kurier - dostawa jutro", "01d3468e-42af-474d-b06c-9a2f986f2ec3", "PL", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroOneKurierDzis, "Allegro One Kurier - dostawa dzisiaj", "0decb356-e694-42e7-82eb-f260691b856f", "PL", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroOneKurierJutro, "Allegro One Kurier - dostawa jutro", "0d83955a-4297-4169-adef-9790d53b11ff", "PL", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroOneKurierDzis, "Allegro One Kurier pobranie - dostawa dzisiaj", "1decb356-c292-46d2-a723-f260691b856f", "PL", false, true),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroOneKurierJutro, "Allegro One Kurier pobranie - dostawa jutro", "1d83955a-69c8-407c-becc-9790d53b11ff", "PL", false, true),

                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroOneUps, "Allegro One Punkt", "08c15d0b-9b24-4b3f-89a8-7a2b502abe55", "PL", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroOneUps, "Allegro One Box", "0aafb43c-e66a-46ec-9cc4-29bb39ebb483", "PL", true, false),

                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroOnePunkt, "Allegro One Punkt", "08c15d0b-9b24-4b3f-89a8-7a2b502abe55", "PL", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroOneBox, "Allegro One Box", "0aafb43c-e66a-46ec-9cc4-29bb39ebb483", "PL", true, false),

                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroOneBoxOneKurier, "Allegro One Box, One Kurier", "0b9bed2c-0bc1-4e1f-9694-29bb39ebb483", "PL", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroOnePunktOneKurier, "Allegro One Punkt, One Kurier", "0ee3467f-5451-4060-856e-7a2b502abe55", "PL", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroOneBoxOneKurierDzis, "Allegro One Box, One Kurier - dostawa dzisiaj", "0e454c54-21dd-4e5c-9db2-0553724f9077", "PL", true, false),

                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroPaczkomaty, "Allegro Paczkomaty InPost", "2488f7b7-5d1c-4d65-b85c-4cbcf253fd93", "PL", true, false),
                new MapowanieMetodyNaUsluge(MetodaEksportuEnum.WzaAllegroPaczkomaty, "Allegro Paczkomaty InPost pobranie", "b20ef9e1-faa2-4f25-9032-adbea23e5cb9", "PL", false, true),




            };
        }


        /// <summary>
        /// Returns a fixed list of seven export methods, built fresh on each call, so a caller that
        /// changes the returned list does not affect later calls.
        /// </summary>
        public static List<MetodaEksportuEnum> GetMetodyDoPunktu()
        {
            return new List<MetodaEksportuEnum>
            {
                MetodaEksportuEnum.WzaAllegroUpsOdbiorWPunkcie,
                MetodaEksportuEnum.WzaAllegroPaczkomaty,
                MetodaEksportuEnum.WzaAllegroOnePunktOneKurier,
                MetodaEksportuEnum.WzaAllegroPunkty,
                MetodaEksportuEnum.WzaAllegroDpdOdbiorWPunkcie,
                MetodaEksportuEnum.WzaAllegroOneBoxOneKurier,
                MetodaEksportuEnum.WzaAllegroOneBoxOneKurierDzis,
            };
        }

        /// <summary>
        /// The result holds the account's own references, made by GetReferencja, not the input
        /// objects, and keeps the order of the input. Inputs with no account service of equal
        /// IdUslugi are dropped. An input that appears twice gives two results, because no
        /// deduplication happens here; GetUnikalneReferencje can do that afterwards.
        /// </summary>
        public static List<ReferencjaUslugiDostawyWza> FiltrujDostepneUslugiKonta(List<ReferencjaUslugiDostawyWza> doPrzefiltorwania, List<UslugaDostawyWza> zKonta)
        {
            List <ReferencjaUslugiDostawyWza> returnee = new List<ReferencjaUslugiDostawyWza>();

            foreach (var sprawdzana in doPrzefiltorwania)
            {
                // If the account lists several services with the same IdUslugi, only the first one
                // in zKonta is used. Each input scans the whole account list, so the cost grows
                // with the product of the two list sizes.
                var uslugaZKontaAllegro = zKonta.FirstOrDefault(x => x.IdUslugi == sprawdzana.IdUslugi);

                if (uslugaZKontaAllegro != null)
                {
                    returnee.Add(uslugaZKontaAllegro.GetReferencja());
                }

            }

            return returnee;

        }

        /// <summary>
        /// Keeps the first reference for each IdUslugi and keeps the input order. For example,
        /// [A(id 1), B(id 2), C(id 1)] gives [A, B], and C is dropped even if its other fields
        /// differ from A's.
        /// </summary>
        public static List<ReferencjaUslugiDostawyWza> GetUnikalneReferencje(List<ReferencjaUslugiDostawyWza> referencje)
        {
            List<ReferencjaUslugiDostawyWza> returnee = new List<ReferencjaUslugiDostawyWza>();

            foreach (var referencja in referencje)
            {
                // Looking up each input in the result list built so far makes the check quadratic,
                // but it needs only equality on IdUslugi, not hashing.
                var sprawdzaPowielenie = returnee.FirstOrDefault(x => x.IdUslugi == referencja.IdUslugi);
                if (sprawdzaPowielenie is null)
                {
                    returnee.Add(referencja);
                }
            }

            return returnee;

        }

        public static string GetKomunikatBrakuWebApiDoWstawianiaListow()
        {
            // Returns a fixed Polish user message saying that inserting waybill numbers through
            // the Allegro WebAPI is switched off and that the configuration should be changed to
            // use the Allegro REST API.
            return "Mechanim wstawiania numerów listów przez WebAPI Allegro został wyłączony. Zmień konfigurację aby używać API REST Allegro.";
        }
    }
}
