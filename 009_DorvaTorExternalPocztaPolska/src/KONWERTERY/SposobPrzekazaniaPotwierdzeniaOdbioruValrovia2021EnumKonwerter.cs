namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    using System;

    /// <summary>
    /// Converts the model's Valrovia 2021 return-receipt method to the service enum.
    /// </summary>
    public static class SposobPrzekazaniaPotwierdzeniaOdbioruValrovia2021EnumKonwerter
    {
        /// <summary>
        /// Only VALROVIA_KURIER and DRUK_24 are mapped. Every other input throws a plain Exception,
        /// not NotImplementedException as the sibling converters do.
        /// </summary>
        public static DorvaTor.External.PocztaPolska.ENadawcaService.sposobPrzekazaniaPotwierdzeniaOdbioruValrovia2021Enum Konwertuj(Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.SposobPrzekazaniaPotwierdzeniaOdbioruValrovia2021Enum input)
        {
            switch (input)
            {
                case Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.SposobPrzekazaniaPotwierdzeniaOdbioruValrovia2021Enum.ValroviaKurier:
                    return ENadawcaService.sposobPrzekazaniaPotwierdzeniaOdbioruValrovia2021Enum.VALROVIA_KURIER;
                case Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.SposobPrzekazaniaPotwierdzeniaOdbioruValrovia2021Enum.Druk:
                    return ENadawcaService.sposobPrzekazaniaPotwierdzeniaOdbioruValrovia2021Enum.DRUK_24;
                default:
                    throw new Exception(string.Format("Brak mechanizmu konwersji sposobu zwrotu: {0}", input));
            }
        }
    }
}
