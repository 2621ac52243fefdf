/*
 * Groups the listed parcel numbers under one dispatch number.
 */
using System;

namespace DorvaTor.External.PostInt.MODEL
{
    [Serializable]
    public class RegisterDispatchRequest
    {
        public string DispatchNumber { get; set; }
        public string[] Parcels { get; set; }
    }
}
