/*
 * A plain data holder with no logic. It groups a list's id and number, the payment date and
 * amount, a reference, how the payment was entered, and the ids of the creating and modifying
 * users.
 */
using DorvaTor.Model.POBRANIA.ENUMS;
using System;

namespace DorvaTor.Model.POBRANIA
{
    /// <summary>
    /// Nowa wpłata pobrania przekazywana do zapisu w historii
    /// </summary>
    public class WplataPobraniaDoZapisu
    {
        public int IdListu { get; set; }

        public string NumerListu { get; set; }

        public DateTime DataWplaty { get; set; }

        public decimal WplaconaKwota { get; set; }

        public string Referencja { get; set; }

        public SposobWprowadzeniaWplatyPobrania SposobWprowadzenia { get; set; }

        public int IdUzytkownikaTworzacego { get; set; }

        public int IdUzytkownikaModyfikujacego { get; set; }
    }
}
