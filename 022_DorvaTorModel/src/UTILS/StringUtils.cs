using System.Collections.Generic;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.UTILS
{
    /// <summary>
    /// Operacje na tekstach używane przez moduły programu; wykonuje je StringUtilsStd.
    /// </summary>
    public static class StringUtils
    {
        public static string Standaryzuj(string input, bool zastepujZnakiSpacja) => StringUtilsStd.Standaryzuj(input, zastepujZnakiSpacja);

        public static string GetUlicaZNumerem(string ulica, string numerDomu, string numerLokalu) => StringUtilsStd.GetUlicaZNumerem(ulica, numerDomu, numerLokalu);

        public static string OczyscTelefon(string numerTelefonu) => StringUtilsStd.OczyscTelefon(numerTelefonu);

        public static string TextStringToBase64String(string plainText) => StringUtilsStd.TextStringToBase64String(plainText);

        public static string KonwertujNaJednoliniowy(string wieloliniowy) => StringUtilsStd.KonwertujNaJednoliniowy(wieloliniowy);

        public static string KonwertujNaMD5(string wprowadzoneHaslo) => StringUtilsStd.KonwertujNaMD5(wprowadzoneHaslo);

        public static string CombineUrl(string baseUrl, string sufiks) => StringUtilsStd.CombineUrl(baseUrl, sufiks);

        public static string StandaryzujGuid(string guid) => StringUtilsStd.StandaryzujGuid(guid);

        public static bool CzyGuidJestPoprawny(string guid) => StringUtilsStd.CzyGuidJestPoprawny(guid);

        public static bool Porownaj(List<string> teksty) => StringUtilsStd.Porownaj(teksty);

        public static List<string> OdczytajPasujaceDoWyrazenia(string wartosc, string wyrazenieRegEx) => StringUtilsStd.OdczytajPasujaceDoWyrazenia(wartosc, wyrazenieRegEx);
    }
}
