using System;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.ORLEN_PACZKA
{
    /// <summary>
    /// Settings of a Subiekt nexo document's conversion to an Orlen Paczka list (SubiektNexoDoPwr): the
    /// POPeR code and external number texts, the value and insurance, the parcel type and the return.
    /// </summary>
    [Serializable]
    public class SubiektNexoDoPwrUstawieniaBase : INotifyPropertyChanged
    {
        public SubiektNexoDoPwrUstawieniaBase()
        {
            KodPoper = new OpisNexoUstawienia();
            NumerZewnetrzny = new OpisNexoUstawienia();
            Wartosc = new UbezpieczenieNexoUstawienia();
        }

        public OpisNexoUstawienia KodPoper { get; set; }

        public OpisNexoUstawienia NumerZewnetrzny { get; set; }

        public UbezpieczenieNexoUstawienia Wartosc { get; set; }

        public bool CzyUbezpieczenie { get; set; }

        public TypPaczkiPWR DomyslnyTypPaczki { get; set; }

        public bool CzyMoznaNadacZwrot { get; set; }

        public AdresDoZwrotuPWR DomyslnyAdresDoZwrotu { get; set; }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
