/*
 * Describes a DHL package kind for the carrier interface. The constructor fixes Api to
 * InterfejsPrzewoznika.Dhl and starts Typ at Paczka. ToString joins the GetOpisAlboWartosc text of
 * Api and Typ with " - ".
 */
using System;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.DHL
{
    [Serializable]
    public class RodzajPaczkiInterfejsuDhl24 : RodzajPaczkiInterfejsuBase
    {
        private TypPaczkiDhl24 typ;

        public RodzajPaczkiInterfejsuDhl24()
        {
            Api = InterfejsPrzewoznika.Dhl;
            Typ = TypPaczkiDhl24.Paczka;
        }

        public TypPaczkiDhl24 Typ
        {
            get => typ;
            set
            {
                // The guard keeps the base class event from firing when Typ is given its current
                // value again.
                if (typ == value) return;
                typ = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Typ)));
            }
        }


        public override string ToString()
        {
            return Api.GetOpisAlboWartosc() + " - " + Typ.GetOpisAlboWartosc();
        }
    }
}
