/*
 * A plain serializable record of a recipient's name, contact and address parts. Every field is a
 * string with no default and no check, so any of them may be null, including the house and flat
 * numbers, which are kept as text.
 */
using System;

namespace DorvaTor.ModelSTD.WYDANIA.DOKUMENTY
{
    /// <summary>
    /// Adres odbiorcy dokumentu magazynowego.
    /// </summary>
    [Serializable]
    public class Adres
    {
        public string Nazwa { get; set; }
        public string Imie { get; set; }
        public string Nazwisko { get; set; }
        public string Email { get; set; }
        public string Telefon { get; set; }
        public string KodKraju { get; set; }
        public string KodPocztowy { get; set; }
        public string Miasto { get; set; }
        public string Ulica { get; set; }
        public string NumerDomu { get; set; }
        public string NumerLokalu { get; set; }
    }
}
