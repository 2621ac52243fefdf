/*
 * Book list reply; items starts as an empty list, so it is null only when the JSON sets it so.
 */
using System;
using System.Collections.Generic;
namespace DorvaTor.External.CzechLogistic.MODEL
{
    [Serializable]
    public class FilterBookResponse: ResponseBase
    {
        public FilterBookResponse()
        {
            items = new List<BookInfoRaw>();
        }
        public List<BookInfoRaw> items { get; set; }
    }
}
