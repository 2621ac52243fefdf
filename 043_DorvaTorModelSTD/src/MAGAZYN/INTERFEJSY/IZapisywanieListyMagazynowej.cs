/*
 * Write and read contract for PozycjaKompletacji data. Positions are saved one at a time,
 * returning a long id, or in bulk, returning the saved entries; ZapiszListe saves a
 * ListaMagazynowaZapis together with a list of long position ids. Position states are updated one
 * at a time by id, with a target state, operator and missing quantity, or in bulk. Positions are
 * read back by DaneZrodla documents or by Pms position ids.
 */
using System.Collections.Generic;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.LISTA_MAGAZYNOWA;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;

namespace DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY
{
    public interface IZapisywanieListyMagazynowej
    {
        List<PozycjaKompletacji> ZapiszWielePozycji(List<PozycjaKompletacjiZapis> pozycje, int idUzytkownika);

        long ZapiszPozycje(PozycjaKompletacjiZapis pozycja, int idUzytkownika);

        long ZapiszListe(ListaMagazynowaZapis lista, List<long> pozycje, int idUzytkownika);

        bool AktualizujStanPozycji(long id, StanKompletacjiPozycji stanDocelowy, string empty, int docelowyOperator, int idUzytkownika, decimal iloscBrakujaca);

        bool AktualizujStanPozycjiZbiorczo(List<PozycjaKompletacji> pozycje, int idUzytkownika);

        List<PozycjaKompletacji> PobierzPozycjeDlaDokumentow(List<DaneZrodla> dokumenty);

        List<PozycjaKompletacji> PobierzPozycjeDlaPozycji(List<long> idPozycjiPms);
    }
}
