/*
 * Holds three strings, Status, Error and Message, describing a result; all start null and the type
 * is Serializable.
 */
using System;

namespace DorvaTor.External.InPost.ShipX.MODEL
{
    [Serializable]
    public class StanAnulowaniaPrzesylki
    {
        public StanAnulowaniaPrzesylki()
        {

        }

        public string Status
        {
            get;
            set;
        }

        public string Error
        {
            get;
            set;
        }

        public string Message
        {
            get;
            set;
        }
    }
}
