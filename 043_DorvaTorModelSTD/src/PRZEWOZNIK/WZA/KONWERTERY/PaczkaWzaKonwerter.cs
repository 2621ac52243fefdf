using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA.KONWERTERY
{
    public static class PaczkaWzaKonwerter
    {
        /// <summary>
        /// Builds one parcel from a packaging. The type is Paczka unless the packaging kind is
        /// mapped to a parcel type. Weight is copied as it is; dimensions are rounded up to whole
        /// units, e.g. 30.2 becomes 31.
        /// </summary>
        public static PaczkaWza Konwertuj(Opakowanie opakowanie, MapowanieRodzajuOpakowaniaService mapowania)
        {
            PaczkaWza paczka = new PaczkaWza();
            paczka.Typ = TypPaczkiWza.Paczka;
            if (opakowanie.IdRodzajuOpakowania > 0)
            {
                var rodzaj = (RodzajPaczkiInterfejsuWza)mapowania.GetTyp<RodzajPaczkiInterfejsuWza>(opakowanie.IdRodzajuOpakowania, InterfejsPrzewoznika.WysylamZAllegro);
                paczka.Typ = rodzaj.Typ;
            }
            paczka.Waga = opakowanie.Waga;
            paczka.Dlugosc = Zaokraglanie.WGoreDoCalkowitej(opakowanie.Wymiary.Dlugosc);
            paczka.Szerokosc = Zaokraglanie.WGoreDoCalkowitej(opakowanie.Wymiary.Szerokosc);
            paczka.Wysokosc = Zaokraglanie.WGoreDoCalkowitej(opakowanie.Wymiary.Wysokosc);
            return paczka;
        }
    }
}
