/*
 * Validates a shipment list and its account settings, collecting Polish messages instead of
 * throwing, so an empty result means no check failed. Sprawdz is the only entry point. It runs the
 * account check, four address checks, currency and international rules, the pickup and delivery
 * date windows, the HMD/FIX/ND service rules and per-line cargo checks, then appends each helper's
 * messages in that fixed order. The class keeps no state, but several checks read DateTime.Today
 * and DateTime.Now, so the same list can pass or fail depending on when it is validated.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.Raben.Raben
{
    internal static class WalidacjeListuRabenApi
    {
        /// <summary>
        /// Never stops at the first failure: every check runs and adds its own messages. For
        /// example, a list with a blank payer identifier and a pickup window ending yesterday
        /// yields both messages.
        /// </summary>
        public static List<string> Sprawdz(ListRaben list, KontoRaben konto)
        {
            List<string> listaProblemow = new List<string>();
            // Account problems go first in the result.
            List<string> problemyKonto = SprawdzKonto(konto);
            if (problemyKonto.Any())
            {
                listaProblemow.AddRange(problemyKonto);
            }

            // The label passed here is prefixed to each address message, for example "Nadawca -
            // brak podanego miasta". An empty address adds nothing.
            List<string> problemyDadresowe = SprawdzDaneDresowe(list.Nadawca, "Nadawca");
            if (problemyDadresowe.Any())
            {
                listaProblemow.AddRange(problemyDadresowe);
            }

            problemyDadresowe = SprawdzDaneDresowe(list.AdresZaladunku, "Załadunek");
            if (problemyDadresowe.Any())
            {
                listaProblemow.AddRange(problemyDadresowe);
            }

            problemyDadresowe = SprawdzDaneDresowe(list.Odbiorca, "Odbiorca");
            if (problemyDadresowe.Any())
            {
                listaProblemow.AddRange(problemyDadresowe);
            }

            problemyDadresowe = SprawdzDaneDresowe(list.AdresRozladunku, "Rozładunek");
            if (problemyDadresowe.Any())
            {
                listaProblemow.AddRange(problemyDadresowe);
            }

            // A currency is required only for a positive cash-on-delivery amount, so zero or
            // negative amounts pass without one.
            if (list.Uslugi.KwotaPobrania > 0 && string.IsNullOrWhiteSpace(list.Uslugi.KwotaPobraniaWaluta))
            {
                listaProblemow.Add("Nie podano waluty dla kwoty pobrania.");
            }

            // Both rules below apply only when CzyKrajowy returns false.
            if (!list.CzyKrajowy())
            {
                if (list.RodzajPrzesylki == RodzajPrzesylkiRaben.NF)
                {
                    listaProblemow.Add($"Dla listów międzynarodowych należy stosować rodzaj przesyłki: {RodzajPrzesylkiRaben.IF}");
                }

                if (string.IsNullOrWhiteSpace(list.Incoterms))
                {
                    listaProblemow.Add("Dla listów międzynarodowych należy podać kod incoterm");
                }
            }

            // The pickup checks are independent, so a window lying wholly in the past adds both
            // the start and the end message.
            if (list.PlanowanePodjecieStart > list.PlanowanePodjecieKoniec)
            {
                listaProblemow.Add("Początek zakresu planowanego podjęcia przesyłki jest większy niż koniec.");
            }

            // DateTime.Today is midnight. A pickup starting at 07:00 today is therefore not
            // earlier than today and passes this check.
            if (list.PlanowanePodjecieStart < DateTime.Today)
            {
                listaProblemow.Add("Początek zakresu planowanego podjecia przesyłki ma datę wcześniejszą niż dzisiejsza.");
            }

            if (list.PlanowanePodjecieKoniec < DateTime.Today)
            {
                listaProblemow.Add("Koniec zakresu planowanego podjecia przesyłki ma datę wcześniejszą niż dzisiejsza.");
            }

            // The cutoff is the account's hour and minutes added to today's midnight. If the
            // helpers return 14 and 30, the cutoff is today at 14:30.
            int godzinaGraniczna = StringUtilsStd.WezGodzine(konto.GodzinaGranicznaPodjecia);
            int minutyGraniczna = StringUtilsStd.WezMinuty(konto.GodzinaGranicznaPodjecia);
            DateTime dataWTymDniuGraniczna = DateTime.Today.AddHours(godzinaGraniczna).AddMinutes(minutyGraniczna);
            // A start before tomorrow's midnight means pickup today. Example: at 15:00, with a
            // 14:30 cutoff, a start of today 10:00 is flagged, while tomorrow 08:00 is not less
            // than Today.AddDays(1) and passes.
            if (list.PlanowanePodjecieStart < DateTime.Today.AddDays(1) && DateTime.Now > dataWTymDniuGraniczna)
            {
                listaProblemow.Add("Początek zakresu planowanego podjęcia przesyłki wskazuje na podjecie dzisiaj, ale przesyłka tworzona jest po godzinie granicznej: " + konto.GodzinaGranicznaPodjecia + ". Ustaw datę podjecia na kolejny dzień roboczy.");
            }

            // A delivery start equal to DateTime.MinValue is treated as "not set", and all three
            // delivery date checks are skipped.
            if (list.PlanowaneDoreczenieStart > DateTime.MinValue)
            {
                if (list.PlanowaneDoreczenieStart > list.PlanowaneDoreczenieKoniec)
                {
                    listaProblemow.Add("Początek zakresu planowanego doręczenia przesyłki jest większy niż koniec.");
                }

                if (list.PlanowaneDoreczenieStart < DateTime.Today)
                {
                    listaProblemow.Add("Początek zakresu planowanego doręczenia przesyłki ma datę wcześniejszą niż dzisiejsza.");
                }

                if (list.PlanowaneDoreczenieKoniec < DateTime.Today)
                {
                    listaProblemow.Add("Koniec zakresu planowanego doręczenia przesyłki ma datę wcześniejszą niż dzisiejsza.");
                }
            }

            // The HMD, FIX and ND services exclude each other. Two or more selected give one
            // message naming them, for example "HMD, ND". The slot check for each selected service
            // still runs below.
            var usligaFix = GetUslugiZastrzezenia(list);
            if (usligaFix.Count > 1)
            {
                listaProblemow.Add("Nie można używać wielu usług zastrzeżenia doręczenia jednocześnie: " + Laczenie.ZlaczStringi(usligaFix, ", "));
            }

            // The slot is validated only for a selected service, using the delivery window's time
            // of day.
            if (list.Uslugi.DoreczenieDoPrywatnejHmd != UslugaHmdRaben.Brak && !CzyPoprawnySlotHmd(list.PlanowaneDoreczenieStart, list.PlanowaneDoreczenieKoniec, list.Uslugi.DoreczenieDoPrywatnejHmd))
            {
                listaProblemow.Add("HMD - Niepoprawny przedział godzinowy doręczenia dla usługi HMD");
            }

            if (list.Uslugi.DoreczenieOGodzinieFix != UslugaFixRaben.Brak && !CzyPoprawnySlotFix(list.PlanowaneDoreczenieStart, list.PlanowaneDoreczenieKoniec, list.Uslugi.DoreczenieOGodzinieFix))
            {
                listaProblemow.Add("FIX - Niepoprawny przedział godzinowy doręczenia dla usługi FIX");
            }

            if (list.Uslugi.NextDay != UslugaNdRaben.Brak && !CzyPoprawnySlotNd(list.PlanowaneDoreczenieStart, list.PlanowaneDoreczenieKoniec, list.Uslugi.NextDay))
            {
                listaProblemow.Add("ND- Niepoprawny przedział godzinowy doręczenia dla usługi ND");
            }

            // SprawdzPaczki returns an empty list for null, so a missing collection produces only
            // this one message.
            if (list.Podpaczki is null || !list.Podpaczki.Any())
            {
                listaProblemow.Add("Nie zdefiniowano żadnych linii towarowych");
            }

            // The pallet-return flag is passed so the returnable-package count is demanded only
            // when that service is on.
            var problemyPaczek = SprawdzPaczki(list.Podpaczki, list.Uslugi.ZwrotPaletRop);
            if (problemyPaczek != null && problemyPaczek.Any())
            {
                listaProblemow.AddRange(problemyPaczek);
            }

            return listaProblemow;
        }

        /// <summary>
        /// Both messages include the account name so the user knows which settings to fix.
        /// </summary>
        static List<string> SprawdzKonto(KontoRaben konto)
        {
            List<string> lista = new List<string>();
            if (string.IsNullOrWhiteSpace(konto.IdentyfikatorPlatnika))
            {
                lista.Add("W ustawieniach konta " + konto.Nazwa + " brakuje identyfikatora płatnika.");
            }

            if (string.IsNullOrWhiteSpace(konto.OddzialRaben))
            {
                lista.Add("W ustawieniach konta " + konto.Nazwa + " nie podano numeru oddziału Raben.");
            }

            return lista;
        }

        /// <summary>
        /// Returns problems for one address, labelled with rodzaj. An address for which CzyPusty is
        /// true is skipped. Any other address must have all six fields non-blank.
        /// </summary>
        private static List<string> SprawdzDaneDresowe(PartnerRaben adres, string rodzaj)
        {
            if (adres.CzyPusty())
            {
                return new List<string>();
            }

            List<string> lista = new List<string>();
            if (string.IsNullOrWhiteSpace(adres.Nazwa))
            {
                lista.Add($"{rodzaj} - brak podanej nazwy");
            }

            if (string.IsNullOrWhiteSpace(adres.KodKraju))
            {
                lista.Add($"{rodzaj} - brak podanego kodu kraju");
            }

            if (string.IsNullOrWhiteSpace(adres.KodPocztowy))
            {
                lista.Add($"{rodzaj} - brak podanego kodu pocztowego");
            }

            if (string.IsNullOrWhiteSpace(adres.Miasto))
            {
                lista.Add($"{rodzaj} - brak podanego miasta");
            }

            if (string.IsNullOrWhiteSpace(adres.Adres))
            {
                lista.Add($"{rodzaj} - brak podanego adresu");
            }

            if (string.IsNullOrWhiteSpace(adres.OsobaKontaktowa))
            {
                lista.Add($"{rodzaj} - brak podanej osoby kontaktowej");
            }

            return lista;
        }

        /// <summary>
        /// Returns the selected delivery-restriction services in the fixed order HMD, FIX, ND.
        /// Sprawdz uses the list for its count and the message text.
        /// </summary>
        private static List<string> GetUslugiZastrzezenia(ListRaben list)
        {
            List<string> lista = new List<string>();

            if (list.Uslugi.DoreczenieDoPrywatnejHmd != UslugaHmdRaben.Brak)
            {
                lista.Add("HMD");
            }

            if (list.Uslugi.DoreczenieOGodzinieFix != UslugaFixRaben.Brak)
            {
                lista.Add("FIX");
            }

            if (list.Uslugi.NextDay != UslugaNdRaben.Brak)
            {
                lista.Add("ND");
            }

            return lista;
        }

        /// <summary>
        /// Compares only the time of day, by formatting both ends as "HH:mm:ss", so the date is
        /// ignored and the match must be exact to the second. Example: Hmd0813 with 08:00:00 to
        /// 13:00:00 passes; an end of 13:00:30 fails.
        /// </summary>
        private static bool CzyPoprawnySlotHmd(DateTime start, DateTime koniec, UslugaHmdRaben usluga)
        {
            if (usluga == UslugaHmdRaben.Brak)
            {
                return true;
            }

            // Each branch pairs one enum value with its window. A value with no matching branch,
            // or a mismatched window, falls through to false.
            if (usluga == UslugaHmdRaben.Hmd0821 && string.Format("{0:HH:mm:ss}", start) == "08:00:00" && string.Format("{0:HH:mm:ss}", koniec) == "21:00:00")
            {
                return true;
            }

            if (usluga == UslugaHmdRaben.Hmd0813 && string.Format("{0:HH:mm:ss}", start) == "08:00:00" && string.Format("{0:HH:mm:ss}", koniec) == "13:00:00")
            {
                return true;
            }

            if (usluga == UslugaHmdRaben.Hmd1316 && string.Format("{0:HH:mm:ss}", start) == "13:00:00" && string.Format("{0:HH:mm:ss}", koniec) == "16:00:00")
            {
                return true;
            }

            if (usluga == UslugaHmdRaben.Hmd1621 && string.Format("{0:HH:mm:ss}", start) == "16:00:00" && string.Format("{0:HH:mm:ss}", koniec) == "21:00:00")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same time-of-day comparison as the HMD check. The plain Fix value accepts any window
        /// with both ends set, while Fix08, Fix10 and Fix12 require a start of 06:00:00 and an end
        /// at 08, 10 or 12 o'clock.
        /// </summary>
        private static bool CzyPoprawnySlotFix(DateTime start, DateTime koniec, UslugaFixRaben usluga)
        {
            if (usluga == UslugaFixRaben.Brak)
            {
                return true;
            }

            // Only DateTime.MinValue is rejected here. No hours are compared for plain Fix.
            if (usluga == UslugaFixRaben.Fix && start != DateTime.MinValue && koniec != DateTime.MinValue)
            {
                return true;
            }

            if (usluga == UslugaFixRaben.Fix08 && string.Format("{0:HH:mm:ss}", start) == "06:00:00" && string.Format("{0:HH:mm:ss}", koniec) == "08:00:00")
            {
                return true;
            }

            if (usluga == UslugaFixRaben.Fix10 && string.Format("{0:HH:mm:ss}", start) == "06:00:00" && string.Format("{0:HH:mm:ss}", koniec) == "10:00:00")
            {
                return true;
            }

            if (usluga == UslugaFixRaben.Fix12 && string.Format("{0:HH:mm:ss}", start) == "06:00:00" && string.Format("{0:HH:mm:ss}", koniec) == "12:00:00")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Every ND variant starts at 06:00:00 and ends at the hour in its name: 08, 10, 12 or 16
        /// o'clock on the hour. Any other window returns false.
        /// </summary>
        private static bool CzyPoprawnySlotNd(DateTime start, DateTime koniec, UslugaNdRaben usluga)
        {
            if (usluga == UslugaNdRaben.Brak)
            {
                return true;
            }

            if (usluga == UslugaNdRaben.Nd08 && string.Format("{0:HH:mm:ss}", start) == "06:00:00" && string.Format("{0:HH:mm:ss}", koniec) == "08:00:00")
            {
                return true;
            }

            if (usluga == UslugaNdRaben.Nd10 && string.Format("{0:HH:mm:ss}", start) == "06:00:00" && string.Format("{0:HH:mm:ss}", koniec) == "10:00:00")
            {
                return true;
            }

            if (usluga == UslugaNdRaben.Nd12 && string.Format("{0:HH:mm:ss}", start) == "06:00:00" && string.Format("{0:HH:mm:ss}", koniec) == "12:00:00")
            {
                return true;
            }

            if (usluga == UslugaNdRaben.Nd16 && string.Format("{0:HH:mm:ss}", start) == "06:00:00" && string.Format("{0:HH:mm:ss}", koniec) == "16:00:00")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks each cargo line in full and returns every problem. czyRop makes the
        /// returnable-package count mandatory. A null list returns no messages, because Sprawdz
        /// reports that case itself.
        /// </summary>
        private static List<string> SprawdzPaczki(List<PodpaczkaRaben> paczki, bool czyRop)
        {
            List<string> problemy = new List<string>();
            if (paczki == null)
            {
                return problemy;
            }

            for (int i = 0; i < paczki.Count; i++)
            {
                // Messages number lines from 1, so the first element is reported as "Linia
                // towarowa: 1".
                int liczbaPorzadkowa = i + 1;
                PodpaczkaRaben paczka = paczki[i];
                // Zero and negative values are both reported as missing, here and in the numeric
                // checks below.
                if (paczka.LiczbaJednostekTransportowych <= 0)
                {
                    problemy.Add($"Linia towarowa: {liczbaPorzadkowa}: Brak podanej liczby jednostek transportowych");
                }

                if (string.IsNullOrWhiteSpace(paczka.TypTowaru))
                {
                    problemy.Add($"Linia towarowa: {liczbaPorzadkowa}: Brak uzupelnionego typu towaru");
                }

                if (string.IsNullOrWhiteSpace(paczka.KodOpakowania))
                {
                    problemy.Add($"Linia towarowa: {liczbaPorzadkowa}: Brak uzupelnionego kodu opakowania");
                }

                if (paczka.MiejscPaletowych <= 0)
                {
                    problemy.Add($"Linia towarowa: {liczbaPorzadkowa}: Brak określonego miejsca paletowego");
                }

                if (paczka.Waga <= 0)
                {
                    problemy.Add($"Linia towarowa: {liczbaPorzadkowa}: Brak podanej wagi");
                }

                if (paczka.Dlugosc <= 0)
                {
                    problemy.Add($"Linia towarowa: {liczbaPorzadkowa}: Brak podanej długości");
                }

                if (paczka.Szerokosc <= 0)
                {
                    problemy.Add($"Linia towarowa: {liczbaPorzadkowa}: Brak podanej szerokości");
                }

                if (paczka.Wysokosc <= 0)
                {
                    problemy.Add($"Linia towarowa: {liczbaPorzadkowa}: Brak podanej wysokości");
                }

                if (string.IsNullOrWhiteSpace(paczka.Opis))
                {
                    problemy.Add($"Linia towarowa: {liczbaPorzadkowa}: Brak uzupełnionego opisu towaru");
                }

                // The count of returnable packages is checked only when the pallet-return service
                // is on. Otherwise any value, including zero, passes.
                if (paczka.LiczbaOpakowanZwrotnych <= 0 & czyRop)
                {
                    problemy.Add($"Linia towarowa: {liczbaPorzadkowa}: Brak podanej liczby opakowań zwrotnych");
                }

                // As with cash on delivery, a currency is needed only when the declared value is
                // positive.
                if (paczka.Wartosc > 0 && string.IsNullOrWhiteSpace(paczka.WartoscWaluta))
                {
                    problemy.Add($"Linia towarowa: {liczbaPorzadkowa}: Brak podanej waluty wartości");
                }
            }
            return problemy;
        }
    }
}
