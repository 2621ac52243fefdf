/*
 * Saves a warehouse list from picking positions, taken either from a grid DataTable or from a
 * ready list. The DataTable overloads extract the positions and, when no number is given, draw one
 * from the number generator; all of them end in the list-based overload. That overload marks each
 * position as issued, sets its assigned user, clears its notes and bulk-updates them through the
 * history store. It then re-reads the positions of the affected documents and saves their ids as
 * one list. The history store, generator and acting user id are fixed at construction and shared
 * by all calls.
 */
using Newtonsoft.Json;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.KONWERTERY;
using DorvaTor.ModelSTD.MAGAZYN.LISTA_MAGAZYNOWA;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DorvaTor.ModelSTD.MAGAZYN
{
    public class ListyMagazynowe
    {
        /// <summary>
        /// Store used both for the bulk state update and for saving the list.
        /// </summary>
        IZapisywanieListyMagazynowej _historia { get; set; }
        int _idUzytkownika { get; set; }
        IGeneratorNumeruListuMagazynowej _generatorNumeru; 

        public ListyMagazynowe(IZapisywanieListyMagazynowej historia, IGeneratorNumeruListuMagazynowej generatorNumeru, int idUzytkownika)
        {
            _historia = historia;
            _idUzytkownika = idUzytkownika;
            _generatorNumeru = generatorNumeru;
        }

        /// <summary>
        /// Generuje numer wydruku i zapisuje pozycje listy na podstawie danych z gridka
        /// </summary>
        /// <param name="pozycje">Dane z gridka z poleceniami</param>
        public ListaMagazynowa ZapiszListeZpozycjami(DataTable pozycje)
        {
            var numer = GenerujNumer();
            return ZapiszListeZpozycjami(pozycje, numer.Numer, numer.NumerPelny);
        }

        /// <summary>
        /// Zapisuje liste na podstawie danych przekazanych z widoku mastera z listy polece
        /// </summary>
        /// <param name="pozycje">Pozycji do poleceń</param>
        /// <param name="numerKolejny">Numer wydruku do ustawienia w zapisie wydruku</param>
        /// <param name="numerPelny">Pełny numer wydruku</param>
        public ListaMagazynowa ZapiszListeZpozycjami(DataTable pozycje, long numerKolejny, string numerPelny)
        {         
            // Passing 0 as the operator keeps each position's own assigned user.
            return ZapiszListeZpozycjami(pozycje, numerKolejny, numerPelny, 0);
        }

        public ListaMagazynowa ZapiszListeZpozycjami(DataTable pozycje, long numerKolejny, string numerPelny, int operatorDoPrzypisania)
        {
            var polecenia = WyciagnijDanePozycji.Wyciagnij(pozycje);
            return ZapiszListeZpozycjami(polecenia, numerKolejny, numerPelny, operatorDoPrzypisania);
        }

        public ListaMagazynowa ZapiszListeZpozycjami(List<PozycjaKompletacji> pozycjeZGrida, long numerKolejny, string numerPelny, int operatorDoPrzypisania)
        {
            if (Loger.Instance.CzyInformacja)
            {
                Loger.Instance.ZalogujInformacje($"Uruchomiono przygotowanie listy magazynowej dla pozycji: {pozycjeZGrida?.Count ?? 0}");
            }
            Benchmark czas = new Benchmark();

            StanKompletacjiPozycji poStanieOperacji = StanKompletacjiPozycji.Wydano;

            // The list must not be null, since the loop iterates it directly.
            foreach (var item in pozycjeZGrida)
            {
                // A positive operator overrides every position: for example, 7 assigns all
                // positions to user 7, while 0 or less keeps each item's
                // IdPrzypisanegoUzytkownika.
                int idPrzypisanegoUzytkownika = operatorDoPrzypisania > 0 ? operatorDoPrzypisania : item.IdPrzypisanegoUzytkownika;
                item.IdPrzypisanegoUzytkownika = idPrzypisanegoUzytkownika;
                item.Stan = poStanieOperacji;
                item.Uwagi = String.Empty;
            }
            // States are stored before the re-read below, which fetches positions by document.
            _historia.AktualizujStanPozycjiZbiorczo(pozycjeZGrida, _idUzytkownika);

            var dokumenty = pozycjeZGrida.Select(x => x.Dokument).ToList();
            // The saved list is built from the positions returned for these documents, not from
            // the passed items themselves.
            var przypisaneDoListyPozycje = _historia.PobierzPozycjeDlaDokumentow(dokumenty);
            var lista = new ListaMagazynowaZapis()
            {
                Numer = numerKolejny,
                NumerPelny = numerPelny
            };
            // The id returned by the store becomes the Id of the answer.
            var wsadWsadowej = ZapiszListe(lista, przypisaneDoListyPozycje, _idUzytkownika);

            var odpowiedz = new ListaMagazynowa();
            odpowiedz.Id = wsadWsadowej;
            odpowiedz.Numer = numerKolejny;
            odpowiedz.NumerPelny = numerPelny;
            if (Loger.Instance.CzyWydajnoscMetody)
            {
                Loger.Instance.ZalogujWydajnoscMetody(czas.Stop(), pozycjeZGrida?.Count ?? 0);
            }
            return odpowiedz;
        }

        private ListaMagazynowaZapis GenerujNumer()
        {
            int numer = 0;
            // The sequence number comes back through the out parameter and the formatted full
            // number as the return value.
            string numerSformatowany = WyznaczNumerListyMagazynowej.Get(_generatorNumeru, out numer);
            return new ListaMagazynowaZapis()
            {
                Numer = numer,
                NumerPelny = numerSformatowany
            };
        }

        public ListaMagazynowa ZapiszListe(List<PozycjaKompletacji> pozycjeZGrida, int idOperatoraGenerujacego)
        {
            // Unlike the DataTable path, positions are saved as given, with no state update or
            // re-read, under the supplied operator id rather than the constructor's user.
            var numer = GenerujNumer();
            var wsadDoWsadowej = ZapiszListe(numer, pozycjeZGrida, idOperatoraGenerujacego);
            return new ListaMagazynowa()
            {
                Id = wsadDoWsadowej,
                Numer = numer.Numer,
                NumerPelny = numer.NumerPelny
            };
        }

        public long ZapiszListe(ListaMagazynowaZapis lista, List<PozycjaKompletacji> pozycjeZGrida, int idOperatoraGenerujacego)
        {
            // Only the position ids are handed to the store.
            var daneDoWsadowej = pozycjeZGrida.Select(x=>x.Id).ToList();
            return _historia.ZapiszListe(lista, daneDoWsadowej, idOperatoraGenerujacego);
        }    
    }
}
