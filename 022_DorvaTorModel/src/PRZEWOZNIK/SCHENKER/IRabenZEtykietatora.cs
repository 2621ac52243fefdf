using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using System;

namespace DorvaTor.Model.PRZEWOZNIK.SCHENKER
{
    /// <summary>
    /// The contract lives in the SCHENKER namespace but works only with the RABEN list, account and
    /// label format types.
    /// </summary>
    public interface IRabenZEtykietatora
    {
        /// <summary>
        /// Metoda wykorzystywana do przygotowania pliku do nadania
        /// </summary>
        /// <param name="list"></param>
        /// <param name="kontoPelne"></param>
        /// <param name="bledyPrzetwarzania"></param>
        /// <returns></returns>
        StanPrzygotowaniaListu ZapiszList(DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ListRaben list, DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.KontoRaben kontoPelne,IBledyPrzetwarzaniaKontener bledyPrzetwarzania);
        /// <summary>
        /// Pobranie danych etykiet w formacie PDF
        /// </summary>
        /// <param name="numerListu"></param>
        /// <param name="konto"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        StanOdpowiedziPobraniaPliku Drukuj(String numerListu, DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.KontoRaben konto, ModelSTD.PRZEWOZNIK.RABEN.ENUMS.FormatEtykietyRaben format);
    }
}
