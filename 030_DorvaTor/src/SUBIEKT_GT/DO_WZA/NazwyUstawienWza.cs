using System;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.SUBIEKT_GT.DO_WZA
{
    public static class NazwyUstawienWza
    {
        /// <summary>
        /// Maps an export method to its settings file name. Only the methods listed below have one;
        /// any other method throws, so a new method needs a case here before its settings can be
        /// stored.
        /// </summary>
        public static string GetNazwa(MetodaEksportuEnum metoda)
        {
            switch (metoda)
            {
                case MetodaEksportuEnum.WYSYLKA_DO_PACZKOMATU_INPOST:
                case MetodaEksportuEnum.WYSYLKA_ZA_POBRANIEM_DO_PACZKOMATU_INPOST:
                case MetodaEksportuEnum.WYSYLKA_W_PACZCE_DOPYLACANEJ_POCZTA_POLSKA:
                case MetodaEksportuEnum.WYSYLKA_W_PACZCE_POLECONEJ_POCZTA_POLSKA:
                case MetodaEksportuEnum.WYSYLKA_W_PACZCE_POLECONEJ_POCZTA_POLSKA_Z_OSOBISTYM_ODBIOREM:
                case MetodaEksportuEnum.WYSYLKA_W_PACZCE_POLECONEJ_POCZTA_POLSKA_Z_POTWIERDZENIEM_ODBIORU:
                case MetodaEksportuEnum.WYSYLKA_WAZONEJ_O_GABARYTACH_POCZTA_POLSKA:
                case MetodaEksportuEnum.WYSYLKA_WAZONEJ_O_GABARYTACH_POCZTA_POLSKA_Z_POTWIERDZENIEM_ODBIORU:
                case MetodaEksportuEnum.WYSYLKA_PACZKI_ODBIOR_W_PARCELSHOP_GEIS_PACZKA:
                case MetodaEksportuEnum.WYSYLKA_PACZKI_ODBIOR_W_PARCELSHOP_FURGONETKA_DPD_PACZKA:
                    // For example WYSYLKA_DO_PACZKOMATU_INPOST gives
                    // "subiekt_gt_WYSYLKA_DO_PACZKOMATU_INPOST.xml". Renaming an enum member
                    // changes its file name, and settings saved under the old name are no longer
                    // found.
                    return $"subiekt_gt_{metoda.ToString()}.xml";
                default:
                    throw new Exception($"Brak mechanizmu ustalenia nazwy pliku ustawień dla metody: {metoda}");
            }
        }
    }
}
