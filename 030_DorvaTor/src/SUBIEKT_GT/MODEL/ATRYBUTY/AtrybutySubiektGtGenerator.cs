/*
 * Builds fresh attribute lists for the attribute dialogs: one for documents, one for document
 * positions and one for products. Each list starts with the same three general attributes from
 * GetOgolne, then adds the kind-specific ones. The document list also appends one attribute per
 * custom field definition from the injected provider, keeping only the field kinds
 * CzyObslugiwanyTypPola accepts. Every call creates new instances, so a caller may edit or keep a
 * returned list without affecting later calls.
 */
using System;
using System.Collections.Generic;
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY.ENUMS;

namespace DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY
{
    /// <summary>
    /// Builds the attributes offered in the attribute dialogs of Subiekt GT: those read from the
    /// document (with the document custom fields defined in Subiekt GT), from a position and from
    /// the product of a position. The general ones (fixed text, whole and real number) lead each list.
    /// </summary>
    public class AtrybutySubiektGtGenerator
    {
        /// <summary>
        /// Source of custom field definitions. It is read on each GetDoDokumentu call, so newly
        /// defined fields appear without rebuilding the generator.
        /// </summary>
        private readonly IDefinicjePolWlasnychSubiektGt _polaWlasne;

        public AtrybutySubiektGtGenerator(IDefinicjePolWlasnychSubiektGt polaWlasne)
        {
            // Failing here rather than on first use keeps GetDoDokumentu from meeting a null
            // provider later.
            _polaWlasne = polaWlasne ?? throw new ArgumentNullException(nameof(polaWlasne));
        }

        /// <summary>
        /// The order is fixed: three general attributes, sixteen fixed document attributes, then
        /// the accepted custom fields. With two definitions, one Tekstowe and one of a kind outside
        /// the accepted four, the list has 3 + 16 + 1 = 20 entries.
        /// </summary>
        public List<AtrybutBase> GetDoDokumentu()
        {
            var atrybuty = GetOgolne();

            atrybuty.Add(new ProstyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.NumerDokumentu));
            atrybuty.Add(new ProstyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.NumerOryginalny));
            atrybuty.Add(new ProstyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.NumerZrodlowy));
            atrybuty.Add(new ProstyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.NumerZrodlowyPelny));
            atrybuty.Add(new ProstyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.NumerKoncowy));
            atrybuty.Add(new ProstyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.Podtytul));
            atrybuty.Add(new ProstyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.Kategoria));
            atrybuty.Add(new ProstyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.Flaga));
            atrybuty.Add(new ProstyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.Uwagi));
            atrybuty.Add(new ProstyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.NIP));
            atrybuty.Add(new ProstyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.Waluta));
            atrybuty.Add(new CalkowityAtrybutSubiektGt(RodzajAtrybutuSubiektGt.LiczbaPozycji));
            atrybuty.Add(new RzeczywistyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.WartoscBruttoDokumentu));
            atrybuty.Add(new RzeczywistyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.WagaWszystkichTowarow));
            atrybuty.Add(new RzeczywistyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.IloscTowaru));
            atrybuty.Add(new RzeczywistyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.KwotaPobrania));

            // Only the field kinds a document attribute can read are offered.
            var definicje = _polaWlasne.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.Other, TypPolaWlasnegoSubiektGT.Dowolne) ?? new List<PoleWlasneSubiektGT>();
            // A provider returning null yields no custom-field entries, because of the fallback to
            // an empty list.
            foreach (var pole in definicje)
            {
                if (CzyObslugiwanyTypPola(pole.Typ))
                {
                    // All custom-field entries share the kind PoleWlasne and are told apart by the
                    // definition passed in.
                    atrybuty.Add(new AtrybutSubiektGtPoleWlasne(pole, RodzajAtrybutuSubiektGt.PoleWlasne));
                }
            }

            return atrybuty;
        }

        /// <summary>
        /// The position list holds the 3 general attributes, quantity and unit, then the 17 product
        /// attributes: 22 entries in all.
        /// </summary>
        public List<AtrybutBase> GetDoPozycji()
        {
            var atrybuty = GetOgolne();

            atrybuty.Add(new RzeczywistyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.PozycjaIlosc));
            atrybuty.Add(new ProstyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.PozycjaJm));
            atrybuty.AddRange(GetTowarowe());

            return atrybuty;
        }

        /// <summary>
        /// The product list holds the 3 general attributes plus the 17 product ones: 20 entries.
        /// </summary>
        public List<AtrybutBase> GetDoTowaru()
        {
            var atrybuty = GetOgolne();
            atrybuty.AddRange(GetTowarowe());
            return atrybuty;
        }

        /// <summary>
        /// Twelve text attributes (TowarNazwa through TowarPole8) come first, then five real-number
        /// ones (TowarObjetosc to TowarMasa). The position and product lists share this set.
        /// </summary>
        private List<AtrybutBase> GetTowarowe()
        {
            return new List<AtrybutBase>
            {
                new ProstyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.TowarNazwa),
                new ProstyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.TowarOpis),
                new ProstyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.TowarUwagi),
                new ProstyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.TowarSymbol),
                new ProstyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.TowarPole1),
                new ProstyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.TowarPole2),
                new ProstyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.TowarPole3),
                new ProstyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.TowarPole4),
                new ProstyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.TowarPole5),
                new ProstyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.TowarPole6),
                new ProstyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.TowarPole7),
                new ProstyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.TowarPole8),
                new RzeczywistyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.TowarObjetosc),
                new RzeczywistyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.TowarDlugosc),
                new RzeczywistyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.TowarSzerokosc),
                new RzeczywistyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.TowarWysokosc),
                new RzeczywistyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.TowarMasa),
            };
        }

        /// <summary>
        /// Only Tekstowe, Liczba, Kwota and Slownikowe pass; every other value falls through the
        /// switch to false.
        /// </summary>
        private static bool CzyObslugiwanyTypPola(TypPolaWlasnegoSubiektGT typPola)
        {
            switch (typPola)
            {
                case TypPolaWlasnegoSubiektGT.Tekstowe:
                case TypPolaWlasnegoSubiektGT.Liczba:
                case TypPolaWlasnegoSubiektGT.Kwota:
                case TypPolaWlasnegoSubiektGT.Slownikowe:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Builds new objects on each call, so the three general attributes are never shared
        /// between lists.
        /// </summary>
        private List<AtrybutBase> GetOgolne()
        {
            return new List<AtrybutBase>
            {
                new AtrybutSubiektGtStalyTekst(),
                new CalkowityAtrybutSubiektGt(RodzajAtrybutuSubiektGt.LiczbaCalkowita),
                new RzeczywistyAtrybutSubiektGt(RodzajAtrybutuSubiektGt.LiczbaRzeczywista)
            };
        }
    }
}
