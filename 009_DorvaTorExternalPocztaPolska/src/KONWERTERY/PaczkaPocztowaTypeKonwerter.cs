/*
 * Builds the service's postal parcel from the model parcel. Most fields are copied directly, and
 * the address, sender, epo, category and size go through their own converters. A null parcel gives
 * null.
 */
using DorvaTor.External.PocztaPolska.ENadawcaService;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    internal class PaczkaPocztowaTypeKonwerter
    {

        public static paczkaPocztowaType Konwertuj(PaczkaPocztowaType przesylka)
        {
            // A null parcel returns null before any nested converter runs, so none of them sees a
            // null parent.
            if (przesylka == null)
            {
                return null;
            }

            // wartoscSpecified is true only for a positive value, so a value of 0 or below is
            // omitted from the request. zasadySpecjalne is set to ADMINISTRACYJNA but marked
            // unspecified, so it is never sent. masaSpecified is copied from the model rather than
            // derived from masa.
            return new paczkaPocztowaType
            {
                adres = AdresTypeKonwerter.Konwetuj(przesylka.adres),
                wartosc = przesylka.wartosc,
                wartoscSpecified = przesylka.wartosc > 0,
                nadawca = AdresTypeKonwerter.Konwetuj(przesylka.nadawca),
                opis = przesylka.opis,
                epo = EpoTypeKonwerter.Konwertuj(przesylka.epo),
                kategoria = KategoriaTypeKonwerter.Konwertuj(przesylka.kategoria),
                rodzaj = przesylka.rodzaj,
                zasadySpecjalne = ENadawcaService.zasadySpecjalneEnum.ADMINISTRACYJNA,
                zasadySpecjalneSpecified = false,
                masa = przesylka.masa,
                masaSpecified = przesylka.masaSpecified,
                guid = przesylka.guid,
                opakowanieGuid = przesylka.opakowanieGuid,
                pakietGuid = przesylka.pakietGuid,
                gabaryt = GabarytTypeKonwerter.Konwertuj(przesylka.gabaryt),
                posteRestante = przesylka.posteRestante,
                sygnatura = przesylka.sygnatura,
                terminSprawy = przesylka.terminSprawy,
                numerNadania = przesylka.numerNadania,
                iloscPotwierdzenOdbioru = przesylka.iloscPotwierdzenOdbioru,
                dlaOciemnialych = przesylka.dlaOciemnialych,
                egzemplarzBiblioteczny = przesylka.egzemplarzBiblioteczny,
            };
        }

    }
}
