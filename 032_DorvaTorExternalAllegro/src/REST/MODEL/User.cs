using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    /// <summary>
    /// Answer of /me: the account id and login.
    /// </summary>
    [Serializable]
    public class User
    {
        public User()
        {
        }

        public string id { get; set; }

        public string login { get; set; }
    }
}
