using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.SubiektNexo.TOWARY.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SUBIEKT_NEXO
{
    /// <summary>
    /// Which kinds of goods (by Id) the Subiekt nexo warehouse module takes into picking; kept in
    /// the settings file NAZWA_PLIKU.
    /// </summary>
    [Serializable]
    public class ParametryTowarowSubiektNexoMagazyn : INotifyPropertyChanged, IUstawienieZapisywalneDoPliku
    {
        public const string NAZWA_PLIKU = "subiekt_nexo_magazyn_parametry_towarow.xml";

        public ParametryTowarowSubiektNexoMagazyn()
        {
            PobieraneRodzaje = new List<RodzajAsortymentuSubiektNexo>();
        }

        public List<RodzajAsortymentuSubiektNexo> PobieraneRodzaje { get; set; }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
