/*
 * Holds a single log entry keyed by a long Id, with group, task, run and setting identifiers kept
 * as strings, so no format is enforced on them here.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class AutomatLog
    {
        public long Id { get; set; }
        public DateTime DataWykonania { get; set; }
        public string GuidGrupy { get; set; }
        public string NazwaGrupy { get; set; }
        public string GuidZadania { get; set; }
        public string GuidWykonania { get; set; }
        public string GuidUstawienia { get; set; }
        public short RodzajZadania { get; set; }
        /// <summary>
        /// CzySukces is a string, not a bool.
        /// </summary>
        public string CzySukces { get; set; }
        public string Wiadomosc { get; set; }
    }
}
