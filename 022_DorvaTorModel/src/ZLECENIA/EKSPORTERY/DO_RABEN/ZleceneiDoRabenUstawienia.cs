namespace DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_RABEN
{
    /// <summary>
    /// Ustawienia specyficze dla RABENA
    /// </summary>
    public class ZleceneiDoRabenUstawienia
    {
    }
}
