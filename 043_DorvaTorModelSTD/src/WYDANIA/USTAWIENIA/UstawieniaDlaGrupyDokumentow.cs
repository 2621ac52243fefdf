using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.WYDANIA.USTAWIENIA
{
    /// <summary>
    /// Ustawienia obowiązujące dokumenty spełniające warunki grupy.
    /// </summary>
    [Serializable]
    public class UstawieniaDlaGrupyDokumentow
    {
        [DisplayName("Przypomnij o dodaniu dokumentu sprzedaży")]
        public bool PrzypomnijODodaniuDokumentuSprzedazy { get; set; }
    }
}
