/*
 * Maps the model's expected-delivery-hour enum onto the service enum with the same value names,
 * one case per value. Every listed value returns its same-named service value, except the combined
 * value, which collapses onto DO1200. Any value without a case throws NotImplementedException with
 * the value in its message. A new model value therefore fails at conversion until it gets a case
 * here.
 */
using DorvaTor.External.PocztaPolska.ENadawcaService;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using System;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    internal static class OczekiwanaGodzinaDoreczeniaUslugiTypeKonwerter
    {
        public static oczekiwanaGodzinaDoreczeniaUslugiType Konwertuj(OczekiwanaGodzinaDoreczeniaUslugiType godzina)
        {
            // The switch is on the enum value itself, so only the declared names listed below
            // convert, and each case returns at once.
            switch (godzina)
            {
                case OczekiwanaGodzinaDoreczeniaUslugiType.DO0800:
                    return oczekiwanaGodzinaDoreczeniaUslugiType.DO0800;
                case OczekiwanaGodzinaDoreczeniaUslugiType.DO0900:
                    return oczekiwanaGodzinaDoreczeniaUslugiType.DO0900;
                case OczekiwanaGodzinaDoreczeniaUslugiType.DO1200:
                    return oczekiwanaGodzinaDoreczeniaUslugiType.DO1200;
                case OczekiwanaGodzinaDoreczeniaUslugiType.NA1300:
                    return oczekiwanaGodzinaDoreczeniaUslugiType.NA1300;
                case OczekiwanaGodzinaDoreczeniaUslugiType.NA1400:
                    return oczekiwanaGodzinaDoreczeniaUslugiType.NA1400;
                case OczekiwanaGodzinaDoreczeniaUslugiType.NA1500:
                    return oczekiwanaGodzinaDoreczeniaUslugiType.NA1500;
                case OczekiwanaGodzinaDoreczeniaUslugiType.NA1600:
                    return oczekiwanaGodzinaDoreczeniaUslugiType.NA1600;
                case OczekiwanaGodzinaDoreczeniaUslugiType.NA1700:
                    return oczekiwanaGodzinaDoreczeniaUslugiType.NA1700;
                case OczekiwanaGodzinaDoreczeniaUslugiType.NA1800:
                    return oczekiwanaGodzinaDoreczeniaUslugiType.NA1800;
                case OczekiwanaGodzinaDoreczeniaUslugiType.NA1900:
                    return oczekiwanaGodzinaDoreczeniaUslugiType.NA1900;
                case OczekiwanaGodzinaDoreczeniaUslugiType.NA2000:
                    return oczekiwanaGodzinaDoreczeniaUslugiType.NA2000;
                case OczekiwanaGodzinaDoreczeniaUslugiType.PO1700:
                    return oczekiwanaGodzinaDoreczeniaUslugiType.PO1700;
                // Both this value and DO1200 send DO1200, so the service cannot tell them apart
                // and the reverse mapping is not one-to-one.
                case OczekiwanaGodzinaDoreczeniaUslugiType.DO_1200LUB_STREFA_KULTURALNA:
                    return oczekiwanaGodzinaDoreczeniaUslugiType.DO1200;
                // An enum variable can also hold an undeclared number, for example
                // (OczekiwanaGodzinaDoreczeniaUslugiType)99 cast from an int. That value lands
                // here too and throws, rather than sending a guessed hour to the service.
                default:
                    throw new NotImplementedException($"Brak metody konwersji godziny: {godzina}");
            }
        }
    }
}
