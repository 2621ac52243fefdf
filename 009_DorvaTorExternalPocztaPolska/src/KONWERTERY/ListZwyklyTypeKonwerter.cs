/*
 * Builds the service listZwyklyType from the model ordinary letter. Gabaryt is converted only when
 * set, while the rest is copied or fixed.
 */
using PPE = DorvaTor.External.PocztaPolska;
using PP_MODEL = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using ENADAWCA = DorvaTor.External.PocztaPolska.ENadawcaService;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    public static class ListZwyklyTypeKonwerter
    {
        /// <summary>
        /// A null letter returns null.
        /// </summary>
        public static ENADAWCA.listZwyklyType Konwertuj(PP_MODEL.ListZwyklyType list)
        {
            if (list == null)
                return null;

            // ilosc is always 1 and marked specified, whatever the model holds. kategoria is
            // always specified and must be EKONOMICZNA or PRIORYTETOWA. miejscowa, obszarMiasto
            // and posteRestante each double as their flag, so only true is marked.
            ENADAWCA.listZwyklyType result = new ENADAWCA.listZwyklyType()
            {
                opis = list.opis,
                guid = list.guid,
                kategoria = PPE.KONWERTERY.KategoriaTypeKonwerter.Konwertuj(list.kategoria),
                kategoriaSpecified = true,
                opakowanieGuid = list.opakowanieGuid,
                pakietGuid = list.pakietGuid,
                dlaOciemnialych = list.dlaOciemnialych,
                egzemplarzBiblioteczny = list.egzemplarzBiblioteczny,
                ilosc = 1,
                iloscSpecified = true,
                masa = list.masa,
                masaSpecified = list.masaSpecified,
                miejscowa = list.miejscowa,
                miejscowaSpecified = list.miejscowa,
                obszarMiasto = list.obszarMiasto,
                obszarMiastoSpecified = list.obszarMiasto,
                posteRestante = list.posteRestante,
                posteRestanteSpecified = list.posteRestante,
            };

            // GabarytTypeKonwerter throws on Brak, so the conversion runs only for a real gabaryt.
            // This guard is what lets letters without a size pass.
            if (list.gabaryt != PP_MODEL.ENUMS.GabarytType.Brak)
            {
                result.gabaryt = GabarytTypeKonwerter.Konwertuj(list.gabaryt);
                result.gabarytSpecified = true;
            }
            else
            {
                // With Brak the gabaryt field keeps its default and stays unmarked, so it is not
                // taken as a chosen size.
                result.gabarytSpecified = false;
            }
            return result;
        }
    }
}
