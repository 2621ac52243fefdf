using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC
{
    /// <summary>
    /// The Czech Logistic delivery methods saved in the current profile, offered to carrier
    /// mappings as code (the method's Id, which the exporter looks up) and name.
    /// </summary>
    public class SposobyDostawyDoMapowaniaCzechLogistic : IZwracajacySposobyDostawy
    {
        private readonly SposobyDostawyCzechLogistic _sposobyDostawy;

        private SposobyDostawyDoMapowaniaCzechLogistic(SposobyDostawyCzechLogistic sposobyDostawy)
        {
            _sposobyDostawy = sposobyDostawy ?? new SposobyDostawyCzechLogistic();
        }

        public static SposobyDostawyDoMapowaniaCzechLogistic Utworz(IBazaUstawien bazaUstawien)
        {
            return new SposobyDostawyDoMapowaniaCzechLogistic(SposobyDostawyCzechLogisticFactory.Get(bazaUstawien));
        }

        public bool CzyPrawidlowy(KodNazwa referencja)
        {
            return referencja != null && _sposobyDostawy.Znajdz(referencja.Kod) != null;
        }

        public List<KodNazwa> GetDostepne()
        {
            return (_sposobyDostawy.SposobyDostawy ?? new List<SposobDostawyCzechLogistic>())
                .Select(x => new KodNazwa(x.Id, x.Nazwa)).ToList();
        }
    }
}
