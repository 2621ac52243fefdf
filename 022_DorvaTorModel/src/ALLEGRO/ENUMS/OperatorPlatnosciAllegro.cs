namespace DorvaTor.Model.ALLEGRO.ENUMS
{
    /// <summary>
    /// Payment operator tied to a marketplace transaction; Brak (0) is the unset value.
    /// </summary>
    public enum OperatorPlatnosciAllegro
    {
        /// <summary>
        /// Nie powiązano z żadnym operatorem PP
        /// </summary>
        Brak = 0,
        PayU  = 1,
        Przelewy24 = 2
    }
}
