/*
 * Builds, for each dictionary-type or SQL-type custom field defined in the source, a pair of that
 * definition and the dictionary records the source returns for the field's query. Definitions are
 * requested for all document types (Other) and all field kinds and filtered here. Each matching
 * field costs one extra PobierzSlownikPolaWlasnego call.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.SUBIEKT_GT.ENUMS;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public class PobieraniePolSlownikowychZWartosciami
    {
        IDefinicjePolWlasnychSubiektGt _zrodlo;

        public PobieraniePolSlownikowychZWartosciami(IDefinicjePolWlasnychSubiektGt zrodlo)
        {
            _zrodlo = zrodlo;
        }

        public List<PoleWlasneSubiektGTZWartosciami> Pobierz()
        {
            List<PoleWlasneSubiektGTZWartosciami> lista = new List<PoleWlasneSubiektGTZWartosciami>();

            List<PoleWlasneSubiektGT> pola = _zrodlo.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.Other, TypPolaWlasnegoSubiektGT.Dowolne).Where(x => x.Typ == TypPolaWlasnegoSubiektGT.Slownikowe || x.Typ == TypPolaWlasnegoSubiektGT.SQL).ToList();
            // When no field passes the filter, the result is an empty list, not null.
            if (pola.Any())
            {
                foreach (var p in pola)
                {
                    List<RekordSlownikaSubiektGT> slownik = _zrodlo.PobierzSlownikPolaWlasnego(p.Zapytanie);

                    PoleWlasneSubiektGTZWartosciami poleWlasneSlownik = new PoleWlasneSubiektGTZWartosciami();

                    poleWlasneSlownik.Pole = p;
                    poleWlasneSlownik.Wartosci = slownik;

                    lista.Add(poleWlasneSlownik);
                }
            }

            return lista;
        }
    }
}
