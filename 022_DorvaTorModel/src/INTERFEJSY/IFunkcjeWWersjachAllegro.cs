using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.LICENCJA;

namespace DorvaTor.Model.INTERFEJSY
{
    /// <summary>
    /// Per-licence switches for marketplace features. Every flag is read-write and independent;
    /// nothing in this contract ties the other flags to Allegro, the window-access flag.
    /// </summary>
    public interface IFunkcjeWWersjachAllegro
    {
        /// <summary>
        /// Czy licencja zezwala na dostęp do OKNA Allegro
        /// </summary>
        bool Allegro { get; set; }
        /// <summary>
        /// Czy licencja zezwala na edycję parametrów allegro
        /// </summary>
        bool AllegroKonfiguracjaKont { get; set; }
        /// <summary>
        /// Czy licencja umożliwia synchronizacje transakcji
        /// </summary>
        bool AllegroSynchronizacjaTransakcji { get; set; }
        /// <summary>
        /// Czy licencja umozliwia automatyczne przekazanie listu
        /// </summary>
        bool AllegroAutomatycznePrzekazanieListu { get; set; }
        /// <summary>
        /// Czy ikoncja pozwala wybierac opakowania na aukcjach
        /// </summary>
        bool AllegroOpakowaniaDoAukcji { get; set; }
        /// <summary>
        /// Czu licencja pozwala na ciąganie gabarytów paczkomatu z opakowania
        /// </summary>
        bool AllegroGabarytPaczkomatuZOpakowania { get; set; }
    }
}
