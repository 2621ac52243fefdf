using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;

namespace DorvaTor.ModelSTD.WYDANIA.ZRODLO
{
    /// <summary>
    /// Zmiana statusu przekazywana do źródła wraz z danymi użytkowników; brak użytkownika to null.
    /// </summary>
    public class ZmianaStatusuDoZrodla
    {
        public LogZmianyStatusu Log { get; set; }
        public DaneUzytkownika Przypisany { get; set; }
        public DaneUzytkownika Modyfikujacy { get; set; }
    }
}
