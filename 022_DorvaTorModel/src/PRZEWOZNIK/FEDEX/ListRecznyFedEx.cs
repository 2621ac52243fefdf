/*
 * Builds a blank FedEx waybill for manual entry, filled only with the given sender data and the
 * parameter numerKuriera. The recipient, payer and services start empty, and the status starts as
 * Zaimportowany.
 */
namespace DorvaTor.Model.PRZEWOZNIK.FEDEX
{
    using DorvaTor.Model.PRZEWOZNIK.FEDEX.ENUMS;
    using DorvaTor.ModelSTD.COMMON.ENUMS;
    using DorvaTor.ModelSTD.COMON;
    using DorvaTor.ModelSTD.COMON.ENUMS;
    using System;
    using System.Collections.Generic;

    public static class ListRecznyFedEx
    {
        public static RekordListuFedEx Utowrz(DaneNadawcyFedEx daneNadawcy, string numerKuriera)
        {
            var nadawca = new RekordNadawcyFedEx(daneNadawcy);

            var odbiorca = new RekordOdbiorcyFedEx();
            var uslugi = new Uslugi();

            // DateTime.Now is used for the second and third date arguments, and DateTime.MinValue
            // marks the other dates as not set. The waybill gets a transfer payment, a national
            // shipment, the sender as payer, and the source Zrodlo.Reczny.
            var list = new RekordListuFedEx(DateTime.MinValue,
                DateTime.Now,
                DateTime.Now,
                DateTime.MinValue,
                FormaPlatnosci.Przelew,
                0,
                string.Empty,
                "",
                "",
                numerKuriera,
                "",
                "",
                "",
                odbiorca,
                RodzajPlatnika.Nadawca,
                new RekordPlatnikaFedEx("", ""),
                Zrodlo.Reczny,
                daneNadawcy.PodpisNadawcy,
                RodzajPrzesylki.Krajowa,
                new RekordStatusu(DateTime.Now, "", "", "Zaimportowany", StatusAplikacji.Zaimportowany.ToString(), false),
                uslugi,
                nadawca,
                "",
                "",
                DateTime.MinValue);

            // Starts the waybill with zero packages by giving it an empty, non-null list.
            list.SetPaczki(new List<RekordPaczkiFedEx>());

            return list;
        }
    }
}
