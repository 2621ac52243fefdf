using System;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON
{
    /// <summary>
    /// Where the insured value comes from (UbezpieczenieNexoService): the document's value or a
    /// default amount, optionally raised to the cash-on-delivery amount.
    /// </summary>
    [Serializable]
    public class UbezpieczenieNexoUstawienia : INotifyPropertyChanged
    {
        public UbezpieczenieNexoUstawienia()
        {
        }

        public bool CzyZWartosciDokumentu { get; set; }

        public bool CzyDomyslne { get; set; }

        public decimal Domyslne { get; set; }

        public bool CzyZwiekszajDoPobrania { get; set; }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
