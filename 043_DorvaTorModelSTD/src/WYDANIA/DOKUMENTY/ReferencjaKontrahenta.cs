/*
 * Reference to a contractor by string Id and Symbol.
 */
namespace DorvaTor.ModelSTD.WYDANIA.DOKUMENTY
{
    public class ReferencjaKontrahenta
    {
        public string Id { get; set; }
        public string Symbol { get; set; }
    }
}
