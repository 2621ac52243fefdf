/*
 * Builds the service listZwyklyFirmowyType from the model business letter. The address, gabaryt
 * and kategoria go through their converters, and the guids, description and flags are copied.
 */
using PPE = DorvaTor.External.PocztaPolska;
using PP_MODEL = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using ENADAWCA = DorvaTor.External.PocztaPolska.ENadawcaService;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    static class ListZwyklyFirmowyTypeKonwerter
    {
        /// <summary>
        /// A null letter returns null. Otherwise every field is set in one initializer.
        /// </summary>
        public static ENADAWCA.listZwyklyFirmowyType Konwertuj(PP_MODEL.ListZwyklyFirmowyType przesylka)
        {
            if (przesylka == null)
                return null;

            // gabaryt and kategoria are always marked specified. They must therefore hold values
            // their converters accept: GABARYT_A or GABARYT_B, and EKONOMICZNA or PRIORYTETOWA.
            // posteRestante and obszarMiasto double as their own flags. ilosc is marked only when
            // positive, so 3 is marked and 0 is left unspecified.
            return new ENADAWCA.listZwyklyFirmowyType()
            {
                masa = przesylka.masa,
                masaSpecified = przesylka.masaSpecified,

                adres = PPE.KONWERTERY.AdresTypeKonwerter.Konwetuj(przesylka.adres),
                opis = przesylka.opis,

                gabaryt = PPE.KONWERTERY.GabarytTypeKonwerter.Konwertuj(przesylka.gabaryt),
                gabarytSpecified = true,

                opakowanieGuid = przesylka.opakowanieGuid,
                guid = przesylka.guid,
                pakietGuid = przesylka.pakietGuid,

                kategoria = PPE.KONWERTERY.KategoriaTypeKonwerter.Konwertuj(przesylka.kategoria),
                kategoriaSpecified = true,

                posteRestante = przesylka.posteRestante,
                posteRestanteSpecified = przesylka.posteRestante,
                obszarMiasto = przesylka.obszarMiasto,
                obszarMiastoSpecified = przesylka.obszarMiasto,
                miejscowa = przesylka.miejscowa,
                ilosc = przesylka.ilosc,
                iloscSpecified = przesylka.ilosc > 0,
            };
        }
    }
}
