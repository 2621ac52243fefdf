/*
 * Declares reading displayed postal-code exclusion entries filtered by a country code.
 */
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.SLOWNIKI.INTERFEJSY
{
   public interface IHistoriaWyszukanieWSlownikuWykluczenKodowPocztowych
    {
        List<WyswietlanaWartoscSlownikaWykluczenKodowPocztowych> PobierzWartosci(String kodKraju);
    }
}
