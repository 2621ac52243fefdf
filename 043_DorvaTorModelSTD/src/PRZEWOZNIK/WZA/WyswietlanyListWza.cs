using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA
{
    /// <summary>
    /// List WZA odczytany z historii do wyświetlenia na liście przesyłek; stan tworzenia listu po
    /// stronie serwisu jest aktualizowany przez SetStatus.
    /// </summary>
    public class WyswietlanyListWza : ListWza
    {
        /// <summary>
        /// Zapisuje identyfikator listu nadany przez serwis i jego stan tworzenia.
        /// </summary>
        public void SetStatus(string idAllegro, StatusListuWza status)
        {
            IdAllegro = idAllegro;
            StatusAllegro = status;
        }
    }
}
