/*
 * Groups a parcel item's height, width and depth, each as its own value-and-unit Dimension.
 */
namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    [System.Serializable]
    public class Dimensions
    {
        public Dimension height { get; set; }
        public Dimension width { get; set; }
        public Dimension depth { get; set; }
    }
}
