/*
 * Reads attribute values from one warehouse document. Given an attribute, it checks that it is a
 * warehouse document attribute and returns the DaneDokumentu field matched to its RodzajMagazyn.
 * The document and item list are captured at construction and never replaced.
 */
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using System;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.WYDANIA.ATRYBUTY
{
    public class ZrodloAtrybutuMagazyn : IZrodloAtrybutu
    {
        private readonly DaneDokumentu _dokument;
        private readonly List<PozycjaDokumentuMagazynowego> _pozycje;

        public ZrodloAtrybutuMagazyn(DaneDokumentu dokument, List<PozycjaDokumentuMagazynowego> pozycje)
        {
            // Both arguments are required; a null one fails here rather than later during a
            // lookup.
            _dokument = dokument ?? throw new ArgumentNullException(nameof(dokument));
            _pozycje = pozycje ?? throw new ArgumentNullException(nameof(pozycje));
        }

        /// <summary>
        /// Returns the field value as object, boxing value-type fields; e.g. an attribute whose
        /// RodzajMagazyn is Kategoria yields _dokument.Kategoria.
        /// </summary>
        public object GetWartoscAtrybutu(AtrybutBase atrybut)
        {
            if (atrybut == null)
                throw new ArgumentNullException(string.Format("Nie podano atrybutu do odczytania z dokumentu Subiekta GT"));

            // Any other AtrybutBase subtype is rejected with an ArgumentException naming the
            // actual type.
            if (!(atrybut is AtrybutDokumentuMagazynowegoBase))
                throw new ArgumentException(string.Format("Nieprawidłowy typ atrybutu: {0} dla dokumentu magazynowego", atrybut.GetType()));

            AtrybutDokumentuMagazynowegoBase gtAtrybut = (AtrybutDokumentuMagazynowegoBase)atrybut;

            switch (gtAtrybut.RodzajMagazyn)
            {
                case RodzajAtrybutuMagazyn.NumerDokumentuExt:
                    return _dokument.NumerDokumentuZrodla;
                case RodzajAtrybutuMagazyn.SymbolMagazynu:
                    return _dokument.Magazyn;
                case RodzajAtrybutuMagazyn.Kategoria:
                    return _dokument.Kategoria;
                case RodzajAtrybutuMagazyn.NumerReferencyjny:
                    return _dokument.Referencja;
                case RodzajAtrybutuMagazyn.SposobDostawy:
                    return _dokument.SposobDostawy;
                case RodzajAtrybutuMagazyn.NazwaKontrahenta:
                    return _dokument.Kontrahent;
                case RodzajAtrybutuMagazyn.LiczbaPozycji:
                    return _dokument.LiczbaPozycji;
                case RodzajAtrybutuMagazyn.WagaWszystkichPozycji:
                    return _dokument.Waga;
                case RodzajAtrybutuMagazyn.IloscTowaru:
                    return _dokument.IloscTowaru;
                case RodzajAtrybutuMagazyn.LiczbaStref:
                    return _dokument.LiczbaStref;
                case RodzajAtrybutuMagazyn.KodyStref:
                    return _dokument.Strefy;
                // Any RodzajAtrybutuMagazyn value without a case above throws a plain Exception
                // naming that value, so a new kind needs a case here to be readable.
                default:
                    throw new Exception(string.Format("Nie można ustalić atrybutu: {0} dla dokumentu ", gtAtrybut.RodzajMagazyn));
            }
        }
    }
}
