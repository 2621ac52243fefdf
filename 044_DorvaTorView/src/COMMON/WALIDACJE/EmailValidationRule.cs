/*
 * WPF validation rule for an optional e-mail field: empty or whitespace text passes, and any other
 * text passes only if System.Net.Mail.MailAddress can be built from it.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.View.COMMON.WALIDACJE
{
    public class EmailValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value,
           System.Globalization.CultureInfo cultureInfo)
        {
            // Direct cast, so a bound value that is not a string throws InvalidCastException
            // rather than failing validation.
            string email = (string)value;

            if (!string.IsNullOrWhiteSpace(email))
            {
                try
                {
                    // The address object is not used; constructing it is the check, and its
                    // FormatException marks the input invalid.
                    var addr = new System.Net.Mail.MailAddress(email);
                    return new ValidationResult(true, null);
                }
                catch (FormatException)
                {
                    return new ValidationResult(false, "Wpisz poprawny adres e-mail");
                }
            }
            else
            {
                return new ValidationResult(true, null);
            }
        }
    }
}
