using System;

namespace DorvaTor.Model.Etykietator.PARAMETRY
{
    /// <summary>
    /// Names of the source columns that hold the record's parameters; a blank name leaves that field unread.
    /// </summary>
    [Serializable]
    public class MapowanieParametrowZeZrodla
    {
        public string IdObiektu { get; set; }

        public string NumerObiektu { get; set; }

        public string KwotaPobrania { get; set; }

        public string NumerRachunkuBankowego { get; set; }

        public string KwotaUbezpieczenia { get; set; }

        public string Waluta { get; set; }

        public string OpisZawartosci { get; set; }

        public string NazwaDrukarki { get; set; }

        public string GuidKontaPrzewoznika { get; set; }

        public string Przewoznik { get; set; }

        public string KatalogZapisuEtykiety { get; set; }

        public string UzytkownikObslugujacyZamowienie { get; set; }
    }
}
