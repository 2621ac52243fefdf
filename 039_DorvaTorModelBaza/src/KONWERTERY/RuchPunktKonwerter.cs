/*
 * Maps pickup-point rows between the database type RuchPunkt and the model LokacjaRuch in both
 * directions through four Konwertuj overloads. The two list overloads loop over their input and
 * pass each element to the matching single-item overload, so every field rule lives in the
 * single-item versions. The mapping keeps no state and copies field for field, except that the
 * point type crosses as its numeric value and the cash-on-delivery flag is stored as the text "1"
 * or "0".
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    public static class RuchPunktKonwerter
    {
        public static List<LokacjaRuch> Konwertuj(List<RuchPunkt> rekordy)
        {
            // A null or empty input list gives a new empty list rather than null.
            if (rekordy == null || !rekordy.Any())
            {
                return new List<LokacjaRuch>();
            }

            List<LokacjaRuch> zwracane = new List<LokacjaRuch>();

            foreach (var rekord in rekordy)
            {
                // A null element comes back as null from the single-item overload and is added as
                // is, so the output keeps the input's count and order.
                LokacjaRuch model = Konwertuj(rekord);

                zwracane.Add(model);
            }

            return zwracane;
        }

        public static LokacjaRuch Konwertuj(RuchPunkt rekord)
        {
            if (rekord == null)
            {
                return null;
            }

            // The point type keeps its number across the enum cast, and only the exact text "1"
            // counts as cash on delivery; "0", null or any other text gives false.
            return new LokacjaRuch()
            {
                Kod = rekord.Kod,
                TypPunktu = (TypPunktuPWR)(int)rekord.Typ,
                Ulica = rekord.Ulica,
                NumerDomu = rekord.NumerDomu,
                Miasto = rekord.Miasto,
                Region = rekord.Region,
                Wojewodztwo = rekord.Wojewodztwo,
                CzyObslugaPobrania = rekord.CzyCod == "1",
                Dostepnosc = rekord.Dostepnosc,
                Lokacja = rekord.Lokacja,
                PSD = rekord.Psd,
                GodzinyOtwarcia = rekord.Godziny,
                DlugoscGeograficzna = rekord.DlugoscG,
                SzerokoscGeograficzna = rekord.SzerokoscG
            };
        }

        public static List<RuchPunkt> Konwertuj(List<LokacjaRuch> lokacje)
        {
            if (lokacje == null || !lokacje.Any())
            {
                return new List<RuchPunkt>();
            }

            List<RuchPunkt> zwracane = new List<RuchPunkt>();

            foreach (var lokacja in lokacje)
            {
                RuchPunkt rekord = Konwertuj(lokacja);

                zwracane.Add(rekord);
            }

            return zwracane;
        }

        public static RuchPunkt Konwertuj(LokacjaRuch lokacja)
        {
            if (lokacja == null)
            {
                return null;
            }

            // The reverse mapping narrows the enum's number to short and writes the flag as "1" or
            // "0", so a row whose CzyCod was null comes back from a round trip as "0".
            return new RuchPunkt()
            {
                Kod = lokacja.Kod,
                Typ = (short)(int)lokacja.TypPunktu,
                Ulica = lokacja.Ulica,
                NumerDomu = lokacja.NumerDomu,
                Miasto = lokacja.Miasto,
                Region = lokacja.Region,
                Wojewodztwo = lokacja.Wojewodztwo,
                CzyCod = lokacja.CzyObslugaPobrania ? "1" : "0",
                Dostepnosc = lokacja.Dostepnosc,
                Lokacja = lokacja.Lokacja,
                Psd = lokacja.PSD,
                Godziny = lokacja.GodzinyOtwarcia,
                DlugoscG = lokacja.DlugoscGeograficzna,
                SzerokoscG = lokacja.SzerokoscGeograficzna
            };
        }
    }
}
