/*
 * Returns a usable UPS token for one account that is fixed at construction, so every call uses the
 * same account id. It loads the stored token, returns it as is while CzyWazny holds, and otherwise
 * exchanges its refresh token for a new one and saves that before returning it. Having no stored
 * token at all is an error rather than a trigger for authorization.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.UPS.INTERFEJSY;
using System;

namespace DorvaTor.Model.PRZEWOZNIK.UPS
{
    public class TokenyUpsManager : ITokenyUpsManager
    {
        private readonly IUpsZapisywanieTokenu _zapis;
        private readonly IUpsPobieranieTokenu _pobranie;
        private readonly IUpsOdswiezanieTokenu _odswiezanie;
        private IKontoDostepowe _konto;

        public TokenyUpsManager(IUpsZapisywanieTokenu zapis, IUpsPobieranieTokenu pobranie, IUpsOdswiezanieTokenu odswiezanie, IKontoDostepowe konto)
        {
            _zapis = zapis ?? throw new ArgumentNullException(nameof(zapis));
            _pobranie = pobranie ?? throw new ArgumentNullException(nameof(pobranie));
            _odswiezanie = odswiezanie ?? throw new ArgumentNullException(nameof(odswiezanie));

            _konto = konto ?? throw new ArgumentNullException(nameof(konto));
            
        }
    
        public TokenUps GetAktywny()
        {
            var token = _pobranie.PobierzTokenUps(_konto.Id);
            if (token == null)
            {
                // The message gives both the account name and id and tells the user to authorize
                // the account first, since no refresh is possible without a stored token.
                throw new Exception($@"Nie znaleziono tokenu autoryzacji na koncie {_konto.Nazwa} ({_konto.Id}). Najpierw dokonaj autoryzacji konta w zakładce UPS ProstejPaczki.");
            }

            if (token.CzyWazny())
            {
                return token;
            }

            var nowy = _odswiezanie.OdswiezToken(token.RefreshToken);

            // The refreshed token is saved first, so later calls load it instead of refreshing
            // again from the old refresh token.
            _zapis.ZapiszTokenUps(_konto.Id, nowy);

            return nowy;

        }
    }
}
