/*
 * Holds the reply to a parcel creation: success flag, error code and text, and a ParcelData with
 * tracking code and print forms.
 */
using System;

namespace DorvaTor.External.PostInt.MODEL
{
    [Serializable]
    public class CreateParcelResponse
    {
        public bool success { get; set; }
        public string error_code { get; set; }
        public string Error { get; set; }
        public ParcelData data { get; set; }
        public object SenderData { get; set; }
        public string PackstationCode { get; set; }
    }
}
