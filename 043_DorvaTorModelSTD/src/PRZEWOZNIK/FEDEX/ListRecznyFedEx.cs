/*
 * Builds a new FedEx list record with source Zrodlo.Reczny from sender data and a courier number,
 * with an empty receiver, default Uslugi and no packages.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using System;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX
{
    public static class ListRecznyFedEx
    {
        /// <summary>
        /// daneNadawcy must not be null, because its PodpisNadawcy is read for the constructor; the
        /// list starts with payer Nadawca, RodzajPrzesylki.Krajowa and a status record carrying
        /// StatusAplikacji.PP_IMP as text.
        /// </summary>
        public static RekordListuFedEx Utowrz(DaneNadawcyFedEx daneNadawcy, string numerKuriera)
        {
            RekordNadawcyFedEx nadawca = new RekordNadawcyFedEx(daneNadawcy);
            RekordOdbiorcyFedEx odbiorca = new RekordOdbiorcyFedEx();
            Uslugi uslugi = new Uslugi();

            RekordListuFedEx list = new RekordListuFedEx(DateTime.MinValue, DateTime.Now, DateTime.Now, DateTime.MinValue,
                FormaPlatnosci.Przelew, 0, string.Empty, "", "", numerKuriera, "", "", "", odbiorca, RodzajPlatnika.Nadawca,
                new RekordPlatnikaFedEx("", ""), Zrodlo.Reczny, daneNadawcy.PodpisNadawcy, RodzajPrzesylki.Krajowa, new RekordStatusu(DateTime.Now, "", "", "Zaimportowany", 
                StatusAplikacji.PP_IMP.ToString(), false), uslugi, nadawca, "", "", DateTime.MinValue);

            // The list receives an empty package collection, so it leaves this method with zero
            // packages.
            list.SetPaczki(new List<RekordPaczkiFedEx>());
            return list;
        }
    }
}
