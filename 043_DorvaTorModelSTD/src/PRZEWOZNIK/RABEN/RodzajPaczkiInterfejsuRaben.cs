/*
 * A Raben-specific package kind. It adds a Raben package code and description to the base type and
 * fixes Api to Raben in the constructor. PaczkaRabenKonwerter casts mapping results to this type
 * to read KodOpakowania. ToString shows the carrier description, then the package description,
 * then the code in parentheses.
 */
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.RABEN
{
    [Serializable]
    public class RodzajPaczkiInterfejsuRaben : RodzajPaczkiInterfejsuBase
    {
        private string kodOpakowania;
        private string opisOpakowania;

        public RodzajPaczkiInterfejsuRaben()
        {
            Api = InterfejsPrzewoznika.Raben;
        }

        public string KodOpakowania
        {
            get
            {
                return kodOpakowania;
            }

            set
            {
                // Ordinal comparison, so null and an empty code count as different values.
                if (string.Equals(kodOpakowania, value, StringComparison.Ordinal))
                    return;
                kodOpakowania = value;
                OnPropertyChanged(ArgumentyZmian.KodOpakowania);
            }
        }
        public string OpisOpakowania
        {
            get
            {
                return opisOpakowania;
            }

            set
            {
                if (string.Equals(opisOpakowania, value, StringComparison.Ordinal))
                    return;
                opisOpakowania = value;
                OnPropertyChanged(ArgumentyZmian.OpisOpakowania);
            }
        }
        public override string ToString()
        {
            // Interpolation turns a null OpisOpakowania or KodOpakowania into empty text, leaving
            // for example a bare pair of parentheses when no code is set.
            return $"{Api.GetOpisAlboWartosc()} - {OpisOpakowania} ({KodOpakowania})";
        }
    }
}
