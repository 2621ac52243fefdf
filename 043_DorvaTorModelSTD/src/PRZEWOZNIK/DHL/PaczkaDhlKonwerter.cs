using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.DHL
{
    public static class PaczkaDhlKonwerter
    {
        /// <summary>
        /// Builds one DHL parcel of type Paczka with count 1. Weight and dimensions are rounded up to
        /// whole numbers, so 2.1 becomes 3.
        /// </summary>
        public static PodpaczkaDhl24 Konwertuj(Opakowanie opakowanie)
        {
            return new PodpaczkaDhl24
            {
                Typ = TypPaczkiDhl24.Paczka,
                CzyNiestandard = opakowanie.CzyNiestandard,
                Waga = Zaokraglanie.WGoreDoCalkowitej(opakowanie.Waga),
                Dlugosc = Zaokraglanie.WGoreDoCalkowitej(opakowanie.Wymiary.Dlugosc),
                Szerokosc = Zaokraglanie.WGoreDoCalkowitej(opakowanie.Wymiary.Szerokosc),
                Wysokosc = Zaokraglanie.WGoreDoCalkowitej(opakowanie.Wymiary.Wysokosc),
                Liczba = 1
            };
        }

        /// <summary>
        /// As Konwertuj(opakowanie), but the type is taken from the DHL type mapped to the packaging
        /// kind when the packaging has one.
        /// </summary>
        public static PodpaczkaDhl24 Konwertuj(Opakowanie opakowanie, MapowanieRodzajuOpakowaniaService mapowania)
        {
            PodpaczkaDhl24 nowaPaczka = Konwertuj(opakowanie);
            if (opakowanie.IdRodzajuOpakowania > 0)
            {
                var rodzaj = (RodzajPaczkiInterfejsuDhl24)mapowania.GetTyp<RodzajPaczkiInterfejsuDhl24>(opakowanie.IdRodzajuOpakowania, InterfejsPrzewoznika.Dhl);
                nowaPaczka.Typ = rodzaj.Typ;
            }
            return nowaPaczka;
        }
    }
}
