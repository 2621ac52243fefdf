/*
 * Declares closing one waybill with a status symbol, or many ids without a symbol, each call
 * taking a date and numerDpp.
 */
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface IZmianaStatusuNaZamkniety
    {
        bool SetStatusZamkniecia(int idListu, string symbolStatusu, DateTime dataWystapieniaStanu, string numerDpp);

        bool SetStatusZamkniecia(List<int> idListu, DateTime dataWystapieniaStanu, string numerDpp);
    }
}
