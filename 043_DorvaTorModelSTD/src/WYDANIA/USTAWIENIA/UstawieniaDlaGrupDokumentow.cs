using System;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.WYDANIA.USTAWIENIA
{
    /// <summary>
    /// Ustawienia profilu: po jednym zestawie ustawień na grupę warunków dokumentów.
    /// </summary>
    [Serializable]
    public class UstawieniaDlaGrupDokumentow
    {
        public UstawieniaDlaGrupDokumentow()
        {
            Zestawy = new List<UstawieniaGrupyDokumentow>();
        }

        public List<UstawieniaGrupyDokumentow> Zestawy { get; set; }
    }
}
