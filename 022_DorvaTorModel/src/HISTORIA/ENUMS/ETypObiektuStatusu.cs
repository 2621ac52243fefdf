namespace DorvaTor.Model.HISTORIA.ENUMS
{
    /// <summary>
    /// Rodzaj obiektu (kolumna ID_RODZAJU_OBIEKTU tabeli STATUS), do którego należy status.
    /// </summary>
    public enum ETypObiektuStatusu
    {
        statusListu = 2
    }
}
