/*
 * Company name and tax id of a user account.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class UserCompany
    {
        public UserCompany()
        {
        }

        public string name { get; set; }

        public string taxId { get; set; }
    }
}
