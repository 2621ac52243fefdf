/*
 * Reply to dispatch registration: success flag, error code and the payload as plain text.
 */
using System;

namespace DorvaTor.External.PostInt.MODEL
{
    [Serializable]
    public class RegisterDispatchResponse
    {
        public bool success { get; set; }
        public string error_code { get; set; }
        public string data { get; set; }
    }
}
