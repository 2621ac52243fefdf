/*
 * Translates the stored DSV unit settings into the settings object of the external DSV model. Go
 * reads five unit fields and hands each one to its own private mapper, which matches enum members
 * by name. A value with no mapping throws, so one unsupported unit stops the whole conversion. No
 * state is shared between calls.
 */
using System;
using MODEL = DorvaTor.External.Dsv.MODEL;
using MODEL_DSV_ENUM = DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;

namespace DorvaTor.External.Dsv.KONWERTERY
{
    public static class SettingsKonwerter
    {

        /// <summary>
        /// Builds the result in one object initializer, so the mappers run in the order written:
        /// dimension, loading space, temperature, volume, weight. The first unsupported unit in
        /// that order decides which exception surfaces.
        /// </summary>
        public static MODEL.SettingsDto Go(Model.PRZEWOZNIK.DSV.UstawieniaDsv ustawienia)
        {
            return new MODEL.SettingsDto()
                   {
                            dimension = KonwertujJednostkeWymiarow(jm : ustawienia.WymiaryJednostka),
                            loadingSpace = KonwertujJednostkeMiejscaPaletowego(jm : ustawienia.MiejscePaletoweJednostka),
                            temperature = KonwertujJednostkeTemperatury(jm : ustawienia.TemperaturaJednostka),
                            volume = KonwertujJednostkeObjetosci(jm : ustawienia.ObjetoscJednostka),
                            weight = KonwertujJednostkeWagi(jm : ustawienia.WagaJednostka)

                   };
        }

        /// <summary>
        /// KG and LB map one to one; any other value, including an undefined number cast to the
        /// enum, throws InvalidOperationException.
        /// </summary>
        private static MODEL.ENUMS.WeightEnum KonwertujJednostkeWagi(MODEL_DSV_ENUM.WagaJmDsv jm)
        {
            switch (jm)
            {
                case MODEL_DSV_ENUM.WagaJmDsv.KG:
                    return MODEL.ENUMS.WeightEnum.KG;
                case MODEL_DSV_ENUM.WagaJmDsv.LB:
                    return MODEL.ENUMS.WeightEnum.LB;
                default:
                    throw new InvalidOperationException($"Brak metody konwersji jednostki wagi: {jm}");
            }
        }

        /// <summary>
        /// An unmapped volume unit throws NotImplementedException rather than the
        /// InvalidOperationException used by the other mappers, so callers that catch only
        /// InvalidOperationException will not catch it.
        /// </summary>
        private static MODEL.ENUMS.VolumeEnum KonwertujJednostkeObjetosci(MODEL_DSV_ENUM.ObjetoscJmDsv jm)
        {
            switch (jm)
            {
                case MODEL_DSV_ENUM.ObjetoscJmDsv.FT3 :
                    return MODEL.ENUMS.VolumeEnum.FT3;
                case MODEL_DSV_ENUM.ObjetoscJmDsv.M3 :
                    return MODEL.ENUMS.VolumeEnum.M3;
                default:
                    throw new NotImplementedException($"Brak metody konwersji jednostki objętosći: {jm}");
            }
        }

        private static MODEL.ENUMS.TemperatureEnum KonwertujJednostkeTemperatury(MODEL_DSV_ENUM.TemperaturaJmDsv jm)
        {
            switch (jm)
            {
                case MODEL_DSV_ENUM.TemperaturaJmDsv.C:
                    return MODEL.ENUMS.TemperatureEnum.C;
                case MODEL_DSV_ENUM.TemperaturaJmDsv.F:
                    return MODEL.ENUMS.TemperatureEnum.F;
                default:
                    throw new InvalidOperationException($"Brak metody konwertującej jednostkę temperatury: {jm}");
            }
        }

        /// <summary>
        /// The target enum has only LM, so any other loading-space unit throws.
        /// </summary>
        private static MODEL.ENUMS.LoadingSpaceEnum KonwertujJednostkeMiejscaPaletowego(MODEL_DSV_ENUM.MiejscePaletoweJmDsv jm)
        {
            if (jm == MODEL_DSV_ENUM.MiejscePaletoweJmDsv.LM)
                return MODEL.ENUMS.LoadingSpaceEnum.LM;
            throw new InvalidOperationException($"Brak metody konwersji jednostki miejsca paletowego: {jm}");
        }

        /// <summary>
        /// CM and IN map by name; anything else throws InvalidOperationException.
        /// </summary>
        private static MODEL.ENUMS.DimensionEnum KonwertujJednostkeWymiarow(MODEL_DSV_ENUM.WymiaryJmDsvEnum jm)
        {
            switch (jm)
            {
                case MODEL_DSV_ENUM.WymiaryJmDsvEnum.CM:
                    return MODEL.ENUMS.DimensionEnum.CM;
                case MODEL_DSV_ENUM.WymiaryJmDsvEnum.IN:
                    return MODEL.ENUMS.DimensionEnum.IN;
                default:
                    throw new InvalidOperationException($"Brak metody konwersji jednostki wymiarów: {jm}");
            }
        }
    }
}
