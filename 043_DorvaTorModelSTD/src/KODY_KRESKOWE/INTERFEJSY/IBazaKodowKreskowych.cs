/*
 * Store of KodKreskowy entries keyed by TypObiektuEnum. It reads the codes for one object or for
 * several kinds, tests whether a code string exists for a kind, and adds, edits or deletes
 * entries; each of those four writes also takes a user id.
 */
using DorvaTor.ModelSTD.KODY_KRESKOWE.ENUMS;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.KODY_KRESKOWE.INTERFEJSY
{
    public interface IBazaKodowKreskowych
    {
        List<KodKreskowy> PobierzKodyKreskowe(TypObiektuEnum rodzaj, long idObiektu);
        List<KodKreskowy> PobierzKodyKreskowe(List<TypObiektuEnum> rodzaje);

        bool SpradzCzyJestKod(TypObiektuEnum rodzaj, string kod);

        void DodajKodKreskowy(List<KodKreskowyZapis> noweKody, int idUzytkownika);
        void DodajKodKreskowy(KodKreskowyZapis nowyKod, int idUzytkownika);
        void EdytujKodKreskowy(KodKreskowy edytowany, int idUzytkownika);
        void UsunKodKreskowy(long idRekordu, int idUzytkownika);
    }
}
