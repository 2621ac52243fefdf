/*
 * Maps shipment packages in both directions: from domain OpakowanieWydania objects to
 * MagWydaniaOpakowania rows with DoBazy, and back again with ZBazy. Each direction loops over the
 * list and calls a private converter for each element. The CzyNiestandard flag goes through
 * FirebirdBool.Bool both ways. On the way back the package count and the owning shipment id are
 * dropped.
 */
using System.Collections.Generic;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    public class MagWydaniaOpakowaniaKonwerter
    {
        /// <summary>
        /// Each package object stands for exactly one physical package, so every row written by
        /// DoBazyPojedynczy stores this count.
        /// </summary>
        const int DOMYSLNA_LICZBA_OPAKOWAN = 1;
        /// <summary>
        /// Every returned row is linked to the same idWydania, so the shipment id must be known
        /// before this is called. A null list throws in the foreach, and an empty list returns an
        /// empty list.
        /// </summary>
        public static List<MagWydaniaOpakowania> DoBazy(List<OpakowanieWydania> opakowania, long idWydania)
        {
            List<MagWydaniaOpakowania> zwracana = new List<MagWydaniaOpakowania>();

            foreach(OpakowanieWydania opakowanie in opakowania)
            {
                MagWydaniaOpakowania konwertowanyRekord = DoBazyPojedynczy(opakowanie, idWydania);
                zwracana.Add(konwertowanyRekord);
            }

            return zwracana;
        }

        private static MagWydaniaOpakowania DoBazyPojedynczy(OpakowanieWydania opakowanie, long idWydania)
        {
            return new MagWydaniaOpakowania
            {
                LiczbaOpak = DOMYSLNA_LICZBA_OPAKOWAN,
                IdWydania = idWydania,
                IdRodzaju = opakowanie.IdRodzaju,
                Rodzaj = opakowanie.Rodzaj,
                Waga = opakowanie.Waga,
                Dlugosc = opakowanie.Dlugosc,
                Szerokosc = opakowanie.Szerokosc,
                Wysokosc = opakowanie.Wysokosc,
                CzyNiestandard =FirebirdBool.Bool(opakowanie.CzyNiestandard) 
            };

        }

        /// <summary>
        /// This is the reverse of DoBazy. LiczbaOpak and IdWydania are not copied into
        /// OpakowanieWydania, so several rows with the same dimensions come back as separate,
        /// identical-looking objects. A null list throws in the foreach.
        /// </summary>
        public static List<OpakowanieWydania> ZBazy(List<MagWydaniaOpakowania> rekordy)
        {
            List<OpakowanieWydania> zwracana = new List<OpakowanieWydania>();

            foreach(MagWydaniaOpakowania rekord in rekordy)
            {
                OpakowanieWydania konwertowany = ZBazyPojedynczy(rekord);
                zwracana.Add(konwertowany);
            }

            return zwracana;
        }

        private static OpakowanieWydania ZBazyPojedynczy(MagWydaniaOpakowania rekord)
        {
            return new OpakowanieWydania
            {
                IdRodzaju = rekord.IdRodzaju,
                Rodzaj = rekord.Rodzaj,
                Waga = rekord.Waga,
                Dlugosc = rekord.Dlugosc,
                Szerokosc = rekord.Szerokosc,
                Wysokosc = rekord.Wysokosc,
                CzyNiestandard = FirebirdBool.Bool(rekord.CzyNiestandard)
            };
        }
    }
}
