/*
 * Reference to a document by its numeric Id and Numer.
 */
namespace DorvaTor.ModelSTD.WYDANIA.DOKUMENTY
{
    public class ReferencjaDokumentu
    {
        public long Id { get; set; }
        public string Numer { get; set; }
    }
}
