/*
 * Supplies the fixed catalogue of warehouse attributes offered for a warehouse document: seven
 * text attributes, two integer ones and two decimal ones.
 */
using System.Collections.Generic;
using DorvaTor.ModelSTD.WYDANIA.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY;

namespace DorvaTor.ModelSTD.WYDANIA.ATRYBUTY
{
    public class AtrybutyMagazynGenerator
    {
        public AtrybutyMagazynGenerator()
        {

        }

        /// <summary>
        /// Lista podstawowych atrybutów magazyn dostępnych do wyboru dla dokumentu magazynowego
        /// </summary>
        public List<AtrybutBase> GetDoDokumentu()
        {
            // Each call builds new instances, so callers may change or keep the returned
            // attributes without affecting later calls; the order is text kinds first, then
            // integer, then decimal.
            return new List<AtrybutBase>()
            {
                new ProstyAtrybutMagazyn(RodzajAtrybutuMagazyn.NumerDokumentuExt),
                new ProstyAtrybutMagazyn(RodzajAtrybutuMagazyn.NumerReferencyjny),
                new ProstyAtrybutMagazyn(RodzajAtrybutuMagazyn.SymbolMagazynu),
                new ProstyAtrybutMagazyn(RodzajAtrybutuMagazyn.Kategoria),
                new ProstyAtrybutMagazyn(RodzajAtrybutuMagazyn.SposobDostawy),
                new ProstyAtrybutMagazyn(RodzajAtrybutuMagazyn.NazwaKontrahenta),
                new ProstyAtrybutMagazyn(RodzajAtrybutuMagazyn.KodyStref),
                new CalkowityAtrybutMagazyn(RodzajAtrybutuMagazyn.LiczbaPozycji),
                new CalkowityAtrybutMagazyn(RodzajAtrybutuMagazyn.LiczbaStref),
                new RzeczywistyAtrybutMagazyn(RodzajAtrybutuMagazyn.WagaWszystkichPozycji),
                new RzeczywistyAtrybutMagazyn(RodzajAtrybutuMagazyn.IloscTowaru)
            };
        }
    }
}
