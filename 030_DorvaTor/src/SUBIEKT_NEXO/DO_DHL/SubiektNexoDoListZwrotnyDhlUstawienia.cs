using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SUBIEKT_NEXO.DO_DHL
{
    /// <summary>
    /// Settings of a DHL return list made from a Subiekt nexo document: the return service and the
    /// parcel type; kept in the settings file NAZWA_PLIKU.
    /// </summary>
    [Serializable]
    public class SubiektNexoDoListZwrotnyDhlUstawienia : INotifyPropertyChanged, IUstawienieZapisywalneDoPliku
    {
        public const string NAZWA_PLIKU = "subiekt_nexo_dhl_zwrot_ustawienia.xml";

        public SubiektNexoDoListZwrotnyDhlUstawienia()
        {
        }

        public TypUslugiZwrotuDhl DomyslnyTypUslugi { get; set; }

        public TypPaczkiDhl24 DomyslnyTypPaczki { get; set; }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
