/*
 * Data-only line of a checkout form with no logic; compared with LiniaZdarzeniaAllegro it carries
 * its own Id in place of IdZamowienia.
 */
using System;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    /// <summary>
    /// Pozycja (kupiona oferta) formularza zamówienia Allegro.
    /// </summary>
    [Serializable]
    public class LiniaFormularzaAllegro
    {
        public string Id { get; set; }
        public string IdOferty { get; set; }
        public string NazwaOferty { get; set; }
        public string IdZewnetrzneOferty { get; set; }
        public KwotaAllegro Cena { get; set; }
        public KwotaAllegro OryginalnaCena { get; set; }
        public int Liczba { get; set; }
        /// <summary>
        /// DataZakupu is a non-nullable DateTime, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime DataZakupu { get; set; }
    }
}
