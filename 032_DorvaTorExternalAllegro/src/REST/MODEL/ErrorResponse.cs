/*
 * Holds an Allegro error body, either a top-level error with error_description or a list of nested
 * ErrorComplex entries, and flattens it into text.
 */
using DorvaTor.ModelSTD.UTILS;

using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class ErrorResponse
    {
        public string error { get; set; }
        public string error_description { get; set; }

        public ErrorComplex[] errors { get; set; }

        /// <summary>
        /// The "error: description" pair is added only when error is non-empty; each nested error
        /// follows through its ToString.
        /// </summary>
        public IEnumerable<string> GetBledy()
        {
            var lista = new List<string>();
            if (!String.IsNullOrEmpty(this.error))
            {
                lista.Add(error + ": " + error_description);
            }
            if (errors != null && errors.Any())
            {
                foreach (var item in errors)
                {
                    lista.Add(item.ToString());
                }
            }
            return lista;
        }
        /// <summary>
        /// Returns an empty string when there is nothing to report; otherwise the lines are joined
        /// by ZlaczStringiEnter.
        /// </summary>
        public string GetBLedyPolaczone()
        {
            var bleąy = GetBledy();
            if (bleąy == null || !bleąy.Any())
            {
                return String.Empty;
            }
            return bleąy.ToList().ZlaczStringiEnter();
        }
    }
}
