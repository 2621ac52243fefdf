/*
 * One listing row: settable NumerListu, IdPms, NumerPms and DataEksportu, plus getters for an
 * address string, a description, an int count and a decimal amount.
 */
using System;

namespace DorvaTor.ModelSTD.INTERFEJSY
{
    public interface IPozycjaZestawienia
    {
        string NumerListu { get; set; }
        string IdPms { get; set; }
        string NumerPms { get; set; }
        DateTime DataEksportu { get; set; }

        string GetAdresOdbiorcy();
        string GetOpis();
        int GetLiczbaPodpaczek();
        decimal GetKwotaPobrania();
    }
}
