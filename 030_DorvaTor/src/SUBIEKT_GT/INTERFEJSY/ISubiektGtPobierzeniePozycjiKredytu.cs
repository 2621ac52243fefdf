/*
 * Declares fetching credit payment entries as dictionary records.
 */
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public interface ISubiektGtPobierzeniePozycjiKredytu
    {
        List<RekordSlownikaSubiektGT> GetPozycjeKredytuJakoSlownik();
    }
}
