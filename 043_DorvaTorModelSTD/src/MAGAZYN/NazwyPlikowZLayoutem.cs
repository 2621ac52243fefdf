/*
 * Immutable pair of strings, Dokumenty and Towary, set once in the constructor and exposed through
 * read-only properties.
 */
namespace DorvaTor.ModelSTD.MAGAZYN
{
    // ======================================================================
    public class NazwyPlikowZLayoutem
    {
        public NazwyPlikowZLayoutem(string dokumenty, string towary)
        {
            Dokumenty = dokumenty;
            Towary = towary;
        }

        public string Dokumenty { get; }
        public string Towary { get; }
    }
}
