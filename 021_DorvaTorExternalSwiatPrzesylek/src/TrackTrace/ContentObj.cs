/*
 * Holds number and the tts array of TtObj tracking entries.
 */
namespace DorvaTor.External.SwiatPrzesylek.TrackTrace
{
    public class ContentObj
    {
        public int number { get; set; }
        public TtObj[] tts { get; set; } 
    }
}
