using System;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    /// <summary>
    /// Dane do faktury z zamówienia Allegro: firma (nazwa, NIP) albo osoba (imię, nazwisko) z adresem.
    /// </summary>
    [Serializable]
    public class DaneDoFakturyAllegro
    {
        public string NazwaFirmy { get; set; }
        public string Nip { get; set; }
        public string Nazwisko { get; set; }
        public string Imie { get; set; }
        public string KodKraju { get; set; }
        public string KodPocztowy { get; set; }
        public string Miejscowosc { get; set; }
        public string Ulica { get; set; }
    }
}
