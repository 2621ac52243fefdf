/*
 * Carries the outcome of one cancellation and exposes it as a placeholder-to-text map that fills
 * the configured follow-up transactions. The two factories copy Id, Numer and IdListu from the
 * candidate and differ only in Stan and message.
 */
using System;
using System.Collections.Generic;
using DorvaTor.Model.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.ANULOWANIE
{
    public class KodyParametrowWyjsciowychAnulowania
    {
        /// <summary>
        /// Placeholder keys matched in transaction text; they are mutable static fields, so
        /// reassigning one changes the keys GetSlownik writes.
        /// </summary>
        public static string ID_OBIEKTU = "{$ID_OBIEKTU$}";
        public static string NUMER_OBIEKTU = "{$NUMER_OBIEKTU$}";
        public static string STAN = "{$STAN$}";
        public static string WIADOMOSC = "{$WIADOMOSC$}";
        public static string ID_LISTU = "{$ID_LISTU$}";
    }

    public class ParametryWyjscioweAnulowania
    {
        public bool Stan { get; set; }
        public string IdObiektu { get; set; }
        public string NumerObiektu { get; set; }
        public int IdListu { get; set; }
        public string Wiadomosc { get; set; }

        public Dictionary<string, string> GetSlownik()
        {
            var slownik = new Dictionary<string, string>();
            // Null IdObiektu, NumerObiektu or Wiadomosc are stored as null values, not skipped.
            slownik[KodyParametrowWyjsciowychAnulowania.ID_OBIEKTU] = IdObiektu;
            slownik[KodyParametrowWyjsciowychAnulowania.NUMER_OBIEKTU] = NumerObiektu;
            // Convert.ToInt16 turns true into 1 and false into 0, so the placeholder gets "1" or
            // "0".
            slownik[KodyParametrowWyjsciowychAnulowania.STAN] = Convert.ToInt16(Stan).ToString();
            slownik[KodyParametrowWyjsciowychAnulowania.WIADOMOSC] = Wiadomosc;
            slownik[KodyParametrowWyjsciowychAnulowania.ID_LISTU] = IdListu.ToString();
            return slownik;
        }

        public string GetKomentarz()
        {
            var status = Stan ? "Anulowano" : "Nie anulowano";
            // For Stan false, IdListu 42 and message "timeout" this gives "Nie anulowano list o id
            // 42: timeout".
            return $"{status} list o id {IdListu}: {Wiadomosc}";
        }

        public static ParametryWyjscioweAnulowania Pozytywne(IPretendentOperacjiAnulowania pretendent)
        {
            return new ParametryWyjscioweAnulowania
            {
                Stan = true,
                Wiadomosc = "Anulowano list",
                IdObiektu = pretendent.Id,
                NumerObiektu = pretendent.Numer,
                IdListu = pretendent.IdListu
            };
        }

        public static ParametryWyjscioweAnulowania Blad(IPretendentOperacjiAnulowania pretendent, string wiadomosc)
        {
            return new ParametryWyjscioweAnulowania
            {
                Stan = false,
                Wiadomosc = wiadomosc,
                IdObiektu = pretendent.Id,
                NumerObiektu = pretendent.Numer,
                IdListu = pretendent.IdListu
            };
        }
    }
}
