/*
 * Declares assortment synchronization: DodajAsortyment adds an item and returns an Int32,
 * AktualizujAsortyment reports update success as a Boolean, and PobierzAsortyment loads an item by
 * symbol, taking tax-rate and dictionary-value lists from the caller.
 */
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.SLOWNIKI;
using System;
using System.Collections.Generic;
using MODEL = DorvaTor.Model.ZLECENIA.MODEL;

namespace DorvaTor.Model.ZLECENIA.INTERFEJSY
{
    public interface ISynchronizacjaAsortymentu
    {
        Int32 DodajAsortyment(MODEL.Asortyment nowyAsortment);
        Boolean AktualizujAsortyment(DorvaTor.Model.ZLECENIA.MODEL.Asortyment edytowanyAsortyment);
        /// <exception cref="System.Data.RowNotInTableException">Wyjątok rzucany przez metodę: PobierzStawkePodatku:CZYTANIE PODATKU DODATKOWEGO</exception>
        Model.ZLECENIA.MODEL.Asortyment PobierzAsortyment(string symbol, List<StawkaPodatku> stawki, List<WartoscSlownika> wartosci);
    }
}
