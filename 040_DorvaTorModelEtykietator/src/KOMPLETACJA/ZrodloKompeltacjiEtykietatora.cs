/*
 * A completion source that returns a new, empty item list for any code it is given.
 */
using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.KOMPLETACJA
{
    using DorvaTor.Model.INTERFEJSY;

    public class ZrodloKompeltacjiEtykietatora : IZrodloDoKompletacji
    {
        public List<IPozycjaDoKompletacji> PobierzPozycje(string kod)
        {
            return new List<IPozycjaDoKompletacji>();
        }
    }
}
