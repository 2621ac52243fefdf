/*
 * Extends SwiatPrzesylekResponse with response, whose ContentObj lists the returned LabelObj
 * entries.
 */
using System;

namespace DorvaTor.External.SwiatPrzesylek.API.RetrieveLabel
{
    [Serializable]
    public class RetrieveLabelResponse : API.Common.SwiatPrzesylekResponse
    {
        public ContentObj response { get; set; }
    }
}
