/*
 * Pairs one error message with its validation severity; the constructor sets both values, and
 * their private setters keep outside code from changing them.
 */
using InsERT.Mox.Validation;

namespace DorvaTor.Model.SubiektNexo.Sfera
{
    internal class BladInfo
    {
        public string Tresc { get; private set; }
        public DataErrorSeverity Waznosc { get; private set; }

        public BladInfo( string tresc, DataErrorSeverity waznosc )
        {
            Tresc = tresc;
            Waznosc = waznosc;
        }
    }
}
