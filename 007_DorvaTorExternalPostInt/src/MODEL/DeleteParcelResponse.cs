/*
 * Reply to a parcel deletion: success flag, error code and the payload as plain text.
 */
using System;

namespace DorvaTor.External.PostInt.MODEL
{
    [Serializable]
    public class DeleteParcelResponse
    {
        public bool success { get; set; }
        public string error_code { get; set; }
        public string data { get; set; }
    }
}
