/*
 * Copies a model foreign registered shipment into the ENadawcaService type field by field. Only
 * adres and nadawca go through a nested converter, and one Specified flag is worked out from its
 * count.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{    
    internal class PrzesylkaPoleconaZagranicznaTypeKonwerter
    {
        /// <summary>
        /// Maps a foreign registered shipment. A null input gives null.
        /// </summary>
        public static ENadawcaService.przesylkaPoleconaZagranicznaType Konwertuj(PrzesylkaPoleconaZagranicznaType przesylka)
        {
            #region walidacja

            if (przesylka == null)
            {
                return null;
            }

            #endregion            
            
            #region konwertuj fixy

            ENadawcaService.przesylkaPoleconaZagranicznaType result
                = new ENadawcaService.przesylkaPoleconaZagranicznaType
                {
                    masa = przesylka.masa,
                    masaSpecified = przesylka.masaSpecified,
                    adres = AdresTypeKonwerter.Konwetuj(przesylka.adres),
                    nadawca = AdresTypeKonwerter.Konwetuj(przesylka.nadawca),
                    opis = przesylka.opis,
                    guid = przesylka.guid,
                    rodzaj = przesylka.rodzaj,
                    opakowanieGuid = przesylka.opakowanieGuid,
                    pakietGuid = przesylka.pakietGuid,
                    posteRestante = przesylka.posteRestante,
                    iloscPotwierdzenOdbioru= przesylka.iloscPotwierdzenOdbioru,
                    iloscPotwierdzenOdbioruSpecified= przesylka.iloscPotwierdzenOdbioru>0,
                    sygnatura = przesylka.sygnatura,
                    terminSprawy = przesylka.terminSprawy,
                    numerNadania=przesylka.numerNadania
                };            

            #endregion

            return result;
        }
    }
}
