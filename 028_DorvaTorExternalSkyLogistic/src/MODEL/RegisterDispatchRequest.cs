/*
 * Plain holder of login, key and method, plus a single ParcelIds string, for a dispatch
 * registration request.
 */
using System;

namespace DorvaTor.External.SkyLogistic.MODEL
{
    [Serializable]
    public class RegisterDispatchRequest
    {
        public RegisterDispatchRequest()
        {
        }

        public string login { get; set; }

        public string key { get; set; }

        public string method { get; set; }

        public string ParcelIds { get; set; }



    }
}
