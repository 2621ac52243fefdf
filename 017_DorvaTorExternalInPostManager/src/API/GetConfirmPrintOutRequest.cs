using System.Collections.Generic;

namespace DorvaTor.External.InPost.Manager.API
{
    /// <summary>
    /// Dispatch confirmation (manifest) for the given parcel codes.
    /// </summary>
    public class GetConfirmPrintOutRequest
    {
        public string Email { get; set; }

        public string Haslo { get; set; }

        public List<string> PackCodes { get; set; }

        public bool TestPrintOut { get; set; }
    }
}
