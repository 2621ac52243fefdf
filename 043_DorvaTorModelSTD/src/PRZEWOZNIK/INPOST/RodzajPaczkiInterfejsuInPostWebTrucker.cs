/*
 * Describes a package kind for the InPost WebTrucker interface by pairing the base interface type
 * with an InPost package type.
 */
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.INPOST
{
    public class RodzajPaczkiInterfejsuInPostWebTrucker : RodzajPaczkiInterfejsuBase
    {
        private RodzajPaczkiInPost _typ;
        public RodzajPaczkiInPost Typ
        {
            get { return _typ; }
            set
            {
                if (_typ == value) return;

                _typ = value;
                OnPropertyChanged(ArgumentyZmian.Typ);
            }
        }

        public RodzajPaczkiInterfejsuInPostWebTrucker()
        {
            // Api is inherited from the base class; setting it here makes each new instance report
            // the WebTrucker interface.
            Api = InterfejsPrzewoznika.InPostWebTrucker;
        }

        public override String ToString()
        {
            // Joins the two GetOpisAlboWartosc texts with " - ".
            return Api.GetOpisAlboWartosc() + " - " + Typ.GetOpisAlboWartosc();
        }
    }
}
