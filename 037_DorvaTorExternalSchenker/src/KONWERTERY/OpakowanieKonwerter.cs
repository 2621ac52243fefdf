namespace DorvaTor.External.Schenker.KONWERTERY
{
    using System.Collections.Generic;
    using System.Linq;
    using DorvaTor.External.Schenker.TransportOrders;
    using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;

    /// <summary>
    /// Turns the carrier's package dictionary into the local packaging list.
    /// </summary>
    internal class OpakowanieKonwerter
    {
        /// <summary>
        /// One packaging per dictionary entry, in the order received. A missing dictionary gives an
        /// empty list, and a missing limit leaves that dimension at its zero defaults.
        /// </summary>
        public static List<OpakowanieSchenker> Get(Package[] slownik)
        {
            if (slownik == null)
                return new List<OpakowanieSchenker>();

            return slownik.Where(x => x != null).Select(Konwertuj).ToList();
        }

        private static OpakowanieSchenker Konwertuj(Package pakiet)
        {
            var opakowanie = new OpakowanieSchenker
            {
                Kod = pakiet.code,
                Nazwa = pakiet.name,
                OpisPP = pakiet.description,
                NazwaWydruk = pakiet.printName,
                CzyPaletowe = pakiet.pallet,
                MiejscPaletowych = pakiet.palletPlaces,
                DozwoloneProdukty = pakiet.products
            };
            Wymiar(opakowanie.Wysokosc, pakiet.height);
            Wymiar(opakowanie.Szerokosc, pakiet.width);
            Wymiar(opakowanie.Dlugosc, pakiet.length);
            Wymiar(opakowanie.Waga, pakiet.weight);
            Wymiar(opakowanie.Objetosc, pakiet.volume);
            return opakowanie;
        }

        private static void Wymiar(WymiarOpakowaniaSchenker wymiar, PackageLimit limit)
        {
            if (limit == null)
                return;

            wymiar.Minimalna = limit.min;
            wymiar.Maksymalna = limit.max;
            wymiar.Domyslna = limit.def;
            wymiar.Ostrzezenie = limit.warning;
        }
    }
}
