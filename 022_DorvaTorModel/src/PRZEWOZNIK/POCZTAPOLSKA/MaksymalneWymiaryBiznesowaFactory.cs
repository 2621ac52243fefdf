/*
 * Builds the default Biznesowa limits: DlaFormatu maps each GabarytBiznesowaType to a newly
 * constructed MaksymalneParametryPaczki, and GetDomyslne fills all six slots of a settings object
 * from it.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using System;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public static class MaksymalneWymiaryBiznesowaFactory
    {
        public static MaksymalneWymiaryBiznesowa GetDomyslne()
        {
            // The constructor first creates empty slots, which this object initializer then
            // replaces; no handler is attached yet, so no events fire.
            return new MaksymalneWymiaryBiznesowa
            {
                FormatXS = DlaFormatu(GabarytBiznesowaType.XS),
                FormatS = DlaFormatu(GabarytBiznesowaType.S),
                FormatM = DlaFormatu(GabarytBiznesowaType.M),
                FormatL = DlaFormatu(GabarytBiznesowaType.L),
                FormatXL = DlaFormatu(GabarytBiznesowaType.XL),
                FormatXXL = DlaFormatu(GabarytBiznesowaType.XXL)
            };
        }

        public static MaksymalneParametryPaczki DlaFormatu(GabarytBiznesowaType format)
        {
            switch (format)
            {
                // XS and S receive identical arguments, and XXL uses the two-argument constructor;
                // each case builds a new instance so callers never share a default object.
                case GabarytBiznesowaType.XS: return new MaksymalneParametryPaczki(20, 9, 40, 65);
                case GabarytBiznesowaType.S: return new MaksymalneParametryPaczki(20, 9, 40, 65);
                case GabarytBiznesowaType.M: return new MaksymalneParametryPaczki(20, 20, 40, 65);
                case GabarytBiznesowaType.L: return new MaksymalneParametryPaczki(20, 42, 40, 65);
                case GabarytBiznesowaType.XL: return new MaksymalneParametryPaczki(20, 60, 60, 70);
                case GabarytBiznesowaType.XXL: return new MaksymalneParametryPaczki(30, 250);
                default: throw new Exception($"Brak zdefiniowanych maksymalnych wymiarów paczki dla gabarytu: {format}");
            }
        }
    }
}
