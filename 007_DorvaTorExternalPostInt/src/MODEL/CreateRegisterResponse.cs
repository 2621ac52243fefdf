/*
 * Reply to register creation; success and error_code are public fields, while data is a property.
 */
using System;

namespace DorvaTor.External.PostInt.MODEL
{
    [Serializable]
    public class CreateRegisterResponse
    {
        public bool success;
        public string error_code;
        public CreateRegisterData data { get; set; }
    }
}
