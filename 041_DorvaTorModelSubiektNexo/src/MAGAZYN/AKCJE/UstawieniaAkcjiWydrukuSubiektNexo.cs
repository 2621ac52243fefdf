/*
 * Print-action settings entry that carries only the base's Typ, NazwaWlasna and Guid plus a change
 * event; because it is a separate type, the parent's XmlElement mapping can tell print entries
 * apart from flag-change entries on save and load.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE;

namespace DorvaTor.Model.SubiektNexo.MAGAZYN.AKCJE
{
    [Serializable]
    public class UstawieniaAkcjiWydrukuSubiektNexo : UstawienieAkcjiSubiektNexoPoStatusieMagazynowymBase, INotifyPropertyChanged
    {
        public UstawieniaAkcjiWydrukuSubiektNexo()
        {
        }

        #region PropertyChanged

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler changedEventHandler = PropertyChanged;
            changedEventHandler?.Invoke(this, eventArgs);
        }
        #endregion
    }
}
