using System;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface IPozycjaZestawienia
    {
        string NumerListu { get; set; }
        string IdPms { get; set; }
        string NumerPms { get; set; }
        DateTime DataEksportu { get; set; }

        /// <summary>
        /// Tekst, które program wyświetli w zestawieniu, w lewej komórce danego wiersza, pod numerem przesyłki.
        /// </summary>
        /// <returns>Tekst</returns>
        string GetAdresOdbiorcy();
        /// <summary>
        /// Tekst, które program wyświetli w zestawieniu, w lewej komórce danego wiersza, pod adresem odbiorcy.
        /// </summary>
        /// <returns>Tekst</returns>
        string GetOpis();

        /// <summary>
        /// Returns the number of sub-parcels and the cash-on-delivery amount shown for this row of
        /// the summary.
        /// </summary>
        int GetLiczbaPodpaczek();
        decimal GetKwotaPobrania();
    }
}
