/*
 * Holds the user's Global Expres conversion options and persists them as XML under a fixed file
 * name in the settings location. Several flags in the same group can be true at once, and the
 * converter's check order decides which of them applies.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    public class SubiektGtDoGlobalExpresUstawienia
    {
        const string NAZWA_PLIKU = "subiekt_gt_poczta_global_expre_ustawienia.xml";

        /// <summary>
        /// A new instance takes its mass from the document and adds the full document number to the
        /// description. Every other flag starts false.
        /// </summary>
        public SubiektGtDoGlobalExpresUstawienia()
        {
            DodajNumerDokumentuDoOpisu = true;
            MasaZDokumentu = true;
        }

        public bool MasaZDokumentu { get; set; }

        public bool WstawiajWageDomyslna { get; set; }
        public int WagaDomyslna { get; set; }

        public bool CzyPosteRestante { get; set; }

        public bool UbezpieczenieZWartosci { get; set; }

        public bool WstawiajUbezpieczenieDomyslne { get; set; }
        public decimal DomyslnaKwotaUbezpieczenia { get; set; }

        public bool NieUstawiajUbezpieczenia { get; set; }

        public bool CzyKorespondencja { get; set; }

        public string StalyOpis { get; set; }
        public bool DodajNumerDokumentuDoOpisu { get; set; }
        public bool DodajNumerZrodlowyDoOpisu { get; set; }
        public bool DodajNumerKoncowyDoOpisu { get; set; }
        public bool DodajNumerOryginaluDoOpisu { get; set; }

        public static SubiektGtDoGlobalExpresUstawienia Odczytaj()
        {
            // When nothing can be read, the deserializer returns null and the defaults from the
            // constructor are used instead.
            return Serializacja.DeSerializeObject<SubiektGtDoGlobalExpresUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new SubiektGtDoGlobalExpresUstawienia();
        }

        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }
    }
}
