using System;
using System.Collections.Generic;

namespace DorvaTor.WYDANIA
{
    /// <summary>
    /// Ustawienia profilu (RodzajUstawienia.WYDANIA_ZRODLA): skonfigurowane źródła dokumentów
    /// magazynowych, w kolejności zapisu.
    /// </summary>
    [Serializable]
    public class UstawieniaZrodelWydan
    {
        public UstawieniaZrodelWydan()
        {
            Ustawienia = new List<UstawienieZrodlaWydan>();
        }

        public List<UstawienieZrodlaWydan> Ustawienia { get; set; }
    }
}
