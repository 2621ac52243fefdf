/*
 * Extends SwiatPrzesylekResponse with response, a ContentObj that holds the returned operators
 * list.
 */
using System;

namespace DorvaTor.External.SwiatPrzesylek.API.GetOperators
{
    [Serializable]
    public class GetOperatorsResponse : API.Common.SwiatPrzesylekResponse
    {
        public ContentObj response { get; set; }
    }
}
