using System.Linq;
using DorvaTor.Model.PRZEWOZNIK.UPS;

namespace DorvaTor.Model.Baza
{
    public partial class BazaDanychPP
    {
        /// <summary>
        /// One token per account: an existing row of the account is overwritten. Returns the row's id.
        /// </summary>
        public long ZapiszTokenUps(string idKonta, TokenUps token)
        {
            using (var db = new FbDbContext(_connString))
            {
                var rekord = db.UpsToken.FirstOrDefault(x => x.IdKonta == idKonta);
                if (rekord == null)
                {
                    rekord = new DbModels.UpsToken { IdKonta = idKonta };
                    db.UpsToken.Add(rekord);
                }

                rekord.Token = token.Token;
                rekord.RefreshToken = token.RefreshToken;
                rekord.WaznyDo = token.WaznyDo;

                db.SaveChanges();
                return rekord.Id;
            }
        }

        /// <summary>
        /// Null when the account has no token yet.
        /// </summary>
        public TokenUps PobierzTokenUps(string idKonta)
        {
            using (var db = new FbDbContext(_connString))
            {
                var rekord = db.UpsToken.FirstOrDefault(x => x.IdKonta == idKonta);
                if (rekord == null)
                {
                    return null;
                }

                return new TokenUps { Token = rekord.Token, RefreshToken = rekord.RefreshToken, WaznyDo = rekord.WaznyDo };
            }
        }
    }
}
