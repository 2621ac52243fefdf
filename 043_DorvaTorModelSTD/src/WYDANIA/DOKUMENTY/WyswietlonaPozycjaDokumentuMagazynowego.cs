/*
 * Wraps a grouped document line together with two stock figures, a warehouse context string and
 * the kind of reported location shortage. The constructor stores the given grouped line as-is,
 * without a null check.
 */
using DorvaTor.ModelSTD.WYDANIA.ENUMS;

namespace DorvaTor.ModelSTD.WYDANIA.DOKUMENTY
{
    public class WyswietlonaPozycjaDokumentuMagazynowego
    {
        public WyswietlonaPozycjaDokumentuMagazynowego(ZgrupowanaPozycjaDokumentuMagazynowego zgrupowana)
        {
            Pozycja = zgrupowana;
        }
        public ZgrupowanaPozycjaDokumentuMagazynowego Pozycja { get; set; }
        public decimal StanWMagazynieDokumentu { get; set; }
        public decimal StanWMagazynach { get; set; }
        public string KontekstMagazynu { get; set; }

        public RodzajBrakuWLokalizacjach ZgloszoneBraki { get; set; }
    }

    
}
