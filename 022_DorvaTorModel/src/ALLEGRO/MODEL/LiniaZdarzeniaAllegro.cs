/*
 * Data-only event line with the same offer, price, quantity and purchase-date fields as
 * LiniaFormularzaAllegro, but with IdZamowienia instead of its own Id.
 */
using System;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    /// <summary>
    /// Pozycja zdarzenia zamówienia Allegro. IdZamowienia to identyfikator linii zamówienia.
    /// </summary>
    [Serializable]
    public class LiniaZdarzeniaAllegro
    {
        public string IdOferty { get; set; }
        public string NazwaOferty { get; set; }
        public string IdZewnetrzneOferty { get; set; }
        public string IdZamowienia { get; set; }
        public KwotaAllegro Cena { get; set; }
        public KwotaAllegro OryginalnaCena { get; set; }
        /// <summary>
        /// Liczba is an int and stays 0 when it is not set.
        /// </summary>
        public int Liczba { get; set; }
        public DateTime DataZakupu { get; set; }
    }
}
