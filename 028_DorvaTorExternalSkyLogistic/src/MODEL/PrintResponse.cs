/*
 * Shape of a print reply: a body holding a method name and an auth flag, plus an error list that
 * the constructor creates empty, so it is never null after construction.
 */
using System;
using System.Collections.Generic;

namespace DorvaTor.External.SkyLogistic.MODEL
{

    [Serializable]
    public class PrintResponseBody
    {
        public PrintResponseBody()
        {
        }
        public string method { get; set; }
        public bool auth { get; set; }
    }

    [Serializable]
    public class PrintResponse
    {
        public PrintResponse()
        {
            errors = new List<string>();
        }
        public PrintResponseBody body { get; set; }
        public List<string> errors { get; set; }
    }
}
