/*
 * Builds the service globalExpresType from the model GlobalExpresType. AdresTypeKonwerter converts
 * the recipient and sender addresses, and the category, delivery confirmation and insurance each
 * go through their own converter. The remaining identifiers and descriptive fields are copied
 * unchanged.
 */
using PPE = DorvaTor.External.PocztaPolska;
using PP_MODEL = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using ENADAWCA = DorvaTor.External.PocztaPolska.ENadawcaService;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    public class GlobalExpresTypeKonwerter
    {
        /// <summary>
        /// paczka is not null-checked, so callers must pass a shipment. Null recipient or sender
        /// addresses become null through AdresTypeKonwerter.
        /// </summary>
        public static ENADAWCA.globalExpresType Konwertuj(PP_MODEL.GlobalExpresType paczka)
        {
            // The category is always marked specified, so it must be EKONOMICZNA or PRIORYTETOWA
            // or KategoriaTypeKonwerter throws. masaSpecified comes from the model flag, and
            // posteRestante doubles as its own flag.
            return new ENADAWCA.globalExpresType()
            {
                  adres = PPE.KONWERTERY.AdresTypeKonwerter.Konwetuj(paczka.adres)
                , nadawca = PPE.KONWERTERY.AdresTypeKonwerter.Konwetuj(paczka.nadawca)
                , kategoria = PPE.KONWERTERY.KategoriaTypeKonwerter.Konwertuj(paczka.Kategoria)
                , kategoriaSpecified = true

                , masa = paczka.Masa
                , masaSpecified = paczka.MasaSpecified

                , posteRestante = paczka.PosteRestante
                , posteRestanteSpecified = paczka.PosteRestante

                , potwierdzenieDoreczenia = PPE.KONWERTERY.PotwierdzenieDoreczeniaTypeKonwerter.Konwertuj(paczka.PotwierdzenieDoreczenia)
                , ubezpieczenie = PPE.KONWERTERY.UbezpieczenieTypeKonwerter.Konwertuj(paczka.Ubezpieczenie)
                , zawartosc = paczka.Zawartosc

                , opis = paczka.opis
                , numerPrzesylkiKlienta = paczka.NumerPrzesylkiKlienta
                , numerNadania = paczka.numerNadania
                , guid = paczka.guid
                , pakietGuid = paczka.pakietGuid
                , opakowanieGuid = paczka.opakowanieGuid
                , sygnatura = paczka.sygnatura
                , rodzaj = paczka.rodzaj
                , terminSprawy = paczka.terminSprawy,
            };
        }
    }
}
