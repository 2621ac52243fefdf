/*
 * Serializable holder for the list of already completed picking positions, which starts empty
 * rather than null.
 */
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.KOMPLETACJA
{
    [Serializable]
    public class AgregatStanuKompletacji
    {
        public AgregatStanuKompletacji()
        {
            Skompletowane = new List<ZapisanaPozycjaKompletacji>();
        }

        public List<ZapisanaPozycjaKompletacji> Skompletowane { get; set; }
    }
}
