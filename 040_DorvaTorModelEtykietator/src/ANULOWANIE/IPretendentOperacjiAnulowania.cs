/*
 * Contract of read-write properties, two strings and an int, that IAnulowanieListuZEtykiety.Anuluj
 * takes as its argument.
 */
namespace DorvaTor.Model.Etykietator.ANULOWANIE
{
    public interface IPretendentOperacjiAnulowania
    {
        string Id { get; set; }

        string Numer { get; set; }

        int IdListu { get; set; }
    }
}
