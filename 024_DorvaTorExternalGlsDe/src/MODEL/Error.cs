/*
 * One server error entry. Its callers print it as "description (exitCode - exitMessage)", and
 * exitCode is text.
 */
namespace DorvaTor.External.GlsDe.MODEL
{
    using System;

    [Serializable]
    public class Error
    {
        public Error()
        {
        }

        public string exitMessage { get; set; }

        public string description { get; set; }

        public string exitCode { get; set; }
    }
}
