/*
 * Contracts for UPS tokens: getting the active token, plus storing and loading a token by account
 * id and refreshing one from a refresh token. TokenyUpsManager combines the last three to provide
 * the first.
 */
namespace DorvaTor.Model.PRZEWOZNIK.UPS.INTERFEJSY
{
    public interface ITokenyUpsManager
    {
        TokenUps GetAktywny();
    }

    public interface IUpsZapisywanieTokenu
    {
        long ZapiszTokenUps(string idKonta, TokenUps token);
    }

    public interface IUpsPobieranieTokenu
    {
        TokenUps PobierzTokenUps(string idKonta);
    }

    public interface IUpsOdswiezanieTokenu
    {
        TokenUps OdswiezToken(string refreshToken);
    }
}
