using DorvaTor.ModelSTD.SLOWNIKI;

namespace DorvaTor.ModelSTD.WYDANIA.SCENARIUSZE
{
    /// <summary>
    /// Liczba dokumentów gotowych do wydania w jednym scenariuszu.
    /// </summary>
    public class IloscScenariusza
    {
        public int? IdScenariusza { get; set; }
        public WartoscSlownikaNazwa Scenariusz { get; set; }
        public int Ilosc { get; set; }
    }
}
