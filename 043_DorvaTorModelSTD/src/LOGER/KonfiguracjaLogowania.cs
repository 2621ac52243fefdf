using System;
using DorvaTor.ModelSTD.LOGER.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.ModelSTD.LOGER
{
    /// <summary>
    /// What the log records, kept in the file NAZWA_PLIKU. Kinds are ordered by weight (TypLogu),
    /// so one threshold decides: every kind at or above MinimalnyTyp is written.
    /// </summary>
    [Serializable]
    public class KonfiguracjaLogowania : IUstawienieZapisywalneDoPliku
    {
        public const string NAZWA_PLIKU = "konfiguracja_logowania.xml";

        /// <summary>
        /// By default important information, messages exchanged with services, SQL and errors are
        /// logged; plain information and timings are not.
        /// </summary>
        public KonfiguracjaLogowania()
        {
            MinimalnyTyp = TypLogu.WAZNA_INFORMACJA;
        }

        public TypLogu MinimalnyTyp { get; set; }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
