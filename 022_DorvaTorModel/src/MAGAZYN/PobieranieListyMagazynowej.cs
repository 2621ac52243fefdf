/*
 * Fetches a warehouse list with its items by number through HistoriaMagazyn, which wraps the
 * supplied IHistoriaOgolna, and turns a missing list into KomunikatZOpisemException.
 * PobierzIdDokumentow keeps the last fetched list in _pobranaLista and reuses it while the
 * requested number equals its NumerPelny, fetching again otherwise. It then returns the distinct
 * integer ids of the items' documents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.LISTA_MAGAZYNOWA;
using DorvaTor.ModelSTD.WYJATKI;

namespace DorvaTor.Model.MAGAZYN
{
    public class PobieranieListyMagazynowej
    {
        private HistoriaMagazyn _historia;
        private ListaMagazynowaZPozycjami _pobranaLista;
        public PobieranieListyMagazynowej(IHistoriaOgolna historia)
        {
            _historia = new HistoriaMagazyn(historia);
        }

        public ListaMagazynowaZPozycjami PobierzListe(string numerListyMagazynowej)
        {
            var lista = _historia.PobierzListe(numerListyMagazynowej);
            if(lista == null)
            {
                throw new KomunikatZOpisemException("Nie znaleziono listy magazynowej o numerze: "+numerListyMagazynowej);
            }
            return lista;
        }

        public List<int> PobierzIdDokumentow(string numerListyMagazynowej)
        {
            if(_pobranaLista == null)
            {
                _pobranaLista = PobierzListe(numerListyMagazynowej);
            }
            // A different number replaces the cached list. If the newly fetched list's NumerPelny
            // still differs, the method throws instead of returning ids from another list.
            if(_pobranaLista.Lista.NumerPelny != numerListyMagazynowej)
            {
                _pobranaLista = PobierzListe(numerListyMagazynowej);
            }
            if(_pobranaLista.Lista.NumerPelny != numerListyMagazynowej)
            {
                throw new KomunikatZOpisemException($"Numer pobranej listy magazynowej {_pobranaLista.Lista.Numer} nie zgadza się z podanym numerem: {numerListyMagazynowej}");
            }
            return _pobranaLista.Pozycje
                .Select(x => Convert.ToInt32(x.Dokument.Id))
                .Distinct().ToList();
        }
    }
}
