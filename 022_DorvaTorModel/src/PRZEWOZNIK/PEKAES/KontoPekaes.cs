using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.PEKAES
{
    /// <summary>
    /// Access account of the carrier, chosen by id among the profile's accounts.
    /// </summary>
    [Serializable]
    public class KontoPekaes : KontoDostepoweBase, IKontoDostepowe, INotifyPropertyChanged
    {
        public KontoPekaes() : base()
        {
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
