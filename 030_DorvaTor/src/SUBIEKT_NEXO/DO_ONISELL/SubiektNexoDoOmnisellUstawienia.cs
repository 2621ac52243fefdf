using System;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.SUBIEKT_NEXO.DO_ONISELL
{
    /// <summary>
    /// Settings of the Subiekt nexo to Omnisell (Paketo24) export: the parcel's defaults, kept in a
    /// file in the settings folder.
    /// </summary>
    [Serializable]
    public class SubiektNexoDoOmnisellUstawienia
    {
        private const string NAZWA_PLIKU = "subiekt_nexo_omnisell_ustawienia.xml";

        public TypPaczkiOmnisell DomyslnyTypPaczki { get; set; }
        /// <summary>
        /// When set, the parcel weighs what the document's goods and packaging weigh; else DomyslnaWaga.
        /// </summary>
        public bool WagaZDokumentu { get; set; }
        public decimal DomyslnaWaga { get; set; }
        public decimal DomyslnaDlugosc { get; set; }
        public decimal DomyslnaSzerokosc { get; set; }
        public decimal DomyslnaWysokosc { get; set; }
        public bool DomyslnieNadgabaryt { get; set; }

        /// <summary>
        /// The saved settings, or new defaults when there is no file yet.
        /// </summary>
        public static SubiektNexoDoOmnisellUstawienia Odczytaj()
        {
            return Serializacja.DeSerializeObject<SubiektNexoDoOmnisellUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new SubiektNexoDoOmnisellUstawienia();
        }

        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }
    }
}
