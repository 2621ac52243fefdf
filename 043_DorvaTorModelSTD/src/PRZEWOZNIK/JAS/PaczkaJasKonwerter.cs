using System;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.JAS
{
    public static class PaczkaJasKonwerter
    {
        /// <summary>
        /// Jedna paczka z opakowania: waga i wymiary zaokrąglone w górę do całości, jedno
        /// opakowanie, typ z mapowania rodzaju opakowania (gdy rodzaj jest podany). Null dla null.
        /// </summary>
        public static PaczkaJas ZOpakowania(Opakowanie opakowanie, MapowanieRodzajuOpakowaniaService mapowania)
        {
            if (opakowanie == null)
                return null;
            PaczkaJas paczka = new PaczkaJas();
            paczka.Waga = (int)Math.Ceiling(opakowanie.Waga);
            paczka.Dlugosc = (int)Math.Ceiling(opakowanie.Wymiary.Dlugosc);
            paczka.Szerokosc = (int)Math.Ceiling(opakowanie.Wymiary.Szerokosc);
            paczka.Wysokosc = (int)Math.Ceiling(opakowanie.Wymiary.Wysokosc);
            paczka.LiczbaOpakowan = 1;
            if (opakowanie.IdRodzajuOpakowania > 0)
            {
                var rodzaj = (RodzajPaczkiInterfejsuJas)mapowania.GetTyp<RodzajPaczkiInterfejsuJas>(opakowanie.IdRodzajuOpakowania, InterfejsPrzewoznika.JasFbg);
                paczka.Typ = rodzaj?.Typ;
            }
            return paczka;
        }
    }
}
