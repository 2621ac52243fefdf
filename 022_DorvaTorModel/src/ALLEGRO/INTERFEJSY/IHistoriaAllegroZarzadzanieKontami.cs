/*
 * Saves or deletes a KontoAllegro, each taking the acting user's id, and lists stored accounts.
 */
using DorvaTor.Model.ALLEGRO.MODEL;
using System.Collections.Generic;

namespace DorvaTor.Model.ALLEGRO.INTERFEJSY
{
    public interface IHIstoriaAllegroZarzadzanieKontami
    {
        bool ZapiszKonto(KontoAllegro konto ,int idUzytkownika);
        bool UsunKonto(int idKonta,int IdUzytkownika);
        List<KontoAllegro> PobierzKonta();
    }
}
