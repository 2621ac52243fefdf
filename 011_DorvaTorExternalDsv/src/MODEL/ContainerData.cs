/*
 * One container's reference, type, genset flag and whole-number temperature. The @ lets the
 * keyword ref serve as the property name.
 */
namespace DorvaTor.External.Dsv.MODEL
{
    public class ContainerData
    {
        public string @ref { get; set; }

        public string type { get; set; }

        public bool genset { get; set; }

        public int temp { get; set; }
    }
}
