using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.RABEN
{
    /// <summary>
    /// Raben accounts together with the label print settings, kept in one file.
    /// </summary>
    [Serializable]
    public class UstawieniaRaben : KontaRaben
    {
        public const string NAZWA_PLIKU = "raben_ustawienia.xml";

        public bool DrukujEtykietePoEksporcie { get; set; } = true;
        public bool WysylajEtykieteNaDrukarke { get; set; }
        public string DrukarkaEtykiet { get; set; }

        /// <summary>
        /// A missing or unreadable file gives a fresh instance with no accounts.
        /// </summary>
        public static UstawieniaRaben Odczytaj()
        {
            return Serializacja.DeSerializeObject<UstawieniaRaben>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new UstawieniaRaben();
        }

        /// <summary>
        /// Writes to the same file and location that Odczytaj reads.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }
    }
}
