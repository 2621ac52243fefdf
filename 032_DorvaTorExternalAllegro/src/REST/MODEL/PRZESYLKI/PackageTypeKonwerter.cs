/*
 * Maps package types both ways between the program's TypPaczkiWza and the text values PACKAGE,
 * DOX, PALLET and OTHER. Both directions use the same constants, so the strings stay in step. The
 * mapping is not a full round trip: any TypPaczkiWza outside Paczka, Koperta and Paleta goes out
 * as OTHER, and OTHER comes back as Paczka.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;

namespace DorvaTor.External.Allegro.REST.MODEL.PRZESYLKI
{
    public static class PackageTypeKonwerter
    {
        /// <summary>
        /// Shared by both methods so that a spelling change applies in both directions at once.
        /// </summary>
        private const string PACKAGE = "PACKAGE";
        private const string DOX = "DOX";
        private const string PALLET = "PALLET";
        private const string OTHER = "OTHER";

        /// <summary>
        /// możliwe wartości allegro typu paczki:
        /// ENUM:
        /// PACKAGE
        /// DOX
        /// PALLET
        /// OTHER
        /// </summary>
        public static string GetPackageType(TypPaczkiWza typ)
        {
            // Koperta maps to DOX, Paczka to PACKAGE and Paleta to PALLET.
            switch (typ)
            {
                case DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS.TypPaczkiWza.Paczka:
                    {
                        return PACKAGE;
                    }
                case DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS.TypPaczkiWza.Koperta:
                    {
                        return DOX;
                    }
                case DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS.TypPaczkiWza.Paleta:
                    {
                        return PALLET;
                    }
                // Any other enum member is sent as OTHER.
                default:
                    {
                        return OTHER;
                    }
            }
        }
        /// <summary>
        /// The match is exact and case-sensitive, so "package" in lower case falls to the default.
        /// </summary>
        public static TypPaczkiWza GetTypPaczki(string typ)
        {
            switch (typ)
            {
                case PACKAGE:
                    {
                        return DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS.TypPaczkiWza.Paczka;
                    }
                case DOX:
                    {
                        return DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS.TypPaczkiWza.Koperta;
                    }
                case PALLET:
                    {
                        return DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS.TypPaczkiWza.Paleta;
                    }
                // OTHER, null and any unknown text all become Paczka.
                default:
                    {
                        return DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS.TypPaczkiWza.Paczka;
                    }
            }
        }
    }
}
