namespace DorvaTor.External.Dsv.KONWERTERY
{
    using System;

    using DorvaTor.External.Dsv.MODEL;
    using DorvaTor.External.Dsv.MODEL.ENUMS;
    using DorvaTor.Model.PRZEWOZNIK.DSV;
    using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;

    /// <summary>
    /// Maps unit settings; every unit must map, or the whole order build throws. A null settings
    /// object throws too.
    /// </summary>
    public static class UnitsKonwerter
    {
        public static Units Go(JednostkiDsv ustawienia)
        {
            return new Units()
            {
                dimension = Konwertuj1(ustawienia.WymiaryJednostka).ToString(),
                loadingSpace = Konwertuj2(ustawienia.MiejscePaletoweJednostka).ToString(),
                temperature = Konwertuj3(ustawienia.TemperaturaJednostka).ToString(),
                volume = Konwertuj4(ustawienia.ObjetoscJednostka).ToString(),
                weight = Konwertuj5(ustawienia.WagaJednostka).ToString()
            };
        }

        private static WeightEnum Konwertuj5(WagaJmDsv jm)
        {
            switch (jm)
            {
                case WagaJmDsv.KG: return WeightEnum.KG;
                case WagaJmDsv.LB: return WeightEnum.LB;
            }
            throw new InvalidOperationException($"Brak metody konwersji jednostki wagi: {jm}");
        }

        /// <summary>
        /// Unlike its siblings, this throws NotImplementedException.
        /// </summary>
        private static VolumeEnum Konwertuj4(ObjetoscJmDsv jm)
        {
            switch (jm)
            {
                case ObjetoscJmDsv.FT3: return VolumeEnum.FT3;
                case ObjetoscJmDsv.M3: return VolumeEnum.M3;
            }
            throw new NotImplementedException($"Brak metody konwersji jednostki objętosći: {jm}");
        }

        private static TemperatureEnum Konwertuj3(TemperaturaJmDsv jm)
        {
            switch (jm)
            {
                case TemperaturaJmDsv.C: return TemperatureEnum.C;
                case TemperaturaJmDsv.F: return TemperatureEnum.F;
            }
            throw new InvalidOperationException($"Brak metody konwertującej jednostkę temperatury: {jm}");
        }

        /// <summary>
        /// Only LM maps; any other loading-space unit, for example EP, throws.
        /// </summary>
        private static LoadingSpaceEnum Konwertuj2(MiejscePaletoweJmDsv jm)
        {
            if (jm == MiejscePaletoweJmDsv.LM)
                return LoadingSpaceEnum.LM;
            throw new InvalidOperationException($"Brak metody konwersji jednostki miejsca paletowego: {jm}");
        }

        private static DimensionEnum Konwertuj1(WymiaryJmDsvEnum jm)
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
