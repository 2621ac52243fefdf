/*
 * Extension methods that turn an exception into text for display or logging. One collects the
 * messages along the inner-exception chain, and the other dumps the detailed fields of a single
 * exception. The detailed dump also appends InformacjeDodatkowe when the exception is a
 * KomunikatZOpisemException.
 */
using System;
using System.Text;

namespace DorvaTor.ModelSTD.WYJATKI
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// Works recursively down InnerException, one message per line. Only a null top-level
        /// argument yields "N/A". Each level adds its own newline after the already-terminated
        /// inner text, so outer "A" with inner "B" gives "A", "B", then an empty line.
        /// </summary>
        public static string GetWszysktieMessage(this Exception ex)
        {
            if (ex == null) return "N/A";
            var str = new StringBuilder();
            str.AppendLine(ex.Message);
            if (ex.InnerException != null)
            {
                str.AppendLine(ex.InnerException.GetWszysktieMessage());
            }
            return str.ToString();
        }

        /// <summary>
        /// Covers only the given exception, not its inner exceptions. Optional fields such as Data,
        /// HelpLink, TargetSite, Source and StackTrace are written only when present, while type,
        /// message and HResult are always written.
        /// </summary>
        public static string GetDaneWyjatku(this Exception wyjatek)
        {
            StringBuilder str = new StringBuilder();
            str.AppendLine("Typ wyjątku: " + wyjatek.GetType()?.ToString());
            str.AppendLine("Wiadomosć błędu: " + wyjatek.Message);
            if (wyjatek.Data.Count > 0)
            {
                str.AppendLine("Data:");
                foreach (System.Collections.DictionaryEntry de in wyjatek.Data)
                {
                    str.AppendLine(string.Format("Key - value: {0} - {1}", de.Key, de.Value));
                }
            }
            if (wyjatek.HelpLink != null)
            {
                str.AppendLine("HelpLink: " + wyjatek.HelpLink);
            }
            if (wyjatek.TargetSite != null)
            {
                str.AppendLine("TargetSite: " + wyjatek.TargetSite?.ToString());
            }
            if (wyjatek.Source != null)
            {
                str.AppendLine("Source: " + wyjatek.Source);
            }
            str.AppendLine(string.Format("HResult: {0}", wyjatek.HResult));
            if (wyjatek.StackTrace != null)
            {
                str.AppendLine("StackTrace: " + wyjatek.StackTrace);
            }
            // Adds a blank line and a header before the extra description. A null
            // InformacjeDodatkowe still produces an empty line after the header.
            if (wyjatek is KomunikatZOpisemException k)
            {
                str.AppendLine(string.Empty);
                str.AppendLine("INFORMACJE DODATKOWE:");
                str.AppendLine(k.InformacjeDodatkowe);
            }

            return str.ToString();
        }
    }
}
