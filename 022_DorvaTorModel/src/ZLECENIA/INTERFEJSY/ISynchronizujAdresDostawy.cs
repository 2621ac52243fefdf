using DorvaTor.ModelSTD.SLOWNIKI;
using System;
using System.Collections.Generic;
using MODEL = DorvaTor.Model.ZLECENIA.MODEL;

namespace DorvaTor.Model.ZLECENIA.INTERFEJSY
{
    /// <summary>
    /// Delivery addresses. Reading needs caller-supplied country and dictionary lists.
    /// </summary>
    public interface ISynchronizujAdresDostawy
    {
        /// <summary>
        /// Metoda dodaje adres do bazy danych
        /// </summary>
        /// <param name="nowyAdres"></param>
        /// <returns>identyfikator Adresu DzedeAdresDostawy</returns>
        Int32 DodajAdres(MODEL.Adres nowyAdres);
        /// <summary>
        /// The address is read by id, using the country and dictionary lists passed by the caller.
        /// </summary>
        MODEL.Adres PobierzAdres(int idAdresu, List<Kraj> kraje, List<WartoscSlownika> wartosci);
    }


}
