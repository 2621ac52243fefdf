/*
 * DlaFormatu maps each FormatValrovia2021Type to a newly built MaksymalneParametryPaczki, and
 * GetDomyslne assembles all five into one settings object.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using System;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    /// <summary>
    /// Supplies the built-in defaults for the Valrovia formats. Each call returns fresh instances,
    /// so editing one leaves later defaults intact.
    /// </summary>
    public static class MaksymalneWymiaryValroviaFactory
    {
        public static MaksymalneWymiaryValrovia GetDomyslne()
        {
            // These object-initializer assignments replace the empty slots the constructor made;
            // the new instance has no subscribers yet, so no events reach anyone.
            return new MaksymalneWymiaryValrovia
            {
                FormatS = DlaFormatu(FormatValrovia2021Type.S),
                FormatM = DlaFormatu(FormatValrovia2021Type.M),
                FormatL = DlaFormatu(FormatValrovia2021Type.L),
                FormatXL = DlaFormatu(FormatValrovia2021Type.XL),
                FormatXXL = DlaFormatu(FormatValrovia2021Type.XXL)
            };
        }

        public static MaksymalneParametryPaczki DlaFormatu(FormatValrovia2021Type format)
        {
            switch (format)
            {
                // Compared with the Biznesowa defaults, S, M and L differ only in the last
                // argument, 64 here against 65 there, while XL and XXL take the same arguments in
                // both factories.
                case FormatValrovia2021Type.S: return new MaksymalneParametryPaczki(20, 9, 40, 64);
                case FormatValrovia2021Type.M: return new MaksymalneParametryPaczki(20, 20, 40, 64);
                case FormatValrovia2021Type.L: return new MaksymalneParametryPaczki(20, 42, 40, 64);
                case FormatValrovia2021Type.XL: return new MaksymalneParametryPaczki(20, 60, 60, 70);
                case FormatValrovia2021Type.XXL: return new MaksymalneParametryPaczki(30, 250);
                default: throw new Exception($"Brak zdefiniowanych maksymalnych wymiaró paczki dla gabarytu: {format}");
            }
        }
    }
}
