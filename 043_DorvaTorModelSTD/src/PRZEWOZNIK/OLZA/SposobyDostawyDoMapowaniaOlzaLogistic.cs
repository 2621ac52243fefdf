using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.OLZA
{
    /// <summary>
    /// The Olza Logistic delivery methods saved in the current profile, offered to carrier
    /// mappings as code (the method's Id, which the exporter looks up) and name.
    /// </summary>
    public class SposobyDostawyDoMapowaniaOlzaLogistic : IZwracajacySposobyDostawy
    {
        private readonly SposobyDostawyOlzaLogistic _sposobyDostawy;

        private SposobyDostawyDoMapowaniaOlzaLogistic(SposobyDostawyOlzaLogistic sposobyDostawy)
        {
            _sposobyDostawy = sposobyDostawy ?? new SposobyDostawyOlzaLogistic();
        }

        public static SposobyDostawyDoMapowaniaOlzaLogistic Utworz(IBazaUstawien bazaUstawien)
        {
            return new SposobyDostawyDoMapowaniaOlzaLogistic(SposobyDostawyOlzaLogisticFactory.Get(bazaUstawien));
        }

        public bool CzyPrawidlowy(KodNazwa referencja)
        {
            return referencja != null && _sposobyDostawy.Znajdz(referencja.Kod) != null;
        }

        public List<KodNazwa> GetDostepne()
        {
            return (_sposobyDostawy.SposobyDostawy ?? new List<SposobDostawyOlzaLogistic>())
                .Select(x => new KodNazwa(x.Id, x.Nazwa)).ToList();
        }
    }
}
