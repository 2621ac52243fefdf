/*
 * Holds an array of Error400 entries, read from one errors field.
 */
namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    [System.Serializable]
    public class ArrayError400
    {
        public Error400[] errors { get; set; }
    }
}
