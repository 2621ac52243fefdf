/*
 * Builds the fixed set of attribute descriptors offered for a document. GetDoDokumentu starts with
 * the three general entries from GetOgolne and then appends a fixed run of document entries. Every
 * call creates new instances, so callers can change the returned list without affecting later
 * calls. The list order is fixed: the general entries first, then 18 ProstyAtrybutWfMag entries,
 * then 5 RzeczywistyAtrybutWfMag entries.
 */
using DorvaTor.WFMAG.MODEL.ATRYBUTY.ENUMS;
using System.Collections.Generic;
using DorvaTor.ModelSTD.ATRYBUTY;

namespace DorvaTor.WFMAG.MODEL.ATRYBUTY
{
    public class AtrybutyWfMagGenerator
    {
        public AtrybutyWfMagGenerator()
        {
        }

        /// <summary>
        /// Returns 26 entries in all: 3 from GetOgolne, 18 ProstyAtrybutWfMag and 5
        /// RzeczywistyAtrybutWfMag, always in this order.
        /// </summary>
        public List<AtrybutBase> GetDoDokumentu()
        {
            var ret=new List<AtrybutBase>();

            // The general entries go first, so they take indices 0 to 2 ahead of every
            // document-specific entry.
            var listaogolne = GetOgolne();
            ret.AddRange(listaogolne);



            // Each ProstyAtrybutWfMag gets exactly one RodzajAtrybutuWfMag value, so no kind
            // appears twice in the list.
            ret.Add(new ProstyAtrybutWfMag(RodzajAtrybutuWfMag.NumerDokumentu));
            ret.Add(new ProstyAtrybutWfMag(RodzajAtrybutuWfMag.Waluta));
            ret.Add(new ProstyAtrybutWfMag(RodzajAtrybutuWfMag.Uwagi));
            ret.Add(new ProstyAtrybutWfMag(RodzajAtrybutuWfMag.NazwaOperatoraPrzesylki));
            ret.Add(new ProstyAtrybutWfMag(RodzajAtrybutuWfMag.FormaDostawy));
            ret.Add(new ProstyAtrybutWfMag(RodzajAtrybutuWfMag.KodPunktuOdbioruAdresuWysylki));
            ret.Add(new ProstyAtrybutWfMag(RodzajAtrybutuWfMag.NumerZamowieniaKlienta));
            ret.Add(new ProstyAtrybutWfMag(RodzajAtrybutuWfMag.KodKreskowy));
            ret.Add(new ProstyAtrybutWfMag(RodzajAtrybutuWfMag.PoleDokumentu1));
            ret.Add(new ProstyAtrybutWfMag(RodzajAtrybutuWfMag.PoleDokumentu2));
            ret.Add(new ProstyAtrybutWfMag(RodzajAtrybutuWfMag.PoleDokumentu3));
            ret.Add(new ProstyAtrybutWfMag(RodzajAtrybutuWfMag.PoleDokumentu4));
            ret.Add(new ProstyAtrybutWfMag(RodzajAtrybutuWfMag.PoleDokumentu5));
            ret.Add(new ProstyAtrybutWfMag(RodzajAtrybutuWfMag.PoleDokumentu6));
            ret.Add(new ProstyAtrybutWfMag(RodzajAtrybutuWfMag.PoleDokumentu7));
            ret.Add(new ProstyAtrybutWfMag(RodzajAtrybutuWfMag.PoleDokumentu8));
            ret.Add(new ProstyAtrybutWfMag(RodzajAtrybutuWfMag.PoleDokumentu9));
            ret.Add(new ProstyAtrybutWfMag(RodzajAtrybutuWfMag.PoleDokumentu10));
            
            // The amount and weight kinds use RzeczywistyAtrybutWfMag instead of
            // ProstyAtrybutWfMag, and they are added after all the simple kinds.
            ret.Add(new RzeczywistyAtrybutWfMag(RodzajAtrybutuWfMag.WartoscBruttoDokumentu));          
            ret.Add(new RzeczywistyAtrybutWfMag(RodzajAtrybutuWfMag.WartoscBruttoOdWaluty));
            ret.Add(new RzeczywistyAtrybutWfMag(RodzajAtrybutuWfMag.WartoscBruttoWalutaDokumentu));
            ret.Add(new RzeczywistyAtrybutWfMag(RodzajAtrybutuWfMag.KwotaPozostala));
            ret.Add(new RzeczywistyAtrybutWfMag(RodzajAtrybutuWfMag.WagaPozycji));
            return ret;
        }


        /// <summary>
        /// Private, and used only by GetDoDokumentu here. The list mixes three classes:
        /// AtrybutWfMagStalyTekst, CalkowityAtrybutWfMag and RzeczywistyAtrybutWfMag.
        /// </summary>
        List<AtrybutBase> GetOgolne()
        {
            return new List<AtrybutBase>()
            {
                new AtrybutWfMagStalyTekst(),
                new CalkowityAtrybutWfMag(RodzajAtrybutuWfMag.LiczbaCalkowita),
                new RzeczywistyAtrybutWfMag(RodzajAtrybutuWfMag.LiczbaRzeczywista)
            };
        }
    }
}
