using System;

namespace DorvaTor.Model.Etykietator.PARAMETRY
{
    /// <summary>
    /// Names of the source columns that hold the recipient's address; a blank name leaves that field unread.
    /// </summary>
    [Serializable]
    public class MapowanieAdresuOdbiorcyZeZrodla
    {
        public string Nazwa { get; set; }

        public string Imie { get; set; }

        public string Nazwisko { get; set; }

        public string Ulica { get; set; }

        public string NumerDomu { get; set; }

        public string NumerLokalu { get; set; }

        public string KodPocztowy { get; set; }

        public string Miejscowosc { get; set; }

        public string Region { get; set; }

        public string KodKraju { get; set; }

        public string Telefon { get; set; }

        public string Email { get; set; }
    }
}
