using System;
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER
{
    /// <summary>
    /// Polkurier print settings (label and manifest printers), kept in the file NAZWA_PLIKU.
    /// </summary>
    [Serializable]
    public class UstawieniaWydrukuPolkurier : UstawieniaWydrukuBase, IUstawienieZapisywalneDoPliku
    {
        public const string NAZWA_PLIKU = "polkurier_ustawienia_wydruku.xml";

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
