using System;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.WYDANIA;
using DorvaTor.ModelSTD.WYDANIA.ZRODLO;

namespace DorvaTor.WYDANIA
{
    /// <summary>
    /// Jedno źródło wydań: jego identyfikacja, priorytet dokumentów i ustawienia właściwe dla
    /// rodzaju źródła, zapisane jako XML (UstawieniaWydanSubiektNexo / UstawieniaWydanSubiektGt).
    /// </summary>
    [Serializable]
    public class UstawienieZrodlaWydan
    {
        /// <summary>
        /// Dla serializacji XML.
        /// </summary>
        public UstawienieZrodlaWydan()
        {
            DaneZrodla = new DaneZrodlaDokumentow();
            Priorytet = new PriorytetWydaniaUstawienia();
        }

        /// <summary>
        /// Nowe źródło danego rodzaju dostaje własny, niepowtarzalny identyfikator.
        /// </summary>
        public UstawienieZrodlaWydan(Zrodlo rodzajZrodla) : this()
        {
            DaneZrodla.RodzajZrodla = rodzajZrodla;
            DaneZrodla.IdZrodla = Guid.NewGuid().ToString();
        }

        public DaneZrodlaDokumentow DaneZrodla { get; set; }

        public PriorytetWydaniaUstawienia Priorytet { get; set; }

        public string UstawieniaWXml { get; set; }
    }
}
