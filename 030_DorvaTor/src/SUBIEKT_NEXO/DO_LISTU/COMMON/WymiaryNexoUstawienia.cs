/*
 * Holds the switch for default parcel dimensions and the dimensions themselves. The constructor
 * creates Domyslne, so a new instance starts with non-null dimensions, while CzyDomyslne starts
 * false.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON
{
    /// <summary>
    /// Default parcel dimensions (WymiaryNexoService): used when CzyDomyslne is set.
    /// </summary>
    [Serializable]
    public class WymiaryNexoUstawienia : INotifyPropertyChanged
    {
        public WymiaryNexoUstawienia()
        {
            Domyslne = new Wymiary();
        }

        public bool CzyDomyslne { get; set; }

        public Wymiary Domyslne { get; set; }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
