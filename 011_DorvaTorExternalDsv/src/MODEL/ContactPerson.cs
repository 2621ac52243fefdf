/*
 * Contact name, email and telephone of a party, all plain strings.
 */
namespace DorvaTor.External.Dsv.MODEL
{
    using System;

    [Serializable]
    public class ContactPerson
    {
        public string name { get; set; }

        public string email { get; set; }

        public string telephone { get; set; }
    }
}
