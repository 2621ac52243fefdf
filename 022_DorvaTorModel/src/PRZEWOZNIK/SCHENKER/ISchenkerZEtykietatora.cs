using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using System;

namespace DorvaTor.Model.PRZEWOZNIK.SCHENKER
{
    /// <summary>
    /// Save and print for Schenker. The print uses the same account type as the save.
    /// </summary>
    public interface ISchenkerZEtykietatora
    {
        StanPrzygotowaniaListu ZapiszList(DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.ListSchenker list, DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.KontoSchenker kontoPelne, IBledyPrzetwarzaniaKontener bledyPrzetwarzania);
        /// <summary>
        /// Printing is done by consignment number, in the given format (label, waybill or both).
        /// </summary>
        StanLaczonyOdpowiedziPobraniaPlikow Drukuj(String numerListu, DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.KontoSchenker konto, DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.ENUMS.FormatWydrukuSchenker format);
    }
}
