/*
 * Turns a sent DHL24 shipment into a return shipment. Sender and recipient swap, while content,
 * reference, sub-packages and the original number carry over. The service type follows the new
 * sender's country, and the configured default house number fills a blank house number on either
 * side.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using System;
using DorvaTor.ModelSTD.COMMON.ENUMS;


namespace DorvaTor.Model.PRZEWOZNIK.DHL.KONWERTERY
{
   public class ListDhlDoListZwrotnyDhl
    {
        public static ListZwrotnyDhl Konwertuj(ListDhl24 list, UstawieniaZwrotuDhl ustawienia)
        {
            // DateTime.Today has no time part, so with 14 days configured a return made at any
            // hour expires at midnight starting the 14th day after.
            ListZwrotnyDhl zwrot = new ListZwrotnyDhl
            {
                ID = 0,
                IdPms = list.ID.ToString(),   // ID rekorodu w systemie pms
                Pms = Zrodlo.Inne,
                NumerPms = list.NumerListu,   // numer listu
                NazwaBazy = string.Empty,   // Nazwa bazy w PMS
                MetodaEksportu = MetodaEksportuEnum.Dhl24Zwrot,  // Metoda eksportu
                DataWygasniecia = DateTime.Today.AddDays(ustawienia.LiczbaDniWaznosciEtykietyZwrotnej),
                Nadawca = list.Odbiorca,
                Odbiorca = list.Nadawca,
                Zawartosc = list.Zawartosc,
                NumerReferencyjny = list.NumerReferencyjny,
                NumerListuPierwotnego = list.NumerListu,
                Podpaczki = list.Podpaczki
            };

            // Exact, case-sensitive match: "PL" gives Krajowa, and "pl", null or any other code
            // gives Connect.
            if (zwrot.Nadawca.KodKraju == "PL")
            {
                zwrot.TypUslugi = TypUslugiZwrotuDhl.Krajowa;
            }
            else
            {
                zwrot.TypUslugi = TypUslugiZwrotuDhl.Connect;
            }

            if (!string.IsNullOrWhiteSpace(ustawienia.DomyslnyNumerDomu))
            {
                // Filled only when the setting is not blank and the address's own number is null,
                // empty or whitespace; for example " " with setting "5" becomes "5".
                if (string.IsNullOrWhiteSpace(zwrot.Nadawca.NumerDomu)) { zwrot.Nadawca.NumerDomu = ustawienia.DomyslnyNumerDomu; }
            }

            if (!string.IsNullOrWhiteSpace(ustawienia.DomyslnyNumerDomu))
            {
                if (string.IsNullOrWhiteSpace(zwrot.Odbiorca.NumerDomu)) { zwrot.Odbiorca.NumerDomu = ustawienia.DomyslnyNumerDomu; }
            }

            return zwrot;
        }
    }
}
