/*
 * Status code and message shared by the response types that derive from it.
 */
using System;
namespace DorvaTor.External.CzechLogistic.MODEL
{
    [Serializable]
    public class ResponseBase
    {
        public int status { get; set; }
        public string message { get; set; }
    }
}
