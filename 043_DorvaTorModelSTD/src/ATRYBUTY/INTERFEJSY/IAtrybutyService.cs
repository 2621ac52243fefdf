namespace DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY
{
    /// <summary>
    /// Oznacza serwisy odczytujące wartości z list atrybutów danego źródła.
    /// </summary>
    public interface IAtrybutyService
    {
    }
}
