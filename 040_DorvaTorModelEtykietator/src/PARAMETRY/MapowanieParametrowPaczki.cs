using System;

namespace DorvaTor.Model.Etykietator.PARAMETRY
{
    /// <summary>
    /// Names of the source columns that hold one parcel's values; a blank name leaves that field unread.
    /// </summary>
    [Serializable]
    public class MapowanieParametrowPaczki
    {
        public string Liczba { get; set; }

        public string Rodzaj { get; set; }

        public bool RodzajZeSlownika { get; set; }

        public string Waga { get; set; }

        public string Dlugosc { get; set; }

        public string Szerokosc { get; set; }

        public string Wysokosc { get; set; }
    }
}
