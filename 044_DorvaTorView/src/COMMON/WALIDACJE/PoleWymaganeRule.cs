/*
 * Required-field check. Validate hands FieldName and the value to the static GetErrorMessage,
 * which other code can also call directly with an extra sentinel that counts as empty; an empty
 * message means the value is valid.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.View.COMMON.WALIDACJE
{
    public class PoleWymaganeRule : ValidationRule
    {
        public string FieldName { get; set; }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string errorMessage = GetErrorMessage(FieldName, value);
            if (!string.IsNullOrEmpty(errorMessage))
                return new ValidationResult(false, errorMessage);

            return ValidationResult.ValidResult;
        }
        /// <summary>
        /// nullValue lets a caller treat a placeholder as empty: nullValue 0 with fieldValue 0
        /// (both boxed int) gives the message. Equals is called on the sentinel, so a null
        /// fieldValue is fine there.
        /// </summary>
        public static string GetErrorMessage(string fieldName, object fieldValue, object nullValue = null)
        {
            string errorMessage = string.Empty;

            if (nullValue != null)
            {
                if (nullValue.Equals(fieldValue))
                {
                    errorMessage = string.Concat("Pole ", fieldName, " nie może być puste.");
                }
            }

            // Runs whether or not the sentinel matched; any value whose ToString() is empty, such
            // as "", also counts as missing.
            if (fieldValue == null || string.IsNullOrEmpty(fieldValue.ToString()))
            {
                errorMessage = string.Concat("Pole ", fieldName, " nie może być puste.");
            }

            return errorMessage;
        }
    }
}
