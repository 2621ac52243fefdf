/*
 * Store for Nosnik entries and their TypNosnika types. It adds, edits and deletes types and
 * carriers, and looks up carriers by id, operator, code or Wydanie. It also returns contents,
 * states and the documents on a carrier, and updates carrier states. Every write except UsunNosnik
 * also takes a user or operator id.
 */
using DorvaTor.ModelSTD.MAGAZYN.KONTENERY;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.NOSNIKI.INTERFEJSY
{
    public interface IHistoriaNosniki
    {
        List<TypNosnika> PobierzTypyNosnika();
        TypNosnika PobierzTypNosnika(int id);
        void DodajTypNosnika(TypNosnikaDoEdycji nowyTyp, int getIdZalogowanego);
        void EdytujTypNosnika(TypNosnikaDoEdycji edytowanyNosnik, int idUzytkownika);
        void UsunTypNosnika(int idNosnika, int idUzytkownika);

        List<NosnikDoWyswietlenia> PobierzNosniki();
        List<NosnikDoWyswietlenia> PobierzNosnikiUzytkownika(int idOperatora);
        List<StanNosnikaUzytkownika> PobierzStanyNosnikaUzytkownika(int idUzytkownika);
        /// <summary>
        /// Returns a list for a single kodKreskowy, so callers must handle zero or several matches.
        /// </summary>
        List<NosnikDoWyswietlenia> ZnajdzNosnikPoKodzie(string kodKreskowy);
        NosnikDoWyswietlenia PobierzNosnikDoWyswietlenia(int idNosnika);
        Nosnik PobierzNosnik(int idNosnika);
        /// <summary>
        /// Keys are long ids taken from idWydan, and each value is an array of Nosnik.
        /// </summary>
        Dictionary<long, Nosnik[]> PobierzNosnikiPrzypisaneDoWydan(List<long> idWydan);
        List<NosnikZZawartoscia> PobierzNosnikiZZawartosciaUzytkownika(int idOperatora);
        List<NosnikZZawartoscia> PobierzNosnikiZZawartosciaDokumentu(long idWydania);
        NosnikZZawartoscia PobierzNosnikZZawartoscia(int idNosnika);
        NosnikDoWyczyszczenia PobierzNosnikDoWyczyszczenia(int idNosnika);
        void DodajNosnik(NosnikDoEdycji nosnik, int idUzytkownika);
        void EdytujNosnik(NosnikDoEdycji edytowany, int idUzytkownika);
        void UsunNosnik(int idNosnika);

        StanNosnika PobierzStanNosnika(int idNosnika);
        List<StanNosnika> PobierzStanyNosnikow(List<int> idNosnikow);
        StanNosnikaDoWyswietlenia PobierzStanNosnikaDoWyswietlenia(int idNosnika);

        List<DaneDokumentu> PobierzDokumentyZNosnika(int idNosnika);
        void UsunPrzypisaniaNosnika(int idNosnika, int idUsera);

        /// <summary>
        /// Sets the rozlozenie state of one Nosnik for the given long document ids and reports the
        /// resulting status changes through the out list of LogZmianyStatusu.
        /// </summary>
        void UstawStanRozlozenia(int nosnikId, List<long> idDokumentow, int userId, out List<LogZmianyStatusu> zmiany);
        void AktualizujStanyNosnikow(List<PrzekazywanyStanNosnika> skonwertowane, int idOperatoraPrzesylajacego);
    }
}
