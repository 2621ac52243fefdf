/*
 * A serializable pair of recipient type and e-mail address.
 */
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using System;

namespace DorvaTor.ModelSTD.POWIADOMIENIA
{
    [Serializable]
    public class AdresatEmail
    {
        public AdresatEmail() { }

        public AdresatEmail(TypAdresata typ, string email)
        {
            // Only this constructor rejects a blank address; the parameterless constructor and the
            // setters accept any value, and the row converter uses them.
            if (string.IsNullOrWhiteSpace(email))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(email));
            }

            Typ = typ;
            Email = email;
        }

        public TypAdresata Typ { get; set; }

        public string Email { get; set; }
    }
}
