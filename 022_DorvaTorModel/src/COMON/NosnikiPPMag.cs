/*
 * Serializable settings: a flag for using an API, the API address and an
 * IdUzytkownikaUsuwajacegoPPMag user id.
 */
using System;

namespace DorvaTor.Model.COMON
{
    [Serializable()]
    public class NosnikiPPMag
    {
        #region OgolneNosnikiPPMag
        public bool UzywajApi
        {
            get;set;
        }
        public string AdresApi
        {
            get;set;
        }
        #endregion
        public int IdUzytkownikaUsuwajacegoPPMag
        {
            get;set;
        }
    }
}
