/*
 * Builds one string from an order's line items: each distinct offer id once, in first-seen order,
 * joined with ";" by Laczenie.ZlaczStringi.
 */
using System.Linq;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.HELPERS
{
    class DaneZamowienia
    {
        internal static string GetNumeryAukcji(RekordTransakcjiAllegroRest dokument)
        {
            return Laczenie.ZlaczStringi(dokument.PozycjeZamowienia.Select(x => x.IdOferty).Distinct().ToList(), ";");
        }
    }
}
