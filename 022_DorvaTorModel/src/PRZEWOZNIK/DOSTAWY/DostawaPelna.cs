/*
 * Pairs one Dostawa with its list of internal statuses, and both properties raise PropertyChanged
 * when replaced. DodajStatus stamps each status with the delivery's ID and the Dostawa object kind
 * before appending it. DaneDostawy.ID should therefore hold its final value before statuses are
 * added, because the ID is copied at that moment.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.DOSTAWY
{
    [Serializable]
    public class DostawaPelna : INotifyPropertyChanged
    {
        public DostawaPelna()
        {
            DaneDostawy = new Dostawa();
            Statusy = new List<StatusWewnetrzny>();
        }

        public Dostawa DaneDostawy
        {
            get { return _daneDostawy; }
            set
            {
                if (Equals(_daneDostawy, value)) return;
                _daneDostawy = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.DaneDostawy);
            }
        }
        public List<StatusWewnetrzny> Statusy
        {
            get { return _statusy; }
            set
            {
                if (Equals(_statusy, value)) return;
                _statusy = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.Statusy);
            }
        }

        /// <summary>
        /// The passed status object itself is changed. A null status or null DaneDostawy throws.
        /// Appending to an existing list raises no event; only a recreated list raises Statusy.
        /// </summary>
        public void DodajStatus(StatusWewnetrzny status)
        {
            status.IdObiektu = DaneDostawy.ID;
            status.RodzajObiektu = RodzajObiektu.Dostawa;
            if (Statusy == null) Statusy = new List<StatusWewnetrzny>();
            Statusy.Add(status);
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }

        private Dostawa _daneDostawy;
        private List<StatusWewnetrzny> _statusy;
    }
}
