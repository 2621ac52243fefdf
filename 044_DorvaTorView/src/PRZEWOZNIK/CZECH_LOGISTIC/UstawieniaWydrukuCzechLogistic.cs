using System;
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.View.PRZEWOZNIK.CZECH_LOGISTIC
{
    /// <summary>
    /// Czech Logistic print settings, kept in the file NAZWA_PLIKU; all values come from
    /// UstawieniaWydrukuBase.
    /// </summary>
    [Serializable]
    public class UstawieniaWydrukuCzechLogistic : UstawieniaWydrukuBase, IUstawienieZapisywalneDoPliku
    {
        public const string NAZWA_PLIKU = "czech_logistic_ustawienia_wydruku.xml";

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
