/*
 * Reply to a create call; response carries the per-parcel results.
 */
using System;

namespace DorvaTor.External.SwiatPrzesylek.API.Create
{
    [Serializable]
    public class CreateResponse : API.Common.SwiatPrzesylekResponse
    {
        public ContentObj response { get; set; }
    }
}
