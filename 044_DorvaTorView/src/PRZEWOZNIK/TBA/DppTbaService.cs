/*
 * Static entry points for TBA DPP documents, each taking an access code; as written, both
 * byte-array methods return null and the document-number lookup returns an empty string.
 */
using DorvaTor.Model.PRZEWOZNIK.TBA;
using System;
using System.Collections.Generic;

namespace DorvaTor.View.PRZEWOZNIK.TBA
{
    public static class DppTbaService
    {
        public static byte[] PrzygotujDPP(List<string> numeryListow, string kodDostepu, string numerKuriera)
        {
            return null;
        }

        public static string PobierzNumerDokumentu(string numerListu, string kodDostepu)
        {
            return String.Empty;
        }
        public static byte[] PobierzDPP(string numerDpp, string kodDostepu)
        {
            return null;
        }
    }
}
