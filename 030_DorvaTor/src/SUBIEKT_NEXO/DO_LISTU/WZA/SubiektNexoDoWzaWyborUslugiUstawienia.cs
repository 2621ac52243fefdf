using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.SubiektNexo.ATRYBUTY;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.WZA
{
    /// <summary>
    /// How the "Wysyłam z Allegro" delivery service is chosen for a Subiekt nexo document: the text
    /// built from the attributes in SposobDostawy is looked up in Mapowania.
    /// </summary>
    [Serializable]
    public class SubiektNexoDoWzaWyborUslugiUstawienia : INotifyPropertyChanged, IUstawienieZapisywalneDoPliku
    {
        public const string NAZWA_PLIKU = "subiekt_nexo_wza_wybor_uslugi.xml";

        public SubiektNexoDoWzaWyborUslugiUstawienia()
        {
            Mapowania = new List<TekstNaReferencjeSposobuDostawyWza>();
            SposobDostawy = new List<AtrybutSubiektNexoBase>();
        }

        public List<TekstNaReferencjeSposobuDostawyWza> Mapowania { get; set; }

        public List<AtrybutSubiektNexoBase> SposobDostawy { get; set; }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
