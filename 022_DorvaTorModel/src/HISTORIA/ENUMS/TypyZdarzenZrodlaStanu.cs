namespace DorvaTor.Model.HISTORIA.ENUMS
{
    /// <summary>
    /// Typ (kolumna TYP) zdarzeń zapisywanych w ZRODLO_STAN. Ignorowany ma tę samą wartość, którą zapisuje
    /// ZrodloStany.PrzygotujInsertIgnorowania (TypStanuRekorduZrodlowego.Ogolny).
    /// </summary>
    public enum TypyZdarzenZrodlaStanu
    {
        Ignorowany = 1
    }
}
