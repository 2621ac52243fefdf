namespace DorvaTor.Model.PRZEWOZNIK.UPS.INTERFEJSY
{
    /// <summary>
    /// The store of UPS tokens: saves and reads the token of an account (TokenyUpsManager gets it for both).
    /// </summary>
    public interface IUpsBazaTokenow : IUpsZapisywanieTokenu, IUpsPobieranieTokenu
    {
    }
}
