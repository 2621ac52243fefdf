/*
 * Declares fetching the items to pick for a given code as IPozycjaDoKompletacji objects.
 */
using System.Collections.Generic;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface IZrodloDoKompletacji
    {
        List<IPozycjaDoKompletacji> PobierzPozycje(string kod);
    }
}
