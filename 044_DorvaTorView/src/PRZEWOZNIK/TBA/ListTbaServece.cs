/*
 * Static calls that TbaService uses to save a TBA shipment and to fetch its print or label, each
 * keyed by an access code; saving returns the new number and reports errors through an out
 * message.
 */
using DorvaTor.Model.PRZEWOZNIK.TBA;
using DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS;
using System;

namespace DorvaTor.View.PRZEWOZNIK.TBA
{
    public static class ListTbaServece
    {
        #region Metody publiczne
        public static string ZapiszList(ListTba przygotowanyList, string kodDostepu, out String komunikatBledow)
        {
            string numerListu = String.Empty;
            // An out parameter must be assigned on every path, so it starts empty; TbaService
            // reads an empty returned number as a failed save.
            komunikatBledow = String.Empty;

            return numerListu;
        }

        public static byte[] PobierzWydruk(string numer, string kodDostepu, FormatWydrukuTba format)
        {
            return null;
        }

        public static byte[] PobierzEtykiete(string numerListu, string kodDostepu)
        {
            return null;
        }
        #endregion
    }

}
