/*
 * Picks a document's main-address party from its symbol: FS and ZW prefer Odbiorca when it has a
 * positive Id, WZ, PA and PZ always take Podmiot, and any other symbol throws.
 */
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.ENUMS;
using System;
using System.Windows;
namespace DorvaTor.SUBIEKT_NEXO.MODEL
{
    internal class WyborAdresu
    {
        public static DorvaTor.Model.SubiektNexo.DOKUMENTY.KontrahentSubiektNexo GlownyKontrahenta(DorvaTor.Model.SubiektNexo.DOKUMENTY.DokumentSubiektNexo dokument)
        {
            if (dokument.Symbol == SymbolDokumentu.FS)
            {
                // A null Odbiorca makes the lifted comparison false, as does an Id of 0, so either
                // case falls back to Podmiot.
                if (dokument.Odbiorca?.Id > 0)
                    return dokument.Odbiorca;
                return dokument.Podmiot;
            }
            if (dokument.Symbol == SymbolDokumentu.ZW)
            {
                if (dokument.Odbiorca?.Id > 0)
                    return dokument.Odbiorca;
                return dokument.Podmiot;
            }
            if (dokument.Symbol == SymbolDokumentu.WZ || dokument.Symbol == SymbolDokumentu.PA)
                return dokument.Podmiot;
            if (dokument.Symbol == SymbolDokumentu.PZ)
                return dokument.Podmiot;
            // Any new document symbol needs its own branch above, or callers get this exception.
            throw new NotImplementedException($"Brak metody wyboru adresu głównego dla dokumentu typu: {dokument.Symbol}");
        }
    }
}
