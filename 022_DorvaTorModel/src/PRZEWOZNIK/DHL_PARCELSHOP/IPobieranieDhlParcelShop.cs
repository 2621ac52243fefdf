/*
 * Declares finding the nearest pickup points by postcode, city and distance, with a
 * cash-on-delivery flag.
 */
using System.Collections.Generic;

namespace DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP
{
    public interface IPobieranieDhlParcelShop
    {
        List<DhlParcelShop> GetNajblizszePunkty(string kodPocztowy, string miasto, int odleglosc, bool czyCod);
    }
}
