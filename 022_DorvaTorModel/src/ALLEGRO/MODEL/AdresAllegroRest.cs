using System;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    /// <summary>
    /// Adres dostawy kupującego z formularza zamówienia Allegro (API Rest).
    /// </summary>
    [Serializable]
    public class AdresAllegroRest
    {
        public string Imie { get; set; }
        public string Nazwisko { get; set; }
        public string NazwaFirmy { get; set; }
        public string KodKraju { get; set; }
        public string KodPocztowy { get; set; }
        public string Miejscowosc { get; set; }
        public string Ulica { get; set; }
        public string Telefon { get; set; }
    }
}
