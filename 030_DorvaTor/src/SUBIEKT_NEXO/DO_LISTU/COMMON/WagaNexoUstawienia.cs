using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON
{
    /// <summary>
    /// Where the weight comes from (WagaNexoService): a default weight or the document's weight,
    /// rounded as chosen.
    /// </summary>
    [Serializable]
    public class WagaNexoUstawienia : INotifyPropertyChanged
    {
        public WagaNexoUstawienia()
        {
        }

        public bool CzyDomyslna { get; set; }

        public decimal Domyslna { get; set; }

        public bool CzyZDokumentu { get; set; }

        public RodzajZaokraglania Zaokraglanie { get; set; }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
