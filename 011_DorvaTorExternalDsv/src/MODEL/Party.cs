/*
 * A party made of an address and a contact person.
 */
namespace DorvaTor.External.Dsv.MODEL
{
    using System;

    [Serializable]
    public class Party
    {
        public Address address { get; set; }

        public ContactPerson contact { get; set; }
    }
}
