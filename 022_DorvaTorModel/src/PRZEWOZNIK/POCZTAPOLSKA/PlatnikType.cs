/*
 * Holds a single value of any type in Item, with no checks or conversion.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public class PlatnikType
    {
        public object Item { get; set; }
    }
}
