/*
 * Error body: either a single error code with its description, or an array of detailed errors.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class Error
    {
        public string error { get; set; }

        public string error_description { get; set; }

        public ErrorComplex[] errors { get; set; }

        public Error()
        {
        }
    }
}
