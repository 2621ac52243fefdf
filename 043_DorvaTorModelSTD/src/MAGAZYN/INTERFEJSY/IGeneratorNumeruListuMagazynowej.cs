namespace DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY
{
    /// <summary>
    /// The number depends on the year given. A number is not reserved when it is returned, so it is
    /// unused only until it is saved.
    /// </summary>
    public interface IGeneratorNumeruListuMagazynowej
    {
        /// <summary>
        /// Pobiera najmniejszy niewykorzystany numer w zadanym roku.
        /// </summary>
        int GetNumerListy(int rok);
    }
}
