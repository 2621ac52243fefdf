/*
 * Shared properties of the Czech Logistic list types: package type and count, recipient, weight,
 * money amounts, reference strings, and point or office ids.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using System;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.INTERFEJSY
{
    public interface ICzechLogisticWspolneDane
    {
        String NumerZbioru { get; set; }
        TypPaczkiCzechLogistic TypPaczki { get; set; }
        int LiczbaPaczek  { get; set; }

        OdbiorcaCzechLogistic Odbiorca { get; set; }

        decimal Waga { get; set; }
        /// <summary>
        /// Money amounts are decimal, and this interface has no currency field.
        /// </summary>
        decimal KwotaPobrania { get; set; }
        decimal KwotaUbezpieczenia { get; set; }
        string NumerReferencyjny { get; set; }
        string DokumentWz { get; set; }
        string NumerZewnetrzny { get; set; }
        string IdPunktuNadania { get; set; }
        string IdBiuraOdbioru { get; set; }
        string IdPunktuGeis { get; set; }

    }
}
