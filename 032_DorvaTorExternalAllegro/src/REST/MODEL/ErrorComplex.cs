using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    /// <summary>
    /// One error entry of a marketplace error body.
    /// </summary>
    [Serializable]
    public class ErrorComplex
    {
        public ErrorComplex()
        {
        }

        public string code { get; set; }

        public string message { get; set; }

        public string details { get; set; }

        public string path { get; set; }

        public string userMessage { get; set; }

        /// <summary>
        /// Code with the user message, or with the technical message when the user message is
        /// empty, e.g. "VALIDATION_ERROR: Niepoprawny kod pocztowy".
        /// </summary>
        public override string ToString()
        {
            var opis = string.IsNullOrEmpty(userMessage) ? message : userMessage;
            return string.IsNullOrEmpty(path) ? $"{code}: {opis}" : $"{code}: {opis} ({path})";
        }
    }
}
