/*
 * Serializable root of settings that raises change notifications and holds a list of
 * MapowanieGrupyWarunkowNaKontoSubiektNexo entries plus one UstawieniaAlternatywyWyboruKonta
 * object. The constructor makes both non-null. Replacing either with a different instance raises
 * PropertyChanged, while edits inside the list or inside the alternative object raise nothing
 * here.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.Model.SubiektNexo.USTAWIENIA
{
    [Serializable]
    public class UstawieniaWyboruKontaPrzewoznikaSubiektNexo : INotifyPropertyChanged
    {
        private List<MapowanieGrupyWarunkowNaKontoSubiektNexo> _mapowania;
        private UstawieniaAlternatywyWyboruKonta _alternatywa;

        public UstawieniaWyboruKontaPrzewoznikaSubiektNexo()
        {
            Alternatywa = new UstawieniaAlternatywyWyboruKonta();
            Mapowania = new List<MapowanieGrupyWarunkowNaKontoSubiektNexo>();
        }

        /// <summary>
        /// Keeps the generated delegate field out of serialization, so a deserialized instance
        /// carries no subscribers from before.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public List<MapowanieGrupyWarunkowNaKontoSubiektNexo> Mapowania
        {
            get { return _mapowania; }
            set
            {
                // List does not override Equals, so this compares references; assigning the same
                // list back is ignored even if its contents have changed.
                if (Equals(_mapowania, value)) return;
                _mapowania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Mapowania)));
            }
        }

        public UstawieniaAlternatywyWyboruKonta Alternatywa
        {
            get { return _alternatywa; }
            set
            {
                if (Equals(_alternatywa, value)) return;
                _alternatywa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Alternatywa)));
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }
}
