/*
 * Declares the storage contract for settling collected payments against waybills: finding proposed
 * waybills by number, optionally narrowed by export method, or by id, and reading, adding and
 * removing payment records per waybill or over a date range.
 */
using DorvaTor.Model.POBRANIA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.INTERFEJSY
{

    public interface IHistoriaRozliczeniaPobran
    {
        List<ProponowanyListDoRozliczenia> PobierzListyDoRozliczeniaPobrania(string numerListu);

        List<ProponowanyListDoRozliczenia> PobierzListyDoRozliczeniaPobrania(MetodaEksportuEnum metoda, string numerListu);

        ProponowanyListDoRozliczenia PobierzListDoRozliczenia(long idListu);

        List<WplataPobrania> PobierzWplatyPobraniaDlaListu(int idListu);

        int DodajWplatePobrania(WplataPobraniaDoZapisu rozliczenie);

        bool UsunWplatyPobrania(List<int> idWplat, int idUzytkownika);

        bool UsunWplatePobrania(int idWplaty, int idUzytkownika);

        List<WplataPobraniaDoWyswietlenia> PobierzWplatyPobrania(DateTime DataOd, DateTime DataDo);

    }
}
