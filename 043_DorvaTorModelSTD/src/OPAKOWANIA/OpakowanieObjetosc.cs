/*
 * Pairs an Opakowanie with its volume, computed once at construction as height × width × length,
 * so later dimension edits leave Objetosc unchanged.
 */
namespace DorvaTor.ModelSTD.OPAKOWANIA
{

    public class OpakowanieObjetosc
    {
        public OpakowanieObjetosc(Opakowanie opakowanie)
        {
            Definicja = opakowanie;
            Objetosc = opakowanie.Wymiary.Wysokosc * opakowanie.Wymiary.Szerokosc * opakowanie.Wymiary.Dlugosc;
        }
        public Opakowanie Definicja { get; private set; }

        public decimal Objetosc { get; private set; }
    }
}
