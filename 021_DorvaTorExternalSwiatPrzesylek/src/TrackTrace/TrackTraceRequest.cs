/*
 * Carries the ids string array for a tracking request.
 */
namespace DorvaTor.External.SwiatPrzesylek.TrackTrace
{
    public class TrackTraceRequest
    {
        public string[] ids { get; set; }
    }
}
