/*
 * Converts a package into a Polkurier parcel, using the kind-mapping service to turn the package's
 * kind id into the Polkurier parcel type.
 */
using System;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;

namespace DorvaTor.View.PRZEWOZNIK.POLKURIER
{
    public static class PaczkaPolkurierKonwerter
    {
        /// <summary>
        /// Jedna paczka z opakowania: waga, wymiary zaokrąglone w górę do całości, liczba 1, typ z
        /// mapowania rodzaju opakowania (gdy rodzaj jest podany). Null dla null.
        /// </summary>
        public static PaczkaPolkurier ZOpakowania(Opakowanie opakowanie, MapowanieRodzajuOpakowaniaService mapowania)
        {
            if (opakowanie == null)
                return null;
            PaczkaPolkurier paczka = new PaczkaPolkurier();
            paczka.Waga = opakowanie.Waga;
            // Rounding up means a dimension is never understated: 30.2 becomes 31, while 30.0
            // stays 30.
            paczka.Dlugosc = (int)Math.Ceiling(opakowanie.Wymiary.Dlugosc);
            paczka.Szerokosc = (int)Math.Ceiling(opakowanie.Wymiary.Szerokosc);
            paczka.Wysokosc = (int)Math.Ceiling(opakowanie.Wymiary.Wysokosc);
            paczka.Liczba = 1;
            // An id of zero or less skips the lookup, so Typ keeps its default and mapowania is
            // never touched in that case.
            if (opakowanie.IdRodzajuOpakowania > 0)
            {
                var rodzaj = (RodzajPaczkiInterfejsuPolkurier)mapowania.GetTyp<RodzajPaczkiInterfejsuPolkurier>(opakowanie.IdRodzajuOpakowania, InterfejsPrzewoznika.Polkurier);
                // When no Polkurier kind is mapped to the id, Typ also keeps its default.
                if (rodzaj != null)
                    paczka.Typ = rodzaj.Typ;
            }
            return paczka;
        }
    }
}
