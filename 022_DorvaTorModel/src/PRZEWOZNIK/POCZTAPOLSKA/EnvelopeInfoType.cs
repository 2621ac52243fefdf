/*
 * Carries an envelope's id, status, transmission date and error list, plus a display text that
 * PrzygotujOpis builds from them. ErrorType is one error entry.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public class EnvelopeInfoType
    {
        public EnvelopeInfoType()
        {
            this.error = new List<ErrorType>();
        }
        public List<ErrorType> error { get; set; }
        public int idEnvelope { get; set; }
        public EnvelopeStatusType envelopeStatus { get; set; }
        public DateTime dataTransmisji { get; set; }
        public string Opis { get; set; }
        /// <summary>
        /// Opis stays stale until this runs after the other fields are set. The result is the date
        /// as yyyy-MM-dd, then id and status in parentheses. "[!]" is appended when the error list
        /// is non-null and has any entry.
        /// </summary>
        public void PrzygotujOpis()
        {
            var tekst = $"{dataTransmisji:yyyy-MM-dd} ({idEnvelope} - {envelopeStatus})";
            if ((error != null)
             && (error.Any()))
                tekst += "[!]";
            this.Opis = tekst;
        }
    }

    public class ErrorType
    {
        public int errorNumber { get; set; }
        public string errorDesc { get; set; }
        public string guid { get; set; }
    }
}
