/*
 * Error reply body; each API method lists its errors entries when a request fails.
 */
namespace DorvaTor.External.GlsDe.MODEL
{
    using System;

    [Serializable]
    public class ErrorResponse
    {
        public ErrorResponse()
        {
        }

        public Error[] errors { get; set; }
    }
}
