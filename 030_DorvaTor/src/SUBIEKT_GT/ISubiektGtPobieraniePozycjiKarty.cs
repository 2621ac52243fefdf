/*
 * Declares fetching card payment entries as dictionary records.
 */
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT
{
    public interface ISubiektGtPobieraniePozycjiKarty
    {
        List<INTERFEJSY.RekordSlownikaSubiektGT> GetPozycjeKartyJakoSlownik();
    }
}
