/*
 * Saves a batch of LogPrzekazanaListuDoZapisu entries under one user id, returning a bool.
 */
using DorvaTor.Model.ALLEGRO.MODEL;
using System.Collections.Generic;

namespace DorvaTor.Model.ALLEGRO.INTERFEJSY
{
    public interface IHistoriaAllegroZapiszLogPrzekazanaListu
    {
        bool ZapiszLogPrzekazanaListu(List<LogPrzekazanaListuDoZapisu> logi, int idUzytkownika);
    }
}
