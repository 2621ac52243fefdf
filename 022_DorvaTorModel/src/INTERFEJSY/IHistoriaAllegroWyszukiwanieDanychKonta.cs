namespace DorvaTor.Model.INTERFEJSY
{
    /// <summary>
    /// Declared in DorvaTor.Model.INTERFEJSY, unlike the other interfaces in this folder.
    /// </summary>
    public interface IHistoriaAllegroWyszukiwanieDanychKonta
    {
        long ZnajdzIdUzytkownikaPoLoginie(string loginUzytkownika);
    }
}
