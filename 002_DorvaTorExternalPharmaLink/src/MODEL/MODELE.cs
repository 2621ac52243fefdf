/*
 * Maps numeric result codes from the carrier's web service to Polish messages, with one table per
 * operation: creating, printing, cancelling and tracking a waybill. It also defines the XML shapes
 * that the create and status replies are deserialized into. system_sledzienia wraps the create
 * result and uses GetKomunikat to explain a negative code. p_status holds one tracking entry and
 * interprets its status text and its date. The same code can mean different things in different
 * tables, so a caller must pick the table that matches the operation.
 */
using System;
using System.Collections.Generic;

namespace DorvaTor.External.PharmaLink.MODEL
{
    public static class KodyWykonania
    {
        /// <summary>
        /// Table for codes returned when a waybill is created, used by system_sledzienia.GetBlad.
        /// Codes not listed, including any positive code, fall through to the generic "no
        /// description" text. Both -5 and -108 mean a wrong login or password.
        /// </summary>
        public static string GetKomunikat(int kod)
        {
            switch (kod)
            {
                case 0:
                    return "proces zakończony poprawnie";
                case -2:
                    return "błąd, nie określona TEMPERATURA_PRZEWOZU, lub DATA_NADANIA";
                case -3:
                    return "błąd, w parametrach K_X , L_X ,P_X jest wartość < 0";
                case -4:
                    return "błąd, suma K_X + L_X + P_X <case case - 0";
                case -5:
                    return "błędny login lub hasło";
                case -6:
                    return "podany numer listu nie zgodny z formatem U9999999999 (U+ 10cyfr)";
                case -7:
                    return "podany numer jest spoza zakresu dla podanego kontrahenta";
                case -8:
                    return "podany numer listu już istnieje w bazie danych";
                case -10:
                    return "błędny format parametrów";
                case -15:
                    return "id nadawcy brak w bazie, a jedno z wymaganych pol jest nullem";
                case -16:
                    return "id odbiorcy brak w bazie, a jedno z wymaganych pol jest nullem";
                case -17:
                    return "id kontrahent dostawa brak w bazie, a jedno z wymaganych pol jest nullem";
                case -18:
                    return "id płatnika brak w bazie, a jedno z wymaganych pol jest nullem";
                case -19:
                    return "błędny rodzaj listu";
                case -20:
                    return "błąd w trakcie przetwarzania parametrów listu";
                case -100:
                    return "błąd systemowy";
                case -101:
                    return "powtórzony wpis (numer faktury) w polu uwagi, uwagi_dostawa";
                case -108:
                    return "błędny login lub hasło";
                case -130:
                    return "błąd systemowy";
                case -300:
                    return "przerwa technologiczna w systemie ( proszę powtórzyć próbę za kilka minut )";
            }

            return "Brak opisu";
        }

        /// <summary>
        /// Table for label printing. Codes -130 through -139 share one message. For an unlisted
        /// code the fallback text carries the number itself, so -5 gives "Brak opisu błędu -5".
        /// </summary>
        public static string GetDlaWydruku(int kodBledu)
        {
            switch (kodBledu)
            {
                case -300:
                    return "prace techniczne w toku, chwilowa niedostępność systemu";
                case -1000:
                    return "brak listu w bazie";
                case -1001:
                    return "brak odpowiedzi z bazy";
                case -1002:
                    return "błędny login/hasło";
                case -140:
                    return " błędny typ wydruku listu [0..6]";
                case -139:
                case -138:
                case -137:
                case -136:
                case -135:
                case -134:
                case -133:
                case -132:
                case -131:
                case -130:
                    return "błąd w trakcie generowania wydruku";
            }

            return $"Brak opisu błędu {kodBledu}";
        }

        /// <summary>
        /// Table for cancellation. Codes -100 through -108 all mean a system error. Here -2 means
        /// the shipment was already delivered, while in GetKomunikat -2 means a missing temperature
        /// or send date.
        /// </summary>
        public static string GetDlaAnulowania(int kodBledu)
        {
            switch (kodBledu)
            {
                case 0:
                    return "proces zakończony poprawnie";
                case -1:
                    return "błąd, NUMER nie zgodny z formatem U9999999999 (U+ 10cyfr)";
                case -2:
                    return "błąd, przesyłka już dostarczona";
                case -3:
                    return "brak listu";
                case -4:
                    return "Nieprawidłowy typ listu / przesyłka już anulowana";
                case -1000:
                    return "błędny login/hasło";
                case -108:
                case -107:
                case -106:
                case -105:
                case -104:
                case -103:
                case -102:
                case -101:
                case -100:
                    return "błąd systemowy";
                case -300:
                    return "prace techniczne w toku, chwilowa niedostępność systemu";
            }

            return "Brak opisu przewoźnika";
        }

        /// <summary>
        /// Table for tracking, where codes 0 to 3 are shipment stages rather than errors and only
        /// negative codes are errors.
        /// </summary>
        public static string DlaSledzenia(int kod)
        {
            switch (kod)
            {
                case 0:
                    return "U nadawcy";
                case 1:
                    return "W crossdoku";
                case 2:
                    return "W trasie";
                case 3:
                    return "Przesyłka dostarczona";
                case -1:
                    return "błąd, NUMER nie zgodny z formatem U9999999999 (U+ 10cyfr)";
                case -2:
                    return "błąd, NUMER nie istnieje w bazie listów";
                case -100:
                    return "błąd systemowy";
                case -300:
                    return "prace techniczne w toku, chwilowa niedostępność systemu";
            }

            return "Brak opisu przewoźnika";
        }
    }

    /// <summary>
    /// A single tracking entry, with every field kept as the raw text that was received.
    /// </summary>
    [Serializable]
    public class p_status
    {
        public string numer { get; set; }
        public string status { get; set; }
        public string data { get; set; }
        public string lokalizacja { get; set; }

        /// <summary>
        /// Returns true only when the text is exactly "anulowany" or "dostarczony".
        /// List&lt;string&gt;.Contains compares ordinally and case-sensitively, so "Dostarczony" or
        /// a null status gives false.
        /// </summary>
        public bool CzyKonczacy()
        {
            var koncoweStatusy = new List<string>() {"anulowany", "dostarczony"};
            return koncoweStatusy.Contains(status);
        }

        public DateTime GetData()
        {
            // DateTime.Parse uses the current culture. It throws on null or unparsable text, so
            // callers must be ready for an exception here.
            return DateTime.Parse(data);
        }
    }

    [Serializable]
    public class StatusyResponse
    {
        /// <summary>
        /// Array of tracking entries. Each XML element is named system_sledzenia inside the
        /// StatusyResponse wrapper.
        /// </summary>
        public p_status[] system_sledzenia { get; set; }

    }

    /// <summary>
    /// Root element of the reply to waybill creation. Its only child is p_list_wstaw.
    /// </summary>
    [Serializable]
    public class system_sledzienia
    {
        public pListWstaw p_list_wstaw { get; set; }

        /// <summary>
        /// A missing p_list_wstaw element or a negative kod counts as an error. A kod of zero or
        /// above counts as success.
        /// </summary>
        public bool CzyBlad()
        {
            if (p_list_wstaw == null)
            {
                return true;
            }

            if (p_list_wstaw.kod < 0)
            {
                return true;
            }


            return false;
        }

        public string GetBlad()
        {
            if (p_list_wstaw == null)
            {
                return "Brak obiektu P_LIST_WSTAW";
            }

            // Produces text such as "-8: podany numer listu już istnieje w bazie danych".
            return $"{p_list_wstaw.kod}: {KodyWykonania.GetKomunikat(p_list_wstaw.kod)}";
        }
    }

    /// <summary>
    /// Result of waybill creation: the result code, the waybill number the service assigned and the
    /// route.
    /// </summary>
    [Serializable]
    public class pListWstaw
    {
        public int kod { get; set; }

        public string numer { get; set; }

        public string trasa { get; set; }
    }
}
