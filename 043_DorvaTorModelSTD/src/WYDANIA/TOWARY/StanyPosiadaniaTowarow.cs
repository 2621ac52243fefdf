using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.NOSNIKI;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;

namespace DorvaTor.ModelSTD.WYDANIA.TOWARY
{
    /// <summary>
    /// What a document's lines require of each product (in the base unit) against what has been
    /// gathered: Aktualizuj adds a carrier's contents, GetNiezgodne gives the products whose
    /// gathered quantity differs from the required one (a product gathered but not on the document
    /// counts as surplus).
    /// </summary>
    public class StanyPosiadaniaTowarow
    {
        private readonly List<StanPosiadaniaTowaru> _stany = new List<StanPosiadaniaTowaru>();

        public StanyPosiadaniaTowarow(List<PozycjaDokumentuMagazynowego> pozycje)
        {
            foreach (var pozycja in pozycje ?? new List<PozycjaDokumentuMagazynowego>())
            {
                GetStan(pozycja.IdTowaruZrodla, pozycja.GetDaneTowaru()).IloscWymagana += pozycja.IloscPodstawowa;
            }
        }

        public void Aktualizuj(List<TowarWNosniku> towary)
        {
            foreach (var towar in towary ?? new List<TowarWNosniku>())
            {
                var daneTowaru = new DaneTowaru { Id = towar.IdTowaru, Nazwa = towar.NazwaTowaru, Symbol = towar.SymbolTowaru, Jm = towar.Jm };
                GetStan(towar.IdTowaru, daneTowaru).IloscPosiadana += towar.Ilosc;
            }
        }

        public List<StanPosiadaniaTowaru> GetNiezgodne()
        {
            return _stany.Where(x => x.IloscWymagana != x.IloscPosiadana).ToList();
        }

        private StanPosiadaniaTowaru GetStan(string idTowaru, DaneTowaru towar)
        {
            var stan = _stany.FirstOrDefault(x => x.Towar.Id == idTowaru);
            if (stan == null)
            {
                stan = new StanPosiadaniaTowaru { Towar = towar };
                _stany.Add(stan);
            }
            return stan;
        }
    }
}
