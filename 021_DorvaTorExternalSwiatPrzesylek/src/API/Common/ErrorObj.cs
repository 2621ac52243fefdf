using System;
using System.Collections.Generic;

namespace DorvaTor.External.SwiatPrzesylek.API.Common
{
    /// <summary>
    /// A refused request: its code, its description and, per field, the messages in details.
    /// </summary>
    [Serializable]
    public class ErrorObj
    {
        public int error_code { get; set; }
        public string desc { get; set; }
        public Dictionary<string, List<string>> details { get; set; }

        /// <summary>
        /// One line per message, for example "receiver.zip_code: Niepoprawny kod".
        /// </summary>
        public List<string> GetErrors()
        {
            List<string> bledy = new List<string>();
            if (details == null)
            {
                return bledy;
            }
            foreach (var pole in details)
            {
                foreach (string komunikat in pole.Value ?? new List<string>())
                {
                    bledy.Add($"{pole.Key}: {komunikat}");
                }
            }
            return bledy;
        }
    }
}
