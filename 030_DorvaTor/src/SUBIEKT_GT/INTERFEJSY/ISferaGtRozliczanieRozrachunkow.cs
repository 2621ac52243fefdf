/*
 * Declares settling one settlement entry as a bank payment of a given amount and date into a
 * chosen bank account.
 */
using DorvaTor.SUBIEKT_GT.INTERFEJSY.POBRANIA;
using DorvaTor.SUBIEKT_GT.MODEL.POBRANIA;
using System;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public interface ISferaGtRozliczanieRozrachunkow
    {
        bool RozliczRozrachunekWplataBankowa(long idRozrachunku, int idRachunku, decimal kwota, DateTime dataWplaty);
    }
}
