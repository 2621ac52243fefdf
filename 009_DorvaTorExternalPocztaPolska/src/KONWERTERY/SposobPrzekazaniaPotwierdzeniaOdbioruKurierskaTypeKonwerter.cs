/*
 * Translates the model's courier return-receipt method into the enum generated for the
 * ENadawcaService client. Each case matches a member of the same name on the other side. Because
 * the mapping goes by name and not by casting, the numeric values of the two enums do not need to
 * line up. Any model value without a case falls to the default branch and throws, so a new model
 * member needs a matching case here.
 */
namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
    using System;
    internal class SposobPrzekazaniaPotwierdzeniaOdbioruKurierskaTypeKonwerter
    {
        /// <summary>
        /// The method is static and stateless, so any other converter can call it without an
        /// instance. The argument is an enum passed by value, so there is no null case to handle.
        /// </summary>
        public static DorvaTor.External.PocztaPolska.ENadawcaService.sposobPrzekazaniaPotwierdzeniaOdbioruKurierskaType Konwertuj(SposobPrzekazaniaPotwierdzeniaOdbioruKurierskaType sposob)
        {
            // Nine values are mapped: four MIEJSKI_DO_3H bands, BEZPOSREDNI_DO_20KG, EKSPRES24,
            // PACZKA_24, PACZKA_48 and LIST_ZWYKLY_PRIORYTETOWY.
            switch (sposob)
            {
                case SposobPrzekazaniaPotwierdzeniaOdbioruKurierskaType.MIEJSKI_DO_3H_DO_5KM:
                    return ENadawcaService.sposobPrzekazaniaPotwierdzeniaOdbioruKurierskaType.MIEJSKI_DO_3H_DO_5KM;
                case SposobPrzekazaniaPotwierdzeniaOdbioruKurierskaType.MIEJSKI_DO_3H_DO_10KM:
                    return ENadawcaService.sposobPrzekazaniaPotwierdzeniaOdbioruKurierskaType.MIEJSKI_DO_3H_DO_10KM;
                case SposobPrzekazaniaPotwierdzeniaOdbioruKurierskaType.MIEJSKI_DO_3H_DO_15KM:
                    return ENadawcaService.sposobPrzekazaniaPotwierdzeniaOdbioruKurierskaType.MIEJSKI_DO_3H_DO_15KM;
                case SposobPrzekazaniaPotwierdzeniaOdbioruKurierskaType.MIEJSKI_DO_3H_POWYZEJ_15KM:
                    return ENadawcaService.sposobPrzekazaniaPotwierdzeniaOdbioruKurierskaType.MIEJSKI_DO_3H_POWYZEJ_15KM;
                case SposobPrzekazaniaPotwierdzeniaOdbioruKurierskaType.BEZPOSREDNI_DO_20KG:
                    return ENadawcaService.sposobPrzekazaniaPotwierdzeniaOdbioruKurierskaType.BEZPOSREDNI_DO_20KG;
                case SposobPrzekazaniaPotwierdzeniaOdbioruKurierskaType.EKSPRES24:
                    return ENadawcaService.sposobPrzekazaniaPotwierdzeniaOdbioruKurierskaType.EKSPRES24;
                case SposobPrzekazaniaPotwierdzeniaOdbioruKurierskaType.PACZKA_24:
                    return ENadawcaService.sposobPrzekazaniaPotwierdzeniaOdbioruKurierskaType.PACZKA_24;
                case SposobPrzekazaniaPotwierdzeniaOdbioruKurierskaType.PACZKA_48:
                    return ENadawcaService.sposobPrzekazaniaPotwierdzeniaOdbioruKurierskaType.PACZKA_48;
                case SposobPrzekazaniaPotwierdzeniaOdbioruKurierskaType.LIST_ZWYKLY_PRIORYTETOWY:
                    return ENadawcaService.sposobPrzekazaniaPotwierdzeniaOdbioruKurierskaType.LIST_ZWYKLY_PRIORYTETOWY;
                // This branch is reached by any value without a case above, including an undefined
                // integer cast to the enum. The message formats the value as its member name, or
                // as the bare number when it is undefined.
                default:
                    throw new NotImplementedException(string.Format("Nie zaimplementowanio konwersji sposobu: {0}", sposob));
            }
        }
    }
}
