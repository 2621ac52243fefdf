using System.Collections.Generic;

namespace DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC
{
    /// <summary>
    /// Result of registering a dispatch: its id and number on success, the errors otherwise.
    /// </summary>
    public class PotwierdzenieWysylkiSkyLogisic
    {
        public bool CzySukces { get; set; }

        public long IdWysylki { get; set; }

        public string NrWysylki { get; set; }

        public List<string> Bledy { get; set; } = new List<string>();
    }
}
