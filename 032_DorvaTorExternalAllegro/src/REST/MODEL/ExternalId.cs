/*
 * Holds the external id that an offer may carry.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class ExternalId
    {
        public ExternalId()
        {
        }

        public string id { get; set; }
    }
}
