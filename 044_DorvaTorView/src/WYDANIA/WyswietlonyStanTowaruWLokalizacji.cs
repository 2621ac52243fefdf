using DorvaTor.ModelSTD.WYDANIA.TOWARY;
using DorvaTor.ModelSTD.WYDANIA.ZRODLO;

namespace DorvaTor.View.WYDANIA
{
    /// <summary>
    /// Wiersz listy stanów towaru w lokalizacji, z danymi towaru ze źródła (o ile źródło je zwróciło).
    /// </summary>
    public class WyswietlonyStanTowaruWLokalizacji
    {
        public WyswietlonyStanTowaruWLokalizacji(StanTowaruWLokalizacji stan)
        {
            Stan = stan;
        }

        public StanTowaruWLokalizacji Stan { get; set; }
        public SzczegolyTowaruZrodla Towar { get; set; }
    }
}
