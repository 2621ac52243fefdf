using DorvaTor.Model.ZLECENIA.MODEL;

namespace DorvaTor.Model.ZLECENIA.INTERFEJSY
{
    /// <summary>
    /// Obiekty dające się przekonwertować w zlecenie.
    /// </summary>
    public interface IKonwertowanyNaZlecenie
    {
        /// <summary>
        /// Przygotowane zlecenie
        /// </summary>
        ZlecenieInfo PrzygotowaneZlecenie { get; set; }
    }
}
