/*
 * Serializable setting that raises change notifications and ties a condition attribute group
 * (Grupa) to a list of ReferencjaKontaNaMetode entries. It can tell whether any entry targets a
 * given MetodaEksportuEnum value. Setters raise PropertyChanged only when object.Equals reports a
 * different value; for the list this means a different list instance, so adding or removing
 * entries raises nothing.
 */
using DorvaTor.Model.SubiektNexo.ATRYBUTY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace DorvaTor.Model.SubiektNexo.USTAWIENIA
{
    [Serializable]
    public class MapowanieGrupyWarunkowNaKontoSubiektNexo : INotifyPropertyChanged
    {
        private GrupaAtrybutowWarunkowychSubiektNexo _grupa;
        private List<ReferencjaKontaNaMetode> _mapowania;

        public MapowanieGrupyWarunkowNaKontoSubiektNexo()
        {
            // Starts with an empty list so that CzyDlaMetody returns false instead of throwing on
            // a new instance; no handler can be attached yet, so the raised event reaches no one.
            Mapowania = new List<ReferencjaKontaNaMetode>();
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public GrupaAtrybutowWarunkowychSubiektNexo Grupa
        {
            get { return _grupa; }
            set
            {
                if (Equals(_grupa, value)) return;
                _grupa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Grupa)));
            }
        }

        public List<ReferencjaKontaNaMetode> Mapowania
        {
            get { return _mapowania; }
            set
            {
                if (Equals(_mapowania, value)) return;
                _mapowania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Mapowania)));
            }
        }

        public bool CzyDlaMetody(MetodaEksportuEnum metoda)
        {
            // An empty list gives false, and setting Mapowania to null makes Any throw
            // ArgumentNullException.
            return Mapowania.Any(x => x.Metoda == metoda);
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }
}
