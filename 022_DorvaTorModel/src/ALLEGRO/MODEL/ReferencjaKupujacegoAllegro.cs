/*
 * Holds the identifying details of an Allegro buyer: identifier, email, login and whether the
 * account is a guest account.
 */
using System;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    [Serializable]
    public class ReferencjaKupujacegoAllegro
    {

        public ReferencjaKupujacegoAllegro()
        {

        }

        public string Id { get; set; }

        public string Email { get; set; }

        public string Login { get; set; }

        public bool CzyKontoGoscia { get; set; }

    }
}
