/*
 * Print settings kept in one fixed XML file: Odczytaj loads them or falls back to defaults, and
 * Zapisz writes the current instance back to the same place.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD;
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;

namespace DorvaTor.Model.PRZEWOZNIK.RUCH
{
    [Serializable]
    public class UstawieniaWydrukuPWR : UstawieniaWydrukuBase
    {
        public const string NAZWA_PLIKU = "paczkawruch_wydruki.xml";

        public UstawieniaWydrukuPWR()
        {
            DrukujEtykietePrzyEksporcie = true;
        }

        public static UstawieniaWydrukuPWR Odczytaj()
        {
            // A null result from the reader yields a new instance, so the constructor defaults
            // apply, with DrukujEtykietePrzyEksporcie set to true.
            return Serializacja.DeSerializeObject<UstawieniaWydrukuPWR>(NAZWA_PLIKU, MiejsceZapisu.Logi) ?? new UstawieniaWydrukuPWR();
        }

        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Logi);
        }
    }
}
