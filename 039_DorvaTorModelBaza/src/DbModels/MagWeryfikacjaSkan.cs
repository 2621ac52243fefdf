/*
 * A plain record tied to another by IdWer, a long like MagWeryfikacja.Id. It holds three separate
 * decimal quantities, and nothing here derives Ilosc from IloscWpisana or IloscKod.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class MagWeryfikacjaSkan
    {
        public long Id { get; set; }
        public long IdWer { get; set; }
        public DateTime DataUtworzenia { get; set; }
        public DateTime DataModyfikacji { get; set; }
        public int IdUzytWpr { get; set; }
        public int IdUzytMod { get; set; }
        public int IdUzytkownika { get; set; }
        public string Kod { get; set; }
        public decimal IloscWpisana { get; set; }
        public decimal IloscKod { get; set; }
        public decimal Ilosc { get; set; }
        /// <summary>
        /// IdTowaru is a string here, unlike the long? IdTowaru in MagPozycje, so the two cannot be
        /// compared without conversion.
        /// </summary>
        public string IdTowaru { get; set; }
        public string SymbolTowaru { get; set; }
        public string NazwaTowaru { get; set; }
        public string JmTowaru { get; set; }
    }
}
