/*
 * One carrier entry, as an id and a display name.
 */
using System;

using Newtonsoft.Json;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class AllegroCarrier
    {
        public AllegroCarrier()
        {
        }

        public string id { get; set; }

        public string name { get; set; }
    }
}
