/*
 * Translates unit settings into the outgoing Units object, each field holding the name of a mapped
 * enum member. Five private helpers each map one source unit type and throw on any value they do
 * not list. A single unmapped unit therefore aborts the whole conversion. Loading space accepts
 * only LM.
 */
namespace DorvaTor.External.Dsv.KONWERTERY
{
    using System;

    using DorvaTor.External.Dsv.MODEL;
    using DorvaTor.External.Dsv.MODEL.ENUMS;
    using DorvaTor.Model.PRZEWOZNIK.DSV;
    using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;

    public static class UnitsKonwerter
    {
        /// <summary>
        /// ustawienia must not be null. The helpers run in initializer order, so the first unmapped
        /// unit, with dimension checked first, decides which exception surfaces.
        /// </summary>
        public static Units Go(JednostkiDsv ustawienia)
        {
            return new Units()
            {
                dimension = KonwertujJednostkeWymiarow(ustawienia.WymiaryJednostka).ToString(),
                loadingSpace = KonwertujJednostkeMiejscaPaletowego(ustawienia.MiejscePaletoweJednostka).ToString(),
                temperature = KonwertujJednostkeTemperatury(ustawienia.TemperaturaJednostka).ToString(),
                volume = KonwertujJednostkeObjetosci(ustawienia.ObjetoscJednostka).ToString(),
                weight = KonwertujJednostkeWagi(ustawienia.WagaJednostka).ToString()
            };
        }

        private static WeightEnum KonwertujJednostkeWagi(WagaJmDsv jm)
        {
            switch (jm)
            {
                case WagaJmDsv.KG: return WeightEnum.KG;
                case WagaJmDsv.LB: return WeightEnum.LB;
            }
            throw new InvalidOperationException($"Brak metody konwersji jednostki wagi: {jm}");
        }

        private static VolumeEnum KonwertujJednostkeObjetosci(ObjetoscJmDsv jm)
        {
            switch (jm)
            {
                case ObjetoscJmDsv.FT3: return VolumeEnum.FT3;
                case ObjetoscJmDsv.M3: return VolumeEnum.M3;
            }
            // This helper throws NotImplementedException where the others throw
            // InvalidOperationException, so callers handling a failed conversion need to catch
            // both types.
            throw new NotImplementedException($"Brak metody konwersji jednostki objętosći: {jm}");
        }

        private static TemperatureEnum KonwertujJednostkeTemperatury(TemperaturaJmDsv jm)
        {
            switch (jm)
            {
                case TemperaturaJmDsv.C: return TemperatureEnum.C;
                case TemperaturaJmDsv.F: return TemperatureEnum.F;
            }
            throw new InvalidOperationException($"Brak metody konwertującej jednostkę temperatury: {jm}");
        }

        private static LoadingSpaceEnum KonwertujJednostkeMiejscaPaletowego(MiejscePaletoweJmDsv jm)
        {
            // Only LM maps; every other MiejscePaletoweJmDsv value reaches the throw below.
            if (jm == MiejscePaletoweJmDsv.LM)
                return LoadingSpaceEnum.LM;
            throw new InvalidOperationException($"Brak metody konwersji jednostki miejsca paletowego: {jm}");
        }

        private static DimensionEnum KonwertujJednostkeWymiarow(WymiaryJmDsvEnum jm)
        {
            switch (jm)
            {
                case WymiaryJmDsvEnum.CM: return DimensionEnum.CM;
                case WymiaryJmDsvEnum.IN: return DimensionEnum.IN;
            }
            throw new InvalidOperationException($"Brak metody konwersji jednostki wymiarów: {jm}");
        }
    }
}
